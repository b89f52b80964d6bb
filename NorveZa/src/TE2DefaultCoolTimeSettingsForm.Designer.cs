namespace NorveZa
{
    partial class TE2DefaultCoolTimeSettingsForm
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE2DefaultCoolTimeSettingsForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.TE2DCTSFNUDGlobalCT = new System.Windows.Forms.NumericUpDown();
            this.TE2DCTSFNUDUserCT = new System.Windows.Forms.NumericUpDown();
            this.TE2DCTSFLabelGlobalCT = new System.Windows.Forms.Label();
            this.TE2DCTSFLabelUserCT = new System.Windows.Forms.Label();
            this.TE2DCTSFButtonGlobalCTD2T = new System.Windows.Forms.Button();
            this.TE2DCTSFButtonUserCTD2T = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.TE2DCTSFButtonCancel = new System.Windows.Forms.Button();
            this.TE2DCTSFButtonOK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE2DCTSFNUDGlobalCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2DCTSFNUDUserCT)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 64.40678F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35.59322F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(359, 114);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.94191F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.05809F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 82F));
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFNUDGlobalCT, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFNUDUserCT, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFLabelGlobalCT, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFLabelUserCT, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFButtonGlobalCTD2T, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.TE2DCTSFButtonUserCTD2T, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(353, 67);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // TE2DCTSFNUDGlobalCT
            // 
            this.TE2DCTSFNUDGlobalCT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2DCTSFNUDGlobalCT.Location = new System.Drawing.Point(149, 7);
            this.TE2DCTSFNUDGlobalCT.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.TE2DCTSFNUDGlobalCT.Name = "TE2DCTSFNUDGlobalCT";
            this.TE2DCTSFNUDGlobalCT.Size = new System.Drawing.Size(118, 19);
            this.TE2DCTSFNUDGlobalCT.TabIndex = 0;
            this.TE2DCTSFNUDGlobalCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TE2DCTSFNUDGlobalCT.ThousandsSeparator = true;
            // 
            // TE2DCTSFNUDUserCT
            // 
            this.TE2DCTSFNUDUserCT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2DCTSFNUDUserCT.Location = new System.Drawing.Point(149, 40);
            this.TE2DCTSFNUDUserCT.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.TE2DCTSFNUDUserCT.Name = "TE2DCTSFNUDUserCT";
            this.TE2DCTSFNUDUserCT.Size = new System.Drawing.Size(118, 19);
            this.TE2DCTSFNUDUserCT.TabIndex = 1;
            this.TE2DCTSFNUDUserCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TE2DCTSFNUDUserCT.ThousandsSeparator = true;
            // 
            // TE2DCTSFLabelGlobalCT
            // 
            this.TE2DCTSFLabelGlobalCT.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TE2DCTSFLabelGlobalCT.AutoSize = true;
            this.TE2DCTSFLabelGlobalCT.Location = new System.Drawing.Point(98, 10);
            this.TE2DCTSFLabelGlobalCT.Name = "TE2DCTSFLabelGlobalCT";
            this.TE2DCTSFLabelGlobalCT.Size = new System.Drawing.Size(45, 12);
            this.TE2DCTSFLabelGlobalCT.TabIndex = 2;
            this.TE2DCTSFLabelGlobalCT.Text = "globalct";
            // 
            // TE2DCTSFLabelUserCT
            // 
            this.TE2DCTSFLabelUserCT.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TE2DCTSFLabelUserCT.AutoSize = true;
            this.TE2DCTSFLabelUserCT.Location = new System.Drawing.Point(106, 44);
            this.TE2DCTSFLabelUserCT.Name = "TE2DCTSFLabelUserCT";
            this.TE2DCTSFLabelUserCT.Size = new System.Drawing.Size(37, 12);
            this.TE2DCTSFLabelUserCT.TabIndex = 3;
            this.TE2DCTSFLabelUserCT.Text = "userct";
            // 
            // TE2DCTSFButtonGlobalCTD2T
            // 
            this.TE2DCTSFButtonGlobalCTD2T.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2DCTSFButtonGlobalCTD2T.Location = new System.Drawing.Point(273, 5);
            this.TE2DCTSFButtonGlobalCTD2T.Name = "TE2DCTSFButtonGlobalCTD2T";
            this.TE2DCTSFButtonGlobalCTD2T.Size = new System.Drawing.Size(75, 23);
            this.TE2DCTSFButtonGlobalCTD2T.TabIndex = 4;
            this.TE2DCTSFButtonGlobalCTD2T.Text = "to hour";
            this.TE2DCTSFButtonGlobalCTD2T.UseVisualStyleBackColor = true;
            this.TE2DCTSFButtonGlobalCTD2T.Click += new System.EventHandler(this.TE2DCTSFButtonGlobalCTD2T_Click);
            // 
            // TE2DCTSFButtonUserCTD2T
            // 
            this.TE2DCTSFButtonUserCTD2T.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2DCTSFButtonUserCTD2T.Location = new System.Drawing.Point(273, 38);
            this.TE2DCTSFButtonUserCTD2T.Name = "TE2DCTSFButtonUserCTD2T";
            this.TE2DCTSFButtonUserCTD2T.Size = new System.Drawing.Size(75, 23);
            this.TE2DCTSFButtonUserCTD2T.TabIndex = 5;
            this.TE2DCTSFButtonUserCTD2T.Text = "to hour";
            this.TE2DCTSFButtonUserCTD2T.UseVisualStyleBackColor = true;
            this.TE2DCTSFButtonUserCTD2T.Click += new System.EventHandler(this.TE2DCTSFButtonUserCTD2T_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.TE2DCTSFButtonCancel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.TE2DCTSFButtonOK, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 76);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(353, 35);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // TE2DCTSFButtonCancel
            // 
            this.TE2DCTSFButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TE2DCTSFButtonCancel.Location = new System.Drawing.Point(227, 6);
            this.TE2DCTSFButtonCancel.Name = "TE2DCTSFButtonCancel";
            this.TE2DCTSFButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.TE2DCTSFButtonCancel.TabIndex = 1;
            this.TE2DCTSFButtonCancel.Text = "cancel";
            this.TE2DCTSFButtonCancel.UseVisualStyleBackColor = true;
            this.TE2DCTSFButtonCancel.Click += new System.EventHandler(this.TE2DCTSFButtonCancel_Click);
            // 
            // TE2DCTSFButtonOK
            // 
            this.TE2DCTSFButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TE2DCTSFButtonOK.Location = new System.Drawing.Point(50, 6);
            this.TE2DCTSFButtonOK.Name = "TE2DCTSFButtonOK";
            this.TE2DCTSFButtonOK.Size = new System.Drawing.Size(75, 23);
            this.TE2DCTSFButtonOK.TabIndex = 0;
            this.TE2DCTSFButtonOK.Text = "ok";
            this.TE2DCTSFButtonOK.UseVisualStyleBackColor = true;
            this.TE2DCTSFButtonOK.Click += new System.EventHandler(this.TE2DCTSFButtonOK_Click);
            // 
            // TE2DefaultCoolTimeSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 114);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(345, 153);
            this.Name = "TE2DefaultCoolTimeSettingsForm";
            this.Text = "TE2DefaultCoolTimeSettingsForm";
            this.Load += new System.EventHandler(this.TE2DefaultCoolTimeSettingsForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE2DCTSFNUDGlobalCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2DCTSFNUDUserCT)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.NumericUpDown TE2DCTSFNUDGlobalCT;
        private System.Windows.Forms.NumericUpDown TE2DCTSFNUDUserCT;
        private System.Windows.Forms.Label TE2DCTSFLabelGlobalCT;
        private System.Windows.Forms.Label TE2DCTSFLabelUserCT;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button TE2DCTSFButtonCancel;
        private System.Windows.Forms.Button TE2DCTSFButtonOK;
        private System.Windows.Forms.Button TE2DCTSFButtonGlobalCTD2T;
        private System.Windows.Forms.Button TE2DCTSFButtonUserCTD2T;
    }
}
