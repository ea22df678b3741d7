/*
 * Extends the default progress form with a cancel button added to the inherited panel. Clicking
 * the button only records the request in IsCanceled, so the running work has to check that flag to
 * stop. The constructor builds the controls first and then replaces the button's placeholder text
 * with the translated one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvavik.Calibration.UI.Properties;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
    using Resources = Ralvavik.Calibration.UI.Properties.Resources;

    public class CancelableProgressForm : DefaultProgressForm
    {
        private IContainer components;
        private CustomButton cancelButton;

        public CancelableProgressForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the translated text replaces the designer
            // placeholder on the button.
            LocalizeComponent();
        }

        private void LocalizeComponent()
        {
            cancelButton.Text = Translate.UI_CancelButton;
        }

        #region Events management

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Only sets the flag; stopping the task is left to whatever reads IsCanceled.
            IsCanceled = true;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only the base form's resources are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the cancel button inside the inherited panel, then reorders the panel's children
        /// so descriptionLabel ends at index 0 and the button at index 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new CustomButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.cancelButton);
            this.panel.Controls.SetChildIndex(this.cancelButton, 0);
            this.panel.Controls.SetChildIndex(this.descriptionLabel, 0);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom;
            this.cancelButton.BackgroundImage = Resources.button;
            this.cancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Location = new Point(140, 118);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(120, 40);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "<Cancel>";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // CancelableProgressForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 170);
            this.Name = "CancelableProgressForm";
            this.Text = "<Progress Form Title>";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
