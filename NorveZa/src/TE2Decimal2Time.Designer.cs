namespace NorveZa
{
    partial class TE2Decimal2Time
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE2Decimal2Time));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.TE2D2TLabelHour = new System.Windows.Forms.Label();
            this.TE2D2TLabelMinute = new System.Windows.Forms.Label();
            this.TE2D2TLabelSecond = new System.Windows.Forms.Label();
            this.TE2D2TNUDHour = new System.Windows.Forms.NumericUpDown();
            this.TE2D2TNUDMinute = new System.Windows.Forms.NumericUpDown();
            this.TE2D2TNUDSecond = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.TE2D2TButtonOK = new System.Windows.Forms.Button();
            this.TE2D2TButtonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDSecond)).BeginInit();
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.54263F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.45737F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(219, 129);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.18868F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.81132F));
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TLabelHour, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TLabelMinute, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TLabelSecond, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TNUDHour, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TNUDMinute, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.TE2D2TNUDSecond, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(213, 84);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // TE2D2TLabelHour
            // 
            this.TE2D2TLabelHour.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TE2D2TLabelHour.AutoSize = true;
            this.TE2D2TLabelHour.Location = new System.Drawing.Point(34, 8);
            this.TE2D2TLabelHour.Name = "TE2D2TLabelHour";
            this.TE2D2TLabelHour.Size = new System.Drawing.Size(27, 12);
            this.TE2D2TLabelHour.TabIndex = 0;
            this.TE2D2TLabelHour.Text = "hour";
            // 
            // TE2D2TLabelMinute
            // 
            this.TE2D2TLabelMinute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TE2D2TLabelMinute.AutoSize = true;
            this.TE2D2TLabelMinute.Location = new System.Drawing.Point(22, 36);
            this.TE2D2TLabelMinute.Name = "TE2D2TLabelMinute";
            this.TE2D2TLabelMinute.Size = new System.Drawing.Size(39, 12);
            this.TE2D2TLabelMinute.TabIndex = 1;
            this.TE2D2TLabelMinute.Text = "minute";
            // 
            // TE2D2TLabelSecond
            // 
            this.TE2D2TLabelSecond.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.TE2D2TLabelSecond.AutoSize = true;
            this.TE2D2TLabelSecond.Location = new System.Drawing.Point(20, 64);
            this.TE2D2TLabelSecond.Name = "TE2D2TLabelSecond";
            this.TE2D2TLabelSecond.Size = new System.Drawing.Size(41, 12);
            this.TE2D2TLabelSecond.TabIndex = 2;
            this.TE2D2TLabelSecond.Text = "second";
            // 
            // TE2D2TNUDHour
            // 
            this.TE2D2TNUDHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2D2TNUDHour.Location = new System.Drawing.Point(67, 4);
            this.TE2D2TNUDHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.TE2D2TNUDHour.Name = "TE2D2TNUDHour";
            this.TE2D2TNUDHour.Size = new System.Drawing.Size(120, 19);
            this.TE2D2TNUDHour.TabIndex = 3;
            this.TE2D2TNUDHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TE2D2TNUDMinute
            // 
            this.TE2D2TNUDMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2D2TNUDMinute.Location = new System.Drawing.Point(67, 32);
            this.TE2D2TNUDMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.TE2D2TNUDMinute.Name = "TE2D2TNUDMinute";
            this.TE2D2TNUDMinute.Size = new System.Drawing.Size(120, 19);
            this.TE2D2TNUDMinute.TabIndex = 4;
            this.TE2D2TNUDMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TE2D2TNUDSecond
            // 
            this.TE2D2TNUDSecond.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TE2D2TNUDSecond.Location = new System.Drawing.Point(67, 60);
            this.TE2D2TNUDSecond.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.TE2D2TNUDSecond.Name = "TE2D2TNUDSecond";
            this.TE2D2TNUDSecond.Size = new System.Drawing.Size(120, 19);
            this.TE2D2TNUDSecond.TabIndex = 5;
            this.TE2D2TNUDSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.TE2D2TButtonOK, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.TE2D2TButtonCancel, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 93);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(213, 33);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // TE2D2TButtonOK
            // 
            this.TE2D2TButtonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TE2D2TButtonOK.Location = new System.Drawing.Point(15, 5);
            this.TE2D2TButtonOK.Name = "TE2D2TButtonOK";
            this.TE2D2TButtonOK.Size = new System.Drawing.Size(75, 23);
            this.TE2D2TButtonOK.TabIndex = 0;
            this.TE2D2TButtonOK.Text = "ok";
            this.TE2D2TButtonOK.UseVisualStyleBackColor = true;
            this.TE2D2TButtonOK.Click += new System.EventHandler(this.TE2D2TButtonOK_Click);
            // 
            // TE2D2TButtonCancel
            // 
            this.TE2D2TButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TE2D2TButtonCancel.Location = new System.Drawing.Point(122, 5);
            this.TE2D2TButtonCancel.Name = "TE2D2TButtonCancel";
            this.TE2D2TButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.TE2D2TButtonCancel.TabIndex = 1;
            this.TE2D2TButtonCancel.Text = "cancel";
            this.TE2D2TButtonCancel.UseVisualStyleBackColor = true;
            this.TE2D2TButtonCancel.Click += new System.EventHandler(this.TE2D2TButtonCancel_Click);
            // 
            // TE2Decimal2Time
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 129);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(235, 168);
            this.Name = "TE2Decimal2Time";
            this.Text = "TE2Decimal2Time";
            this.Load += new System.EventHandler(this.TE2Decimal2Time_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE2D2TNUDSecond)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label TE2D2TLabelHour;
        private System.Windows.Forms.Label TE2D2TLabelMinute;
        private System.Windows.Forms.Label TE2D2TLabelSecond;
        private System.Windows.Forms.NumericUpDown TE2D2TNUDHour;
        private System.Windows.Forms.NumericUpDown TE2D2TNUDMinute;
        private System.Windows.Forms.NumericUpDown TE2D2TNUDSecond;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button TE2D2TButtonOK;
        private System.Windows.Forms.Button TE2D2TButtonCancel;
    }
}
