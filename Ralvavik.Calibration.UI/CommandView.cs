/*
 * Shows a live, colour-coded log of bytes sent, bytes received and error text, in a window that
 * hides instead of closing. The Write methods may be called from any thread. Each drops the entry
 * while logging is stopped or its checkbox is cleared; otherwise it stamps the time and queues a
 * print onto the UI thread with BeginInvoke. Byte arrays are cut into rows of BytesPerLine bytes,
 * and each row goes through the string printer, which appends one line and colours it. Closing
 * stops logging, and Show or the start/stop button starts it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI {
    public partial class CommandView : Form, ICommandLog, IView {
        #region Parameters

        /// <summary>
        /// Row width for byte dumps; it also decides how much padding a short last row gets.
        /// </summary>
        private const int BytesPerLine = 16;
        /// <summary>
        /// Single-letter tags printed before each entry's text to mark its kind.
        /// </summary>
        private const string CommandFlag = "C";
        private const string ResponseFlag = "R";
        private const string ErrorFlag = "E";
        private const string WarningFlag = "W";
        private const string CriticalFlag = "X";

        private bool isStopped;
        private Color commandColor;
        private Color errorColor;
        private Color responseColor;

        #endregion

        #region Constructor

        public CommandView() {
            InitializeComponent();
            LocalizeComponent();

            // Both fields take the same method group; the compiler picks the string or byte[]
            // overload of PrintMessage from each delegate's signature.
            printMessageDelegate = PrintMessage;
            printBytesDelegate = PrintMessage;

            // Starting stopped also sets the button text to Start, and all writes are dropped
            // until logging is started.
            IsStopped = true;

            commandColor = Color.Green;
            errorColor = Color.Red;
            responseColor = Color.Blue;

            displayResponsesCheckBox.ForeColor = responseColor;
            displayErrorsCheckBox.ForeColor = errorColor;
            displayCommandsCheckBox.ForeColor = commandColor;
        }

        #endregion

        #region Properties

        private bool IsStopped {
            get {
                return isStopped;
            }
            set {
                isStopped = value;

                if (isStopped) {
                    startStopButton.Text = Translate.UI_StartButton;
                } else {
                    startStopButton.Text = Translate.UI_StopButton;
                }
            }
        }

        #endregion

        #region Public functions

        public void LocalizeComponent() { 
            this.Text = Translate.UI_CommandViewTitle;
            closeButton.Text = Translate.UI_CloseButton;
            clearButton.Text = Translate.UI_ClearButton;
            saveLogButton.Text = Translate.UI_SaveLogButton;
            displayCommandsCheckBox.Text = Translate.UI_DisplayCommandsLabel;
            displayErrorsCheckBox.Text = Translate.UI_DisplayErrorsLabel;
            displayResponsesCheckBox.Text = Translate.UI_DisplayResponsesLabel;
        }

        /// <summary>
        /// This hides Form.Show with new, so only calls through a CommandView reference resume
        /// logging; a call through a Form reference shows the window while still stopped. Logging
        /// resumes once the window, and so its handle, exists.
        /// </summary>
        public new void Show() {
            base.Show();
            IsStopped = false;
        }

        public void WriteCommand(byte[] message) {
            // The checkboxes filter at write time, so clearing one only stops new entries; lines
            // already shown stay.
            if (!IsStopped && displayCommandsCheckBox.Checked) {
                CommandMessage(message);
            }
        }

        public void WriteResponse(byte[] response) {
            if (!IsStopped && displayResponsesCheckBox.Checked) {
                CommandResponseMessage(response);
            }
        }

        public void WriteError(string error, Severity severity) {
            if (!IsStopped && displayErrorsCheckBox.Checked) {
                // Negligible errors print as warnings in orange, Critical ones as critical in red,
                // and every other severity as a plain error in orange-red.
                switch (severity) { 
                    case Severity.Negligible:
                        WarningMessage(error);
                        break;
                    case Severity.Critical:
                        CriticalMessage(error);
                        break;
                    default:
                        ErrorMessage(error);
                        break;
                }
            }
        }

        #endregion

        #region Events

        public event EventHandler CloseRequested;

        #endregion

        #region Event handlers

        private void clearButton_Click(object sender, EventArgs e) {
            richTextBox.Clear();
        }

        private void startStopButton_Click(object sender, EventArgs e) {
            IsStopped = !IsStopped;
        }

        /// <summary>
        /// Print function.
        /// </summary>
        /// <param name="date">Date</param>
        /// <param name="flag">Message flag name.</param>
        /// <param name="message">Message to be printed.</param>
        /// <param name="color">Text color.</param>
        private void PrintMessage(DateTime date, string flag, string message, Color color) {
            // The date part follows the current culture's short date format, while the time always
            // carries milliseconds.
            string shortDate = date.ToShortDateString() + " " + date.ToString("HH:mm:ss.fff") + " ";
            string printMessage = flag + ": " + message + "\n";

            // Text is appended at the end, so the selection below is found by counting
            // printMessage's length back from TextLength; only the flag, message and newline are
            // coloured, and the timestamp keeps the default colour.
            richTextBox.AppendText(
                shortDate +
                printMessage);

            // Colorize line
            richTextBox.SelectionStart = richTextBox.TextLength - printMessage.Length;
            richTextBox.SelectionLength = printMessage.Length;
            richTextBox.SelectionColor = color;

            // Scroll to bottom
            richTextBox.ScrollToCaret();
        }

        private void PrintMessage(DateTime date, string flag, byte[] message, Color color) {
            // For example, 20 bytes give Ceiling(20 / 16) = 2 rows, bytes 0 to 15 and then 16 to
            // 19; the last row is 12 bytes short, so it gets 36 spaces before the tab. An empty
            // array gives zero rows and prints nothing.
            int totalLines = (int)Math.Ceiling((double)message.Length / BytesPerLine);

            string spaces = string.Empty;

            for (int i = 0; i < totalLines; i++) {

                byte[] lineMessage;
                // Only the last row may be shorter than BytesPerLine, so only it takes the
                // remaining count and gets three spaces per missing byte; spaces stays empty for
                // every full row before it.
                if (i == totalLines - 1) {
                    lineMessage = message.GetRange(i * BytesPerLine, message.Length - i * BytesPerLine);
                    for (int index = 0; index < BytesPerLine - lineMessage.Length; index++) { 
                        spaces += "   ";
                    }
                } else {
                    lineMessage = message.GetRange(i * BytesPerLine, BytesPerLine);
                }

                PrintMessage(
                    date,
                    flag,
                    Tools.ConvertBytesToString(lineMessage) + spaces + "\t" + Tools.GetBytesValueString(lineMessage),
                    color);
            }
        }

        #endregion

        private CommandView.PrintMessageDelegate printMessageDelegate;
        private CommandView.PrintBytesDelegate printBytesDelegate;

        // Delegate for print method
        private delegate void PrintMessageDelegate(DateTime date, string flag, string message, Color color);
        private delegate void PrintBytesDelegate(DateTime date, string flag, byte[] message, Color color);

        // Printing functions

        private void ErrorMessage(string message) {
            // The time is read on the calling thread before queuing, so it records when the entry
            // was written, not when it was drawn; BeginInvoke returns without waiting for the
            // drawing.
            DateTime now = DateTime.Now;
            this.BeginInvoke(printMessageDelegate, now, ErrorFlag, message, Color.OrangeRed);
        }

        private void CriticalMessage(string message) {

            DateTime now = DateTime.Now;
            this.BeginInvoke(printMessageDelegate, now, CriticalFlag, message, errorColor);
        }

        private void WarningMessage(string message) {

            DateTime now = DateTime.Now;
            this.BeginInvoke(printMessageDelegate, now, WarningFlag, message, Color.Orange);
        }

        private void CommandResponseMessage(byte[] message) {
            DateTime now = DateTime.Now;
            this.BeginInvoke(printBytesDelegate, now, ResponseFlag, message, responseColor);
        }

        private void CommandMessage(byte[] message) {

            DateTime now = DateTime.Now;

            this.BeginInvoke(printBytesDelegate, now, CommandFlag, message, commandColor);
        }

        private void CommandView_FormClosing(object sender, FormClosingEventArgs e) {
            InternalClose();
            // Cancelling the close keeps the form and its handle alive and only hides it, so it
            // can be shown again and later BeginInvoke calls still have a window.
            e.Cancel = true;
        }

        private void closeButton_Click(object sender, EventArgs e) {
            InternalClose();
        }

        private void InternalClose() {
            // Logging is stopped before CloseRequested is raised and the form is hidden, so no new
            // entries are queued once listeners are told.
            IsStopped = true;

            if (CloseRequested != null) {
                CloseRequested(this, EventArgs.Empty);
            }

            this.Hide();
        }

        private void saveLogButton_Click(object sender, EventArgs e) {
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex is one-based, so 1 preselects the txt filter; the log is saved from the
            // textbox's lines, so the colours are not kept.
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                CommandLog.Save(saveFileDialog.FileName, richTextBox.Lines);
            }
        }
    }
}
