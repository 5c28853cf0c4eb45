namespace OLMConverterWizard
{
	partial class MainWindow
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.emailAddressTextBox = new System.Windows.Forms.TextBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.connectButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			this.convertButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// emailAddressTextBox
			// 
			this.emailAddressTextBox.Location = new System.Drawing.Point(12, 12);
			this.emailAddressTextBox.Name = "emailAddressTextBox";
			this.emailAddressTextBox.Size = new System.Drawing.Size(260, 20);
			this.emailAddressTextBox.TabIndex = 0;
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(12, 38);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.Size = new System.Drawing.Size(260, 20);
			this.passwordTextBox.TabIndex = 1;
			this.passwordTextBox.UseSystemPasswordChar = true;
			// 
			// connectButton
			// 
			this.connectButton.Location = new System.Drawing.Point(12, 64);
			this.connectButton.Name = "connectButton";
			this.connectButton.Size = new System.Drawing.Size(75, 23);
			this.connectButton.TabIndex = 2;
			this.connectButton.Text = "Connect";
			this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoEllipsis = true;
			this.statusLabel.Location = new System.Drawing.Point(12, 94);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(360, 36);
			this.statusLabel.TabIndex = 3;
			// 
			// convertButton
			// 
			this.convertButton.Location = new System.Drawing.Point(12, 136);
			this.convertButton.Name = "convertButton";
			this.convertButton.Size = new System.Drawing.Size(75, 23);
			this.convertButton.TabIndex = 4;
			this.convertButton.Text = "Convert";
			this.convertButton.Click += new System.EventHandler(this.convertButton_Click);
			// 
			// MainWindow
			// 
			this.ClientSize = new System.Drawing.Size(384, 171);
			this.Controls.Add(this.emailAddressTextBox);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.connectButton);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.convertButton);
			this.Name = "MainWindow";
			this.Text = "OLM Converter Wizard";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox emailAddressTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button convertButton;
	}
}
