using System;
using System.Windows.Forms;

using Ralvavik.Resources;
using Ralvavik.Module.RD;
using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI {
    /// <summary>
    /// RD view
    /// </summary>
    public partial class RDView : CustomContent, IRDView, IView {
        #region Events
        /// <summary>
        /// Close event
        /// </summary>
        public event EventHandler CloseRequested;
        #endregion

        /// <summary>
        /// Component constructor
        /// </summary>
        public RDView() {
            this.InitializeComponent();
            // Runs right after InitializeComponent so the placeholder texts from the designer are
            // replaced.
            this.LocalizeComponent();
        }

        /// <summary>
        /// Localize strings
        /// </summary>
        public void LocalizeComponent() {
            this.titleLabel.Text = Translate.RD_RDModuleName;
            this.backButton.Text = Translate.UI_BackButton;
        }

        /// <summary>
        /// Back button click event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void backButton_Click(object sender, EventArgs e) {
            // With no subscriber, the click does nothing.
            if (this.CloseRequested != null) {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }
    }
}
