/*
 * Shows a modal message dialog: a static Show overload creates the box, sets its title, message,
 * icon and button set, then returns what ShowDialog returns. The using block disposes the box once
 * the dialog closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Modal message box built on CustomPopup, showing an icon, a message and either OK or Yes/No
	/// buttons.
	/// </summary>
	public class CustomMessageBox : CustomPopup
	{
		private IContainer components;
		protected CustomLabel descriptionLabel;
		protected CustomLabel iconLabel;
		/// <summary>
		/// Each button carries its own DialogResult (OK, Yes or No), so a click closes the modal
		/// dialog with that value.
		/// </summary>
		private CustomButton okButton;
		private CustomButton noButton;
		private CustomButton yesButton;

		public CustomMessageBox()
		{
			this.InitializeComponent();

			// Runs after InitializeComponent so the translated texts replace the designer
			// placeholder texts.
			this.LocaliseComponent();
		}

		public void LocaliseComponent()
		{
			this.okButton.Text = Translate.UI_OkButton;
			this.yesButton.Text = Translate.UI_YesButton;
			this.noButton.Text = Translate.UI_NoButton;
			// Clears the designer placeholders; the icon label shows its picture through Image,
			// not Text.
			this.descriptionLabel.Text = string.Empty;
			this.iconLabel.Text = string.Empty;
		}

		private void SetButton(MessageBoxButtons messageBoxButton)
		{
			switch (messageBoxButton)
			{
				// Only YesNo gets Yes and No buttons; every other value, including OKCancel, falls
				// back to a lone OK button.
				case MessageBoxButtons.YesNo:
					this.yesButton.Show();
					this.noButton.Show();
					this.okButton.Hide();
					break;
				default:
					this.yesButton.Hide();
					this.noButton.Hide();
					this.okButton.Show();
					break;
			}
		}

		private void SetIcon(MessageBoxIcon messageBoxIcon)
		{
			// Icons not listed here, such as None, leave the label without an image.
			switch (messageBoxIcon)
			{
				// Because MessageBoxIcon values share numbers, Information lands on Asterisk, Hand
				// and Error on Stop, and Warning on Exclamation.
				case MessageBoxIcon.Asterisk:
					this.iconLabel.Image = SystemIcons.Asterisk.ToBitmap();
					break;
				case MessageBoxIcon.Question:
					this.iconLabel.Image = SystemIcons.Question.ToBitmap();
					break;
				case MessageBoxIcon.Stop:
					this.iconLabel.Image = SystemIcons.Hand.ToBitmap();
					break;
				case MessageBoxIcon.Exclamation:
					this.iconLabel.Image = SystemIcons.Warning.ToBitmap();
					break;
			}

			this.iconLabel.ImageAlign = ContentAlignment.MiddleCenter;
		}

		private void SetMessage(string message)
		{
			// Turns a literal backslash-n, as stored in resource text, into a real line break; a
			// null message throws here.
			this.descriptionLabel.Text = message.Replace("\\n", "\n");
		}

		/// <summary>
		/// Defaults to a single OK button.
		/// </summary>
		public static DialogResult Show(string message, string caption, MessageBoxIcon messageBoxIcon)
		{
			return Show(message, caption, messageBoxIcon, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string message, string caption, MessageBoxIcon messageBoxIcon, MessageBoxButtons messageBoxButtons)
		{
			using (CustomMessageBox _customMessageBox = new CustomMessageBox())
			{
				_customMessageBox.SetTitle(caption);
				_customMessageBox.SetMessage(message);
				_customMessageBox.SetIcon(messageBoxIcon);
				_customMessageBox.SetButton(messageBoxButtons);
				// The result comes from the DialogResult of the clicked button: OK, Yes or No.
				return _customMessageBox.ShowDialog();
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

		/// <summary>
		/// The panel is inherited from CustomPopup. Calling SetChildIndex with 0 for each control
		/// in turn leaves noButton frontmost. The 400-wide panel centres OK at 139 + 120 / 2 = 199.
		/// Yes (49 to 169) and No (230 to 350) sit almost evenly on either side of that centre.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new CustomButton();
			this.descriptionLabel = new CustomLabel();
			this.iconLabel = new CustomLabel();
			this.yesButton = new CustomButton();
			this.noButton = new CustomButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(this.noButton);
			this.panel.Controls.Add(this.yesButton);
			this.panel.Controls.Add(this.iconLabel);
			this.panel.Controls.Add(this.descriptionLabel);
			this.panel.Controls.Add(this.okButton);
			this.panel.Size = new Size(400, 150);
			this.panel.Controls.SetChildIndex(this.okButton, 0);
			this.panel.Controls.SetChildIndex(this.descriptionLabel, 0);
			this.panel.Controls.SetChildIndex(this.iconLabel, 0);
			this.panel.Controls.SetChildIndex(this.yesButton, 0);
			this.panel.Controls.SetChildIndex(this.noButton, 0);
			// 
			// okButton
			// 
			this.okButton.Anchor = AnchorStyles.Bottom;
			this.okButton.BackgroundImage = Ralvavik.Calibration.UI.Properties.Resources.button;
			this.okButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.FlatStyle = FlatStyle.Flat;
			this.okButton.Location = new Point(139, 97);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(120, 40);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "<OK>";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabel.BackColor = Color.Transparent;
			this.descriptionLabel.Location = new Point(95, 30);
			this.descriptionLabel.Margin = new Padding(3);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new Size(292, 61);
			this.descriptionLabel.TabIndex = 3;
			this.descriptionLabel.Text = "<Description>";
			this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// iconLabel
			// 
			this.iconLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.iconLabel.BackColor = Color.Transparent;
			this.iconLabel.Location = new Point(11, 30);
			this.iconLabel.Margin = new Padding(3);
			this.iconLabel.Name = "iconLabel";
			this.iconLabel.Size = new Size(84, 61);
			this.iconLabel.TabIndex = 4;
			this.iconLabel.Text = "<Icon>";
			this.iconLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// yesButton
			// 
			this.yesButton.Anchor = AnchorStyles.Bottom;
			this.yesButton.BackgroundImage = Ralvavik.Calibration.UI.Properties.Resources.button;
			this.yesButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.yesButton.DialogResult = DialogResult.Yes;
			this.yesButton.FlatStyle = FlatStyle.Flat;
			this.yesButton.Location = new Point(49, 97);
			this.yesButton.Name = "yesButton";
			this.yesButton.Size = new Size(120, 40);
			this.yesButton.TabIndex = 5;
			this.yesButton.Text = "<Yes>";
			this.yesButton.UseVisualStyleBackColor = true;
			// 
			// noButton
			// 
			this.noButton.Anchor = AnchorStyles.Bottom;
			this.noButton.BackgroundImage = Ralvavik.Calibration.UI.Properties.Resources.button;
			this.noButton.BackgroundImageLayout = ImageLayout.Stretch;
			this.noButton.DialogResult = DialogResult.No;
			this.noButton.FlatStyle = FlatStyle.Flat;
			this.noButton.Location = new Point(230, 97);
			this.noButton.Name = "noButton";
			this.noButton.Size = new Size(120, 40);
			this.noButton.TabIndex = 6;
			this.noButton.Text = "<No>";
			this.noButton.UseVisualStyleBackColor = true;
			// 
			// CustomMessageBox
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(400, 150);
			this.Name = "CustomMessageBox";
			this.Text = "CustomMessageBox";
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
