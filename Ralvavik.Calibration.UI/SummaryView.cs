/*
 * A WinForms screen that summarises a sensor calibration: it shows the sensor's details, a table
 * of coefficient results and a live measure, and raises events for a subscriber to act on. The
 * subscriber calls Summarise first, which clears the table and fills the header labels, then
 * AddResult once per row. Each row carries six cells, in the same order as the six columns set in
 * LocalizeComponent. The buttons and the timer only raise events. While refreshing is started,
 * each tick asks the subscriber for a reading, which it pushes back through RefreshMeasure.
 */
using Ralvavik.Calibration.Main;
using Ralvavik.Common;
using Ralvavik.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
    public partial class SummaryView : CustomContent, ISummaryView
    {
        /// <summary>
        /// Set while RefreshRequested handlers run, so a tick that arrives during them (possible
        /// only if a handler pumps messages) is skipped rather than nested.
        /// </summary>
        private bool isRefreshing;

        /// <summary>
        /// In milliseconds, as Timer.Interval expects, so at most one refresh request per second.
        /// </summary>
        private const int RefreshInterval = 1000;

        public event EventHandler ValidateCalibrationRequested;

        public event EventHandler RejectCalibrationRequested;

        public event EventHandler CloseRequested;

        public event EventHandler RefreshRequested;

        public SummaryView()
        {
            InitializeComponent();
            LocalizeComponent();

            // The timer is configured here but not started; nothing refreshes until
            // StartRefreshing is called.
            timer.Interval = RefreshInterval;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Replaces the designer's placeholder texts with translated ones and appends the
        /// configured colon to each header label.
        /// </summary>
        public void LocalizeComponent()
        {
            cancelButton.Text = Translate.UI_CancelButton;
            validateCalibrationButton.Text = Translate.UI_ValidateCalibrationButton;
            rejectCalibrationButton.Text = Translate.UI_RejectCalibrationButton;

            parameterLabel.Text = Translate.UI_ParameterHeader + Properties.Settings.Default.Colon;
            addressLabel.Text = Translate.UI_AddressHeader + Properties.Settings.Default.Colon;
            descriptionLabel.Text = Translate.UI_DescriptionHeader + Properties.Settings.Default.Colon;
            rangeLabel.Text = Translate.UI_RangeHeader + Properties.Settings.Default.Colon;
            measureControlLabel.Text = Translate.UI_MeasureControlLabel + Properties.Settings.Default.Colon;
            // The measure stays blank until the first RefreshMeasure call.
            measureControlValue.Text = string.Empty;

            var columns = new System.Collections.Generic.List<Column>();
            // The description column takes all the width left after the five fixed columns
            // (60+50+70+50+40 = 270 pixels). The unit header is used twice: once for the reference
            // unit and once for the coefficient unit.
            columns.Add(new Column(Translate.UI_CalibrationDescriptionHeader, 100, SizeType.Percent));
            columns.Add(new Column(Translate.UI_ReferenceHeader, 60, SizeType.Absolute));
            columns.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            columns.Add(new Column(Translate.UI_CoefficientHeader, 70, SizeType.Absolute));
            columns.Add(new Column(Translate.UI_UnitHeader, 50, SizeType.Absolute));
            columns.Add(new Column(Translate.UI_StatusHeader, 40, SizeType.Absolute));

            logResultsListBox.SetColumns(columns);
        }

        public void Summarise(string description, byte address, string serialNumber,
            string parameterName, string parameterUnit, string range)
        {
            // Calling Summarise again starts an empty table, so rows added earlier are dropped.
            logResultsListBox.ClearContent();

            this.titleLabel.Text = string.Format(Translate.UI_SummaryForSensor, serialNumber);
            this.descriptionValue.Text = description;
            // The byte is shown in decimal, e.g. 17 becomes "17".
            this.addressValue.Text = address.ToString();
            this.parameterValue.Text = parameterName + " (" + parameterUnit + ")";
            this.rangeValue.Text = range;
            this.measureControlUnit.Text = parameterUnit;
        }

        public void AddResult(string calibrationDescription,
            float referenceValue, string referenceUnit,
            float coefficientValue, float grossValue, string coefficientUnit, CoefficientStatus coefficientStatus,
            bool displayReference)
        {
            // The status cell is a control rather than text, so the list box must accept controls
            // as cells.
            var coefficientStatusImage = new PictureBox();
            coefficientStatusImage.BackgroundImage = RalvavikIcon.GetCoefficientStatusIcon(coefficientStatus);
            coefficientStatusImage.BackgroundImageLayout = ImageLayout.Stretch;
            coefficientStatusImage.Height = 16;
            coefficientStatusImage.Width = 16;

            // The tooltip is assigned on hover. Each row's lambda captures its own image and
            // status, so rows never share a description.
            coefficientStatusImage.MouseEnter += (x, y) =>
            {
                toolTip.SetToolTip(coefficientStatusImage, coefficientStatus.GetDescription());
            };

            var item = new Item();
            item.Add(calibrationDescription);

            // When the reference is hidden, the configured dash takes the value's place, but the
            // reference unit is still shown in the next cell.
            if (displayReference)
                item.Add(referenceValue.ToFormattedString());
            else
                item.Add(Properties.Settings.Default.Dash);

            item.Add(referenceUnit);
            item.Add(coefficientValue.ToFormattedString());
            item.Add(coefficientUnit);
            item.Add(coefficientStatusImage);

            logResultsListBox.AddSubItem(item);
        }

        public void DisplayInformationMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        public void StartRefreshing()
        {
            timer.Start();
        }

        public void StopRefreshing()
        {
            timer.Stop();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // The null check makes a click with no subscriber do nothing instead of throwing.
            if (CloseRequested != null) CloseRequested(this, EventArgs.Empty);
        }

        private void validateCalibrationButton_Click(object sender, EventArgs e)
        {
            if (ValidateCalibrationRequested != null) ValidateCalibrationRequested(this, EventArgs.Empty);
        }

        private void rejectCalibrationButton_Click(object sender, EventArgs e)
        {
            if (RejectCalibrationRequested != null) RejectCalibrationRequested(this, EventArgs.Empty);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!isRefreshing)
            {
                isRefreshing = true;

                if (RefreshRequested != null)
                    RefreshRequested(this, EventArgs.Empty);

                isRefreshing = false;
            }
        }

        public void RefreshMeasure(float measure,
            MeasureStatus measureStatus, string measureStatusDescription)
        {
            // The value, icon and tooltip are replaced together, so the status icon always matches
            // the last reading pushed in.
            measureControlValue.Text = measure.ToFormattedString();
            measureControlStatus.Image = RalvavikIcon.GetMeasureStatusIcon(measureStatus);
            toolTip.SetToolTip(this.measureControlStatus, measureStatusDescription);
        }
    }
}
