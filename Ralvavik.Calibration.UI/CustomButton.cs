/*
 * A button that shows a stretched normal image, a tiled hover image while the pointer is over it,
 * and a disabled image while disabled, with a hand cursor on hover. InitializeComponent sets the
 * first image and wires the three handlers, so it must run in the constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvavik.Calibration.UI.Properties;

namespace Ralvavik.Calibration.UI
{
	using Resources = Ralvavik.Calibration.UI.Properties.Resources;

	public class CustomButton : Button
	{
		private IContainer components;

		public CustomButton()
		{
			this.InitializeComponent();
		}

		private void CustomButton_EnabledChanged(object sender, System.EventArgs e)
		{
			// Re-enabling restores the normal image, not the hover one, even if the pointer is
			// over the button.
			if (!this.Enabled)
			{
				this.BackgroundImage = Resources.disabled_button;
				this.BackgroundImageLayout = ImageLayout.Stretch;
			}
			else
			{
				this.BackgroundImage = Resources.button;
				this.BackgroundImageLayout = ImageLayout.Stretch;
			}
		}
		
		private void CustomButton_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
			
			// Only the cursor changes while disabled, so the disabled image stays.
			if (this.Enabled)
			{
				this.BackgroundImage = Resources.button;
				this.BackgroundImageLayout = ImageLayout.Stretch;
			}
		}

		private void CustomButton_MouseEnter(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		
			if (this.Enabled)
			{
				this.BackgroundImage = Resources.hover_button;
				this.BackgroundImageLayout = ImageLayout.Tile;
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
			// CustomButton
			// 
			this.BackgroundImage = Resources.button;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.FlatStyle = FlatStyle.Flat;
			this.Location = new Point(78, 96);
			this.Size = new Size(120, 40);
			this.TabIndex = 0;
			this.UseVisualStyleBackColor = true;
			this.EnabledChanged += new System.EventHandler(this.CustomButton_EnabledChanged);
			this.MouseEnter += new System.EventHandler(this.CustomButton_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.CustomButton_MouseLeave);
		}
	}
}
