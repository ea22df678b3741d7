/*
 * Shows one calibration log's details: a header with title, date, operator and range, a six-column
 * result table with a status icon per row, and a site group with an editable name and a state.
 * Column headers and label texts are set once, at construction. The three buttons do no work
 * themselves; each only raises an event for whoever subscribed. SiteName reads or writes the site
 * text box directly. The single status tooltip belongs to this control and is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;
using Ralvavik.Common;
using Ralvavik.Calibration.UI.Properties;

namespace Ralvavik.Calibration.UI
{
    /// <summary>
    /// Log detail screen. Edit resets the header, the result table and the site group; AddResult
    /// then appends one row per result; EditSite shows the site group.
    /// </summary>
    public class LogView : CustomContent, ILogView
    {
        /// <summary>
        /// Created in the constructor and disposed by hand in Dispose, because it is not registered
        /// with components.
        /// </summary>
        private ToolTip statusToolTip;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and the first branch in Dispose
        /// is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomButton loadButton;
        private CustomButton backButton;
        private CustomListBox logResultsListBox;
        private GroupBox informationGroupBox;
        private CustomLabel dateLabel;
        private CustomLabel dateValue;
        private CustomLabel operatorNameValue;
        private CustomLabel operatorNameLabel;
        private GroupBox siteInformationGroupBox;
        private CustomLabel siteStateLabel;
        private CustomLabel siteStateValue;
        private CustomSmallButton changeSiteNameButton;
        private CustomLabel siteNameLabel;
        private TextBox siteNameValue;
        private CustomLabel rangeValue;
        private CustomLabel rangeLabel;

        /// <summary>
        /// Raised by the Back button.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised by the Load button.
        /// </summary>
        public event EventHandler LoadRequested;
        
        /// <summary>
        /// Raised by the small tick button beside the site name box.
        /// </summary>
        public event EventHandler ChangeSiteNameRequested;

        public LogView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to the labels, buttons and
            // list box created there; the designer placeholder texts such as "<Load>" are replaced
            // here.
            LocalizeComponent();

            // One tooltip is shared by every status icon, so it has to exist before AddResult
            // runs.
            statusToolTip = new ToolTip();
        }

        public void LocalizeComponent()
        {
            // Each header is the translated text with the configured colon appended, for example
            // the date header text followed by the colon.
            dateLabel.Text = Translate.UI_DateHeader + Settings.Default.Colon;
            operatorNameLabel.Text = Translate.UI_OperatorNameHeader + Settings.Default.Colon;
            siteNameLabel.Text = Translate.UI_SiteNameHeader + Settings.Default.Colon;
            siteStateLabel.Text = Translate.UI_StatusHeader + Settings.Default.Colon;
            rangeLabel.Text = Translate.UI_RangeHeader + Settings.Default.Colon;

            loadButton.Text = Translate.UI_LoadCalibrationLog;
            backButton.Text = Translate.UI_BackButton;

            // The order of these six columns has to match the order of the Add calls in AddResult.
            // The unit header appears twice: once for the reference unit and once for the
            // coefficient unit. The fixed columns take 60+50+70+50+40 = 270 pixels, and the
            // description column takes the remaining width.
            List<Column> logColumns = new List<Column>();

            // With the list box 500 pixels wide, the description column gets at most 500 - 270 =
            // 230 pixels, less any border or scroll bar.
            logColumns.Add(new Column(Translate.UI_CalibrationDescriptionHeader, 100, SizeType.Percent));
            logColumns.Add(new Column(Translate.UI_ReferenceHeader, 60, SizeType.Absolute));
            logColumns.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            logColumns.Add(new Column(Translate.UI_CoefficientHeader, 70, SizeType.Absolute));
            logColumns.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            logColumns.Add(new Column(Translate.UI_StatusHeader, 40, SizeType.Absolute));

            logResultsListBox.SetColumns(logColumns);

        }

        /// <summary>
        /// Gets or sets the site name
        /// </summary>
        public string SiteName 
        {
            // MaxLength 8 limits only what the user types, so the setter can store a longer name.
            get { return siteNameValue.Text; }
            set { siteNameValue.Text = value; }
        }

        public void DisplayMessage(string message)
        {
            // The caption is always the translated information caption, whatever the message.
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Date, range and operator arrive as ready-made strings and are shown as given; nothing
        /// here parses or formats them.
        /// </summary>
        public void Edit(string sensorName, string parameterName, string range, string date, string operatorName)
        {
            // The parameter name fills placeholder {0} and the sensor name fills {1}.
            titleLabel.Text = string.Format(Translate.UI_LogDetailForParameterTitle, parameterName, sensorName);
            // Without this, loading another log would append its rows to the previous log's rows.
            logResultsListBox.ClearContent();
      
            rangeValue.Text = range;

            // The group stays hidden unless EditSite is called after Edit.
            siteInformationGroupBox.Visible = false;

            dateValue.Text = date;
            operatorNameValue.Text = operatorName;

        }

        /// <summary>
        /// The coefficient goes into the row through ToFormattedString; the reference value appears
        /// only when displayReference is true.
        /// </summary>
        public void AddResult(string calibrationDescription, float referenceValue, string referenceUnit, float coefficientValue, float grossValue, string coefficientUnit, CoefficientStatus coefficientStatus, bool displayReference)
        {
            // Each row gets its own 16x16 status icon control.
            PictureBox coefficientStatusImage = new PictureBox();
            // The icon is picked by status, and Stretch scales it to fit the fixed 16x16 box.
            coefficientStatusImage.BackgroundImage = RalvavikIcon.GetCoefficientStatusIcon(coefficientStatus);
            coefficientStatusImage.BackgroundImageLayout = ImageLayout.Stretch;
            coefficientStatusImage.Height = 16;
            coefficientStatusImage.Width = 16;
            // The handler is attached once per icon. It sets the text on the shared tooltip only
            // for this picture box.
            coefficientStatusImage.MouseEnter += (x, y) =>
            {
                // The text is set on hover and taken from the status this row's lambda captured,
                // so each icon shows its own description.
                statusToolTip.SetToolTip(coefficientStatusImage, coefficientStatus.GetDescription());
            };

            Item logResultItem = new Item();
            // Cells go in column order. Example: displayReference false and coefficient 1.25 give
            // description, dash, reference unit, 1.25 as formatted, coefficient unit, icon.
            logResultItem.Add(calibrationDescription);
            // The dash keeps the column count at six; the reference unit is still shown either
            // way.
            if (displayReference)
            {
                logResultItem.Add(referenceValue.ToFormattedString());
            }
            else
            {
                logResultItem.Add(Settings.Default.Dash);
            }
            logResultItem.Add(referenceUnit);
            logResultItem.Add(coefficientValue.ToFormattedString());
            logResultItem.Add(coefficientUnit);
            logResultItem.Add(coefficientStatusImage);

            // Appends after any existing rows; nothing here sorts or removes duplicates, so two
            // identical calls give two rows.
            logResultsListBox.AddSubItem(logResultItem);
        }


        public void EditSite(string siteName, DryWeightStatus dryWeightStatus)
        {
            // Undoes the hiding done by Edit, so for each log EditSite has to come after Edit, or
            // the group stays hidden.
            siteInformationGroupBox.Visible = true;
            siteNameValue.Text = siteName;
            // The state shows the status's description text, not the raw enum name.
            siteStateValue.Text = dryWeightStatus.GetDescription();
        }

        #region Private methods

        #region Event handling methods

        /// <summary>
        /// Handles the backButton click event
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (CloseRequested != null)
            {
                // The view passes itself as sender, so a handler can tell which view asked.
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the loadButton click event
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            if (LoadRequested != null)
            {
                // Same pattern as the Back handler; the Load button does nothing without a
                // subscriber.
                LoadRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the ChangeSiteName button click event
        /// </summary>
        private void changeSiteNameButton_Click(object sender, EventArgs e)
        {
            if (ChangeSiteNameRequested != null)
            {
                // A handler can read the typed name through SiteName.
                ChangeSiteNameRequested(this, EventArgs.Empty);
            }
        }

        #endregion
      
        #region Component Designer generated code

        /// <summary>
        /// Releases the unmanaged resources used by the UserControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes managed children only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The tooltip was built outside the designer container, so it needs its own
                // Dispose; like the container, only when disposing is true.
                statusToolTip.Dispose();
            }
            // Called last so the base control releases its own resources after this class has
            // released its own.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.loadButton = new Ralvavik.Calibration.UI.CustomButton();
            this.backButton = new Ralvavik.Calibration.UI.CustomButton();
            this.logResultsListBox = new Ralvavik.Calibration.UI.CustomListBox();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.rangeValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.rangeLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.dateLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.dateValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.operatorNameValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.operatorNameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.siteInformationGroupBox = new System.Windows.Forms.GroupBox();
            this.siteNameValue = new System.Windows.Forms.TextBox();
            this.changeSiteNameButton = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.siteNameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.siteStateLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.siteStateValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.informationGroupBox.SuspendLayout();
            this.siteInformationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // loadButton
            // 
            this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.loadButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.loadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Location = new System.Drawing.Point(577, 368);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(120, 40);
            this.loadButton.TabIndex = 15;
            this.loadButton.Text = "<Load>";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 368);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 14;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // logResultsListBox
            // 
            this.logResultsListBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.logResultsListBox.AutoScroll = true;
            this.logResultsListBox.BackColor = System.Drawing.Color.White;
            this.logResultsListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logResultsListBox.Location = new System.Drawing.Point(99, 139);
            this.logResultsListBox.Name = "logResultsListBox";
            this.logResultsListBox.Size = new System.Drawing.Size(500, 110);
            this.logResultsListBox.TabIndex = 17;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.informationGroupBox.Controls.Add(this.rangeValue);
            this.informationGroupBox.Controls.Add(this.rangeLabel);
            this.informationGroupBox.Controls.Add(this.dateLabel);
            this.informationGroupBox.Controls.Add(this.dateValue);
            this.informationGroupBox.Controls.Add(this.operatorNameValue);
            this.informationGroupBox.Controls.Add(this.operatorNameLabel);
            this.informationGroupBox.Location = new System.Drawing.Point(99, 22);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(500, 111);
            this.informationGroupBox.TabIndex = 16;
            this.informationGroupBox.TabStop = false;
            // 
            // rangeValue
            // 
            this.rangeValue.BackColor = System.Drawing.Color.Transparent;
            this.rangeValue.Location = new System.Drawing.Point(262, 82);
            this.rangeValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.rangeValue.Name = "rangeValue";
            this.rangeValue.Size = new System.Drawing.Size(230, 16);
            this.rangeValue.TabIndex = 7;
            this.rangeValue.Text = "<value>";
            this.rangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rangeLabel
            // 
            this.rangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.rangeLabel.Location = new System.Drawing.Point(6, 82);
            this.rangeLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(250, 16);
            this.rangeLabel.TabIndex = 6;
            this.rangeLabel.Text = "<Range>";
            this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateLabel
            // 
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.Location = new System.Drawing.Point(6, 16);
            this.dateLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(250, 16);
            this.dateLabel.TabIndex = 0;
            this.dateLabel.Text = "<Date>";
            this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateValue
            // 
            this.dateValue.BackColor = System.Drawing.Color.Transparent;
            this.dateValue.Location = new System.Drawing.Point(262, 16);
            this.dateValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.dateValue.Name = "dateValue";
            this.dateValue.Size = new System.Drawing.Size(230, 16);
            this.dateValue.TabIndex = 2;
            this.dateValue.Text = "<value>";
            this.dateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // operatorNameValue
            // 
            this.operatorNameValue.BackColor = System.Drawing.Color.Transparent;
            this.operatorNameValue.Location = new System.Drawing.Point(262, 49);
            this.operatorNameValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.operatorNameValue.Name = "operatorNameValue";
            this.operatorNameValue.Size = new System.Drawing.Size(230, 16);
            this.operatorNameValue.TabIndex = 5;
            this.operatorNameValue.Text = "<value>";
            this.operatorNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // operatorNameLabel
            // 
            this.operatorNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.operatorNameLabel.Location = new System.Drawing.Point(6, 49);
            this.operatorNameLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.operatorNameLabel.Name = "operatorNameLabel";
            this.operatorNameLabel.Size = new System.Drawing.Size(250, 16);
            this.operatorNameLabel.TabIndex = 1;
            this.operatorNameLabel.Text = "<Operator name>";
            this.operatorNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // siteInformationGroupBox
            // 
            this.siteInformationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.siteInformationGroupBox.Controls.Add(this.siteNameValue);
            this.siteInformationGroupBox.Controls.Add(this.changeSiteNameButton);
            this.siteInformationGroupBox.Controls.Add(this.siteNameLabel);
            this.siteInformationGroupBox.Controls.Add(this.siteStateLabel);
            this.siteInformationGroupBox.Controls.Add(this.siteStateValue);
            this.siteInformationGroupBox.Location = new System.Drawing.Point(99, 255);
            this.siteInformationGroupBox.Name = "siteInformationGroupBox";
            this.siteInformationGroupBox.Size = new System.Drawing.Size(500, 75);
            this.siteInformationGroupBox.TabIndex = 18;
            this.siteInformationGroupBox.TabStop = false;
            // 
            // siteNameValue
            // 
            this.siteNameValue.Location = new System.Drawing.Point(265, 45);
            this.siteNameValue.MaxLength = 8;
            this.siteNameValue.Name = "siteNameValue";
            this.siteNameValue.Size = new System.Drawing.Size(120, 20);
            this.siteNameValue.TabIndex = 13;
            // 
            // changeSiteNameButton
            // 
            this.changeSiteNameButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.changeSiteNameButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.changeSiteNameButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.changeSiteNameButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changeSiteNameButton.Location = new System.Drawing.Point(391, 45);
            this.changeSiteNameButton.Name = "changeSiteNameButton";
            this.changeSiteNameButton.Size = new System.Drawing.Size(20, 20);
            this.changeSiteNameButton.TabIndex = 12;
            this.changeSiteNameButton.UseVisualStyleBackColor = false;
            this.changeSiteNameButton.Click += new System.EventHandler(this.changeSiteNameButton_Click);
            // 
            // siteNameLabel
            // 
            this.siteNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.siteNameLabel.Location = new System.Drawing.Point(6, 49);
            this.siteNameLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.siteNameLabel.Name = "siteNameLabel";
            this.siteNameLabel.Size = new System.Drawing.Size(250, 16);
            this.siteNameLabel.TabIndex = 10;
            this.siteNameLabel.Text = "<Site name>";
            this.siteNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // siteStateLabel
            // 
            this.siteStateLabel.BackColor = System.Drawing.Color.Transparent;
            this.siteStateLabel.Location = new System.Drawing.Point(6, 16);
            this.siteStateLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.siteStateLabel.Name = "siteStateLabel";
            this.siteStateLabel.Size = new System.Drawing.Size(250, 16);
            this.siteStateLabel.TabIndex = 0;
            this.siteStateLabel.Text = "<Site state>";
            this.siteStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // siteStateValue
            // 
            this.siteStateValue.BackColor = System.Drawing.Color.Transparent;
            this.siteStateValue.Location = new System.Drawing.Point(262, 16);
            this.siteStateValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.siteStateValue.Name = "siteStateValue";
            this.siteStateValue.Size = new System.Drawing.Size(230, 16);
            this.siteStateValue.TabIndex = 2;
            this.siteStateValue.Text = "<value>";
            this.siteStateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.logResultsListBox);
            this.Controls.Add(this.siteInformationGroupBox);
            this.Controls.Add(this.informationGroupBox);
            this.Name = "LogView";
            this.Size = new System.Drawing.Size(700, 411);
            this.Controls.SetChildIndex(this.informationGroupBox, 0);
            this.Controls.SetChildIndex(this.siteInformationGroupBox, 0);
            this.Controls.SetChildIndex(this.logResultsListBox, 0);
            this.Controls.SetChildIndex(this.loadButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.informationGroupBox.ResumeLayout(false);
            this.siteInformationGroupBox.ResumeLayout(false);
            this.siteInformationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
       
        #endregion

    }
}
