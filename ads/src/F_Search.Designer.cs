namespace ads
{
    partial class F_Search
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
            this.txt_word = new System.Windows.Forms.TextBox();
            this.btn_検索 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "広告名・商品ID：";
            // 
            // txt_word
            // 
            this.txt_word.Location = new System.Drawing.Point(120, 14);
            this.txt_word.Name = "txt_word";
            this.txt_word.Size = new System.Drawing.Size(250, 19);
            this.txt_word.TabIndex = 1;
            // 
            // btn_検索
            // 
            this.btn_検索.Location = new System.Drawing.Point(380, 12);
            this.btn_検索.Name = "btn_検索";
            this.btn_検索.Size = new System.Drawing.Size(75, 23);
            this.btn_検索.TabIndex = 2;
            this.btn_検索.Text = "検索";
            this.btn_検索.UseVisualStyleBackColor = true;
            this.btn_検索.Click += new System.EventHandler(this.btn_検索_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(760, 400);
            this.dataGridView1.TabIndex = 3;
            // 
            // F_Search
            // 
            this.AcceptButton = this.btn_検索;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 457);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_word);
            this.Controls.Add(this.btn_検索);
            this.Controls.Add(this.dataGridView1);
            this.Name = "F_Search";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "広告掲載期間の検索";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_word;
        private System.Windows.Forms.Button btn_検索;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
