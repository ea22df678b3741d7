/*
 * Shows scanned sensors as rows in a six-column list, together with red conflict rows and gray
 * detail rows, and turns button and icon clicks into events for subscribers. Each sensor row
 * registers its checkbox in checkBoxList and its address and status labels in two dictionaries
 * keyed by serial number. The Update methods look a sensor up in those collections, so a sensor
 * must be added before it is updated. Clear resets all three collections along with the list.
 * OnCheckedChanged works out which action buttons are enabled from the checkbox states and from
 * any rows that have no checkbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI
{
    public partial class MainView : CustomContent, IMainView
    {
        /// <summary>
        /// Holds only the checkboxes of sensor rows, each tagged with its serial number;
        /// UpdateCheckBox searches them by tag and OnCheckedChanged reads their state.
        /// </summary>
        private List<CheckBox> checkBoxList;
        /// <summary>
        /// Maps each sensor's serial number to its address label, so UpdateAddress can rewrite the
        /// shown address in place.
        /// </summary>
        private Dictionary<string, Label> addressDictionary;
        /// <summary>
        /// Maps a serial number to its status label; only the four-argument AddSensor fills it, so
        /// UpdateStatut needs a sensor added that way.
        /// </summary>
        private Dictionary<string, Label> statutDictionary;

        public event EventHandler CalibrationRequested;

        public event EventHandler RealTimeRequested;

        public event EventHandler ScanRequested;

        public event EventHandler ConfigRequested;

        public event EventHandler ConfigLoadRequested;

        public event EventHandler CloseRequested;

        public event EventHandler ResolveConflictRequested;

        /// <summary>
        /// Carries the serial number of the row whose search icon was clicked.
        /// </summary>
        public event EventHandler<SerialNumberEventArgs> SensorDetailRequested;

        public MainView()
        {
            // The controls must exist before LocalizeComponent sets their text and columns.
            this.InitializeComponent();
            this.LocalizeComponent();

            this.addressDictionary = new Dictionary<string, Label>();
            this.statutDictionary = new Dictionary<string, Label>();
            this.checkBoxList = new List<CheckBox>();
        }

        public void LocalizeComponent()
        {
            this.backButton.Text = Resources.Translate.UI_BackButton;
            this.scanButton.Text = Resources.Translate.UI_ScanButton;
            this.configButton.Text = Resources.Translate.UI_ConfigButton;
            this.configLoadButton.Text = Resources.Translate.UI_ConfigLoadButton;
            this.calibrateButton.Text = Resources.Translate.UI_CalibrateButton;
            this.realTimeButton.Text = Resources.Translate.UI_RealTimeButton;
            this.titleLabel.Text = string.Empty;

            this.sensorListBox.ClearContent();
            // The six columns follow the order in which each row adds its cells: checkbox, serial
            // number, address, description, status, detail icon. Every column but the description
            // has a fixed pixel width, and these widths sum to 285; the description is the only
            // column sized by percent.
            var columnList = new List<Column>();
            columnList.Add(new Column(string.Empty, 20, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_SerialNumberHeader, 120, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_AddressHeader, 50, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_DescriptionHeader, 100, SizeType.Percent));
            columnList.Add(new Column(Resources.Translate.UI_ConfigStatutHeader, 55, SizeType.Absolute));
            columnList.Add(new Column(Resources.Translate.UI_DetailHeader, 40, SizeType.Absolute));
            this.sensorListBox.SetColumns(columnList);
        }

        public IEnumerable<string> SelectedSensors
        {
            get
            {
                // A row counts as selected only if its first cell is a checked CheckBox, which
                // leaves out conflict and detail rows; the second cell, the serial number string,
                // is returned. The query runs each time the result is enumerated, so it reflects
                // the checkboxes at that moment.
                return this.sensorListBox.Items.Where(x => x.SubItems.ElementAt(0) is CheckBox && ((CheckBox)x.SubItems.ElementAt(0)).Checked).Select(x => (string)x.SubItems.ElementAt(1));
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            this.addressDictionary.Clear();
            this.statutDictionary.Clear();
            this.checkBoxList.Clear();
            this.sensorListBox.ClearContent();
            // With every collection empty, this disables all four action buttons.
            OnCheckedChanged();
        }

        public void AddConflict(byte address)
        {
            // A conflict row has an empty first cell instead of a checkbox and is not added to any
            // dictionary, so it is never selected or updated by serial number; its repair icon
            // raises ResolveConflictRequested.
            var resolveConflictPictureBox = new CustomPictureBox();
            resolveConflictPictureBox.BackgroundImage = Properties.Resources.repair.ToBitmap();
            resolveConflictPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            resolveConflictPictureBox.Height = 16;
            resolveConflictPictureBox.Width = 16;
            resolveConflictPictureBox.Click += (x, y) => { this.OnResolveConflict(); };

            var labelNumber = new Label();
            labelNumber.Text = "- - - - - - - - - - - - - - -";
            labelNumber.ForeColor = System.Drawing.Color.Red;
            labelNumber.TextAlign = ContentAlignment.MiddleLeft;

            var labelAddress = new Label();
            labelAddress.Text = address.ToString();
            labelAddress.ForeColor = System.Drawing.Color.Red;
            labelAddress.TextAlign = ContentAlignment.MiddleLeft;

            var labelMessage = new Label();
            labelMessage.Text = Resources.Translate.UI_ConflictDetectedLabel;
            labelMessage.ForeColor = System.Drawing.Color.Red;
            labelMessage.TextAlign = ContentAlignment.MiddleLeft;

            // Button states are not recomputed here; this row is first counted the next time
            // OnCheckedChanged runs.
            var item = new Item();
            item.Add(string.Empty);
            item.Add(labelNumber);
            item.Add(labelAddress);
            item.Add(labelMessage);
            item.Add("");
            item.Add(resolveConflictPictureBox);

            this.sensorListBox.AddSubItem(item);
        }

        public void AddSensor(string serialNumber, string description, byte address)
        {
            var sensorDetailPictureBox = new CustomPictureBox();
            sensorDetailPictureBox.BackgroundImage = Properties.Resources.search.ToBitmap();
            sensorDetailPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            sensorDetailPictureBox.Height = 16;
            sensorDetailPictureBox.Width = 16;
            // The serial number is captured for each row, so each icon reports its own sensor.
            sensorDetailPictureBox.Click += (x, y) => { this.OnSensorDetail(serialNumber); };

            // The tag is the key that UpdateCheckBox matches on.
            var checkBox = new CheckBox();
            checkBox.FlatStyle = FlatStyle.Flat;
            checkBox.Tag = serialNumber;
            checkBox.CheckedChanged += (x, y) => { this.OnCheckedChanged(); };

            var labelAddress = new Label();
            labelAddress.Text = address.ToString();
            labelAddress.TextAlign = ContentAlignment.MiddleLeft;

            // The box goes into the list before it is checked, because setting Checked raises
            // CheckedChanged and OnCheckedChanged must already find this box to enable the
            // calibrate, real time and config buttons.
            this.checkBoxList.Add(checkBox);
            checkBox.Checked = true;

            var item = new Item();
            item.Add(checkBox);
            item.Add(serialNumber);
            item.Add(labelAddress);
            item.Add(description);
            // The status column stays blank here, and no status label is registered for this
            // serial number.
            item.Add("");
            item.Add(sensorDetailPictureBox);

            this.sensorListBox.AddSubItem(item);

            // A serial number that is already present makes Dictionary.Add throw; the error is
            // shown, but the row added above stays in the list and the dictionary keeps the first
            // label.
            try
            {
                this.addressDictionary.Add(serialNumber, labelAddress);
            }
            catch (Exception exception)
            {
                this.DisplayCriticalError(exception.Message);
            }
        }

        /// <summary>
        /// Builds the same row as the three-argument overload, but the status column shows a
        /// modified or scanned flag that UpdateStatut can change later.
        /// </summary>
        public void AddSensor(string serialNumber, string description, byte address, bool hasChanged)
        {
            var sensorDetailPictureBox = new CustomPictureBox();
            sensorDetailPictureBox.BackgroundImage = Properties.Resources.search.ToBitmap();
            sensorDetailPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
            sensorDetailPictureBox.Height = 16;
            sensorDetailPictureBox.Width = 16;
            sensorDetailPictureBox.Click += (x, y) => { this.OnSensorDetail(serialNumber); };

            var checkBox = new CheckBox();
            checkBox.FlatStyle = FlatStyle.Flat;
            checkBox.Tag = serialNumber;
            checkBox.CheckedChanged += (x, y) => { this.OnCheckedChanged(); };

            var labelAddress = new Label();
            labelAddress.Text = address.ToString();
            labelAddress.TextAlign = ContentAlignment.MiddleLeft;

            this.checkBoxList.Add(checkBox);
            checkBox.Checked = true;

            var labelStatut = new Label();
            labelStatut.Text = hasChanged ? Resources.Translate.UI_flagModified : Resources.Translate.UI_flagScanned;
            labelStatut.TextAlign = ContentAlignment.MiddleLeft;

            var item = new Item();
            item.Add(checkBox);
            item.Add(serialNumber);
            item.Add(labelAddress);
            item.Add(description);
            item.Add(labelStatut);
            item.Add(sensorDetailPictureBox);

            this.sensorListBox.AddSubItem(item);

            // If the address key already exists, the exception also skips the status registration,
            // so UpdateStatut will not find this serial number.
            try
            {
                this.addressDictionary.Add(serialNumber, labelAddress);
                this.statutDictionary.Add(serialNumber, labelStatut);
            }
            catch (Exception exception)
            {
                this.DisplayCriticalError(exception.Message);
            }
        }

        /// <summary>
        /// Adds a row that shows the given strings as gray tiles in the description column; its
        /// first cell is empty, so the row is never selected but counts as a row without a checkbox
        /// in OnCheckedChanged.
        /// </summary>
        public void AddSensorDetail(List<string> details)
        {
            var listView = new ListView();
            listView.BorderStyle = BorderStyle.None;
            listView.View = View.Tile;
            listView.Scrollable = false;
            // Subtracting 285, the sum of the fixed column widths (20 + 120 + 50 + 55 + 40),
            // leaves the description column's width, split into three tiles per line. With the
            // designer width of 694 this gives 409, so each tile is 136 by 20 pixels.
            int tileWidth = this.sensorListBox.Width - 285;
            listView.TileSize = new Size(tileWidth / 3, 20);
            listView.ForeColor = System.Drawing.Color.Gray;

            foreach (var detail in details)
            {
                listView.Items.Add(new ListViewItem(detail));
            }

            var item = new Item();
            item.Add(""); // Checkbox
            item.Add(""); // Sensor ID
            item.Add(""); // Address
            item.Add(listView); // Description
            item.Add("");
            item.Add("");
            this.sensorListBox.AddSubItem(item);
        }

        public void DisplayCriticalError(string message)
        {
            CustomMessageBox.Show(message, Resources.Translate.UI_CriticalErrorCaption, MessageBoxIcon.Error);
        }

        public void UpdateAddress(string serialNumber, byte address)
        {
            // Throws KeyNotFoundException when the serial number was never added.
            this.addressDictionary[serialNumber].Text = address.ToString();
        }

        public void UpdateStatut(string serialNumber, bool hasChanged)
        {
            // Throws KeyNotFoundException for sensors added with the three-argument AddSensor or
            // never added at all.
            this.statutDictionary[serialNumber].Text = hasChanged ? Resources.Translate.UI_flagModified : Resources.Translate.UI_flagScanned;
        }

        public void UpdateCheckBox(string serialNumber, bool check)
        {
            // First() throws if no checkbox has this tag. Checked raises CheckedChanged only when
            // its value changes, so clearing the box first makes the next assignment raise it
            // whenever check is true, even if the box was already checked, and the button states
            // are then recomputed.
            this.checkBoxList.Where(x => (string)x.Tag == serialNumber).First().Checked = false;
            this.checkBoxList.Where(x => (string)x.Tag == serialNumber).First().Checked = check;
        }

        private void OnCheckedChanged()
        {
            // True when at least one sensor checkbox is checked.
            var checkSensor = this.checkBoxList.Exists(x => x.Checked);

            // Counts every row whose first cell is not a CheckBox, conflict and detail rows alike,
            // and matters only when some sensor is checked.
            var hasConflicts = this.sensorListBox.Items.Where(x => !(x.SubItems.ElementAt(0) is CheckBox)).Count() > 0
                && checkSensor;

            this.calibrateButton.Enabled = checkSensor;
            this.realTimeButton.Enabled = checkSensor;

            // Config stays enabled while any sensor row exists, checked or not. For example, two
            // unchecked sensors and one conflict row leave calibrate, real time and config load
            // disabled and config enabled.
            this.configButton.Enabled = this.checkBoxList.Count > 0;
            this.configLoadButton.Enabled = hasConflicts;
        }

        private void OnSensorDetail(string serialNumber)
        {
            if (SensorDetailRequested != null)
            {
                SensorDetailRequested(this, new SerialNumberEventArgs(serialNumber));
            }
        }

        private void scanButton_Click(object sender, EventArgs e)
        {
            if (ScanRequested != null)
            {
                ScanRequested(this, EventArgs.Empty);
            }
        }

        private void configButton_Click(object sender, EventArgs e)
        {
            if (ConfigRequested != null)
            {
                // The checked state is read before the event runs, so changes made by subscribers
                // do not affect it. Afterwards config load is enabled whenever a sensor was
                // checked, whether or not there are conflict rows, until OnCheckedChanged runs
                // again.
                var checkSensor = this.checkBoxList.Exists(x => x.Checked);

                ConfigRequested(this, EventArgs.Empty);

                this.configLoadButton.Enabled = checkSensor;
            }
        }

        private void configLoadButton_Click(object sender, EventArgs e)
        {
            if (ConfigLoadRequested != null)
            {
                ConfigLoadRequested(this, EventArgs.Empty);
            }
        }

        private void OnResolveConflict()
        {
            if (this.ResolveConflictRequested != null)
            {
                this.ResolveConflictRequested(this, EventArgs.Empty);
            }
        }

        private void calibrateButton_Click(object sender, EventArgs e)
        {
            if (this.CalibrationRequested != null)
            {
                this.CalibrationRequested(this, EventArgs.Empty);
            }
        }

        private void realTimeButton_Click(object sender, EventArgs e)
        {
            if (this.RealTimeRequested != null)
            {
                this.RealTimeRequested(this, EventArgs.Empty);
            }
        }
    }
}
