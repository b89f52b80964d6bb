namespace NorveZa
{
	partial class TE2TwitchAuth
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE2TwitchAuth));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.TALabelInputID = new System.Windows.Forms.Label();
			this.TATextBoxInputID = new System.Windows.Forms.TextBox();
			this.TAButtonInputID = new System.Windows.Forms.Button();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.TALabelOAuthToken = new System.Windows.Forms.Label();
			this.TATextBoxOAuthToken = new System.Windows.Forms.TextBox();
			this.TAButtonOAuthToken = new System.Windows.Forms.Button();
			this.TALabelAdditional = new System.Windows.Forms.Label();
			this.TAWV2 = new Microsoft.Web.WebView2.WinForms.WebView2();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TAWV2)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.TALabelAdditional, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.TAWV2, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(374, 468);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel2.Controls.Add(this.TALabelInputID, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.TATextBoxInputID, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.TAButtonInputID, 2, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(368, 27);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// TALabelInputID
			// 
			this.TALabelInputID.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.TALabelInputID.AutoSize = true;
			this.TALabelInputID.Location = new System.Drawing.Point(97, 7);
			this.TALabelInputID.Name = "TALabelInputID";
			this.TALabelInputID.Size = new System.Drawing.Size(0, 12);
			this.TALabelInputID.TabIndex = 0;
			// 
			// TATextBoxInputID
			// 
			this.TATextBoxInputID.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TATextBoxInputID.Location = new System.Drawing.Point(103, 3);
			this.TATextBoxInputID.Name = "TATextBoxInputID";
			this.TATextBoxInputID.Size = new System.Drawing.Size(142, 19);
			this.TATextBoxInputID.TabIndex = 1;
			// 
			// TAButtonInputID
			// 
			this.TAButtonInputID.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TAButtonInputID.Location = new System.Drawing.Point(251, 3);
			this.TAButtonInputID.Name = "TAButtonInputID";
			this.TAButtonInputID.Size = new System.Drawing.Size(114, 21);
			this.TAButtonInputID.TabIndex = 2;
			this.TAButtonInputID.UseVisualStyleBackColor = true;
			this.TAButtonInputID.Click += new System.EventHandler(this.TAButtonInputID_Click);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel3.Controls.Add(this.TALabelOAuthToken, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.TATextBoxOAuthToken, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.TAButtonOAuthToken, 2, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 405);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(368, 27);
			this.tableLayoutPanel3.TabIndex = 1;
			// 
			// TALabelOAuthToken
			// 
			this.TALabelOAuthToken.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.TALabelOAuthToken.AutoSize = true;
			this.TALabelOAuthToken.Location = new System.Drawing.Point(97, 7);
			this.TALabelOAuthToken.Name = "TALabelOAuthToken";
			this.TALabelOAuthToken.Size = new System.Drawing.Size(0, 12);
			this.TALabelOAuthToken.TabIndex = 0;
			// 
			// TATextBoxOAuthToken
			// 
			this.TATextBoxOAuthToken.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TATextBoxOAuthToken.Location = new System.Drawing.Point(103, 3);
			this.TATextBoxOAuthToken.Name = "TATextBoxOAuthToken";
			this.TATextBoxOAuthToken.Size = new System.Drawing.Size(142, 19);
			this.TATextBoxOAuthToken.TabIndex = 1;
			// 
			// TAButtonOAuthToken
			// 
			this.TAButtonOAuthToken.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TAButtonOAuthToken.Location = new System.Drawing.Point(251, 3);
			this.TAButtonOAuthToken.Name = "TAButtonOAuthToken";
			this.TAButtonOAuthToken.Size = new System.Drawing.Size(114, 21);
			this.TAButtonOAuthToken.TabIndex = 2;
			this.TAButtonOAuthToken.UseVisualStyleBackColor = true;
			this.TAButtonOAuthToken.Click += new System.EventHandler(this.TAButtonOAuthToken_Click);
			// 
			// TALabelAdditional
			// 
			this.TALabelAdditional.AutoSize = true;
			this.TALabelAdditional.Location = new System.Drawing.Point(3, 435);
			this.TALabelAdditional.Name = "TALabelAdditional";
			this.TALabelAdditional.Size = new System.Drawing.Size(0, 12);
			this.TALabelAdditional.TabIndex = 2;
			// 
			// TAWV2
			// 
			this.TAWV2.CreationProperties = null;
			this.TAWV2.DefaultBackgroundColor = System.Drawing.Color.White;
			this.TAWV2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TAWV2.Location = new System.Drawing.Point(3, 36);
			this.TAWV2.Name = "TAWV2";
			this.TAWV2.Size = new System.Drawing.Size(368, 363);
			this.TAWV2.TabIndex = 3;
			this.TAWV2.ZoomFactor = 1D;
			this.TAWV2.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.TAWV2_NavigationCompleted);
			// 
			// TE2TwitchAuth
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 468);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TE2TwitchAuth";
			this.Text = "TE2TwitchAuth";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TE2TwitchAuth_FormClosing);
			this.Load += new System.EventHandler(this.TE2TwitchAuth_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TAWV2)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label TALabelInputID;
		private System.Windows.Forms.TextBox TATextBoxInputID;
		private System.Windows.Forms.Button TAButtonInputID;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label TALabelOAuthToken;
		private System.Windows.Forms.TextBox TATextBoxOAuthToken;
		private System.Windows.Forms.Button TAButtonOAuthToken;
		private System.Windows.Forms.Label TALabelAdditional;
		private Microsoft.Web.WebView2.WinForms.WebView2 TAWV2;
	}
}
