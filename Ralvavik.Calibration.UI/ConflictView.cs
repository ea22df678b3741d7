/*
 * Shows the progress of resolving sensor address conflicts as a colored, read-only log, and turns
 * user clicks into events for whatever drives the view. The public Add..., WriteErrorMessage and
 * Initialise methods all route text through PrintMessage, which colors each message by kind: black
 * for information, orange-red for errors and green for successes. Two radio buttons switch between
 * two groups. The automatic group's Detect button raises DetectRequested, and the manual group
 * raises ChangeAddressRequested with a chosen serial number and address.
 */
using Ralvavik.Calibration.Main;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.UI.Properties;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
    public partial class ConflictView : CustomContent, IConflictView
    {
        /// <summary>
        /// These fragments build the log lines, and EndLine ends every printed message so that each
        /// message takes its own line.
        /// </summary>
        private const string EndLine = "\n";
        private const string Space = " ";
        private const string Colon = " : ";
        private const string Dash = " - ";

        /// <summary>
        /// Localization comes after InitializeComponent because the controls it relabels only exist
        /// once that call has built them.
        /// </summary>
        public ConflictView()
        {
            InitializeComponent();

            LocalizeComponent();
        }

        public event EventHandler CloseRequested;
        public event EventHandler DetectRequested;
        public event EventHandler<ChangeAddressEventArgs> ChangeAddressRequested;

        public void LocalizeComponent()
        {
            conflictResolutionLabel.Text = Translate.UI_ConflictResolutionLabel;
            detectButton.Text = Translate.UI_DetectButton;
            backButton.Text = Translate.UI_BackButton;
            serialNumberLabel.Text = Translate.UI_FillInSerialNumber + Settings.Default.Colon;
            addressLabel.Text = Translate.UI_AssignToAddress + Settings.Default.Colon;
            automaticResolutionRadioButton.Text = Translate.UI_AutomaticResolutionButton;
            manualResolutionRadioButton.Text = Translate.UI_ManualResolutionButton;
            titleLabel.Text = Translate.UI_ConflictResolutionTitle;
        }

        public void WriteErrorMessage(string message)
        {
            ErrorMessage(message);
        }

        /// <summary>
        /// Writes two lines: a green line joining the formatted address text, " : ", the serial
        /// number, " - " and the description, then a black prompt line.
        /// </summary>
        public void AddSensor(string serialNumber, string description, byte address)
        {
            SuccessMessage(string.Format(Translate.UI_SensorDetectedAtAddressMessage, address) + Colon + serialNumber + Dash + description);
            InformationMessage(Translate.UI_PlugAnotherSensorOrQuitMessage);
        }

        /// <summary>
        /// Logs the conflict in orange-red, then a black notice that resolution is in progress.
        /// </summary>
        public void AddConflict(byte address)
        {
            ErrorMessage(string.Format(Translate.UI_ConflictAtAddressErrorMessage, address));
            InformationMessage(Translate.UI_ConflictResolutionInProgress);
        }

        public void AddReaddressedSensor(string serialNumber, string description, byte address)
        {
            SuccessMessage(string.Format(Translate.UI_SensorReaddressedMessage, serialNumber + Dash + description, address));
        }

        /// <summary>
        /// Empties the log before writing the opening instruction, so a new run never shows lines
        /// from an earlier one.
        /// </summary>
        public void Initialise()
        {
            stepListBox.Clear();
            InformationMessage(Translate.UI_ConflictResolutionInitialInstruction);
        }

        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Appends to any items the combo already holds, and the combo also accepts a typed serial
        /// number of up to 14 characters.
        /// </summary>
        public void Populate(ReadOnlyCollection<string> serialNumberList)
        {
            serialNumberComboValue.Items.AddRange(serialNumberList.ToArray());
        }

        /// <summary>
        /// Raising the event only when a handler is attached means a click with no subscribers does
        /// nothing instead of throwing.
        /// </summary>
        private void detectButton_Click(object sender, EventArgs e)
        {
            if (DetectRequested != null)
            {
                DetectRequested(this, EventArgs.Empty);
            }
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Appends the line, then selects exactly the text just added and colors it, which leaves
        /// earlier lines in their own colors. For example, with 10 characters already shown and the
        /// message "OK", completeMessage is "OK\n" (3 characters), TextLength becomes 13, and the
        /// selection starts at 10 and spans 3 characters.
        /// </summary>
        private void PrintMessage(string message, Color color)
        {
            string completeMessage = message + EndLine;
            stepListBox.AppendText(completeMessage);

            stepListBox.SelectionStart = stepListBox.TextLength - completeMessage.Length;
            stepListBox.SelectionLength = completeMessage.Length;
            stepListBox.SelectionColor = color;
            // Keeps the newest line in view as the log grows.
            stepListBox.ScrollToCaret();
        }

        private void InformationMessage(string message)
        {
            PrintMessage(message, Color.Black);
        }

        private void ErrorMessage(string message)
        {
            PrintMessage(message, Color.OrangeRed);
        }

        private void SuccessMessage(string message)
        {
            PrintMessage(message, Color.Green);
        }

        /// <summary>
        /// Only the manual radio button is wired to this handler. Both buttons sit in the same
        /// container, so they uncheck each other, and every switch in either direction changes the
        /// manual button and reaches this handler, which keeps exactly one group enabled.
        /// </summary>
        private void resolutionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            automaticResolutionGroup.Enabled = automaticResolutionRadioButton.Checked;
            manualResolutionGroup.Enabled = manualResolutionRadioButton.Checked;
        }

        /// <summary>
        /// The address control is limited to 1 through 247, so the byte cast cannot overflow. The
        /// serial number is read from the combo's Text, so a typed value is sent as well as one
        /// picked from the list.
        /// </summary>
        private void validAddressButton_Click(object sender, EventArgs e)
        {
            TakeTypedValue(addressValue);

            if (ChangeAddressRequested != null)
            {
                ChangeAddressRequested(this, new ChangeAddressEventArgs(serialNumberComboValue.Text, (byte)addressValue.Value));
            }
        }
    }
}
