using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Borderless modal popup: a title strip on top of the panel that subclasses lay their
	/// controls on.
	/// </summary>
	public class CustomPopup : Form
	{
		private IContainer components;
		protected Panel panel;
		private CustomLabel titleLabel;

		public CustomPopup()
		{
			this.InitializeComponent();
		}

		public void SetTitle(string title)
		{
			this.titleLabel.Text = title;
			this.Text = title;
		}

		/// <summary>
		/// Hides Form.Show with new so that the popup is always modal: the call returns only once
		/// the popup is closed, as ProgressManager.Run expects.
		/// </summary>
		public new void Show()
		{
			this.ShowDialog();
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
			this.panel = new Panel();
			this.titleLabel = new CustomLabel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.BackColor = Color.White;
			this.panel.BorderStyle = BorderStyle.FixedSingle;
			this.panel.Controls.Add(this.titleLabel);
			this.panel.Dock = DockStyle.Fill;
			this.panel.Location = new Point(0, 0);
			this.panel.Name = "panel";
			// The progress forms lay out their controls on a panel of this size; the message box
			// sets its own size first.
			this.panel.Size = new Size(400, 170);
			this.panel.TabIndex = 0;
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			// The same blue and white text as the column headers.
			this.titleLabel.BackColor = Color.FromArgb(255, 92, 156, 204);
			this.titleLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.ForeColor = Color.White;
			this.titleLabel.Location = new Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(398, 22);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// CustomPopup
			// 
			this.ClientSize = new Size(400, 170);
			this.Controls.Add(this.panel);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "CustomPopup";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
