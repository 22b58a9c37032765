namespace ads
{
    partial class F_Yahoo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Yahoo));
            this.webB1 = new System.Windows.Forms.WebBrowser();
            this.ckBox_10 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // webB1
            // 
            this.webB1.Location = new System.Drawing.Point(18, 211);
            this.webB1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB1.Name = "webB1";
            this.webB1.Size = new System.Drawing.Size(518, 251);
            this.webB1.TabIndex = 1;
            this.webB1.Visible = false;
            this.webB1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webB1_DocumentCompleted);
            // 
            // ckBox_10
            // 
            this.ckBox_10.AutoCheck = false;
            this.ckBox_10.AutoSize = true;
            this.ckBox_10.Location = new System.Drawing.Point(18, 189);
            this.ckBox_10.Name = "ckBox_10";
            this.ckBox_10.Size = new System.Drawing.Size(94, 16);
            this.ckBox_10.TabIndex = 3;
            this.ckBox_10.Text = "ご請求レポート";
            this.ckBox_10.ThreeState = true;
            this.ckBox_10.UseVisualStyleBackColor = true;
            this.ckBox_10.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(30, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = " ★処理中★ ";
            // 
            // F_Yahoo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 74);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.webB1);
            this.Controls.Add(this.ckBox_10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Yahoo";
            this.Text = "Yahoo!情報取得";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Yahoo_FormClosing);
            this.Load += new System.EventHandler(this.F_Yahoo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.WebBrowser webB1;
        private System.Windows.Forms.CheckBox ckBox_10;
        private System.Windows.Forms.Label label2;
    }
}
