namespace ads
{
    partial class F_AdgraphyMessage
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
            this.label1 = new System.Windows.Forms.Label();
            this.Subject_label = new System.Windows.Forms.Label();
            this.Term_label = new System.Windows.Forms.Label();
            this.Money_label = new System.Windows.Forms.Label();
            this.btn_今月 = new System.Windows.Forms.Button();
            this.btn_前月 = new System.Windows.Forms.Button();
            this.btn_対象外 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "この広告を何月分として計上しますか？";
            // 
            // Subject_label
            // 
            this.Subject_label.Location = new System.Drawing.Point(12, 36);
            this.Subject_label.Name = "Subject_label";
            this.Subject_label.Size = new System.Drawing.Size(300, 12);
            this.Subject_label.TabIndex = 1;
            // 
            // Term_label
            // 
            this.Term_label.Location = new System.Drawing.Point(12, 56);
            this.Term_label.Name = "Term_label";
            this.Term_label.Size = new System.Drawing.Size(300, 12);
            this.Term_label.TabIndex = 2;
            // 
            // Money_label
            // 
            this.Money_label.Location = new System.Drawing.Point(12, 76);
            this.Money_label.Name = "Money_label";
            this.Money_label.Size = new System.Drawing.Size(300, 12);
            this.Money_label.TabIndex = 3;
            // 
            // btn_今月
            // 
            this.btn_今月.Location = new System.Drawing.Point(12, 100);
            this.btn_今月.Name = "btn_今月";
            this.btn_今月.Size = new System.Drawing.Size(95, 23);
            this.btn_今月.TabIndex = 4;
            this.btn_今月.UseVisualStyleBackColor = true;
            this.btn_今月.Click += new System.EventHandler(this.btn_今月_Click);
            // 
            // btn_前月
            // 
            this.btn_前月.Location = new System.Drawing.Point(113, 100);
            this.btn_前月.Name = "btn_前月";
            this.btn_前月.Size = new System.Drawing.Size(95, 23);
            this.btn_前月.TabIndex = 5;
            this.btn_前月.UseVisualStyleBackColor = true;
            this.btn_前月.Click += new System.EventHandler(this.btn_前月_Click);
            // 
            // btn_対象外
            // 
            this.btn_対象外.Location = new System.Drawing.Point(214, 100);
            this.btn_対象外.Name = "btn_対象外";
            this.btn_対象外.Size = new System.Drawing.Size(95, 23);
            this.btn_対象外.TabIndex = 6;
            this.btn_対象外.Text = "計上しない";
            this.btn_対象外.UseVisualStyleBackColor = true;
            this.btn_対象外.Click += new System.EventHandler(this.btn_対象外_Click);
            // 
            // F_AdgraphyMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 136);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Subject_label);
            this.Controls.Add(this.Term_label);
            this.Controls.Add(this.Money_label);
            this.Controls.Add(this.btn_今月);
            this.Controls.Add(this.btn_前月);
            this.Controls.Add(this.btn_対象外);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_AdgraphyMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Subject_label;
        private System.Windows.Forms.Label Term_label;
        private System.Windows.Forms.Label Money_label;
        private System.Windows.Forms.Button btn_今月;
        private System.Windows.Forms.Button btn_前月;
        private System.Windows.Forms.Button btn_対象外;
    }
}
