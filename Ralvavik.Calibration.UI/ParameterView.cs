/*
 * Shows one parameter's calibration data and turns user actions into events for whoever drives the
 * view. A caller first calls Edit, which clears everything and sets up the log columns. It then
 * fills rows with AddLog or AddSite, marks one row with SetCurrentCalibration, and fills the
 * current-calibration table and the coefficient editor with AddCurrentCalibration. logList links
 * each log index to the status picture in its row, so later calls can change that row's icon. When
 * the editor reports a change, the new offset or slope is copied into a property first, and then
 * the matching event is raised.
 */
using System;
using System.Windows.Forms;
using Ralvavik.Common;
using Ralvavik.Resources;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration.Main;
using Ralvavik.Calibration.UI.Properties;

namespace Ralvavik.Calibration.UI
{
    public partial class ParameterView : CustomContent, IParameterView
    {
        /// <summary>
        /// Holds one log row's index and its status picture. PictureBox is a reference type, so
        /// every copy of this struct points at the same on-screen control.
        /// </summary>
        internal struct LogContainer
        {
            public int Index;
            public PictureBox Status;
            public ToolTip Tooltip;

            public LogContainer(int index)
            {
                this.Index = index;
                this.Tooltip = new ToolTip();
                this.Status = new PictureBox() { BackgroundImageLayout = ImageLayout.Stretch, Height = 16, Width = 16 };
            }
        }

        /// <summary>
        /// Holds one entry per row added by AddItem, in the order they were added. Edit empties it;
        /// ResetCurrentCalibration leaves it in place.
        /// </summary>
        private List<LogContainer> logList;

        public event EventHandler CloseRequested;
        public event EventHandler<IndexEventArgs> DetailLogRequested;
        public event EventHandler SetDefaultFactoryCoefficientsRequested;
        public event EventHandler ChangeOffsetRequested;
        public event EventHandler ChangeSlopeRequested;

        /// <summary>
        /// Set from the coefficient editor just before ChangeOffsetRequested is raised, so handlers
        /// of that event can read the new value here.
        /// </summary>
        public float offset { get; set; }

        public float slope { get; set; }

        public ParameterView()
        {
            InitializeComponent();
            // LocalizeComponent also subscribes to the editor's change events, so it must run
            // after InitializeComponent has created that control.
            LocalizeComponent();
            logList = new List<LogContainer>();
        }

        #region Implement ILocalizable

        public void LocalizeComponent()
        {
            parameterNameLabel.Text = Translate.UI_ParameterHeader + Settings.Default.Colon;
            unitLabel.Text = Translate.UI_UnitHeader + Settings.Default.Colon;

            backButton.Text = Translate.UI_BackButton;
            resetCoefficientsButton.Text = Translate.UI_ResetCoefficientsButton;
            currentCalibrationLabel.Text = Translate.UI_CurrentCalibration + Settings.Default.Colon;

            // Defines seven columns that AddCurrentCalibration fills in this order: range, offset,
            // unit, status, gradient, unit, status.
            List<Column> items = new List<Column>();
            items.Add(new Column(Translate.UI_RangeHeader, 100, SizeType.Percent));
            items.Add(new Column(Translate.UI_OffsetHeader, 60, SizeType.Absolute));
            items.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            items.Add(new Column(Translate.UI_StatusHeader, 40, SizeType.Absolute));
            items.Add(new Column(Translate.UI_GradientHeader, 60, SizeType.Absolute));
            items.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            items.Add(new Column(Translate.UI_StatusHeader, 40, SizeType.Absolute));
            currentCalibrationListBox.SetColumns(items);
            reglageCoefficientParameterControl.ChangeOffsetRequested += changeOffsetClick;
            reglageCoefficientParameterControl.ChangeSlopeRequested += changeSlopeClick;
        }

        #endregion

        #region Handling Events

        private void OnDetailLog(int index)
        {
            if (this.DetailLogRequested != null)
            {
                // The row's index is passed in IndexEventArgs so the handler knows which log entry
                // was clicked.
                this.DetailLogRequested(this, new IndexEventArgs(index));
            }
        }

        #endregion

        #region Implement IView interface

        public void AddLog(int index, string date, string operatorName)
        {
            this.AddItem(index, date, string.Empty, operatorName, false);
        }

        public void AddSite(int index, string date, string siteName, string operatorName)
        {
            this.AddItem(index, date, siteName, operatorName, true);
        }

        /// <summary>
        /// Adds one cell per column set by Edit. That is five cells (status, index, date, operator,
        /// detail), or six when a site name is added. The isSite passed here should match the
        /// isSite given to Edit, or the cells shift into the wrong columns.
        /// </summary>
        private void AddItem(int index, string date, string siteName, string operatorName, bool isSite)
        {
            LogContainer logContainer = new LogContainer(index);
            // The status cell stays blank until SetCurrentCalibration ticks it, or until
            // ResetCurrentCalibration sets it to the empty icon.
            logContainer.Status.BackgroundImage = null;
            logList.Add(logContainer);

            DateTime sd;
            // The date is parsed with Translate.CultureInfo and written back with
            // DateTime.ToString(), which uses the current culture. If parsing fails, the original
            // text is kept.
            if (DateTime.TryParse(date, Translate.CultureInfo, System.Globalization.DateTimeStyles.None, out sd))
            {
                date = sd.ToString();
            }

            Item subItem = new Item();
            subItem.Add(logContainer.Status);
            // For example, index 3 is shown as "3" followed by Settings.Default.Dot.
            subItem.Add(index.ToString() + Settings.Default.Dot);
            subItem.Add(date);
            if (isSite)
            {
                subItem.Add(siteName);
            }
            subItem.Add(operatorName);

            // An empty date never parses, so it stays empty and the row gets no detail icon. The
            // empty string still fills the detail column so the cell count stays the same.
            if (date != string.Empty)
            {
                PictureBox picture = new CustomPictureBox()
                {
                    BackgroundImage = Ralvavik.Calibration.UI.Properties.Resources.search.ToBitmap(),
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Height = 16,
                    Width = 16,
                };

                // The lambda captures this call's index, so each icon reports its own row.
                picture.Click += (x, y) => { this.OnDetailLog(index); };
                subItem.Add(picture);
            }
            else
            {
                subItem.Add(string.Empty);
            }

            calibrationLogListBox.AddSubItem(subItem);
        }

        /// <summary>
        /// Resets the whole view for a new parameter. Any rows added before this call are
        /// discarded. Passing isSite true adds the site-name column that AddSite fills.
        /// </summary>
        public void Edit(string sensorName, string parameterName, string unit, string calibrationType, bool isSite, bool isEditable = false)
        {
            changeInterfaceType(isEditable);
            titleLabel.Text = string.Format(Translate.UI_ParameterDetailTitle, parameterName, sensorName);
            parameterNameValue.Text = parameterName;
            unitValue.Text = unit;
            calibrationTypeLabel.Text = calibrationType + Settings.Default.Colon;
            logList.Clear();
            calibrationLogListBox.ClearAll();
            currentCalibrationListBox.ClearContent();
            reglageCoefficientParameterControl.ClearContent();

            List<Column> items = new List<Column>();
            items.Add(new Column(string.Empty, 25, SizeType.Absolute));
            items.Add(new Column(string.Empty, 30, SizeType.Absolute));
            items.Add(new Column(Translate.UI_DateHeader, 120, SizeType.Absolute));
            if (isSite)
            {
                items.Add(new Column(Translate.UI_SiteNameHeader, 50, SizeType.Percent));
            }
            items.Add(new Column(Translate.UI_OperatorNameHeader, 50, SizeType.Percent));
            items.Add(new Column(Translate.UI_DetailHeader, 40, SizeType.Absolute));
            calibrationLogListBox.SetColumns(items);
        }

        public void SetCurrentCalibration(int index)
        {
            // The Count check makes sure a match exists. Without it, FirstOrDefault would return a
            // default struct whose Status is null.
            if (logList.Count(x => x.Index == index) != 0)
            {
                // FirstOrDefault returns a copy of the struct, but its Status field still refers
                // to the row's PictureBox, so the tick appears on screen. If several rows share
                // the index, only the first is marked.
                logList.Where(x => x.Index == index).FirstOrDefault().Status.BackgroundImage = Ralvavik.Calibration.UI.Properties.Resources.tick;
            }
        }

        /// <summary>
        /// units and status must have at least as many elements as coefficients, because they are
        /// read at the same positions. Two coefficients fill all seven columns. One coefficient
        /// fills only the first four, and no coefficients add an empty row.
        /// </summary>
        public void AddCurrentCalibration(Range range, string rangeDescription, IEnumerable<float> coefficients, IEnumerable<string> units, IEnumerable<CoefficientStatus> status)
        {
            Item item = new Item();
            if (coefficients.Count() > 0)
            {
                PictureBox offsetStatusImage = new PictureBox() { BackgroundImage = RalvavikIcon.GetCoefficientStatusIcon(status.ElementAt(0)), BackgroundImageLayout = ImageLayout.Stretch, Height = 16, Width = 16 };
                ToolTip offsetToolTip = new ToolTip();
                // The tooltip text is set when the mouse enters the icon.
                offsetStatusImage.MouseEnter += (x, y) => { offsetToolTip.SetToolTip(offsetStatusImage, status.ElementAt(0).GetDescription()); };
                item.Add(rangeDescription);
                item.Add(coefficients.ElementAt(0).ToFormattedString());
                item.Add(units.ElementAt(0));
                item.Add(offsetStatusImage);
                // Passes the offset value to the editor under the key "offset", so it can be
                // changed there when the view is editable.
                reglageCoefficientParameterControl.Add("offset", coefficients.ElementAt(0));
            }
            if (coefficients.Count() > 1)
            {
                PictureBox gradientStatusImage = new PictureBox() { BackgroundImage = RalvavikIcon.GetCoefficientStatusIcon(status.ElementAt(1)), BackgroundImageLayout = ImageLayout.Stretch, Height = 16, Width = 16 };
                ToolTip gradientToolTip = new ToolTip();
                gradientStatusImage.MouseEnter += (x, y) => { gradientToolTip.SetToolTip(gradientStatusImage, status.ElementAt(1).GetDescription()); };

                item.Add(coefficients.ElementAt(1).ToFormattedString());
                item.Add(units.ElementAt(1));
                item.Add(gradientStatusImage);
                // The second coefficient is passed to the editor under the key "slope".
                reglageCoefficientParameterControl.Add("slope",coefficients.ElementAt(1));
            }
            currentCalibrationListBox.AddSubItem(item);
        }

        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Clears the rows of the current-calibration table but not the coefficient editor. Log
        /// rows stay, but every status icon is replaced with the empty icon.
        /// </summary>
        public void ResetCurrentCalibration()
        {
            currentCalibrationListBox.ClearContent();
            foreach (LogContainer logContainer in logList)
            {
                logContainer.Status.BackgroundImage = RalvavikIcon.EmptyIcon;
            }
        }

        #endregion

        /// <summary>
        /// The view only raises the request; it does not change any coefficients itself.
        /// </summary>
        private void resetCoefficientsButton_Click(object sender, EventArgs e)
        {
            if (SetDefaultFactoryCoefficientsRequested != null)
            {
                SetDefaultFactoryCoefficientsRequested(this, EventArgs.Empty);
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows either the read-only calibration type label or the coefficient editor, never both.
        /// </summary>
        private void changeInterfaceType(bool isEditable)
        {
            if (isEditable)
            {
                calibrationTypeLabel.Hide();
                reglageCoefficientParameterControl.Show();
            }
            else
            {
                reglageCoefficientParameterControl.Hide();
                calibrationTypeLabel.Show();                
            }
        }

        private void changeOffsetClick (object sender, EventArgs e)
        {
            // The value is read from the editor before the event is raised, so subscribers see the
            // updated offset.
            this.offset = reglageCoefficientParameterControl.Offset;
            if (ChangeOffsetRequested != null)
            {
                ChangeOffsetRequested(this, EventArgs.Empty);
            }
        }

        private void changeSlopeClick(object sender, EventArgs e)
        {
            // The value is read from the editor before the event is raised, so subscribers see the
            // updated slope.
            this.slope = reglageCoefficientParameterControl.Slope;
            if (ChangeSlopeRequested != null)
            {
                ChangeSlopeRequested(this, EventArgs.Empty);
            }
        }
    }
}
