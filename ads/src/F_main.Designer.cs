namespace ads
{
    partial class F_main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_main));
            this.SET_pictureB = new System.Windows.Forms.PictureBox();
            this.Del_pictureB = new System.Windows.Forms.PictureBox();
            this.Calendar_pictureB = new System.Windows.Forms.PictureBox();
            this.R_pictureB = new System.Windows.Forms.PictureBox();
            this.Y_pictureB = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_検索 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.SET_pictureB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Del_pictureB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calendar_pictureB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.R_pictureB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y_pictureB)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_検索)).BeginInit();
            this.SuspendLayout();
            // 
            // SET_pictureB
            // 
            this.SET_pictureB.Image = global::ads.Properties.Resources.set_1;
            this.SET_pictureB.Location = new System.Drawing.Point(189, 22);
            this.SET_pictureB.Name = "SET_pictureB";
            this.SET_pictureB.Size = new System.Drawing.Size(107, 40);
            this.SET_pictureB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SET_pictureB.TabIndex = 5;
            this.SET_pictureB.TabStop = false;
            this.SET_pictureB.Click += new System.EventHandler(this.SET_pictureB_Click);
            this.SET_pictureB.MouseLeave += new System.EventHandler(this.SET_pictureB_MouseLeave);
            this.SET_pictureB.MouseHover += new System.EventHandler(this.SET_pictureB_MouseHover);
            // 
            // Del_pictureB
            // 
            this.Del_pictureB.Image = global::ads.Properties.Resources.del_1;
            this.Del_pictureB.Location = new System.Drawing.Point(189, 195);
            this.Del_pictureB.Name = "Del_pictureB";
            this.Del_pictureB.Size = new System.Drawing.Size(107, 40);
            this.Del_pictureB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Del_pictureB.TabIndex = 6;
            this.Del_pictureB.TabStop = false;
            this.Del_pictureB.Click += new System.EventHandler(this.Del_pictureB_Click);
            this.Del_pictureB.MouseLeave += new System.EventHandler(this.Del_pictureB_MouseLeave);
            this.Del_pictureB.MouseHover += new System.EventHandler(this.Del_pictureB_MouseHover);
            // 
            // Calendar_pictureB
            // 
            this.Calendar_pictureB.Image = global::ads.Properties.Resources.show_1;
            this.Calendar_pictureB.Location = new System.Drawing.Point(189, 78);
            this.Calendar_pictureB.Name = "Calendar_pictureB";
            this.Calendar_pictureB.Size = new System.Drawing.Size(107, 40);
            this.Calendar_pictureB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Calendar_pictureB.TabIndex = 7;
            this.Calendar_pictureB.TabStop = false;
            this.Calendar_pictureB.Click += new System.EventHandler(this.Calendar_pictureB_Click);
            this.Calendar_pictureB.MouseLeave += new System.EventHandler(this.Calendar_pictureB_MouseLeave);
            this.Calendar_pictureB.MouseHover += new System.EventHandler(this.Calendar_pictureB_MouseHover);
            // 
            // R_pictureB
            // 
            this.R_pictureB.Image = ((System.Drawing.Image)(resources.GetObject("R_pictureB.Image")));
            this.R_pictureB.Location = new System.Drawing.Point(21, 30);
            this.R_pictureB.Name = "R_pictureB";
            this.R_pictureB.Size = new System.Drawing.Size(107, 40);
            this.R_pictureB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.R_pictureB.TabIndex = 8;
            this.R_pictureB.TabStop = false;
            this.R_pictureB.Click += new System.EventHandler(this.R_pictureB_Click);
            this.R_pictureB.MouseLeave += new System.EventHandler(this.R_pictureB_MouseLeave);
            this.R_pictureB.MouseHover += new System.EventHandler(this.R_pictureB_MouseHover);
            // 
            // Y_pictureB
            // 
            this.Y_pictureB.Image = ((System.Drawing.Image)(resources.GetObject("Y_pictureB.Image")));
            this.Y_pictureB.Location = new System.Drawing.Point(21, 88);
            this.Y_pictureB.Name = "Y_pictureB";
            this.Y_pictureB.Size = new System.Drawing.Size(107, 40);
            this.Y_pictureB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Y_pictureB.TabIndex = 9;
            this.Y_pictureB.TabStop = false;
            this.Y_pictureB.Click += new System.EventHandler(this.Y_pictureB_Click);
            this.Y_pictureB.MouseLeave += new System.EventHandler(this.Y_pictureB_MouseLeave);
            this.Y_pictureB.MouseHover += new System.EventHandler(this.Y_pictureB_MouseHover);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Y_pictureB);
            this.groupBox1.Controls.Add(this.R_pictureB);
            this.groupBox1.Location = new System.Drawing.Point(12, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 148);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " ■ 情報取得";
            // 
            // btn_検索
            // 
            this.btn_検索.Image = global::ads.Properties.Resources.search_01;
            this.btn_検索.Location = new System.Drawing.Point(189, 136);
            this.btn_検索.Name = "btn_検索";
            this.btn_検索.Size = new System.Drawing.Size(107, 40);
            this.btn_検索.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_検索.TabIndex = 11;
            this.btn_検索.TabStop = false;
            this.btn_検索.Click += new System.EventHandler(this.btn_検索_Click);
            this.btn_検索.MouseLeave += new System.EventHandler(this.btn_検索_MouseLeave);
            this.btn_検索.MouseHover += new System.EventHandler(this.btn_検索_MouseHover);
            // 
            // F_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(328, 258);
            this.Controls.Add(this.btn_検索);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Calendar_pictureB);
            this.Controls.Add(this.Del_pictureB);
            this.Controls.Add(this.SET_pictureB);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "F_main";
            this.Text = "ロボ広告";
            this.Load += new System.EventHandler(this.F_main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SET_pictureB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Del_pictureB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calendar_pictureB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.R_pictureB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Y_pictureB)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_検索)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox SET_pictureB;
        private System.Windows.Forms.PictureBox Del_pictureB;
        private System.Windows.Forms.PictureBox Calendar_pictureB;
        private System.Windows.Forms.PictureBox R_pictureB;
        private System.Windows.Forms.PictureBox Y_pictureB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox btn_検索;
    }
}
