namespace NorveZa
{
	partial class WebsocketPort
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebsocketPort));
			this.numericUpDownWSPort = new System.Windows.Forms.NumericUpDown();
			this.buttonWSPortOK = new System.Windows.Forms.Button();
			this.buttonWSPortCancel = new System.Windows.Forms.Button();
			this.labelWSPort = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWSPort)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDownWSPort
			// 
			this.numericUpDownWSPort.Location = new System.Drawing.Point(129, 12);
			this.numericUpDownWSPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			this.numericUpDownWSPort.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
			this.numericUpDownWSPort.Name = "numericUpDownWSPort";
			this.numericUpDownWSPort.Size = new System.Drawing.Size(75, 19);
			this.numericUpDownWSPort.TabIndex = 0;
			this.numericUpDownWSPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownWSPort.Value = new decimal(new int[] { 1024, 0, 0, 0 });
			// 
			// buttonWSPortOK
			// 
			this.buttonWSPortOK.Location = new System.Drawing.Point(12, 37);
			this.buttonWSPortOK.Name = "buttonWSPortOK";
			this.buttonWSPortOK.Size = new System.Drawing.Size(75, 23);
			this.buttonWSPortOK.TabIndex = 1;
			this.buttonWSPortOK.Text = "ok";
			this.buttonWSPortOK.UseVisualStyleBackColor = true;
			this.buttonWSPortOK.Click += new System.EventHandler(this.ButtonWSPortOK_Click);
			// 
			// buttonWSPortCancel
			// 
			this.buttonWSPortCancel.Location = new System.Drawing.Point(129, 37);
			this.buttonWSPortCancel.Name = "buttonWSPortCancel";
			this.buttonWSPortCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonWSPortCancel.TabIndex = 2;
			this.buttonWSPortCancel.Text = "cancel";
			this.buttonWSPortCancel.UseVisualStyleBackColor = true;
			this.buttonWSPortCancel.Click += new System.EventHandler(this.ButtonWSPortCancel_Click);
			// 
			// labelWSPort
			// 
			this.labelWSPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.labelWSPort.Location = new System.Drawing.Point(12, 11);
			this.labelWSPort.Name = "labelWSPort";
			this.labelWSPort.Size = new System.Drawing.Size(111, 23);
			this.labelWSPort.TabIndex = 3;
			this.labelWSPort.Text = "label1";
			this.labelWSPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WebsocketPort
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(216, 62);
			this.Controls.Add(this.labelWSPort);
			this.Controls.Add(this.buttonWSPortCancel);
			this.Controls.Add(this.buttonWSPortOK);
			this.Controls.Add(this.numericUpDownWSPort);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(232, 101);
			this.MinimumSize = new System.Drawing.Size(232, 101);
			this.Name = "WebsocketPort";
			this.Text = "WebsocketPort";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownWSPort)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.NumericUpDown numericUpDownWSPort;
		private System.Windows.Forms.Button buttonWSPortOK;
		private System.Windows.Forms.Button buttonWSPortCancel;
		private System.Windows.Forms.Label labelWSPort;
	}
}
