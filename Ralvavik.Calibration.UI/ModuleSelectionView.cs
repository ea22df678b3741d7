/*
 * Lists the available modules as buttons in a top-down flow panel and reports the user's choice,
 * or exit, through events. Each LoadModules call appends one button whose click raises
 * LoadModuleRequested with that module's name; the exit button raises CloseRequested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI
{
    public partial class ModuleSelectionView : CustomContent, IModuleSelectionView
    {
        public event EventHandler CloseRequested;

        public event EventHandler<ModuleEventArgs> LoadModuleRequested;

        public ModuleSelectionView()
        {
            this.InitializeComponent();
            this.LocalizeComponent();
        }

        public void LocalizeComponent()
        {
            this.titleLabel.Text = Resources.Translate.UI_ModuleSelectionTitle;
            this.exitButton.Text = Resources.Translate.UI_QuitMenuStrip;
        }

        /// <summary>
        /// Appends a button without checking for one with the same name, so calling this twice for
        /// one module shows two buttons.
        /// </summary>
        public void LoadModules(string moduleName, Icon icon)
        {
            var button = new CustomButton();
            button.Image = icon.ToBitmap();
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.Size = new Size(250, 40);
            button.Text = moduleName;
            button.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The module name is captured for each button, so each one raises the event with its
            // own module.
            button.Click += (x, y) => { OnModuleButtonClick(moduleName); };
            this.flowLayoutPanel.Controls.Add(button);
        }

        private void OnModuleButtonClick(string moduleName)
        {
            if (LoadModuleRequested != null)
            {
                LoadModuleRequested(this, new ModuleEventArgs(moduleName));
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }
    }
}
