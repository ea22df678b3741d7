using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Content view hosted by the application window, with a title strip along its top.
	/// </summary>
	public class CustomContent : UserControl
	{
		private IContainer components;
		protected CustomLabel titleLabel;

		public CustomContent()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Takes the number shown in the box into its Value, within its limits: Mono's NumericUpDown
		/// can keep its old Value after a single typed character.
		/// </summary>
		protected static void TakeTypedValue(NumericUpDown numericUpDown)
		{
			decimal typed;
			if (decimal.TryParse(numericUpDown.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed))
			{
				numericUpDown.Value = Math.Max(numericUpDown.Minimum, Math.Min(numericUpDown.Maximum, typed));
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
			this.titleLabel = new CustomLabel();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.titleLabel.BackColor = Color.Transparent;
			this.titleLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Location = new Point(3, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(694, 20);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// CustomContent
			// 
			this.Controls.Add(this.titleLabel);
			this.Name = "CustomContent";
			this.Size = new Size(700, 650);
			this.ResumeLayout(false);
		}
	}
}
