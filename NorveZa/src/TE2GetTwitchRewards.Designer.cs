namespace NorveZa
{
    partial class TE2GetTwitchRewards
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE2GetTwitchRewards));
            this.te2gtrWV2 = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.te2gtrWV2)).BeginInit();
            this.SuspendLayout();
            // 
            // te2gtrWV2
            // 
            this.te2gtrWV2.CreationProperties = null;
            this.te2gtrWV2.DefaultBackgroundColor = System.Drawing.Color.White;
            this.te2gtrWV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.te2gtrWV2.Location = new System.Drawing.Point(0, 0);
            this.te2gtrWV2.Name = "te2gtrWV2";
            this.te2gtrWV2.Size = new System.Drawing.Size(278, 117);
            this.te2gtrWV2.TabIndex = 0;
            this.te2gtrWV2.ZoomFactor = 1D;
            this.te2gtrWV2.NavigationCompleted += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(this.Te2gtrWV2_NavigationCompleted);
            // 
            // TE2GetTwitchRewards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(278, 117);
            this.Controls.Add(this.te2gtrWV2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TE2GetTwitchRewards";
            this.Text = "TE2GetTwitchRewards";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TE2GetTwitchRewards_FormClosing);
            this.Load += new System.EventHandler(this.TE2GetTwitchRewards_Load);
            ((System.ComponentModel.ISupportInitialize)(this.te2gtrWV2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Web.WebView2.WinForms.WebView2 te2gtrWV2;
    }
}
