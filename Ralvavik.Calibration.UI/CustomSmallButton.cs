/*
 * A 20 by 20 flat button that gives hover feedback through BackColor instead of images: light blue
 * on enter, base blue on leave, with a hand cursor while hovered.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Ralvavik.Calibration.UI
{
    public class CustomSmallButton : Button
    {
        private IContainer components;

        public CustomSmallButton()
        {
            this.InitializeComponent();
        }

        private void CustomSmallButton_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (this.Enabled)
            {
                // Same base blue as InitializeComponent sets, because alpha 255 matches the
                // three-argument FromArgb.
                this.BackColor = Color.FromArgb(255, 92, 156, 204);
            }
        }

        private void CustomSmallButton_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Hand;

            // A disabled button keeps whatever color it had.
            if (this.Enabled)
            {
                this.BackColor = Color.FromArgb(255, 223, 239, 252);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            // 
            // CustomSmallButton
            // 
            this.BackColor = Color.FromArgb(92, 156, 204);
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatStyle = FlatStyle.Flat;
            this.Text = "";
            this.Size = new Size(20, 20);
            this.TabIndex = 9;
            this.UseVisualStyleBackColor = false;
            this.MouseEnter += new System.EventHandler(this.CustomSmallButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CustomSmallButton_MouseLeave);
        }
	}
}
