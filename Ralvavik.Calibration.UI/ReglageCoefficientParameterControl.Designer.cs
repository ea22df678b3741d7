namespace Ralvavik.Calibration.UI
{
    partial class ReglageCoefficientParameterControl
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	this.offsetPanel = new System.Windows.Forms.Panel();
        	this.offsetValue = new System.Windows.Forms.TextBox();
        	this.changeOffsetButton = new Ralvavik.Calibration.UI.CustomSmallButton();
        	this.offsetLabel = new Ralvavik.Calibration.UI.CustomLabel();
        	this.slopePanel = new System.Windows.Forms.Panel();
        	this.slopeValue = new System.Windows.Forms.TextBox();
        	this.changeSlopeButton = new Ralvavik.Calibration.UI.CustomSmallButton();
        	this.slopeLabel = new Ralvavik.Calibration.UI.CustomLabel();
        	this.coefficientsLabel = new Ralvavik.Calibration.UI.CustomLabel();
        	this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        	this.offsetPanel.SuspendLayout();
        	this.slopePanel.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// offsetPanel
        	// 
        	this.offsetPanel.Controls.Add(this.offsetValue);
        	this.offsetPanel.Controls.Add(this.changeOffsetButton);
        	this.offsetPanel.Controls.Add(this.offsetLabel);
        	this.offsetPanel.Location = new System.Drawing.Point(7, 20);
        	this.offsetPanel.Margin = new System.Windows.Forms.Padding(0);
        	this.offsetPanel.Name = "offsetPanel";
        	this.offsetPanel.Size = new System.Drawing.Size(491, 30);
        	this.offsetPanel.TabIndex = 16;
        	// 
        	// offsetValue
        	// 
        	this.offsetValue.Location = new System.Drawing.Point(269, 5);
        	this.offsetValue.Name = "offsetValue";
        	this.offsetValue.Size = new System.Drawing.Size(120, 20);
        	this.offsetValue.TabIndex = 10;
        	// 
        	// changeOffsetButton
        	// 
        	this.changeOffsetButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
        	this.changeOffsetButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
        	this.changeOffsetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.changeOffsetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        	this.changeOffsetButton.Location = new System.Drawing.Point(402, 3);
        	this.changeOffsetButton.Name = "changeOffsetButton";
        	this.changeOffsetButton.Size = new System.Drawing.Size(20, 20);
        	this.changeOffsetButton.TabIndex = 9;
        	this.changeOffsetButton.UseVisualStyleBackColor = false;
        	this.changeOffsetButton.Click += new System.EventHandler(this.changeOffsetButton_Click);
        	// 
        	// offsetLabel
        	// 
        	this.offsetLabel.BackColor = System.Drawing.Color.Transparent;
        	this.offsetLabel.Location = new System.Drawing.Point(3, 7);
        	this.offsetLabel.Margin = new System.Windows.Forms.Padding(10);
        	this.offsetLabel.Name = "offsetLabel";
        	this.offsetLabel.Size = new System.Drawing.Size(250, 16);
        	this.offsetLabel.TabIndex = 2;
        	this.offsetLabel.Text = "<Offset>";
        	this.offsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// slopePanel
        	// 
        	this.slopePanel.Controls.Add(this.slopeValue);
        	this.slopePanel.Controls.Add(this.changeSlopeButton);
        	this.slopePanel.Controls.Add(this.slopeLabel);
        	this.slopePanel.Location = new System.Drawing.Point(7, 52);
        	this.slopePanel.Margin = new System.Windows.Forms.Padding(0);
        	this.slopePanel.Name = "slopePanel";
        	this.slopePanel.Size = new System.Drawing.Size(491, 30);
        	this.slopePanel.TabIndex = 17;
        	// 
        	// slopeValue
        	// 
        	this.slopeValue.Location = new System.Drawing.Point(269, 5);
        	this.slopeValue.Name = "slopeValue";
        	this.slopeValue.Size = new System.Drawing.Size(120, 20);
        	this.slopeValue.TabIndex = 11;
        	// 
        	// changeSlopeButton
        	// 
        	this.changeSlopeButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
        	this.changeSlopeButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
        	this.changeSlopeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        	this.changeSlopeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        	this.changeSlopeButton.Location = new System.Drawing.Point(402, 3);
        	this.changeSlopeButton.Name = "changeSlopeButton";
        	this.changeSlopeButton.Size = new System.Drawing.Size(20, 20);
        	this.changeSlopeButton.TabIndex = 9;
        	this.changeSlopeButton.UseVisualStyleBackColor = false;
        	this.changeSlopeButton.Click += new System.EventHandler(this.changementPenteButton_Click);
        	// 
        	// slopeLabel
        	// 
        	this.slopeLabel.BackColor = System.Drawing.Color.Transparent;
        	this.slopeLabel.Location = new System.Drawing.Point(3, 7);
        	this.slopeLabel.Margin = new System.Windows.Forms.Padding(10);
        	this.slopeLabel.Name = "slopeLabel";
        	this.slopeLabel.Size = new System.Drawing.Size(250, 16);
        	this.slopeLabel.TabIndex = 2;
        	this.slopeLabel.Text = "<Pente>";
        	this.slopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// coefficientsLabel
        	// 
        	this.coefficientsLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
        	this.coefficientsLabel.AutoSize = true;
        	this.coefficientsLabel.BackColor = System.Drawing.Color.Transparent;
        	this.coefficientsLabel.Location = new System.Drawing.Point(10, 3);
        	this.coefficientsLabel.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
        	this.coefficientsLabel.Name = "coefficientsLabel";
        	this.coefficientsLabel.Size = new System.Drawing.Size(124, 13);
        	this.coefficientsLabel.TabIndex = 18;
        	this.coefficientsLabel.Text = "<Parameter coefficients>";
        	this.coefficientsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        	// 
        	// errorProvider
        	// 
        	this.errorProvider.ContainerControl = this;
        	// 
        	// ReglageCoefficientParameterControl
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.Color.Transparent;
        	this.Controls.Add(this.coefficientsLabel);
        	this.Controls.Add(this.slopePanel);
        	this.Controls.Add(this.offsetPanel);
        	this.Name = "ReglageCoefficientParameterControl";
        	this.Size = new System.Drawing.Size(507, 91);
        	this.offsetPanel.ResumeLayout(false);
        	this.offsetPanel.PerformLayout();
        	this.slopePanel.ResumeLayout(false);
        	this.slopePanel.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip OffsetToolTip;
        private System.Windows.Forms.ToolTip PenteToolTip;
        private System.Windows.Forms.Panel offsetPanel;
        private CustomSmallButton changeOffsetButton;
        private CustomLabel offsetLabel;
        private System.Windows.Forms.Panel slopePanel;
        private CustomSmallButton changeSlopeButton;
        private CustomLabel slopeLabel;
        private CustomLabel coefficientsLabel;
        public System.Windows.Forms.TextBox offsetValue;
        public System.Windows.Forms.TextBox slopeValue;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
