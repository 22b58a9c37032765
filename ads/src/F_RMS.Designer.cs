namespace ads
{
    partial class F_RMS
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webB1;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_RMS));
            this.webB1 = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // webB1
            // 
            this.webB1.Location = new System.Drawing.Point(26, 251);
            this.webB1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB1.Name = "webB1";
            this.webB1.ScriptErrorsSuppressed = true;
            this.webB1.Size = new System.Drawing.Size(698, 257);
            this.webB1.TabIndex = 21;
            this.webB1.Visible = false;
            this.webB1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webB1_DocumentCompleted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(30, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 16);
            this.label2.TabIndex = 24;
            this.label2.Text = " ★処理中★ ";
            // 
            // F_RMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 74);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.webB1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_RMS";
            this.Text = "楽天RMS情報取得";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_RMS_FormClosing);
            this.Load += new System.EventHandler(this.F_RMS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
