using System.ComponentModel;
using System.Windows.Forms;

namespace NorveZa
{
    partial class TE2TreeViewAddOptionalText
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TE2TreeViewAddOptionalText));
            this.labelTE2TVAOT = new System.Windows.Forms.Label();
            this.textBoxTE2TVAOT = new System.Windows.Forms.TextBox();
            this.buttonOKTE2TVAOT = new System.Windows.Forms.Button();
            this.buttonCancelTE2TVAOT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTE2TVAOT
            // 
            this.labelTE2TVAOT.AutoSize = true;
            this.labelTE2TVAOT.Location = new System.Drawing.Point(12, 9);
            this.labelTE2TVAOT.Name = "labelTE2TVAOT";
            this.labelTE2TVAOT.Size = new System.Drawing.Size(35, 12);
            this.labelTE2TVAOT.TabIndex = 0;
            this.labelTE2TVAOT.Text = "label1";
            // 
            // textBoxTE2TVAOT
            // 
            this.textBoxTE2TVAOT.Location = new System.Drawing.Point(14, 25);
            this.textBoxTE2TVAOT.Name = "textBoxTE2TVAOT";
            this.textBoxTE2TVAOT.Size = new System.Drawing.Size(215, 19);
            this.textBoxTE2TVAOT.TabIndex = 1;
            // 
            // buttonOKTE2TVAOT
            // 
            this.buttonOKTE2TVAOT.Location = new System.Drawing.Point(14, 50);
            this.buttonOKTE2TVAOT.Name = "buttonOKTE2TVAOT";
            this.buttonOKTE2TVAOT.Size = new System.Drawing.Size(75, 23);
            this.buttonOKTE2TVAOT.TabIndex = 2;
            this.buttonOKTE2TVAOT.Text = "OK";
            this.buttonOKTE2TVAOT.UseVisualStyleBackColor = true;
            this.buttonOKTE2TVAOT.Click += new System.EventHandler(this.ButtonOKTE2TVAOT_Click);
            // 
            // buttonCancelTE2TVAOT
            // 
            this.buttonCancelTE2TVAOT.Location = new System.Drawing.Point(154, 50);
            this.buttonCancelTE2TVAOT.Name = "buttonCancelTE2TVAOT";
            this.buttonCancelTE2TVAOT.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelTE2TVAOT.TabIndex = 3;
            this.buttonCancelTE2TVAOT.Text = "Cancel";
            this.buttonCancelTE2TVAOT.UseVisualStyleBackColor = true;
            this.buttonCancelTE2TVAOT.Click += new System.EventHandler(this.ButtonCancelTE2TVAOT_Click);
            // 
            // TE2TreeViewAddOptionalText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(236, 83);
            this.Controls.Add(this.buttonCancelTE2TVAOT);
            this.Controls.Add(this.buttonOKTE2TVAOT);
            this.Controls.Add(this.textBoxTE2TVAOT);
            this.Controls.Add(this.labelTE2TVAOT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(252, 122);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(252, 122);
            this.Name = "TE2TreeViewAddOptionalText";
            this.Text = "TE2TreeViewAddOptionalText";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label labelTE2TVAOT;
        private TextBox textBoxTE2TVAOT;
        private Button buttonOKTE2TVAOT;
        private Button buttonCancelTE2TVAOT;
    }
}
