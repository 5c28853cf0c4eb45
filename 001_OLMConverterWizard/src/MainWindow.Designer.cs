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
			this.ce6e6c994328389bcd08aaa54d04f072b = new System.Windows.Forms.TextBox();
			this.c2945b2804c116e74151cadae02f6697f = new System.Windows.Forms.TextBox();
			this.connectButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			this.convertButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ce6e6c994328389bcd08aaa54d04f072b
			// 
			this.ce6e6c994328389bcd08aaa54d04f072b.Location = new System.Drawing.Point(12, 12);
			this.ce6e6c994328389bcd08aaa54d04f072b.Name = "ce6e6c994328389bcd08aaa54d04f072b";
			this.ce6e6c994328389bcd08aaa54d04f072b.Size = new System.Drawing.Size(260, 20);
			this.ce6e6c994328389bcd08aaa54d04f072b.TabIndex = 0;
			// 
			// c2945b2804c116e74151cadae02f6697f
			// 
			this.c2945b2804c116e74151cadae02f6697f.Location = new System.Drawing.Point(12, 38);
			this.c2945b2804c116e74151cadae02f6697f.Name = "c2945b2804c116e74151cadae02f6697f";
			this.c2945b2804c116e74151cadae02f6697f.Size = new System.Drawing.Size(260, 20);
			this.c2945b2804c116e74151cadae02f6697f.TabIndex = 1;
			this.c2945b2804c116e74151cadae02f6697f.UseSystemPasswordChar = true;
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
			this.Controls.Add(this.ce6e6c994328389bcd08aaa54d04f072b);
			this.Controls.Add(this.c2945b2804c116e74151cadae02f6697f);
			this.Controls.Add(this.connectButton);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.convertButton);
			this.Name = "MainWindow";
			this.Text = "OLM Converter Wizard";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox ce6e6c994328389bcd08aaa54d04f072b;
		private System.Windows.Forms.TextBox c2945b2804c116e74151cadae02f6697f;
		private System.Windows.Forms.Button connectButton;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button convertButton;
	}
}
