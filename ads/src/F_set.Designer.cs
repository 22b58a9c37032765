namespace ads
{
    partial class F_set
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
            this.txt_R_login_id = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_R_login_pass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_R_user_id = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_R_user_pass = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_Y_japan_id = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Y_japan_pass = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_Y_ads_select = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.num_ads_rate = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ReplGridView = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_ads_rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReplGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "R-Login ID";
            // 
            // txt_R_login_id
            // 
            this.txt_R_login_id.Location = new System.Drawing.Point(160, 15);
            this.txt_R_login_id.Name = "txt_R_login_id";
            this.txt_R_login_id.Size = new System.Drawing.Size(200, 19);
            this.txt_R_login_id.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "R-Login パスワード";
            // 
            // txt_R_login_pass
            // 
            this.txt_R_login_pass.Location = new System.Drawing.Point(160, 42);
            this.txt_R_login_pass.Name = "txt_R_login_pass";
            this.txt_R_login_pass.PasswordChar = '*';
            this.txt_R_login_pass.Size = new System.Drawing.Size(200, 19);
            this.txt_R_login_pass.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "楽天会員 ユーザID";
            // 
            // txt_R_user_id
            // 
            this.txt_R_user_id.Location = new System.Drawing.Point(160, 69);
            this.txt_R_user_id.Name = "txt_R_user_id";
            this.txt_R_user_id.Size = new System.Drawing.Size(200, 19);
            this.txt_R_user_id.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "楽天会員 パスワード";
            // 
            // txt_R_user_pass
            // 
            this.txt_R_user_pass.Location = new System.Drawing.Point(160, 96);
            this.txt_R_user_pass.Name = "txt_R_user_pass";
            this.txt_R_user_pass.PasswordChar = '*';
            this.txt_R_user_pass.Size = new System.Drawing.Size(200, 19);
            this.txt_R_user_pass.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 126);
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Yahoo! JAPAN ID";
            // 
            // txt_Y_japan_id
            // 
            this.txt_Y_japan_id.Location = new System.Drawing.Point(160, 123);
            this.txt_Y_japan_id.Name = "txt_Y_japan_id";
            this.txt_Y_japan_id.Size = new System.Drawing.Size(200, 19);
            this.txt_Y_japan_id.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 153);
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Yahoo! JAPAN パスワード";
            // 
            // txt_Y_japan_pass
            // 
            this.txt_Y_japan_pass.Location = new System.Drawing.Point(160, 150);
            this.txt_Y_japan_pass.Name = "txt_Y_japan_pass";
            this.txt_Y_japan_pass.PasswordChar = '*';
            this.txt_Y_japan_pass.Size = new System.Drawing.Size(200, 19);
            this.txt_Y_japan_pass.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 180);
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "Yahoo!広告の計上月";
            // 
            // cmb_Y_ads_select
            // 
            this.cmb_Y_ads_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Y_ads_select.FormattingEnabled = true;
            this.cmb_Y_ads_select.Items.AddRange(new object[] {
            "開始月",
            "終了月",
            "毎回確認する"});
            this.cmb_Y_ads_select.Location = new System.Drawing.Point(160, 177);
            this.cmb_Y_ads_select.Name = "cmb_Y_ads_select";
            this.cmb_Y_ads_select.Size = new System.Drawing.Size(200, 20);
            this.cmb_Y_ads_select.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 207);
            this.label8.Name = "label8";
            this.label8.TabIndex = 14;
            this.label8.Text = "広告割合（広告費／売上）";
            // 
            // num_ads_rate
            // 
            this.num_ads_rate.Location = new System.Drawing.Point(160, 204);
            this.num_ads_rate.Name = "num_ads_rate";
            this.num_ads_rate.Size = new System.Drawing.Size(60, 19);
            this.num_ads_rate.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(226, 207);
            this.label9.Name = "label9";
            this.label9.TabIndex = 16;
            this.label9.Text = "％以下を良とする";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 234);
            this.label10.Name = "label10";
            this.label10.TabIndex = 17;
            this.label10.Text = "置換語句（カレンダーの広告名）";
            // 
            // ReplGridView
            // 
            this.ReplGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ReplGridView.Location = new System.Drawing.Point(12, 252);
            this.ReplGridView.Name = "ReplGridView";
            this.ReplGridView.Size = new System.Drawing.Size(348, 150);
            this.ReplGridView.TabIndex = 18;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(204, 412);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(285, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // F_set
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 447);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_R_login_id);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_R_login_pass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_R_user_id);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_R_user_pass);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_Y_japan_id);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_Y_japan_pass);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_Y_ads_select);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.num_ads_rate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ReplGridView);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_set";
            this.Text = "設定";
            this.Load += new System.EventHandler(this.F_set_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_ads_rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReplGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_R_login_id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_R_login_pass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_R_user_id;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_R_user_pass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Y_japan_id;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_Y_japan_pass;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_Y_ads_select;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown num_ads_rate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView ReplGridView;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
