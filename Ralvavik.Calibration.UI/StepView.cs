/*
 * Drives one calibration step screen and talks to its listener only through events and IStepView
 * calls. A caller resets the screen with Initialise, fills the header with SetInformation, builds
 * sensor rows with AddSensor, then calls StartRefreshing. From then on, each timer tick asks for
 * one sensor's measures in turn, and the listener answers through RefreshMeasure, which updates
 * that sensor's row. The Next button parses the reference value and raises ValidateStepRequested,
 * and the Cancel button raises CloseRequested. The isRefreshing flag is shared by all three
 * handlers, so a tick that arrives while a button handler is still running is skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Calibration.Main;
using Ralvavik.Module.RD;

namespace Ralvavik.Calibration.UI
{
    public partial class StepView : CustomContent, IStepView
    {
        /// <summary>
        /// Holds one container per displayed parameter row, and RefreshMeasure looks them up by
        /// serial number and parameter together.
        /// </summary>
        List<ParameterContainer> parameterContainerList;
        /// <summary>
        /// Keeps sensors in the order AddSensor was called, and this order sets the order of
        /// polling.
        /// </summary>
        List<string> serialNumberList;
        /// <summary>
        /// Index into serialNumberList of the next sensor to poll; it wraps to 0, so with 3 sensors
        /// the ticks poll indexes 0, 1, 2, 0 and so on.
        /// </summary>
        int sensorToRefresh;
        /// <summary>
        /// The timer ticks on the UI thread, so it can only fire during a button handler when that
        /// handler pumps messages, for example through a modal dialog opened by a listener; this
        /// flag makes such ticks do nothing.
        /// </summary>
        bool isRefreshing;

        public event EventHandler<SerialNumberEventArgs> RefreshViewRequested;
        public event EventHandler ValidateStepRequested;
        public event EventHandler CloseRequested;

        public StepView()
            : base()
        {
            // Component initialization
            InitializeComponent();

            // Localisation
            LocalizeComponent();

            // Internal data initialization
            parameterContainerList = new List<ParameterContainer>();
            serialNumberList = new List<string>();
        }

        #region Interface IView implementation
        /// <summary>
        /// Clears existing rows before redefining the columns, so the row cells always match the
        /// six columns; the serial number column is the only one sized by percent.
        /// </summary>
        public void LocalizeComponent()
        {
            cancelButton.Text = Resources.Translate.UI_CancelButton;
            nextButton.Text = Resources.Translate.UI_NextButton;

            coefficientLabel.Text = Resources.Translate.UI_CalibratedCoefficientLabel + Properties.Settings.Default.Colon;
            referenceLabel.Text = Resources.Translate.UI_ReferenceValueLabel + Properties.Settings.Default.Colon;

            sensorListBox.ClearContent();
            List<Column> columnList = new List<Column>();
            columnList.Add(new Column(Resources.Translate.UI_SerialNumberHeader, 100, SizeType.Percent));
            columnList.Add(new Column(Resources.Translate.UI_AddressHeader, 50, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_ValueHeader, 80, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_UnitHeader, 50, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_StatusHeader, 40, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_StabilityHeader, 40, SizeType.Absolute));
            sensorListBox.SetColumns(columnList);
        }
        #endregion

        #region Intreface IStepView implementation
        public float ReferenceValue { get; private set; }

        /// <summary>
        /// First throws InvalidOperationException when no row matches, for example for a sensor
        /// never passed to AddSensor or after Initialise has cleared the containers.
        /// </summary>
        public void RefreshMeasure(string serialNumber, float measure, MeasureStatus measureStatus, string measureStatusDescription, bool isStable, Parameter parameter)
        {
            ParameterContainer parameterContainer = parameterContainerList
                .Where(x => x.SerialNumber == serialNumber)
                .Where(x => x.Parameter == parameter)
                .First();

            parameterContainer.Value.Text = measure.ToFormattedString();
            parameterContainer.Status.BackgroundImage = RalvavikIcon.GetMeasureStatusIcon(measureStatus);
            // The description is attached to the status cell, so it shows when the pointer hovers
            // over the status icon.
            parameterContainer.Tooltip.SetToolTip(parameterContainer.Status, measureStatusDescription);
            parameterContainer.Stability.BackgroundImage = RalvavikIcon.GetStabilityIcon(isStable);
        }

        /// <summary>
        /// Returns true only when the user answers Yes, and false for any other result.
        /// </summary>
        public bool DisplayConfirmationMessage(string message)
        {
            return CustomMessageBox.Show(message, Resources.Translate.UI_InformationCaption, MessageBoxIcon.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        public void DisplayInformationMessage(string message)
        {
            CustomMessageBox.Show(message, Resources.Translate.UI_InformationCaption, MessageBoxIcon.Information, MessageBoxButtons.OK);
        }

        public void DisplayWarningMessage(string message)
        {
            CustomMessageBox.Show(message, Resources.Translate.UI_InformationCaption, MessageBoxIcon.Warning, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Adds one list row per parameter, with serial number and address only on the first row; a
        /// sensor with two parameters gives two rows, the second with blank first cells. With an
        /// empty dictionary the sensor adds no rows but is still polled by the timer.
        /// </summary>
        public void AddSensor(string serialNumber, byte address, IDictionary<Parameter, string> parameters)
        {
            // Store serial number
            serialNumberList.Add(serialNumber);

            // Create a new item into listBox
            bool isFirstRow = true;
            foreach(KeyValuePair<Parameter, string> parameter in parameters)
            {
                ParameterContainer parameterContainer = new ParameterContainer(serialNumber, parameter.Key);

                // Initial status and stability icons
                parameterContainer.Status.BackgroundImage = Properties.Resources.error;
                // Both icons show the error image until the first RefreshMeasure call for that
                // parameter.
                parameterContainer.Stability.BackgroundImage = Properties.Resources.error;

                //Store container references for a future sensor update
                parameterContainerList.Add(parameterContainer);

                // Add a new items in listbox
                Item item = new Item();

                // Serial number and sensor address are display only for the first parameter
                if (isFirstRow)
                {
                    item.Add(serialNumber);
                    item.Add(address.ToString());
                }
                else
                {
                    item.Add("");
                    item.Add("");
                }

                // Add value
                item.Add(parameterContainer.Value);

                // Add unit
                item.Add(parameter.Value);

                // Add status
                item.Add(parameterContainer.Status);

                // Add stability
                item.Add(parameterContainer.Stability);

                // Add Line
                sensorListBox.AddSubItem(item);

                isFirstRow = false;
            }
        }

        /// <summary>
        /// Resets the polling index so polling starts again at the first sensor added after this
        /// call.
        /// </summary>
        public void Initialise()
        {
            errorProvider.Clear();
            sensorListBox.ClearContent();
            sensorToRefresh = 0;
            serialNumberList.Clear();
            parameterContainerList.Clear();
        }

        public void SetInformation(string parameterDescription, string coefficientDescription, bool isReadOnly, bool isPosponable, float defaultValue, string unit, string information, int stepNumber)
        {
            titleLabel.Text = Resources.Translate.UI_ParameterCalibrationTitle + " " + parameterDescription + Properties.Settings.Default.Colon + " " + Resources.Translate.UI_StepTitle + " " + stepNumber.ToString();
            coefficientText.Text = coefficientDescription;
            // Written with the invariant culture so it round-trips through the invariant parse in
            // nextButton_Click; 1.5 appears as "1.5" whatever the system culture is.
            referenceValue.Text = defaultValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            unitValue.Text = unit;
            referenceAdviceLabel.Text = information;

            // Manage visibility depending on parameter property
            referenceLabel.Visible = !isReadOnly;
            // When read-only, the reference controls are hidden but the default value stays in the
            // box, so Next still parses and reports it.
            unitValue.Visible = !isReadOnly;
            referenceValue.Visible = !isReadOnly;
            sensorListBox.Visible = !isPosponable;
        }

        public void EnableNextStepAction(bool atLeastOneSensorDisconnected)
        {
            // Passing true disables Next, so a step can't be validated while any sensor is
            // disconnected.
            nextButton.Enabled = !atLeastOneSensorDisconnected;
        }

        public void StartRefreshing()
        {
            // The designer sets a 1000 ms interval, and only one sensor is polled per tick, so
            // with N sensors each is refreshed about every N seconds.
            timer.Start();
        }

        public void StopRefreshing()
        {
            timer.Stop();
        }

        #endregion

        #region UI event handler
        private void nextButton_Click(object sender, EventArgs e)
        {
            isRefreshing = true;

            // Check if reference value is a correct float
            float parameterValue;
            // Invariant float parsing accepts "1.5" and "1e3" but rejects "1,5" and thousands
            // separators.
            if (float.TryParse(referenceValue.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out parameterValue))
            {
                errorProvider.Clear();

                // Report reference value at Presenter's level
                ReferenceValue = parameterValue;

                if (ValidateStepRequested != null)
                {
                    ValidateStepRequested(this, EventArgs.Empty);
                }
            }
            else
            {
                // On a parse failure, ReferenceValue keeps its previous value and no validation
                // event is raised.
                errorProvider.SetError(referenceValue, Resources.Translate.UI_IncorrectFormat);
            }
            isRefreshing = false;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            isRefreshing = true;
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
            isRefreshing = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!isRefreshing)
            {
                isRefreshing = true;
                if (RefreshViewRequested != null)
                {
                    // The index advances only when there is a subscriber, so with no listener each
                    // tick asks nothing and polling keeps its place.
                    RefreshViewRequested(this, new SerialNumberEventArgs(serialNumberList[sensorToRefresh]));

                    sensorToRefresh++;
                    if (sensorToRefresh >= serialNumberList.Count)
                    {
                        sensorToRefresh = 0;
                    }
                }
                isRefreshing = false;
            }
        }
        #endregion
    }
}
