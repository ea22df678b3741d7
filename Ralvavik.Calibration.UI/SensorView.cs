/*
 * Shows one sensor's details and lets the user change its addresses, measurement ranges and
 * compensation values; it does not act on the device itself but raises events for whoever owns the
 * view. The owner calls Edit first to reset the screen for a sensor, then AddParameter,
 * AddCompensation and AddUserSettings to fill it, and RefreshMeasure to update measured values.
 * Edit creates parameterList and fills serialNumberValue, both of which AddParameter reads, so it
 * must come before the other fill calls. The internalUpdate flag is set while the view changes its
 * own controls, so that those changes neither mark fields as edited nor raise
 * ApplyCompensationRequested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Common;
using Ralvavik.Module.Bootload;

namespace Ralvavik.Calibration.UI
{
    public partial class SensorView : CustomContent, ISensorView
    {
        private const int RefreshInterval = 1000;
        /// <summary>
        /// Limits the boot-load file dialog to .a43 files.
        /// </summary>
        private const string Filter = "a43 files (*.a43)|*.a43";
        private const string FileName = "*.a43";
        /// <summary>
        /// Holds one container per added parameter, in the order added. Edit recreates it, and
        /// RefreshMeasure finds entries by Parameter.
        /// </summary>
        private IList<ParameterContainer> parameterList;
        private readonly ToolTip addressToolTip;
        private readonly ToolTip sdi12AddressToolTip;
        private readonly ToolTip applyToolTip;
        private readonly ToolTip validationToolTip;
        /// <summary>
        /// True while view code sets control values. value_TextChanged and
        /// applyCompensationCheckbox_CheckedChanged check it and do nothing when it is set.
        /// </summary>
        private bool internalUpdate;

        /// <summary>
        /// Each event is raised only after a null check, so with no subscriber the matching user
        /// action does nothing beyond its local UI changes.
        /// </summary>
        public event EventHandler CloseRequested;
        public event EventHandler<AddressEventArgs> ChangeSdi12AddressRequested;
        public event EventHandler<AddressEventArgs> ChangeAddressRequested;
        public event EventHandler<CompensationEventArgs> SetCompensationRequested;
        public event EventHandler<CompensationEventArgs> ApplyCompensationRequested;
        public event EventHandler RefreshMeasuresRequested;
        public event EventHandler<RangeEventArgs> ChangeRangeRequested;
        public event EventHandler<ParameterEventArgs> ParameterDetailRequested;
        public event EventHandler<FilePathEventArgs> BootLoadRequested;
        public event EventHandler UserSettingsRequested;

        public SensorView()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the labels and list box that it
            // fills.
            LocalizeComponent();

            applyToolTip = new ToolTip();
            validationToolTip = new ToolTip();
            
            addressToolTip = new ToolTip();
            sdi12AddressToolTip = new ToolTip();
            addressToolTip.SetToolTip(changeAddressButton, Resources.Translate.UI_ValidateChangeAddress);
            sdi12AddressToolTip.SetToolTip(changeSdi12AddressButton, Resources.Translate.UI_ValidateChangeAddress);

            // The boot-load dialog opens in the application folder, allows one file only and
            // restores the current directory after closing.
            openFileDialog.InitialDirectory = Application.StartupPath;
            openFileDialog.Filter = Filter;
            openFileDialog.FilterIndex = 2;
            openFileDialog.FileName = FileName;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = false;
        }

        /// <summary>
        /// Reads and writes the label directly; Edit writes the combined firmware and revision text
        /// to the same label.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                return firmwareValue.Text;
            }
            set
            {
                firmwareValue.Text = value;
            }
        }

        /// <summary>
        /// Besides translating captions, this clears the parameter list and resets its six columns,
        /// so calling it again removes every row added by AddParameter.
        /// </summary>
        public void LocalizeComponent()
        {
            sdi12AddressLabel.Text = Resources.Translate.UI_Sdi12AddressLabel + Properties.Settings.Default.Colon;
            addressLabel.Text = Resources.Translate.UI_ModbusAddressLabel + Properties.Settings.Default.Colon;
            serialNumberLabel.Text = Resources.Translate.UI_SerialNumberHeader + Properties.Settings.Default.Colon;
            descriptionLabel.Text = Resources.Translate.UI_DescriptionHeader + Properties.Settings.Default.Colon;
            firmwareVersionLabel.Text = Resources.Translate.UI_FirmwareVersionLabel + Properties.Settings.Default.Colon;
            hardwareVersionLabel.Text = Resources.Translate.UI_HardwareVersionLabel + Properties.Settings.Default.Colon;
            backButton.Text = Resources.Translate.UI_BackButton;
            refreshButton.Text = Resources.Translate.UI_RefreshMeasuresButton;

            parameterListBox.ClearContent();
            // The first column is sized in percent and takes the space left over; the other five
            // have fixed widths.
            List<Column> columns = new List<Column>
            {
                new Column(Resources.Translate.UI_ParameterHeader, 100, SizeType.Percent),
                new Column(Resources.Translate.UI_ValueHeader, 80, SizeType.Absolute),
                new Column(Resources.Translate.UI_UnitHeader, 50, SizeType.Absolute),
                new Column(Resources.Translate.UI_StatusHeader, 40, SizeType.Absolute),
                new Column(Resources.Translate.UI_RangeHeader, 120, SizeType.Absolute),
                new Column(Resources.Translate.UI_DetailHeader, 40, SizeType.Absolute)
            };

            parameterListBox.SetColumns(columns);
        }

        /// <summary>
        /// Resets the view for a new sensor. Compensation rows, user settings and parameter rows
        /// stay empty until the Add methods are called.
        /// </summary>
        public void Edit(string serialNumber, string description, string firmware, int firmwareRevision, string hardware, string[] parameterUnits)
        {
            internalUpdate = true;

            parameterListBox.ClearContent();
            parameterList = new List<ParameterContainer>();

            errorProvider.Clear();

            // Unchecks and hides every compensation row tagged with a Compensation value;
            // AddCompensation shows again only the rows it fills. internalUpdate is set, so
            // unchecking raises no request.
            foreach (Control control in compensationLayoutPanel.Controls)
            {
                if (control.Tag is Compensation)
                {
                    foreach (var checkbox in control.Controls.OfType<CheckBox>())
                    {
                        checkbox.Checked = false;
                    }
                    control.Hide();
                }
            }

            // The layout panel grows and shrinks with its rows, so the group box is resized after
            // rows are hidden.
            AdjustGroupBoxHeight(compensationLayoutPanel);

            // The SDI-12 address row is hidden for any sensor whose description contains this
            // text, and shown for all others.
            if (description.Contains("LowTuS/Temperature RALVAVIK"))
            {
                sdi12AddressPanel.Hide();
            }
            else
            {
                sdi12AddressPanel.Show();
            }

            userSettingsButton.Hide();
            AdjustGroupBoxHeight(actionLayoutPanel);

            titleLabel.Text = string.Format(Resources.Translate.UI_SensorDetailTitle, serialNumber);
            serialNumberValue.Text = serialNumber;
            descriptionValue.Text = description;
            // The revision is padded to two digits, so firmware "2" with revision 5 shows "2.05".
            firmwareValue.Text = firmware + "." + firmwareRevision.ToString("00");
            hardwareValue.Text = hardware;

            // Clears the edited tint that value_TextChanged may have left from the previous
            // sensor.
            addressValue.BackColor = Color.White;
            sdi12AddressValue.BackColor = Color.White;
            compensation0Value.BackColor = Color.White;
            compensation1Value.BackColor = Color.White;
            compensation2Value.BackColor = Color.White;
            compensation3Value.BackColor = Color.White;

            internalUpdate = false;
        }

        /// <summary>
        /// Sets the parent height to the layout height plus twice its top offset. For example, a
        /// layout at Y 16 with height 120 gives a group box of 152.
        /// </summary>
        private void AdjustGroupBoxHeight(FlowLayoutPanel layout)
        { 
            layout.Parent.Height = layout.Height + (2 * layout.Location.Y); 
        }

        /// <summary>
        /// Adds one six-cell row: description, value, unit, status, range and detail. The status
        /// starts with the error icon until RefreshMeasure sets a real one. Rows that are neither
        /// calibratable nor editable get two empty cells, so the column count stays the same.
        /// </summary>
        public void AddParameter(Parameter parameter, string description, string unit, IDictionary<Range, string> rangeList, bool isCalibratable, bool isEditable = false, bool isExtended = false)
        {
            ParameterContainer parameterContainer = new ParameterContainer(serialNumberValue.Text, parameter);
            
            parameterContainer.Status.BackgroundImage = Properties.Resources.error;
            
            parameterList.Add(parameterContainer);

            Item item = new Item();
            item.Add(description);
            item.Add(parameterContainer.Value);
            item.Add(unit);
            item.Add(parameterContainer.Status);

            if (isCalibratable | isEditable)
            {
                // More than one range gives a selector; exactly one is shown as plain text; none
                // leaves the cell empty.
                if (rangeList.Count() > 1)
                {
                    CustomCombobox rangeSelection = new CustomCombobox();
                    // For these two exact descriptions the selector has no auto-range entry, so
                    // its first item is a real range instead of Range.Unknown.
                    if (!descriptionValue.Text.Equals("CTZ/Salinity/Temp RALVAVIK") && !descriptionValue.Text.Equals("pH / Redox / Temperature RALVAVIK"))
                    {
                        rangeSelection.Items.Add(new itemRange(Resources.Translate.UI_AutoRangeDescription, Range.Unknown));
                    }
                    
                    // Ranges are numbered by position, not by dictionary key: three values become
                    // (Range)1, (Range)2 and (Range)3, in the order the dictionary enumerates
                    // them.
                    int i = 1;
                    foreach (var rangeValue in rangeList.Values)
                    {
                        rangeSelection.Items.Add(new itemRange(rangeValue, (Range)i++));
                    }

                    // The handler is attached before SelectedIndex is set to 0, so adding the row
                    // already raises ChangeRangeRequested for the first item (Range.Unknown, or
                    // Range 1 when there is no auto entry).
                    rangeSelection.SelectedIndexChanged += (x, y) => { OnSelectionChanged(parameter, ((itemRange)rangeSelection.SelectedItem).RangeValue); };

                    rangeSelection.DropDownWidth = 120;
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

                PictureBox detailButton = new CustomPictureBox()
                { 
                    BackgroundImage = Properties.Resources.search.ToBitmap(),
                    BackgroundImageLayout = ImageLayout.Stretch,
                    Height = 16, 
                    Width = 16
                };

                detailButton.Click += (x, y) => { OnParameterDetail(parameter); };
                item.Add(detailButton);
            }
            else
            {
                item.Add(string.Empty);
                item.Add(string.Empty);
            }

            parameterListBox.AddSubItem(item);
        }

        /// <summary>
        /// Fills the first row whose Tag equals the given compensation and shows it; an unmatched
        /// compensation changes nothing but the group box height.
        /// </summary>
        public void AddCompensation(Compensation compensation, string description, float defaultValue, string unit, bool state)
        {
            internalUpdate = true;

            foreach (Control control in compensationLayoutPanel.Controls)
            {
                if (control.Tag != null && compensation == (Compensation)control.Tag)
                {
                    // Relies on the order in which the designer adds controls to each row: the
                    // unit label comes before the description label, so Last() is the description
                    // and First() is the unit.
                    control.Controls.OfType<Label>().Last().Text = string.Format(Resources.Translate.UI_ExternalCompensation, description) + Properties.Settings.Default.Colon;
                    // Written with the invariant culture, so compensationButton_Click can parse
                    // the same text back with the invariant culture.
                    control.Controls.OfType<TextBox>().First().Text = defaultValue.ToString(CultureInfo.InvariantCulture);
                    control.Controls.OfType<Label>().First().Text = unit;
                    CheckBox checkbox = control.Controls.OfType<CheckBox>().First();
                    // The description stored here becomes the checkbox tooltip text in
                    // applyCompensationCheckbox_MouseEnter.
                    checkbox.Tag = description;
                    checkbox.Checked = state;

                    if (!control.Visible)
                    {
                        control.Show();
                    }
                    break;
                }
            }

            AdjustGroupBoxHeight(compensationLayoutPanel);
            internalUpdate = false;
        }

        /// <summary>
        /// Shows the user settings button that Edit hides, and regrows the actions group box to
        /// make room for it.
        /// </summary>
        public void AddUserSettings()
        {
            internalUpdate = true;

            userSettingsButton.Text = Resources.Translate.UI_SensorUserSettings;

            if (!userSettingsButton.Visible)
            {
                userSettingsButton.Show();
            }

            AdjustGroupBoxHeight(actionLayoutPanel);
            internalUpdate = false;
        }

        /// <summary>
        /// Updates only the first row added for this parameter; a parameter that was never added is
        /// ignored.
        /// </summary>
        public void RefreshMeasure(Parameter parameter, float value, MeasureStatus measureStatus, string statusComment)
        {
            IEnumerable<ParameterContainer> parameters = parameterList.Where(x => x.Parameter == parameter);

            if (parameters.Count() != 0)
            {
                ParameterContainer parameterContainer = parameters.First();
                parameterContainer.Value.Text = value.ToFormattedString();
                parameterContainer.Status.BackgroundImage = RalvavikIcon.GetMeasureStatusIcon(measureStatus);
                // The tooltip is set now and again on each hover of the status icon.
                parameterContainer.Tooltip.SetToolTip(parameterContainer.Status, statusComment);

                parameterContainer.Status.MouseHover += (x, y) => 
                { 
                    parameterContainer.Tooltip.SetToolTip(parameterContainer.Status, statusComment); 
                };
            }
        }

        public void SetAddress(byte address)
        {
            internalUpdate = true;

            // NumericUpDown throws ArgumentOutOfRangeException for a value outside 1 to 247, its
            // range set in the designer.
            addressValue.Value = address;

            internalUpdate = false;
        }

        public void SetSdi12Address(byte sdi12Address)
        {
            internalUpdate = true;

            // The SDI-12 field accepts 0 to 9; values outside that range throw in the same way.
            sdi12AddressValue.Value = sdi12Address;

            internalUpdate = false;
        }
        
        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(message, Resources.Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        public bool DisplayConfirmationMessage(string message)
        {
            // Returns true only when the user answers Yes.
            return CustomMessageBox.Show(message, Resources.Translate.UI_WarningCaption, MessageBoxIcon.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes ? true : false;
        }

        public void DisplayErrorMessage(string message)
        {
            CustomMessageBox.Show(message, Resources.Translate.UI_ErrorCaption, MessageBoxIcon.Error);
        }

        private void OnSelectionChanged(Parameter parameter, Range range)
        {
            if (ChangeRangeRequested != null)
            {
                ChangeRangeRequested(this, new RangeEventArgs(parameter, range));
            }
        }

        private void OnParameterDetail(Parameter parameter)
        {
            if (ParameterDetailRequested != null)
            {
                ParameterDetailRequested(this, new ParameterEventArgs(parameter));
            }
        }

        /// <summary>
        /// Sends the field value as a byte; the designer range of 1 to 247 keeps it within byte
        /// range. The edited tint and the tooltip are then reset whether or not anyone handled the
        /// request.
        /// </summary>
        private void changeAddressButton_Click(object sender, EventArgs e)
        {
            TakeTypedValue(addressValue);

            if (ChangeAddressRequested != null)
            {
                ChangeAddressRequested(this, new AddressEventArgs((byte)addressValue.Value));
            }

            addressValue.BackColor = Color.White;
            addressToolTip.SetToolTip(changeAddressButton, Resources.Translate.UI_ValidateChangeAddress);
        }

        private void changeSdi12AddressButton_Click(object sender, EventArgs e)
        {
            TakeTypedValue(sdi12AddressValue);

            if (ChangeSdi12AddressRequested != null)
            {
                ChangeSdi12AddressRequested(this, new AddressEventArgs((byte)sdi12AddressValue.Value));
            }

            sdi12AddressValue.BackColor = Color.White;
            sdi12AddressToolTip.SetToolTip(changeSdi12AddressButton, Resources.Translate.UI_ValidateChangeAddress);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void applyCompensationCheckbox_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            // The tooltip shows the description that AddCompensation stored in the checkbox Tag.
            toolTip.SetToolTip(control, string.Format(Resources.Translate.UI_ApplyCompensation, control.Tag));
        }

        private void validateCompensationButton_MouseEnter(object sender, EventArgs e)
        {
            Control control = sender as Control;
            validationToolTip.SetToolTip(control, Resources.Translate.UI_ValidateCompensation);
        }

        /// <summary>
        /// Sends the whole set of checked compensations, not only the one toggled. If Temperature
        /// and Pressure are checked, the request carries Temperature | Pressure; if none are
        /// checked, it carries 0. Rows hidden by Edit were unchecked there, so they add nothing.
        /// </summary>
        private void applyCompensationCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (!internalUpdate)
            {
                Compensation compensation = 0;

                foreach (Control control in compensationLayoutPanel.Controls)
                {
                    foreach (var checkbox in control.Controls.OfType<CheckBox>().Where(x => x.Checked == true))
                    {
                        compensation |= (Compensation)control.Tag;
                    }
                }

                if (ApplyCompensationRequested != null)
                {
                    ApplyCompensationRequested(this, new CompensationEventArgs(compensation));
                }
            }
        }

        private void compensationButton_Click(object sender, EventArgs e)
        {
            bool validated = false;
            // Finds which compensation was clicked from the Tag of the button's row panel, by
            // parsing the enum name from its text.
            Compensation compensation = (Compensation)Enum.Parse(typeof(Compensation), ((Control)sender).Parent.Tag.ToString());
            float numericValue = 0;

            foreach (Control control in compensationLayoutPanel.Controls)
            {
                if (control.Tag != null && compensation == (Compensation)control.Tag)
                {
                    TextBox value = control.Controls.OfType<TextBox>().First();
                    // Parsing uses the invariant culture, so "12.5" is accepted and "12,5" fails
                    // and puts an error icon on the field.
                    validated = float.TryParse(value.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue);

                    if (validated)
                    {
                        value.BackColor = Color.White;
                    }
                    else
                    {
                        errorProvider.SetError(value, Resources.Translate.UI_IncorrectFormat);
                    }
                    
                    break;
                }
            }

            // After a failed parse nothing is sent and the edited tint stays; after a successful
            // parse every error icon is cleared before the request is raised.
            if (validated)
            {
                errorProvider.Clear();

                if (SetCompensationRequested != null)
                {
                    SetCompensationRequested(this, new CompensationEventArgs(compensation, numericValue));
                }
            }
        }

        /// <summary>
        /// Tints a field as edited when the user changes it; the matching validate button or the
        /// next Edit restores white.
        /// </summary>
        private void value_TextChanged(object sender, EventArgs e)
        {
            if (!internalUpdate)
            {
                ((Control)sender).BackColor = Color.FromArgb(255, 255, 245, 220);
            }
        }

        private void bootLoadButton_Click(object sender, EventArgs e)
        {
            // Raises BootLoadRequested only when the user confirms a file; cancelling does
            // nothing.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (BootLoadRequested != null)
                {
                    BootLoadRequested(this, new FilePathEventArgs(openFileDialog.FileName));
                }
            }
        }

        private void bootLoadButton_MouseEnter(object sender, EventArgs e)
        {
            toolTip.SetToolTip(bootLoadButton, Resources.Translate.UI_BootLoadNewFirmware);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // The button is disabled while subscribers run synchronously, so it cannot be clicked
            // again until they return.
            refreshButton.Enabled = false;

            if (RefreshMeasuresRequested != null)
            {
                RefreshMeasuresRequested(this, EventArgs.Empty);
            }

            refreshButton.Enabled = true;
        }

        /// <summary>
        /// One entry in the range selector: Description is the displayed text through ToString, and
        /// RangeValue is sent with ChangeRangeRequested.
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
                return Description;
            }
        }

        private void userSettingsButton_Click(object sender, EventArgs e)
        {
            if (UserSettingsRequested != null)
            {
                UserSettingsRequested(this, EventArgs.Empty);
            }
        }
    }
}
