/*
 * Runs a screen that shows live sensor measurements in a custom list and turns user actions into
 * events for another object to handle. Setup goes through InitialiseList, which sets the columns
 * and resets state, then AddCompensation, then AddSensor with its AddParameter rows; sensor and
 * parameter rows size their cells from the compensation panels already present. A Windows Forms
 * timer drives refreshing: each tick raises a measure request and then a refresh request for every
 * sensor with a visible parameter, and RefreshMeasure writes the results back. Two shared flags
 * coordinate this: canRefresh holds ticks off while handlers run, and internalUpdate silences
 * handlers during programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
    using Ralvavik.Calibration.Main;
    using Ralvavik.Common;
    using Ralvavik.Resources;

    public partial class RealTimeView : CustomContent, IRealTimeView
    {
        /// <summary>
        /// Raised after the user picks a target file while not logging; carries the chosen path.
        /// </summary>
        public event EventHandler<FilePathEventArgs> StartLoggingRequested;

        /// <summary>
        /// Raised when the log button is clicked while isLogging is true.
        /// </summary>
        public event EventHandler StopLoggingRequested;

        public event EventHandler<CompensationIdEventArgs> SetCompensationRequested;

        /// <summary>
        /// Carries a sensor serial number and the ids of every compensation checkbox currently
        /// checked on that sensor's row, not just the one that changed.
        /// </summary>
        public event EventHandler<ApplyCompensationEventArgs> ApplyCompensationsRequested;
        
        public event EventHandler CloseRequested;

        public event EventHandler<SerialNumberEventArgs> RefreshRequested;

        /// <summary>
        /// Raised on each tick for every sensor that has at least one checked parameter, before any
        /// RefreshRequested of the same tick.
        /// </summary>
        public event EventHandler<SerialNumberEventArgs> TakeMeasureRequested;

        public event EventHandler SetMovingAverageRequested;

        /// <summary>
        /// Raised only when the user changes a range combobox, never while AddParameter is building
        /// it.
        /// </summary>
        public event EventHandler<RangeEventArgs> ChangeRangeRequested;

        public event EventHandler LogRequested;

        /// <summary>
        /// Gate for timer_Tick; cleared while a tick or a UI handler runs so that ticks arriving in
        /// between do nothing.
        /// </summary>
        private bool canRefresh;

        /// <summary>
        /// When true, value_TextChanged, sensor visibility changes and range selection changes skip
        /// their work, so programmatic changes are not taken as user edits.
        /// </summary>
        private bool internalUpdate;

        /// <summary>
        /// One entry per parameter row, searched by serial number and parameter in RefreshMeasure
        /// to find the cells to update.
        /// </summary>
        private List<ParameterContainer> parameterList;

        /// <summary>
        /// Tooltip text keyed by compensation id, filled by AddCompensation and read by AddSensor
        /// for each compensation checkbox.
        /// </summary>
        private Dictionary<int, string> toolTipCaptions;

        /// <summary>
        /// Maps each sensor row's visibility checkbox to that sensor's serial number; iteration
        /// order sets the order of timer requests.
        /// </summary>
        private Dictionary<CheckBox, string> sensorVisibilityCheckBoxes;

        /// <summary>
        /// Maps each parameter row's visibility checkbox to its sensor's serial number; each
        /// checkbox's Tag holds its Parameter.
        /// </summary>
        private Dictionary<CheckBox, string> parameterVisibilityCheckBoxes;

        private ToolTip validationToolTip;

        private bool isLogging;

        private bool isCollapsed;

        public RealTimeView()
        {
            this.InitializeComponent();
            this.LocalizeComponent();

            this.validationToolTip = new ToolTip();
            this.toolTipCaptions = new Dictionary<int, string>();
            this.parameterList = new List<ParameterContainer>();
            this.sensorVisibilityCheckBoxes = new Dictionary<CheckBox, string>();
            this.parameterVisibilityCheckBoxes = new Dictionary<CheckBox, string>();
            this.timer.Tick += this.timer_Tick;
        }

        /// <summary>
        /// Filled by logButton_Click just before StartLoggingRequested; each sensor serial maps to
        /// the parameters whose visibility box was checked, which may be an empty list.
        /// </summary>
        public IDictionary<string, IEnumerable<Parameter>> ParametersToLog { get; private set; }

        /// <summary>
        /// The control is limited to 1 through 50, so the cast to ushort cannot overflow; assigning
        /// a value outside that range is rejected by NumericUpDown. Assigning also raises
        /// ValueChanged, which marks the box as edited unless internalUpdate is set.
        /// </summary>
        public ushort MovingAverage
        {
            get
            {
                return (ushort)this.movingAverageValue.Value;
            }

            set
            {
                this.movingAverageValue.Value = value;
            }
        }

        public bool IsLogging
        {
            get
            {
                return this.isLogging;
            }

            // Disabling every visibility checkbox while logging keeps the set of logged
            // parameters, taken when logging started, in line with what is shown.
            set
            {
                this.isLogging = value;

                if (this.isLogging)
                {
                    // Union merges both key sets so one loop covers sensor and parameter
                    // checkboxes alike.
                    foreach (CheckBox visibilityCheckbox in this.parameterVisibilityCheckBoxes.Keys.Union(this.sensorVisibilityCheckBoxes.Keys))
                    {
                        visibilityCheckbox.Enabled = false;
                    }

                    this.logButton.Text = Translate.UI_StopLogButton;
                }
                else
                {
                    foreach (CheckBox visibilityCheckbox in this.parameterVisibilityCheckBoxes.Keys.Union(this.sensorVisibilityCheckBoxes.Keys))
                    {
                        visibilityCheckbox.Enabled = true;
                    }

                    this.logButton.Text = Translate.UI_StartLogButton;
                }
            }
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent with translated strings; the
        /// two value labels get the configured colon appended.
        /// </summary>
        public void LocalizeComponent()
        {
            this.backButton.Text = Translate.UI_BackButton;
            this.titleLabel.Text = Translate.UI_RealTimeTitle;
            this.movingAverageLabel.Text = Translate.UI_SetMovingAverage + Properties.Settings.Default.Colon;
            this.refreshRateLabel.Text = Translate.UI_RefreshRateLabel + Properties.Settings.Default.Colon;
            this.logButton.Text = Translate.UI_StartLogButton;
            this.panelHeader.Text = Translate.UI_ConfigurationHeader;
        }

        /// <summary>
        /// Clears the list and rebuilds its columns: seven fixed ones, one 20-pixel column per
        /// compensation, then the visibility column. Every row added later must supply exactly that
        /// many cells in this order.
        /// </summary>
        public void InitialiseList(IEnumerable<string> compensationDescriptions)
        {
            this.realTimeListBox.ClearAll();
            var listColumns = new List<Column>();
            listColumns.Add(new Column(Translate.UI_AddressHeader, 50));
            listColumns.Add(new Column(Translate.UI_SerialNumberHeader, 110));
            listColumns.Add(new Column(Translate.UI_ParameterHeader, 100, SizeType.Percent));
            listColumns.Add(new Column(Translate.UI_ValueHeader, 80));
            listColumns.Add(new Column(Translate.UI_UnitHeader, 50));
            listColumns.Add(new Column(Translate.UI_StatusHeader, 40));
            listColumns.Add(new Column(Translate.UI_RangeHeader, 120));

            // Each compensation column is headed by the first character of its description, so an
            // empty description throws here.
            foreach (string description in compensationDescriptions)
            {
                listColumns.Add(new Column(description.Substring(0, 1), 20));
            }

            listColumns.Add(new Column(Translate.UI_VisibilityHeader, 50));
            this.realTimeListBox.SetColumns(listColumns);

            // Sets the field rather than the IsLogging property, so checkbox states and button
            // text are not changed by this reset.
            this.isLogging = false;
            this.errorProvider.Clear();
            this.toolTipCaptions.Clear();
            this.sensorVisibilityCheckBoxes.Clear();
            this.parameterList.Clear();
            this.parameterVisibilityCheckBoxes.Clear();
            // Setting the value can raise ValueChanged and tint the box; the background resets
            // below run afterwards and undo that.
            this.refreshRateValue.Value = 2;
            this.timer.Interval = 2000;
            this.movingAverageValue.BackColor = Color.White;
            this.refreshRateValue.BackColor = Color.White;
            // Controls.Clear removes without disposing, so the old compensation panels are
            // disposed first; ToList takes a snapshot because disposing a control removes it from
            // the collection being iterated.
            foreach (Control control in this.flowLayoutPanel.Controls.Cast<Control>().ToList())
                control.Dispose();
            this.flowLayoutPanel.Controls.Clear();
            // With no compensation panels the flow panel has zero height, so the group box shrinks
            // to just its top and bottom padding.
            this.AdjustCompensationGroupBoxHeight();
            this.CollapseExpandManagement(false);
        }

        /// <summary>
        /// Adds the sensor's header row: address, serial number, five empty cells, one cell per
        /// compensation panel and a visibility checkbox. Compensation panels must already exist,
        /// because their count and order decide the cells.
        /// </summary>
        public void AddSensor(string serialNumber, byte address, IEnumerable<int> compensationList)
        {
            CheckBox visibilityCheckBox = new CheckBox();
            visibilityCheckBox.Checked = true;
            visibilityCheckBox.FlatStyle = FlatStyle.Flat;
            // The lambda captures this sensor's serial number and checkbox, so the shared handler
            // knows which parameter rows to toggle.
            visibilityCheckBox.CheckedChanged += (x, y) => this.OnSensorVisibilityCheckChanged(serialNumber, visibilityCheckBox);

            this.sensorVisibilityCheckBoxes.Add(visibilityCheckBox, serialNumber);

            List<CheckBox> checkBoxList = new List<CheckBox>();
            var item = new Item();
            item.Add(address.ToString());
            item.Add(serialNumber);
            item.Add(string.Empty);
            item.Add(string.Empty);
            item.Add(string.Empty);
            item.Add(string.Empty);
            item.Add(string.Empty);

            // Walks the compensation panels in the order they were added, so cells line up with
            // the compensation columns; each panel's Tag holds its compensation id and is unboxed
            // here.
            foreach (int compensationId in this.flowLayoutPanel.Controls.OfType<Panel>().Select(x => x.Tag))
            {
                // A compensation the sensor does not support gets an empty cell so later columns
                // keep their positions.
                if (compensationList.Contains(compensationId))
                {
                    ToolTip toolTip = new ToolTip();
                    CheckBox compensationCheckBox = new CheckBox();
                    compensationCheckBox.Tag = compensationId;
                    compensationCheckBox.FlatStyle = FlatStyle.Flat;
                    item.Add(compensationCheckBox);
                    // checkBoxList is shared by every compensation checkbox on this row, so any
                    // change reports the full set of checked ids for the sensor.
                    checkBoxList.Add(compensationCheckBox);
                    
                    compensationCheckBox.CheckedChanged += (x, y) =>
                    {
                        this.OnCompensationCheckChanged(serialNumber, checkBoxList);
                        // The tooltip is set again after each change using the caption stored for
                        // this checkbox's id.
                        toolTip.SetToolTip(compensationCheckBox, this.toolTipCaptions[(int)compensationCheckBox.Tag]);
                    };

                    toolTip.SetToolTip(compensationCheckBox, this.toolTipCaptions[compensationId]);
                }
                else
                {
                    item.Add(string.Empty);
                }
            }

            item.Add(visibilityCheckBox);
            this.realTimeListBox.AddItem(item);
        }

        /// <summary>
        /// Adds one parameter row under the most recent sensor row, with value and status cells
        /// taken from a new ParameterContainer. internalUpdate stays set for the whole build so
        /// selecting the first range does not raise ChangeRangeRequested.
        /// </summary>
        public void AddParameter(
            string serialNumber,
            string sensorDescription,
            Parameter parameter, 
            string description, 
            string unit, 
            IDictionary<Range, string> rangeList)
        {
            this.internalUpdate = true;
            CheckBox visibilityCheckBox = new CheckBox();
            visibilityCheckBox.FlatStyle = FlatStyle.Flat;
            visibilityCheckBox.Checked = true;
            visibilityCheckBox.Tag = parameter;
            // The row index is computed once, when the row is created, and captured by the
            // visibility handler below.
            int rowIndex = this.realTimeListBox.Items.Count + 1;
            
            visibilityCheckBox.CheckedChanged += (x, y) => this.OnParameterVisibilityCheckChanged(serialNumber, visibilityCheckBox, rowIndex);
            
            this.parameterVisibilityCheckBoxes.Add(visibilityCheckBox, serialNumber);
            var parameterContainer = new ParameterContainer(serialNumber, parameter);

            // Every new row shows the error icon until its first RefreshMeasure replaces it.
            parameterContainer.Status.BackgroundImage = Properties.Resources.error;
                        
            this.parameterList.Add(parameterContainer);
            var item = new Item();
            item.Add(string.Empty);
            item.Add(string.Empty);
            item.Add(description);
            item.Add(parameterContainer.Value);
            item.Add(unit);
            item.Add(parameterContainer.Status);

            // More than one range gives a combobox, a single range is shown as plain text, and
            // none leaves the cell empty.
            if (rangeList.Count() > 1)
            {
                CustomCombobox rangeSelection = new CustomCombobox();
                // Sensors whose description matches either of these two fixed strings get no
                // automatic-range entry, so their first item is range 1 instead of range 0.
                if (!sensorDescription.Equals("CTZ/Salinity/Temp RALVAVIK") && !sensorDescription.Equals("pH / Redox / Temperature RALVAVIK"))
                {
                    rangeSelection.Items.Add(new itemRange(Translate.UI_AutoRangeDescription, 0));
                }

                // Ranges are numbered by position in rangeList starting at 1, with 0 reserved for
                // automatic; for three ranges the items carry 0, 1, 2, 3, or 1, 2, 3 for the two
                // excluded descriptions. The dictionary keys are not used.
                int count = 1;

                foreach (string rangeDescription in rangeList.Values)
                {
                    rangeSelection.Items.Add(new itemRange(rangeDescription, (Range)count++));
                }

                rangeSelection.SelectedIndexChanged += (x, y) =>
                    {
                        if (!this.internalUpdate)
                        {
                            this.OnSelectionChanged(serialNumber, parameter, ((itemRange)rangeSelection.SelectedItem).RangeValue);
                        }
                    };
                rangeSelection.DropDownWidth = 120;
                // Selecting index 0 raises SelectedIndexChanged, but internalUpdate is still true
                // here, so no range change is requested.
                rangeSelection.SelectedIndex = 0;
                item.Add(rangeSelection);
            }
            else if (rangeList.Count() == 1)
            {
                item.Add(rangeList.First().Value);
            }
            else
            {
                item.Add(string.Empty);
            }

            // One empty cell per compensation panel keeps the visibility checkbox in the last
            // column.
            for (int i = 0; i < this.flowLayoutPanel.Controls.Count; i++)
            {
                item.Add(string.Empty);
            }

            item.Add(visibilityCheckBox);
            this.realTimeListBox.AddSubItem(item);
            this.internalUpdate = false;
        }

        private void OnSelectionChanged(string serialNumber, Parameter parameter, Range range)
        {
            if (this.ChangeRangeRequested != null)
            {
                this.ChangeRangeRequested(this, new RangeEventArgs(serialNumber, parameter, range));
            }
        }

        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Asterisk);
        }

        private void OnShowRow(int rowIndex)
        {
            this.realTimeListBox.ShowRow(rowIndex);
        }

        private void OnHideRow(int rowIndex)
        {
            this.realTimeListBox.HideRow(rowIndex);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the sensor checkbox state to each parameter checkbox of the same serial number;
        /// each of those then shows or hides its own row through OnParameterVisibilityCheckChanged.
        /// </summary>
        private void OnSensorVisibilityCheckChanged(string serialNumber, CheckBox visibilityCheckBox)
        {
            // Skipped when the change came from OnParameterVisibilityCheckChanged unchecking the
            // sensor box, which would otherwise uncheck all of that sensor's parameters.
            if (!this.internalUpdate)
            {
                this.canRefresh = false;
                foreach (var parameterVisibilityCheckbox in this.parameterVisibilityCheckBoxes.Where(s => s.Value == serialNumber))
                {
                    parameterVisibilityCheckbox.Key.Checked = visibilityCheckBox.Checked;
                }

                this.canRefresh = true;
            }
        }

        /// <summary>
        /// Shows or hides one parameter row. Hiding any parameter also clears the sensor box, with
        /// internalUpdate set so that change does not hide the sensor's other parameters.
        /// </summary>
        private void OnParameterVisibilityCheckChanged(string serialNumber, CheckBox visibilityCheckBox, int rowIndex)
        {
            this.canRefresh = false;
            this.internalUpdate = true;
            if (visibilityCheckBox.Checked)
            {
                this.realTimeListBox.ShowRow(rowIndex);
            }
            else
            {
                this.realTimeListBox.HideRow(rowIndex);
                // First throws if no sensor checkbox has this serial number; AddSensor is expected
                // to have run for it.
                var sensorVisibilityCheckbox = this.sensorVisibilityCheckBoxes.Where(c => c.Value == serialNumber).First().Key;
                sensorVisibilityCheckbox.Checked = false;
            }
            
            this.internalUpdate = false;
            this.canRefresh = true;
        }

        /// <summary>
        /// Collects the ids, from each checkbox's Tag, of every checked compensation on the
        /// sensor's row and sends them together.
        /// </summary>
        private void OnCompensationCheckChanged(string serialNumber, List<CheckBox> checkBoxList)
        {
            this.canRefresh = false;
            var activePanels = new List<int>();
            foreach (var compensationCheckBox in checkBoxList)
            {
                if (compensationCheckBox.Checked)
                {
                    activePanels.Add((int)compensationCheckBox.Tag);
                }
            }

            if (this.ApplyCompensationsRequested != null)
            {
                this.ApplyCompensationsRequested(this, new ApplyCompensationEventArgs(serialNumber, activePanels));
            }

            this.canRefresh = true;
        }

        private void compensationPanel_SetCompensationRequested(object sender, CompensationIdEventArgs e)
        {
            this.canRefresh = false;
            if (this.SetCompensationRequested != null)
            {
                this.SetCompensationRequested(this, e);
            }

            this.canRefresh = true;
        }

        /// <summary>
        /// Runs only when canRefresh is set and at least one parameter checkbox is checked. All
        /// measure requests go out first, then all refresh requests, then one log request; sensors
        /// whose parameters are all unchecked are skipped in both loops.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (this.canRefresh)
            {
                if (this.parameterVisibilityCheckBoxes.Where(x => x.Key.Checked).Count() != 0)
                {
                    // Cleared for the whole round so a tick arriving while handlers run does
                    // nothing.
                    this.canRefresh = false;
                    foreach (var serialNumber in this.sensorVisibilityCheckBoxes)
                    {
                        if (this.parameterVisibilityCheckBoxes.Where(x => x.Value == serialNumber.Value).Where(x => x.Key.Checked).Count() != 0
                            && this.TakeMeasureRequested != null)
                        {
                            this.TakeMeasureRequested(this, new SerialNumberEventArgs(serialNumber.Value));
                        }
                    }

                    foreach (var serialNumber in this.sensorVisibilityCheckBoxes)
                    {
                        if (this.parameterVisibilityCheckBoxes.Where(x => x.Value == serialNumber.Value).Where(x => x.Key.Checked).Count() != 0 
                            && this.RefreshRequested != null)
                        {
                            this.RefreshRequested(this, new SerialNumberEventArgs(serialNumber.Value));
                        }
                    }

                    if (this.LogRequested != null)
                    {
                        this.LogRequested(this, EventArgs.Empty);
                    }

                    this.canRefresh = true;
                }
            }
        }

        public void RefreshMeasure(string serialNumber, Parameter parameter, float measure, MeasureStatus measureStatus, string measureStatusDescription)
        {
            // Sometimes ListView.Items grows up and empties in real time. Following check prevents null values.
            var parameterContainers = this.parameterList.Where(x => x.SerialNumber == serialNumber && x.Parameter == parameter);
            if (parameterContainers.Count() != 0)
            {
                var parameterContainer = parameterContainers.First();
                // ToFormattedString sets the displayed text; the status icon and tooltip then
                // follow the reported status.
                parameterContainer.Value.Text = measure.ToFormattedString();
                parameterContainer.Status.BackgroundImage = RalvavikIcon.GetMeasureStatusIcon(measureStatus);
                parameterContainer.Tooltip.SetToolTip(parameterContainer.Status, measureStatusDescription);
            }
        }

        /// <summary>
        /// The timer starts first and canRefresh is set right after; a tick needs both to do
        /// anything.
        /// </summary>
        public void StartRefreshing()
        {
            this.timer.Start();
            this.canRefresh = true;
        }

        /// <summary>
        /// canRefresh is cleared before the timer stops, so no further tick goes through.
        /// </summary>
        public void StopRefreshing()
        {
            this.canRefresh = false;
            this.timer.Stop();
        }

        /// <summary>
        /// Builds one compensation row: description label, value box, unit label and apply button,
        /// inside a panel tagged with the id. The id is added to toolTipCaptions with Add, so
        /// adding the same id twice throws.
        /// </summary>
        public void AddCompensation(int compensationId, string description, float defaultValue, string unit)
        {
            this.internalUpdate = true;
            // The trailing first letter in parentheses matches the column header InitialiseList
            // creates for this compensation.
            string columnDescription = string.Format(Translate.UI_ExternalCompensation, description) + " (" + description.Substring(0, 1) + ")";
            string toolTipText = string.Format(Translate.UI_ApplyCompensation, description);
            this.toolTipCaptions.Add(compensationId, toolTipText);

            FlowLayoutPanel flowLayoutPanelTemp = new FlowLayoutPanel();
            Panel containerPanel = new Panel();
            CustomSmallButton compensationButton = new CustomSmallButton();
            CustomLabel unitLabel = new CustomLabel();
            TextBox valueTextBox = new TextBox();
            CustomLabel labelDescription = new CustomLabel();
            
            // The inner flow panel must stay the container's first child; compensationButton_Click
            // finds the value box through Controls[0].
            containerPanel.Controls.Add(flowLayoutPanelTemp);
            containerPanel.Margin = new Padding(0);
            containerPanel.Size = new Size(537, 30);

            // This Tag is read by AddSensor to build row cells and by compensationButton_Click to
            // find the right panel.
            containerPanel.Tag = compensationId;
            flowLayoutPanelTemp.FlowDirection = FlowDirection.LeftToRight;
            flowLayoutPanelTemp.Dock = DockStyle.Fill;
            flowLayoutPanelTemp.Controls.Add(labelDescription);
            flowLayoutPanelTemp.Controls.Add(valueTextBox);
            flowLayoutPanelTemp.Controls.Add(unitLabel);
            flowLayoutPanelTemp.Controls.Add(compensationButton);

            compensationButton.BackgroundImage = Properties.Resources.tick;
            compensationButton.BackgroundImageLayout = ImageLayout.Stretch;
            compensationButton.Size = new Size(20, 20);
            compensationButton.Click += this.compensationButton_Click;
            compensationButton.MouseEnter += this.validateCompensationButton_MouseEnter;

            unitLabel.Text = unit;
            unitLabel.Size = new Size(50, 20);
            unitLabel.TextAlign = ContentAlignment.MiddleLeft;

            // Written with the invariant culture so the click handler, which parses with the same
            // culture, reads it back; this runs under internalUpdate so the box is not tinted.
            valueTextBox.Text = defaultValue.ToString(CultureInfo.InvariantCulture);
            valueTextBox.TextChanged += this.value_TextChanged;

            labelDescription.Size = new Size(250, 20);
            labelDescription.TextAlign = ContentAlignment.MiddleLeft;
            labelDescription.Text = columnDescription;

            this.flowLayoutPanel.Controls.Add(containerPanel);

            // Growing the compensation box and re-expanding the configuration panel keeps the list
            // below it in place.
            this.AdjustCompensationGroupBoxHeight();
            this.CollapseExpandManagement(false);
            this.internalUpdate = false;
        }

        private void validateCompensationButton_MouseEnter(object sender, EventArgs e)
        {
            this.validationToolTip.SetToolTip(sender as Control, Translate.UI_ValidateCompensation);
        }

        /// <summary>
        /// The button sits in the inner flow panel, whose parent is the container panel, so
        /// Parent.Parent.Tag gives the compensation id. The matching panel's text is parsed as an
        /// invariant float, for example "2.5" gives 2.5, while "2,5" fails.
        /// </summary>
        private void compensationButton_Click(object sender, EventArgs e)
        {
            bool success = false;
            int id = (int)(((Control)sender).Parent.Parent.Tag);
            float value = 0f;

            foreach (var control in this.flowLayoutPanel.Controls)
            {
                Control containerPanel = control as Control;

                if (containerPanel.Tag != null)
                {
                    if (id == (int)containerPanel.Tag)
                    {
                        TextBox compensationValue = containerPanel.Controls[0].Controls.OfType<TextBox>().First();
                        success = float.TryParse(compensationValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                        if (success)
                        {
                            compensationValue.BackColor = Color.White;
                        }

                        if (!success)
                        {
                            // A failed parse marks the box with an error and raises no event; the
                            // tint from editing stays.
                            this.errorProvider.SetError(compensationValue, Translate.UI_IncorrectFormat);
                        }

                        break;
                    }
                }
            }

            if (success)
            {
                // Clear removes the errors of every control, not only this box, before the request
                // is raised.
                this.errorProvider.Clear();
                if (this.SetCompensationRequested != null)
                {
                    this.SetCompensationRequested(this, new CompensationIdEventArgs(id, value));
                }
            }
        }

        /// <summary>
        /// Refreshing is held off while the request is handled; Update repaints the box white
        /// before the handlers run.
        /// </summary>
        private void movingAverageButton_Click(object sender, EventArgs e)
        {
            this.canRefresh = false;
            this.movingAverageValue.BackColor = Color.White;
            this.movingAverageValue.Update();

            if (this.SetMovingAverageRequested != null)
            {
                this.SetMovingAverageRequested(this, EventArgs.Empty);
            }

            this.canRefresh = true;
        }

        /// <summary>
        /// Shared by both number boxes and every compensation text box; the pale tint marks a value
        /// edited but not yet applied, and each apply handler sets it back to white.
        /// </summary>
        private void value_TextChanged(object sender, EventArgs e)
        {
            if (!this.internalUpdate)
            {
                (sender as Control).BackColor = Color.FromArgb(255, 255, 245, 220);
            }
        }

        /// <summary>
        /// The box holds whole seconds from 1 to 86400 and the timer takes milliseconds, so 5
        /// becomes 5000 and the maximum, 86400000, still fits in an int.
        /// </summary>
        private void refreshRateButton_Click(object sender, EventArgs e)
        {
            this.refreshRateValue.BackColor = Color.White;
            this.timer.Interval = (int)this.refreshRateValue.Value * 1000;
            this.DisplayMessage(Translate.Main_ActionSuccessfull);
        }

        /// <summary>
        /// Starts or stops logging depending on isLogging; the field itself is changed only through
        /// the IsLogging property.
        /// </summary>
        private void logButton_Click(object sender, EventArgs e)
        {
            if (!this.isLogging)
            {
                this.saveFileDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                this.saveFileDialog.FilterIndex = 1;
                this.saveFileDialog.RestoreDirectory = true;
                if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // A new dictionary is built for each logging start, one entry per sensor in
                    // sensorVisibilityCheckBoxes order.
                    this.ParametersToLog = new Dictionary<string, IEnumerable<Parameter>>();
                    foreach (var serialNumber in this.sensorVisibilityCheckBoxes.Values)
                    {
                        var parameters =
                            this.parameterVisibilityCheckBoxes.Where(x => x.Value == serialNumber && x.Key.Checked)
                                .Select(x => (Parameter)x.Key.Tag)
                                .ToList();
                        this.ParametersToLog.Add(serialNumber, parameters);
                    }

                    if (this.StartLoggingRequested != null)
                    {
                        this.StartLoggingRequested(this, new FilePathEventArgs(this.saveFileDialog.FileName));
                    }
                }
            }
            else
            {
                if (this.StopLoggingRequested != null)
                {
                    this.StopLoggingRequested(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The flow panel auto-sizes and is docked to the top, so its Y offset is counted twice to
        /// give equal space above and below; with an offset of 16 and a 60-pixel flow panel the box
        /// becomes 92 pixels tall.
        /// </summary>
        private void AdjustCompensationGroupBoxHeight()
        {
            int updatedHeight = this.flowLayoutPanel.Height + (this.flowLayoutPanel.Location.Y * 2);
            this.compensationsGroupBox.Height = updatedHeight;
        }

        /// <summary>
        /// Collapsing shrinks the configuration panel to its header; expanding sizes it to fit both
        /// group boxes. The list is then moved to sit below the panel, and its height changes by
        /// the same amount so its bottom edge stays put.
        /// </summary>
        private void CollapseExpandManagement(bool collapse)
        {
            Image image = Properties.Resources.greenArrow;
            if (collapse)
            {
                // The arrow image is turned a quarter turn one way to collapse and the other way
                // to expand, and the result is assigned to the button below.
                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                this.configurationPanel.Height = this.panelHeader.Height;
            }
            else
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                int topMargin = this.movingAverageGroupBox.Location.Y;
                int bottomMargin = this.compensationsGroupBox.Margin.Bottom;

                // The gap between the two group boxes as laid out; with the designer positions it
                // is 112 - (24 + 82) = 6.
                int separationHeight = this.compensationsGroupBox.Location.Y - (this.movingAverageGroupBox.Location.Y + this.movingAverageGroupBox.Height);
                int compensationBoxHeight = this.compensationsGroupBox.Height;
                int movingAverageBoxHeight = this.movingAverageGroupBox.Height;
                // With a 32-pixel compensation box and a 3-pixel bottom margin this gives 24 + 82
                // + 6 + 32 + 9 = 153.
                this.configurationPanel.Height = topMargin + movingAverageBoxHeight + separationHeight + compensationBoxHeight + 3 * bottomMargin;
            }

            this.collapseExpandButton.Image = image;
            this.movingAverageGroupBox.Visible = !collapse;
            this.compensationsGroupBox.Visible = !collapse;
            this.isCollapsed = collapse;

            // The distance to move the list up; it is negative when the panel grew, which moves
            // the list down and makes it shorter.
            int decreaseRate = this.realTimeListBox.Location.Y - (this.configurationPanel.Location.Y + this.configurationPanel.Height) - (this.configurationPanel.Margin.Bottom * 2);
            this.realTimeListBox.Location = new Point(this.realTimeListBox.Location.X, this.realTimeListBox.Location.Y - decreaseRate);
            this.realTimeListBox.Height += decreaseRate;

            this.Refresh();
        }

        private void collapseExpandButton_Click(object sender, EventArgs e)
        {
            // Toggles from the state recorded by the last call, which InitialiseList and
            // AddCompensation leave expanded.
            this.CollapseExpandManagement(!this.isCollapsed);
        }

        /// <summary>
        /// Combobox item for one range choice: the list shows Description through ToString, and the
        /// selection handler reads RangeValue.
        /// </summary>
        public class itemRange
        {
            public string Description;

            public Range RangeValue;

            public itemRange(string description, Range rangeValue)
            {
                this.RangeValue = rangeValue;
                this.Description = description;
            }

            public override string ToString()
            {
                return this.Description;
            }
        }
    }
}
