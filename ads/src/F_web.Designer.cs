namespace ads
{
    partial class F_web
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_web));
            this.webB1 = new System.Windows.Forms.WebBrowser();
            this.ms_label = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.AVG_groupBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.転換率Y2 = new System.Windows.Forms.TextBox();
            this.Y_btn = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.アクセス人数Y2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.売上額Y2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.売上件数Y2 = new System.Windows.Forms.TextBox();
            this.広告件数Y2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.広告合計Y2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Run_btn = new System.Windows.Forms.Button();
            this.mm_combo1 = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.webB2 = new System.Windows.Forms.WebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.RGridView = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.webBY1 = new System.Windows.Forms.WebBrowser();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.webBY2 = new System.Windows.Forms.WebBrowser();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.YGridView = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.AVG_groupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RGridView)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // webB1
            // 
            this.webB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webB1.Location = new System.Drawing.Point(3, 3);
            this.webB1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB1.Name = "webB1";
            this.webB1.Size = new System.Drawing.Size(1028, 816);
            this.webB1.TabIndex = 4;
            this.webB1.Visible = false;
            this.webB1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webB1_DocumentCompleted);
            // 
            // ms_label
            // 
            this.ms_label.AutoSize = true;
            this.ms_label.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ms_label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ms_label.Location = new System.Drawing.Point(44, 39);
            this.ms_label.Name = "ms_label";
            this.ms_label.Size = new System.Drawing.Size(178, 19);
            this.ms_label.TabIndex = 1;
            this.ms_label.Text = "しばらくお待ちください。";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.AVG_groupBox);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.Run_btn);
            this.splitContainer1.Panel1.Controls.Add(this.mm_combo1);
            this.splitContainer1.Panel1.Controls.Add(this.ms_label);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1042, 923);
            this.splitContainer1.SplitterDistance = 71;
            this.splitContainer1.TabIndex = 2;
            // 
            // AVG_groupBox
            // 
            this.AVG_groupBox.Controls.Add(this.label12);
            this.AVG_groupBox.Controls.Add(this.転換率Y2);
            this.AVG_groupBox.Controls.Add(this.Y_btn);
            this.AVG_groupBox.Controls.Add(this.label13);
            this.AVG_groupBox.Controls.Add(this.アクセス人数Y2);
            this.AVG_groupBox.Controls.Add(this.label14);
            this.AVG_groupBox.Controls.Add(this.売上額Y2);
            this.AVG_groupBox.Controls.Add(this.label18);
            this.AVG_groupBox.Controls.Add(this.label15);
            this.AVG_groupBox.Controls.Add(this.売上件数Y2);
            this.AVG_groupBox.Controls.Add(this.広告件数Y2);
            this.AVG_groupBox.Controls.Add(this.label17);
            this.AVG_groupBox.Controls.Add(this.label16);
            this.AVG_groupBox.Controls.Add(this.広告合計Y2);
            this.AVG_groupBox.Location = new System.Drawing.Point(289, 8);
            this.AVG_groupBox.Name = "AVG_groupBox";
            this.AVG_groupBox.Size = new System.Drawing.Size(606, 58);
            this.AVG_groupBox.TabIndex = 41;
            this.AVG_groupBox.TabStop = false;
            this.AVG_groupBox.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(519, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 38;
            this.label12.Text = "転換率";
            // 
            // 転換率Y2
            // 
            this.転換率Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.転換率Y2.Location = new System.Drawing.Point(509, 27);
            this.転換率Y2.Name = "転換率Y2";
            this.転換率Y2.ReadOnly = true;
            this.転換率Y2.Size = new System.Drawing.Size(63, 20);
            this.転換率Y2.TabIndex = 39;
            this.転換率Y2.Text = "0";
            this.転換率Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Y_btn
            // 
            this.Y_btn.Location = new System.Drawing.Point(18, 0);
            this.Y_btn.Name = "Y_btn";
            this.Y_btn.Size = new System.Drawing.Size(92, 26);
            this.Y_btn.TabIndex = 40;
            this.Y_btn.Text = "マーカー表示";
            this.Y_btn.UseVisualStyleBackColor = true;
            this.Y_btn.Click += new System.EventHandler(this.Y_btn_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(438, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 35;
            this.label13.Text = "アクセス人数";
            // 
            // アクセス人数Y2
            // 
            this.アクセス人数Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.アクセス人数Y2.Location = new System.Drawing.Point(440, 27);
            this.アクセス人数Y2.Name = "アクセス人数Y2";
            this.アクセス人数Y2.ReadOnly = true;
            this.アクセス人数Y2.Size = new System.Drawing.Size(63, 20);
            this.アクセス人数Y2.TabIndex = 36;
            this.アクセス人数Y2.Text = "0";
            this.アクセス人数Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(363, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "売上額";
            // 
            // 売上額Y2
            // 
            this.売上額Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.売上額Y2.Location = new System.Drawing.Point(340, 27);
            this.売上額Y2.Name = "売上額Y2";
            this.売上額Y2.ReadOnly = true;
            this.売上額Y2.Size = new System.Drawing.Size(93, 20);
            this.売上額Y2.TabIndex = 33;
            this.売上額Y2.Text = "0";
            this.売上額Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(91, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 22;
            this.label18.Text = "平均";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(281, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "売上件数";
            // 
            // 売上件数Y2
            // 
            this.売上件数Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.売上件数Y2.Location = new System.Drawing.Point(283, 27);
            this.売上件数Y2.Name = "売上件数Y2";
            this.売上件数Y2.ReadOnly = true;
            this.売上件数Y2.Size = new System.Drawing.Size(51, 20);
            this.売上件数Y2.TabIndex = 30;
            this.売上件数Y2.Text = "0";
            this.売上件数Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // 広告件数Y2
            // 
            this.広告件数Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.広告件数Y2.Location = new System.Drawing.Point(126, 27);
            this.広告件数Y2.Name = "広告件数Y2";
            this.広告件数Y2.ReadOnly = true;
            this.広告件数Y2.Size = new System.Drawing.Size(52, 20);
            this.広告件数Y2.TabIndex = 24;
            this.広告件数Y2.Text = "0";
            this.広告件数Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(125, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 23;
            this.label17.Text = "広告件数";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(206, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 26;
            this.label16.Text = "広告合計";
            // 
            // 広告合計Y2
            // 
            this.広告合計Y2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.広告合計Y2.Location = new System.Drawing.Point(184, 27);
            this.広告合計Y2.Name = "広告合計Y2";
            this.広告合計Y2.ReadOnly = true;
            this.広告合計Y2.Size = new System.Drawing.Size(93, 20);
            this.広告合計Y2.TabIndex = 27;
            this.広告合計Y2.Text = "0";
            this.広告合計Y2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "年月：";
            // 
            // Run_btn
            // 
            this.Run_btn.Enabled = false;
            this.Run_btn.Location = new System.Drawing.Point(189, 14);
            this.Run_btn.Name = "Run_btn";
            this.Run_btn.Size = new System.Drawing.Size(71, 22);
            this.Run_btn.TabIndex = 2;
            this.Run_btn.Text = "表示";
            this.Run_btn.UseVisualStyleBackColor = true;
            this.Run_btn.Click += new System.EventHandler(this.Run_btn_Click);
            // 
            // mm_combo1
            // 
            this.mm_combo1.FormattingEnabled = true;
            this.mm_combo1.Location = new System.Drawing.Point(69, 14);
            this.mm_combo1.Name = "mm_combo1";
            this.mm_combo1.Size = new System.Drawing.Size(114, 20);
            this.mm_combo1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1042, 848);
            this.tabControl1.TabIndex = 8;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.webB1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1034, 822);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "楽天RMS　カレンダー";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(205, 86);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(249, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "表示可能なデータがありません。";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.webB2);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1034, 822);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "楽天RMS　一覧　";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // webB2
            // 
            this.webB2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webB2.Location = new System.Drawing.Point(0, 0);
            this.webB2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webB2.Name = "webB2";
            this.webB2.Size = new System.Drawing.Size(1034, 822);
            this.webB2.TabIndex = 5;
            this.webB2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(205, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(249, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "表示可能なデータがありません。";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Controls.Add(this.RGridView);
            this.tabPage7.Controls.Add(this.label4);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1034, 822);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "楽天RMS　日別表";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // RGridView
            // 
            this.RGridView.AllowUserToAddRows = false;
            this.RGridView.AllowUserToDeleteRows = false;
            this.RGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.MistyRose;
            this.RGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.RGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCoral;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.RGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RGridView.Location = new System.Drawing.Point(3, 3);
            this.RGridView.Name = "RGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.RGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.RGridView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.RGridView.RowTemplate.Height = 21;
            this.RGridView.Size = new System.Drawing.Size(1028, 816);
            this.RGridView.TabIndex = 6;
            this.RGridView.Visible = false;
            this.RGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.RGridView_Paint);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(205, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(249, 19);
            this.label4.TabIndex = 7;
            this.label4.Text = "表示可能なデータがありません。";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.webBY1);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1034, 822);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "Yahoo!　カレンダー";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // webBY1
            // 
            this.webBY1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBY1.Location = new System.Drawing.Point(0, 0);
            this.webBY1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBY1.Name = "webBY1";
            this.webBY1.Size = new System.Drawing.Size(1034, 822);
            this.webBY1.TabIndex = 7;
            this.webBY1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(205, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(249, 19);
            this.label5.TabIndex = 8;
            this.label5.Text = "表示可能なデータがありません。";
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.webBY2);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1034, 822);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Yahoo!　一覧　";
            // 
            // webBY2
            // 
            this.webBY2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBY2.Location = new System.Drawing.Point(0, 0);
            this.webBY2.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBY2.Name = "webBY2";
            this.webBY2.Size = new System.Drawing.Size(1034, 822);
            this.webBY2.TabIndex = 6;
            this.webBY2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(205, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(249, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "表示可能なデータがありません。";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Controls.Add(this.YGridView);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1034, 822);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Yahoo! 日別表";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // YGridView
            // 
            this.YGridView.AllowUserToAddRows = false;
            this.YGridView.AllowUserToDeleteRows = false;
            this.YGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightBlue;
            this.YGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.YGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.YGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.YGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.YGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.YGridView.Location = new System.Drawing.Point(0, 0);
            this.YGridView.Name = "YGridView";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.YGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.YGridView.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.YGridView.RowTemplate.Height = 21;
            this.YGridView.Size = new System.Drawing.Size(1034, 822);
            this.YGridView.TabIndex = 9;
            this.YGridView.Visible = false;
            this.YGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.YGridView_Paint);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label7.Location = new System.Drawing.Point(205, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(249, 19);
            this.label7.TabIndex = 10;
            this.label7.Text = "表示可能なデータがありません。";
            // 
            // F_web
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 923);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_web";
            this.Text = "カレンダー表示　(広告検証)　";
            this.Load += new System.EventHandler(this.F_web_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.AVG_groupBox.ResumeLayout(false);
            this.AVG_groupBox.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RGridView)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webB1;
        private System.Windows.Forms.Label ms_label;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button Run_btn;
        private System.Windows.Forms.ComboBox mm_combo1;
        private System.Windows.Forms.WebBrowser webB2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.WebBrowser webBY1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.WebBrowser webBY2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGridView YGridView;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView RGridView;
        private System.Windows.Forms.TextBox 転換率Y2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox アクセス人数Y2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox 売上額Y2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox 売上件数Y2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox 広告合計Y2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox 広告件数Y2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button Y_btn;
        private System.Windows.Forms.GroupBox AVG_groupBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;





    }
}
