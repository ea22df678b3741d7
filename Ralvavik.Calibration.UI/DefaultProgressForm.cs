/*
 * A progress popup that shows a message above a progress bar and is driven through IProgressable.
 * Once the form starts closing it marks itself completed. From then on SetValue and UpdateMessage
 * do nothing, so late progress reports cannot touch a closing form.
 */
using System.Drawing;
	using System.Windows.Forms;
	using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI
{
	public class DefaultProgressForm : CustomPopup, IProgressable
	{
		private System.ComponentModel.IContainer components;
		private ProgressBar progressBar;
		protected CustomLabel descriptionLabel;

		public bool IsCanceled { get; protected set; }
		public bool IsCompleted { get; protected set; }
		
		public DefaultProgressForm()
		{
			InitializeComponent();
			
			LocalizeComponent();
		}

		private void LocalizeComponent()
		{
			SetMessage( string.Empty );
			SetTitle( string.Empty );
		}
		
		private void SetMessage( string message )
		{
			descriptionLabel.Text = message;
		}
		
		public void SetValue( int value )
		{
			// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
			// callers must stay in that range.
			if( !IsCanceled && !IsCompleted ) {
				progressBar.Value = value;
	
	            // On reaching the maximum (for example 100 of 100), repaint at once so the full
	            // bar is drawn before the form is closed.
	            if ( value == progressBar.Maximum ) {
	            	this.Refresh();
	            }
			}
		}
		
		public void UpdateMessage( string message )
		{
			if( !IsCanceled && !IsCompleted ) {
				SetMessage( message );
			}
		}
		
		private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			IsCompleted = true;
		}

		void IProgressable.Close()
		{
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.progressBar = new ProgressBar();
			this.descriptionLabel = new CustomLabel();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add( this.descriptionLabel );
			this.panel.Controls.Add( this.progressBar );
			this.panel.Controls.SetChildIndex( this.progressBar, 0 );
			this.panel.Controls.SetChildIndex( this.descriptionLabel, 0 );
			// 
			// progressBar
			// 
			this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBar.BackColor = SystemColors.Control;
			this.progressBar.Location = new Point( 14, 89 );
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size( 371, 23 );
			this.progressBar.TabIndex = 2;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabel.BackColor = Color.Transparent;
			this.descriptionLabel.Location = new Point( 14, 27 );
			this.descriptionLabel.Margin = new Padding( 3 );
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new Size( 371, 56 );
			this.descriptionLabel.TabIndex = 4;
			this.descriptionLabel.Text = "<Description>";
			this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// DefaultProgressForm
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 400, 170 );
			this.Name = "CancelableProgressForm";
			this.Text = "<Progress Form Title>";
			this.FormClosing += new FormClosingEventHandler( this.ProgressForm_FormClosing );
			this.panel.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
