/*
 * A picture box that shows the hand cursor while the mouse is over it and puts back the default
 * cursor when the mouse leaves. InitializeComponent hooks up both handlers.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	public class CustomPictureBox : PictureBox
	{
		private IContainer components;

		public CustomPictureBox()
		{
			InitializeComponent();
		}

		private void CustomPictureBox_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void CustomPictureBox_MouseEnter( object sender, System.EventArgs e )
		{
			this.Cursor = Cursors.Hand;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.MouseEnter += new System.EventHandler(CustomPictureBox_MouseEnter);
			this.MouseLeave += new System.EventHandler(CustomPictureBox_MouseLeave);
		}
	}
}
