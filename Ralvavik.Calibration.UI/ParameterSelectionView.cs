using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
    /// <summary>
    /// User control for the parameter selection view.
    /// </summary>
    public partial class ParameterSelectionView : CustomContent, IParameterSelectionView
    {
        #region Construction
        /// <summary>
        /// Creates a <see cref="ParameterSelectionView"/>.
        /// </summary>
        public ParameterSelectionView()
        {
            this.InitializeComponent();
            this.LocalizeComponent();
        }

        /// <summary>
        /// Localize the component.
        /// </summary>
        public void LocalizeComponent()
        {
            this.backButton.Text = Translate.UI_BackButton;
            this.calibrationButton.Text = Translate.UI_CalibrateButton;
            // The colon comes from settings, not from the translated text.
            this.rangeSelectionLabel.Text = Translate.UI_SelectRangeLabel + Properties.Settings.Default.Colon;
            this.siteNameLabel.Text = Translate.UI_NameOrRenameSiteLabel + Properties.Settings.Default.Colon;
            this.siteSelectionLabel.Text = Translate.UI_SelectSiteLabel + Properties.Settings.Default.Colon;
            this.operatorNameLabel.Text = Translate.UI_OperatorNameHeader + Properties.Settings.Default.Colon; 
            this.titleLabel.Text = Translate.UI_ParameterSelectionTitle;
            this.siteStateLabel.Text = Translate.UI_SiteStateLabel + Properties.Settings.Default.Colon;
        }
        #endregion

        #region IParameterSelectionView Member(s)
        /// <summary>
        /// Gets or sets the operator name.
        /// </summary>
        public string OperatorName
        {
            get
            {
                return this.operatorNameValue.Text;
            }
            set
            {
                this.operatorNameValue.Text = value;
            }
        }

        /// <summary>
        /// Gets the site name.
        /// </summary>
        public string SiteName { get; private set; }

        /// <summary>
        /// Gets the site index.
        /// </summary>
        public int SiteIndex
        {
            get
            {
                // Sites are numbered from 1, so the first entry gives 1 and no selection (-1)
                // gives 0, matching the numbers AddSite writes into the list.
                return this.siteSelectionValue.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Gets the selected parameter.
        /// </summary>
        public int SelectedParameterId
        {
            get
            {
                // The panel must hold only radio buttons, as AddParameter adds. The first checked
                // one wins, and an empty panel gives 0.
                foreach(var control in this.parameterFlowLayoutPanel.Controls)
                {
                    var rb = control as RadioButton;
                    if(rb.Checked)
                    {
                        return (int)rb.Tag;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets selected range.
        /// </summary>
        public Range SelectedRange
        {
            get
            {
                // The cast binds before the addition, so list position 0 maps to (Range)1 and
                // position 1 to (Range)2. An empty list reports Range.None.
                return this.rangeSelectionValue.Items.Count > 0 ? (Range)this.rangeSelectionValue.SelectedIndex + 1 : Range.None;
            }
        }

        /// <summary>
        /// Initialize the view.
        /// </summary>
        /// <param name="operatorNames">Previous operator names.</param>
        public void Initialise(IEnumerable<string> operatorNames)
        {
            this.operatorNameValue.Items.Clear();
            this.operatorNameValue.Items.AddRange(operatorNames.ToArray());
            this.operatorNameValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.operatorNameValue.AutoCompleteSource = AutoCompleteSource.ListItems;

            // Clearing the parameters first lets the next AddParameter check the first button and
            // raise the change.
            this.parameterFlowLayoutPanel.Controls.Clear();
            this.operatorNameValue.Text = string.Empty;
            this.Reinitialise();
        }

        /// <summary>
        /// Reinitialize the site view.
        /// </summary>
        private void Reinitialise()
        {
            this.errorProvider.Clear();
            this.siteNameValue.Text = string.Empty;
            this.siteSelectionValue.Items.Clear();
            this.rangeSelectionValue.Items.Clear();

            // Hide this panel unless a parameter with more than one range (and requiring site input) has been added.
            foreach(Control control in this.otherFlowLayoutPanel.Controls)
            {
                // AddSite and AddRange show these panels again, so a parameter that adds neither
                // leaves them hidden.
                control.Hide();
            }
        }

        /// <summary>
        /// Add a parameter to the selection view.
        /// </summary>
        /// <param name="parameterId">The parameter identifier.</param>
        /// <param name="description">The parameter description.</param>
        /// <param name="unit">The parameter unit.</param>
        public void AddParameter(int parameterId, string description, string unit)
        {
            var radioButton = new RadioButton();
            radioButton.Text = description + " (" + unit + ")";
            radioButton.Tag = parameterId;
            radioButton.AutoSize = false;
            // Full panel width puts each radio button on its own row.
            radioButton.Width = this.parameterFlowLayoutPanel.Width;
            radioButton.CheckedChanged += (x, y) =>
            {
                if(radioButton.Checked)
                {
                    // CheckedChanged also fires on the button being unchecked, so only the newly
                    // checked one reports a change.
                    this.OnParameterChanged(parameterId);
                }
            };
            this.parameterFlowLayoutPanel.Controls.Add(radioButton);

            // Re-checking the first button on every add only raises CheckedChanged when it was
            // unchecked. That happens after Initialise has cleared the panel, so the
            // parameter-changed path runs once, for the first parameter.
            var first = this.parameterFlowLayoutPanel.Controls[0] as RadioButton;
            first.Checked = true;
        }

        /// <summary>
        /// Add a range to the selection view.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="description">The labelled text to appear in the combo box.</param>
        public void AddRange(Range range, string description)
        {
            // Range.None adds no entry, so the panel stays hidden when a parameter only offers
            // None.
            if(range != Range.None)
            {
                this.rangeSelectionValue.Items.Add(description);
                this.rangeSelectionValue.SelectedIndex = 0;

                if(!this.rangeSelectionPanel.Visible)
                {
                    this.rangeSelectionPanel.Show();
                }
            }
        }

        /// <summary>
        /// Add a site to the selection view.
        /// </summary>
        /// <param name="date">The site creation date.</param>
        /// <param name="siteName">The site name.</param>
        public void AddSite(string date, string siteName)
        {
            // Entries are numbered from 1 in insertion order; the third site reads "3 - date -
            // name". Without a date, the name is left out as well.
            var index = this.siteSelectionValue.Items.Count + 1;
            if(date == string.Empty)
            {
                this.siteSelectionValue.Items.Add(index.ToString() + " - ");
            }
            else
            {
                this.siteSelectionValue.Items.Add(index.ToString() + " - " + date + " - " + siteName);
            }

            // SelectedIndexChanged is raised only when the index moves, so only the first added
            // site reports selection 1.
            this.siteSelectionValue.SelectedIndex = 0;

            // The three site panels are always shown and hidden together, so checking one of them
            // is enough.
            if(!this.siteNamePanel.Visible)
            {
                this.siteSelectionPanel.Show();
                this.siteNamePanel.Show();
                this.siteStatePanel.Show();
            }
        }

        /// <summary>
        /// Fills the site name box that the calibration button later requires.
        /// </summary>
        public void SetSiteInformation(string siteName, string dryWeightStatus)
        {
            this.siteStateValue.Text = dryWeightStatus;
            this.siteNameValue.Text = siteName;
        }
        #endregion

        #region Event(s)
        /// <summary>
        /// Raised when the site selection changes.
        /// </summary>
        public event EventHandler SiteSelectionChanged;

        /// <summary>
        /// Raised when the parameter selection changes.
        /// </summary>
        public event EventHandler ParameterSelectionChanged;

        /// <summary>
        /// Raised when the close button is clicked.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised when the calibration button is clicked.
        /// </summary>
        public event EventHandler CalibrationRequested;
        #endregion

        #region Method(s)
        /// <summary>
        /// Method called when the parameter selection has been changed.
        /// </summary>
        /// <param name="parameterId">The parameter identifier.</param>
        private void OnParameterChanged(int parameterId)
        {
            // Site and range lists are emptied and their panels hidden before the event is raised,
            // so the handler can refill them through AddSite and AddRange.
            this.Reinitialise();
            this.errorProvider.Clear();

            if(this.ParameterSelectionChanged != null)
            {
                this.ParameterSelectionChanged(this, new ParameterIdEventArgs(parameterId));
            }
        }

        /// <summary>
        /// Click event handler for the back button.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">Empty event args.</param>
        private void backButton_Click(object sender, EventArgs e)
        {
            if(this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Click event handler for the calibration button.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">Empty event args.</param>
        private void calibrationButton_Click(object sender, EventArgs e)
        {
            var valid = true;
            // Only an exactly empty string is flagged; spaces count as a name.
            if(this.OperatorName == string.Empty)
            {
                this.errorProvider.SetError(this.operatorNameValue, Translate.UI_EmptyInputError);
                valid = false;
            }

            // A site name is required only while the site panels are shown. Otherwise SiteName
            // takes the box text, which may be empty.
            if(this.siteSelectionPanel.Visible && this.siteNameValue.Text == string.Empty)
            {
                // A site has been selected and the name is empty.
                this.errorProvider.SetError(this.siteNameValue, Translate.UI_EmptyInputError);
                valid = false;
            }
            else
            {
                // A site has been selected, is empty or the entered value is valid.
                this.SiteName = this.siteNameValue.Text;
            }

            if(valid)
            {
                // Earlier error marks are cleared only once every input passes.
                this.errorProvider.Clear();
                if(this.CalibrationRequested != null)
                {
                    this.CalibrationRequested(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Selection change handler for the site selection combo box.
        /// </summary>
        /// <param name="sender">The combo box.</param>
        /// <param name="e">The event args.</param>
        private void siteSelectionValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.SiteSelectionChanged != null)
            {
                this.SiteSelectionChanged(this, new IndexEventArgs(this.siteSelectionValue.SelectedIndex + 1));
            }
        }
        #endregion
    }
}
