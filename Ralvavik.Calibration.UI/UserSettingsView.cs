using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;
using Ralvavik.Calibration.UI.Properties;
using System.Drawing;
using System.Globalization;
using Ralvavik.Module.Bootload;

namespace Ralvavik.Calibration.UI
{
    /// <summary>
    /// View for the user settings.
    /// <seealso cref="IUserSettingsView"/>
    /// </summary>
    public partial class UserSettingsView : CustomContent, IUserSettingsView
    {
        #region Fields

        /// <summary>
        /// Set while the view writes control values itself, so that CheckedChanged does not fold
        /// those writes into generalConf.
        /// </summary>
        private bool internalUpdate;
        /// <summary>
        /// The local copy of the 16-bit configuration word, edited by the bit checkboxes.
        /// </summary>
        private UInt16 generalConf;

        #endregion

        #region Events

        /// <summary>
        /// Raised when close is requested.
        /// Usually when going on previous content.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised when a user setting need to be set.
        /// </summary>
        public event EventHandler<UserSettingEventArgs> SetUserSettingRequested;

        /// <summary>
        /// Raised when the auto clean need to be set.
        /// </summary>
        public event EventHandler<AutoCleanEventArgs> SetAutoCleanRequested;

        /// <summary>
        /// Raised when a special function need to be set.
        /// </summary>
        public event EventHandler<SpecialFunctionEventArgs> SetSpecialFunctionRequested;

        /// <summary>
        /// Raised when the settings need to be refreshed.
        /// </summary>
        public event EventHandler RefreshSettingsRequested;
        #endregion

        #region Constructors

        public UserSettingsView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the translated texts replace the designer
            // placeholders.
            LocalizeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        public string FirmwareVersion
        {
            get { return firmwareValue.Text; }
            set { firmwareValue.Text = value; }
        }

        /// <summary>
        /// Localize the label of this view.
        /// </summary>
        public void LocalizeComponent()
        {
            this.serialNumberLabel.Text = Translate.UI_SerialNumberHeader + Settings.Default.Colon;
            this.descriptionLabel.Text = Translate.UI_DescriptionHeader + Settings.Default.Colon;
            this.firmwareVersionLabel.Text = Translate.UI_FirmwareVersionLabel + Settings.Default.Colon;
            this.hardwareVersionLabel.Text = Translate.UI_HardwareVersionLabel + Settings.Default.Colon;

            this.backButton.Text = Translate.UI_BackButton;
            this.refreshButton.Text = Translate.UI_RefreshSettingsButton;
        }

        public void Edit(string serialNumber, string description, string firmware, int firmwareRevision, string hardware)
        {
            // Every row is unchecked and hidden here. The Add methods then reveal only the entries
            // the device reports, so Edit must run before them.
            internalUpdate = true;
            //Clear error messages    
            errorProvider.Clear();
            // The layout panels must hold only Panels, or the foreach cast throws.
            foreach (Panel panel in this.reglagesLayoutPanel.Controls)
            {
                foreach (CheckBox checkBox in panel.Controls.OfType<CheckBox>())
                {
                    checkBox.Checked = false;
                    checkBox.Hide();
                }
                panel.Hide();
            }

            AdjustGroupBoxHeight(this.reglagesLayoutPanel);

            this.autoCleanPanel.Hide();
            AdjustGroupBoxHeight(this.autoCleanLayoutPanel);

            foreach (Panel panel in this.fonctionsSpecialesLayoutPanel.Controls)
            {
                panel.Hide();
            }

            AdjustGroupBoxHeight(this.fonctionsSpecialesLayoutPanel);
           
            titleLabel.Text = string.Format(Translate.UI_SensorDetailTitle, serialNumber);
            serialNumberValue.Text = serialNumber;
            descriptionValue.Text = description;
            // The revision is padded to two digits: firmware "3" with revision 7 shows "3.07", and
            // revision 123 shows "3.123".
            firmwareValue.Text = firmware + "." + firmwareRevision.ToString("00");
            hardwareValue.Text = hardware;

            //Static labels
            autoCleanLabel.Text = Translate.UI_AutoCleanTitle;
            autoCleanCheckBox.Text = Translate.UI_AutoCleanCheckBox;

            reglage1Value.BackColor = Color.White;
            reglage2Value.BackColor = Color.White;
            reglage3Value.BackColor = Color.White;
            internalUpdate = false;
        }

        private void AdjustGroupBoxHeight(FlowLayoutPanel layout)
        {
            // The flow panel grows and shrinks with its visible rows, and the group box is sized
            // to match with the same margin below as above. For example, with all four settings
            // rows shown (40+30+30+30 = 130) at Y=13, the height is 156.
            layout.Parent.Height = layout.Height + 2 * layout.Location.Y;
        }

        /// <summary>
        /// Adds a general configuration entry.
        /// </summary>
        /// <param name="bit">The type of bit.</param>
        /// <param name="description">The description for a bit set to 1.</param>
        public void AddGeneralConfBit(ConfBit bit, string description)
        {
            internalUpdate = true;
            // The ConfBit name must match a checkbox such as "checkBoxZero", or First throws.
            CheckBox checkBox = (CheckBox) this.reglageGeneralConfPanel.Controls.Find("checkBox" + bit.ToString(), false).First();
            checkBox.Text = description;
            if (!checkBox.Visible)
            {
                checkBox.Show();
            }
            internalUpdate = false;
        }

        /// <summary>
        /// Adds a user setting.
        /// </summary>
        /// <param name="setting">The user setting.</param>
        /// <param name="description">The description with the unit.</param>
        public void AddUserSetting(UserSetting setting, KeyValuePair<string, string> description)
        {
            internalUpdate = true;
            // Find matches names without regard to case and searches only direct children. The
            // setting name must match the middle of a panel name such as "reglageOnePanel", or
            // First throws.
            Panel panel = (Panel)this.reglagesLayoutPanel.Controls.Find("reglage" + setting.ToString() + "panel", false).First();
            panel.Controls.OfType<Label>().Where(x => x.Name.Contains("NameLabel")).FirstOrDefault().Text = description.Key + Settings.Default.Colon;
            try
            {
                panel.Controls.OfType<Label>().Where(x => x.Name.Contains("UnitLabel")).FirstOrDefault().Text = description.Value;
            }
            catch
            {
                //Intentionnaly left blank.
                //If there is no unit label, the unit is skipped.
            }
            if (!panel.Visible)
            {
                panel.Show();
            }
            AdjustGroupBoxHeight(this.reglagesLayoutPanel);
            internalUpdate = false;
        }

        /// <summary>
        /// Adds a special function
        /// </summary>
        /// <param name="function">The special function to add</param>
        /// <param name="description">The special function description</param>
        public void AddSpecialFunction(SpecialFunction function, string description)
        {
            internalUpdate = true;
            Panel panel = (Panel)this.fonctionsSpecialesLayoutPanel.Controls.Find("fonction" + function.ToString() + "panel", false).First();
            // Each function panel holds a single label, so Last picks it.
            panel.Controls.OfType<Label>().Last().Text = description + Settings.Default.Colon;
            if (!panel.Visible)
            {
                panel.Show();
            }
            AdjustGroupBoxHeight(this.fonctionsSpecialesLayoutPanel);
            internalUpdate = false;
        }

        /// <summary>
        /// Adds a auto clean panel
        /// </summary>
        public void AddAutoClean()
        {
            internalUpdate = true;
            if (!this.autoCleanPanel.Visible)
            {
                this.autoCleanPanel.Show();
            }
            AdjustGroupBoxHeight(this.autoCleanLayoutPanel);
            internalUpdate = false;
        }

        /// <summary>
        /// Sets the user setting value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        /// <param name="setting">The setting for which set the value.</param>
        public void SetUserSetting(string value, UserSetting setting)
        {
            internalUpdate = true;
            ((TextBox) ((Panel) this.reglagesLayoutPanel.Controls.Find("reglage" + setting.ToString() + "Panel", false).First())
                .Controls.OfType<TextBox>().First()).Text = value;
            internalUpdate = false;
        }

        /// <summary>
        /// Sets the general configuration value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public void SetGeneralConf(UInt16 value)
        {
            internalUpdate = true;
            // The whole word is kept so that bits without a visible checkbox are sent back
            // unchanged.
            generalConf = value;
            foreach (CheckBox checkbox in reglageGeneralConfPanel.Controls.OfType<CheckBox>())
            {
                if (checkbox.Tag != null)
                {
                    ConfBit bit = (ConfBit)Enum.Parse(typeof(ConfBit), checkbox.Tag.ToString());
                    // For example, with value 0x0005, a checkbox whose bit is 2 is checked and one
                    // whose bit is 1 is cleared.
                    checkbox.Checked = ((1 << (int)bit) & value) != 0;
                }
            }
            internalUpdate = false;
        }

        /// <summary>
        /// Sets the auto clean value.
        /// </summary>
        /// <param name="state">The value to set.</param>
        public void SetAutoClean(bool state)
        {
            internalUpdate = true;
            autoCleanCheckBox.Checked = state;
            internalUpdate = false;
        }

        /// <summary>
        /// Displays a message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Displays a confirmation message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <returns>true to accept; false to decline.</returns>
        public bool DisplayConfirmationMessage(string message)
        {
            return CustomMessageBox.Show(message, Translate.UI_WarningCaption, MessageBoxIcon.Warning, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Displays an error message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        public void DisplayErrorMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_ErrorCaption, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Raised when back button is clicked.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Click event data.</param>
        private void backButton_Click(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void bitCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made by the Set and Edit methods are ignored here, so generalConf only
            // follows the user's clicks.
            if (!internalUpdate)
            {
                CheckBox checkbox = (CheckBox)sender;
                ConfBit bit = (ConfBit)Enum.Parse(typeof(ConfBit), checkbox.Tag.ToString());
                int value = this.generalConf;
                if (checkbox.Checked)
                {
                    value |= 1 << (int)bit;
                }
                else
                {
                    // The complement is taken as int, so the upper bits are set here. The ushort
                    // cast drops them again.
                    value &= ~(1 << (int)bit);
                }
                // Only the toggled bit changes; every other bit of the stored word is kept. For
                // example, with generalConf 0x0005 and bit 1 checked, the result is 0x0007.
                // Nothing is sent until the general configuration button is clicked.
                generalConf = (ushort)value;
            }
        }

        /// <summary>
        /// Method called when the refresh button is clicked
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Click event data.</param>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            // The button is disabled only while the handlers run synchronously.
            this.refreshButton.Enabled = false;
            if (RefreshSettingsRequested != null)
            {
                RefreshSettingsRequested(this, EventArgs.Empty);
            }
            this.refreshButton.Enabled = true;
        }

        /// <summary>
        /// Method called when an user setting button is clicked
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Click event data.</param>
        private void userSettingButton_Click(object sender, EventArgs e)
        {
            bool formatSuccess = true;
            short valueToSet;
            Panel parent = (Panel)((Control)sender).Parent;
            // Each row panel's Tag names its UserSetting, and "GeneralConf" selects the bit word
            // instead of a text box.
            UserSetting setting = (UserSetting)Enum.Parse(typeof(UserSetting), parent.Tag.ToString());
            if (setting == UserSetting.GeneralConf)
            {
                // The cast to short keeps the bit pattern. For example, 0x8001 is sent as -32767,
                // so every bit above 15 reaches the device unchanged.
                valueToSet = (short)generalConf;
            }
            else
            {
                TextBox textToSet = parent.Controls.OfType<TextBox>().First();
                // Only whole numbers from -32768 to 32767 are accepted, parsed with the invariant
                // culture. Surrounding spaces and a leading sign are allowed, but "40000" or
                // "1,000" fails and no event is raised.
                formatSuccess = short.TryParse(textToSet.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out valueToSet);
                if (formatSuccess)
                {
                    textToSet.BackColor = Color.White;
                }
                else
                {
                    errorProvider.SetError(textToSet, Translate.UI_IncorrectFormat);
                }
            }

            if (formatSuccess)
            {
                // Clear removes the error marks from every text box, not only this one.
                errorProvider.Clear();
                if (SetUserSettingRequested != null)
                {
                    SetUserSettingRequested(this, new UserSettingEventArgs(setting, valueToSet));
                }
            }
        }

        /// <summary>
        /// Method called when a special function button is clicked.
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Click event data.</param>
        private void specialFunctionButton_Click(object sender, EventArgs e)
        {
            // The panel Tag may be a string or an enum value. Its name must be a SpecialFunction
            // member, or Enum.Parse throws.
            SpecialFunction specialFunction = (SpecialFunction)Enum.Parse(typeof(SpecialFunction), ((Control)sender).Parent.Tag.ToString());
            if (SetSpecialFunctionRequested != null)
            {
                SetSpecialFunctionRequested(this, new SpecialFunctionEventArgs(specialFunction));
            }
        }

        /// <summary>
        /// Method called when auto clean button is clicked
        /// </summary>
        /// <param name="sender">Object that has raised the event.</param>
        /// <param name="e">Click event data.</param>
        private void autoCleanButton_Click(object sender, EventArgs e)
        {
            if (SetAutoCleanRequested != null)
            {
                // Sends the checkbox state as it is now. Ticking the box alone sends nothing.
                SetAutoCleanRequested(this, new AutoCleanEventArgs(autoCleanCheckBox.Checked));
            }
        }

        #endregion
    }
}
