/*
 * A progress popup for initialisation that can be fed from any thread. SetValue and UpdateMessage
 * use Invoke to move their work onto the UI thread when called from another thread. Reaching the
 * bar's maximum repaints and closes the form itself. Closing marks the form completed, so any
 * later call is ignored.
 */
using System.Drawing;
	using System.Windows.Forms;
	using Ralvavik.Calibration.Main;

namespace Ralvavik.Calibration.UI
{
	public class InitialisationProgressForm : CustomPopup, IProgressable
	{
		private System.ComponentModel.IContainer components;
		private ProgressBar progressBar;
		protected CustomLabel descriptionLabel;

		public bool IsCanceled { get; private set; }
		public bool IsCompleted { get; private set; }
		
		public InitialisationProgressForm()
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
			if( !IsCanceled && !IsCompleted ) {
				// From a worker thread, each control update goes through Invoke, which blocks
				// until the UI thread has run it.
				if( this.InvokeRequired ) {

					this.Invoke( ( System.Action ) ( () => {
						                                progressBar.Value = value;
					                                } ) );

				    // At the maximum, repaint and then close on the UI thread. Closing raises
				    // FormClosing, which sets IsCompleted.
				    if ( value == progressBar.Maximum ) {
				    	this.Invoke( ( System.Action ) ( () => {
							                                 this.Refresh();
						                                 } ) );
				    	
				    	this.Invoke( ( System.Action ) ( () => {
							                                 Close();
						                                 } ) );
				    	
				    	return;
				    }

				    return;
				}
				
				// Same steps when already on the UI thread, with no marshalling.
				progressBar.Value = value;
	
	            if ( value == progressBar.Maximum ) {
	            	this.Refresh();
	            	Close();
	            }
			}
		}
		
		public void UpdateMessage( string message )
		{
			if( !IsCanceled && !IsCompleted ) {
				if( this.InvokeRequired ) {
                 	this.Invoke( ( System.Action ) ( () => {
					                                 SetMessage( message );
				                                 } ) );
					
					return;
				}

				SetMessage( message );
			}
		}
		
		/// <summary>
		/// Runs on any close, including the form's own close at the maximum.
		/// </summary>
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
			this.panel.Size = new Size( 394, 170 );
			this.panel.Controls.SetChildIndex( this.progressBar, 0 );
			this.panel.Controls.SetChildIndex( this.descriptionLabel, 0 );
			// 
			// progressBar
			// 
			this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBar.BackColor = SystemColors.Control;
			this.progressBar.Location = new Point( 11, 89 );
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size( 365, 23 );
			this.progressBar.Style = ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 2;
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.descriptionLabel.BackColor = Color.Transparent;
			this.descriptionLabel.Location = new Point( 11, 27 );
			this.descriptionLabel.Margin = new Padding( 3 );
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new Size( 365, 56 );
			this.descriptionLabel.TabIndex = 4;
			this.descriptionLabel.Text = "<Description>";
			this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// InitialisationProgressForm
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 394, 170 );
			this.Name = "InitialisationProgressForm";
			this.Text = "<Progress Form Title>";
			this.FormClosing += new FormClosingEventHandler( this.ProgressForm_FormClosing );
			this.panel.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
