/*
 * Builds a month's advertising calendar for two malls, `cst.part[0]` and `cst.part[1]`, as HTML
 * pages shown in four browser controls, and fills a per-day grid for each mall. The combo lists
 * months gathered from ad periods and daily sales. Each run empties the output HTML folder and
 * builds per-day sales rows into `R_data` or `Y_data`. It then fills a calendar template cell by
 * cell, writing ad counts, totals and ratios back into those rows, and writes the list pages. The
 * `day` and `count` fields are shared by the cell builder across calls, so filling must go through
 * `Html2text`, which resets `day`. Column averages kept in `arrData` feed the text boxes on the
 * daily-table tabs, and the marker button compares each row with them to paint cells red.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;


namespace ads
{
    public partial class F_web : Form
    {
        C_const cst = new C_const();

        /// <summary>
        /// `sqlcommon` serves the month and path queries; `sqlWord` is used only to load the
        /// subject replacement table in the constructor.
        /// </summary>
        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        SQLiteDBCommon sqlWord = new SQLiteDBCommon();

        /// <summary>
        /// Ad rows for the single day currently being drawn; replaced on every calendar cell by
        /// `CreateDataTable`.
        /// </summary>
        DataTable t_DayAds = new DataTable();

        /// <summary>
        /// One row per day of the selected month for each mall; row index `day - 1` is the row for
        /// that day, so these must be rebuilt before any cell is filled.
        /// </summary>
        DataTable R_data = new DataTable();
        DataTable Y_data = new DataTable();

        /// <summary>
        /// Replacement rules (置換前 → 置換後) applied to ad subjects before they are shortened for the
        /// calendar.
        /// </summary>
        DataTable dtRepl = new DataTable();

        /// <summary>
        /// Column averages formatted for display, keyed by column name plus "2" for `cst.part[0]`
        /// or "Y2" for the other mall, e.g. "売上額Y2".
        /// </summary>
        Dictionary<string, string> arrData = new Dictionary<string, string>();

        /// <summary>
        /// Template names under the program folder (`t_path`); the same names are used for the
        /// generated files under `c_path`.
        /// </summary>
        public const string t_indx0 = "\\all_not.html";
        public const string t_indx1 = "\\all";
        public string t_path = "";

        public const string t_indx2 = "\\index2.html";
        public const string t_indx3 = "\\index3-new.html";

        public const string c_indx0 = "\\all_not.html";
        public const string c_indx1 = "\\all";
        /// <summary>
        /// Output folder for the generated pages, set in `F_web_Load` under `sqlcommon.AppDataFld`.
        /// </summary>
        public string c_path = "";

        public const string c_indx2 = "\\index2.html";
        public const string c_indx3 = "\\index3-new.html";

        /// <summary>
        /// The second mall's templates and outputs use the same names with a "y_" prefix, matching
        /// the "y_" prefix that `Html2_2` puts on its links and images.
        /// </summary>
        public const string y_indx0 = "\\y_all_not.html";
        public const string y_indx1 = "\\y_all";

        public const string y_indx2 = "\\y_index2.html";
        public const string y_indx3 = "\\y_index3-new.html";

        /// <summary>
        /// Day of the month the next calendar cell stands for; reset to 1 in `Html2text` and
        /// advanced by `Html2_2` after each filled cell.
        /// </summary>
        private int day;
        /// <summary>
        /// Running total of ad rows found across all cells for one mall; `CreateHtml` zeroes it
        /// before each mall and only writes the per-day list pages and averages when it ends above
        /// 0.
        /// </summary>
        private int count;
        /// <summary>
        /// Month to preselect, as a six-digit number such as 202401, which `Period_set` turns into
        /// "2024/01".
        /// </summary>
        private int yymm;

        /// <summary>
        /// 1 means the next grid paint marks cells against the averages; every paint sets it back
        /// to 0.
        /// </summary>
        private int paint_flg=0;

        /// <summary>
        /// The replacement table is loaded once here, so changes to 置換T need a new form to take
        /// effect.
        /// </summary>
        public F_web(int _yymm, Form owner)
        {
            InitializeComponent();
            yymm = _yymm;
            Owner = owner;

            dtRepl = sqlWord.ExecuteDataTable("select * from 置換T",null);

        }

        private void F_web_Load(object sender, EventArgs e)
        {
            // Opens at the owner's top-left corner; this needs `Owner`, which the constructor
            // sets.
            SetDesktopLocation(this.Owner.DesktopLocation.X, this.Owner.DesktopLocation.Y);

            // 現在実行しているプログラムのパス
            t_path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            // Generated pages go here and the templates are read from `t_path`; `Html2` and
            // `File.Copy` need both set before `CreateHtml` runs.
            c_path = sqlcommon.AppDataFld + "\\html";

            Period_set();
            
            // `ColumnSet` must run before `CreateHtml`, since `CreateDataTable_mall` and `Html2_2`
            // write these columns by name; calling it a second time would add columns that already
            // exist.
            ColumnSet();


            // A month is selected only when `Period_set` found any month; otherwise nothing is
            // drawn and the display button stays disabled.
            if (mm_combo1.SelectedItem != null)
            {
                ms_label.Visible = true;
                CreateHtml();
                ms_label.Visible = false;
                Run_btn.Enabled = true;
            }
            else
            {
                ms_label.Visible = false;
                Run_btn.Enabled = false;
            }

        }

        private void Run_btn_Click(object sender, EventArgs e)
        {
            ms_label.Visible = true;
            CreateHtml();
            ms_label.Visible = false;
        }


        /// <summary>
        /// Only the first calendar browser hides the wait label when its page finishes loading.
        /// </summary>
        private void webB1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ms_label.Visible = false;
        }

        /// <summary>
        /// 開始期間～終了期間をコンボに表示する
        /// </summary>
        private void Period_set()
        {
            mm_combo1.Items.Clear();

            string sql;
            string yymm_dum;

            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();

            // One row per distinct start month; the second column holds the "yyyy/MM" prefix that
            // becomes the primary key so `Rows.Contains` can test for a month.
            sql = "select DISTINCT S_term,SUBSTR(S_term,1,7) from w_Ads  GROUP BY SUBSTR(S_term,1,7)";
            dt1 = sqlcommon.ExecuteDataTable(sql, null);

            sql = "select DISTINCT E_term,SUBSTR(E_term,1,7) from w_Ads  GROUP BY SUBSTR(E_term,1,7)";
            dt2 = sqlcommon.ExecuteDataTable(sql, null);

            DataColumn[] pk = new DataColumn[1];
            pk[0] = dt1.Columns["SUBSTR(S_term,1,7)"];
            dt1.PrimaryKey = pk;

            // End months not already present are added, so an ad running from one month into the
            // next lists both months.
            for (int j = 0; j < dt2.Rows.Count; j++)
            {
                yymm_dum = dt2.Rows[j][1].ToString();

                if (!dt1.Rows.Contains(yymm_dum))
                {
                    DataRow dr1 = dt1.NewRow();
                    dr1[0] = dt2.Rows[0].ToString();
                    dr1[1] = yymm_dum;

                    dt1.Rows.Add(dr1);
                }
            }

            dt2.Clear();

            // Ads longer than 29 days can span whole months between start and end. Every month
            // after the start month is added, up to and including the end month.
            sql = "select S_term,E_term,DayNum from w_Ads where DayNum > 29";
            dt2 = sqlcommon.ExecuteDataTable(sql, null);

            for (int j = 0; j < dt2.Rows.Count; j++)
            {
                DateTime dt_s = DateTime.Parse(dt2.Rows[j]["S_term"].ToString() + " 0:00:00");
                DateTime dt_e = DateTime.Parse(dt2.Rows[j]["E_term"].ToString() + " 23:59:59");

                // Example: start 2023/11/15, end 2024/01/20 gives 2023/12 and 2024/01; at 2024/02
                // the ordinal comparison stops, which works because "yyyy/MM" is zero-padded.
                yymm_dum = dt_s.AddMonths(1).ToString("yyyy/MM");

                int num = 1;
                while (string.CompareOrdinal(yymm_dum, dt_e.ToString("yyyy/MM")) <= 0)
                {
                    if (!dt1.Rows.Contains(yymm_dum))
                    {
                        DataRow dr1 = dt1.NewRow();
                        dr1[0] = dt2.Rows[0].ToString();
                        dr1[1] = yymm_dum;

                        dt1.Rows.Add(dr1);
                    }

                    num++;
                    yymm_dum = dt_s.AddMonths(num).ToString("yyyy/MM");

                } 
            }

            dt2.Clear();

            // Months that have daily sales but no ads are also listed.
            sql = "select DISTINCT int_yymm from daySales  GROUP BY int_yymm";

            dt2 = sqlcommon.ExecuteDataTable(sql, null);

            for (int j = 0; j < dt2.Rows.Count; j++)
            {
                // A value such as 202401 becomes "2024/01" to match the key format.
                yymm_dum = dt2.Rows[j][0].ToString().Insert(4, "/");

                if (!dt1.Rows.Contains(yymm_dum))
                {
                    DataRow dr1 = dt1.NewRow();
                    dr1[0] = dt2.Rows[0].ToString();
                    dr1[1] = yymm_dum;

                    dt1.Rows.Add(dr1);
                }
            }

            dt1.Columns[1].ColumnName = "YYMM";

            DataRow[] dr2 = dt1.Select("", "YYMM");

            // Rows come out sorted ascending by YYMM and are read from the end, so the newest
            // month is first in the combo.
            for (int j = dr2.Length; j > 0; j--)
            {
                yymm_dum = dr2[j - 1][1].ToString();

                if (yymm_dum != "--") mm_combo1.Items.Add(yymm_dum);
                
            }

            // The month passed to the constructor is preselected if listed; otherwise the newest
            // month at index 0 is used.
            if (mm_combo1.Items.Count > 0)
            {
                string ss = yymm.ToString().Insert(4, "/");
                if (mm_combo1.Items.Contains(ss)) mm_combo1.SelectedItem = ss;
                else mm_combo1.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// 選択年月の月初の曜日を返す
        /// </summary>
        private int CreateCalendar()
        {
            // Parsing the "yyyy/MM" text gives the first of that month, and `DayOfWeek` returns 0
            // for Sunday through 6 for Saturday, the number of empty cells before day 1.
            DateTime dt;
            dt = DateTime.Parse(mm_combo1.SelectedItem.ToString());
            int dum_min = (int)dt.DayOfWeek;

            return dum_min;
        }

        /// <summary>
        /// Loads the current `day`'s ads for one mall and shortens their subjects for the calendar
        /// cells.
        /// </summary>
        private void CreateDataTable(string mall)
        {
            string ss = mm_combo1.SelectedItem.ToString();
            t_DayAds.Clear();

            DataReadMall_day dr = new DataReadMall_day();
            t_DayAds = dr.DataReadMall_day1(ss, day, mall);

            for (int j = 0; j < t_DayAds.Rows.Count; j++)
            {
                string s_dum = t_DayAds.Rows[j]["Subject"].ToString();

                // Only the first rule whose 置換前 text occurs in the subject is applied; later rules
                // are not tried on the result.
                for (int jj = 0; jj < dtRepl.Rows.Count; jj++)
                {
                    if( s_dum.Contains(dtRepl.Rows[jj]["置換前"].ToString()) )
                    {
                        s_dum = s_dum.Replace(dtRepl.Rows[jj]["置換前"].ToString(), dtRepl.Rows[jj]["置換後"].ToString());
                        break;
                    }
                }

                // Subjects are cut to 9 characters; `Html2_2` then adds "…" after each one.
                if (s_dum.Length > 9) s_dum = s_dum.Substring(0, 9);

                t_DayAds.Rows[j]["Subject"] = s_dum;
            }
        }

        /* カレンダー HTML ファイルを C:\Users\ユーザー名\AppData\Local\RoboAds\html へ出力----------------- */
        private void CreateHtml()
        {
            // Progress code shown in the error message, e.g. 10 plus the mall number after a
            // mall's calendar page is written, or 40 plus it before its list page.
            int num_t = 0;

            string datestring = mm_combo1.SelectedItem.ToString();

            try
            {
                // html ファイルディレクトリを空にする 
                Delfile();

                // `SumData` uses `Dictionary.Add`, which throws on an existing key, so the
                // previous run's averages must be removed first.
                arrData.Clear();

                count = 0;
                // The daily sales rows must exist before `Html2`, because each calendar cell
                // writes its ad figures into row `day - 1`.
                CreateDataTable_mall(datestring, cst.part[0], R_data);

                num_t = Html2(t_path + t_indx2, c_path + t_indx2, cst.part[0]);
                num_t = 10 + int.Parse(cst.part[0]);

                // id:all_not が visible なので直接コピーしています。

                System.IO.File.Copy(t_path + t_indx0, c_path + t_indx0, true);

                // `count` was summed by `Html2_2` while the calendar was built; with no ads in the
                // month the per-day list pages and averages are skipped.
                if (count > 0)
                {
                    // Writes the per-day pages whose names start with this path, which the
                    // calendar cells link to as "all" plus the day number.
                    new C_AdsList_day(datestring, c_path + t_indx1 , cst.part[0], R_data);
                    // Averages are stored before `tabControl1_SelectCheck`, which copies them into
                    // the text boxes when a daily-table tab is showing.
                    SumData(cst.part[0], R_data);
                    tabControl1_SelectCheck();
                }

                RGridView.DataSource = R_data;

                // The second mall repeats the same steps with its own tables and "y_" files.
                count = 0;
                CreateDataTable_mall(datestring, cst.part[1], Y_data);

                num_t = Html2(t_path + y_indx2, c_path + y_indx2, cst.part[1]);
                num_t = 10 + int.Parse(cst.part[1]);

                // id:all_not が visible なので直接コピーしています。

                System.IO.File.Copy(t_path + y_indx0, c_path + y_indx0, true);

                if (count > 0)
                {
                    new C_AdsList_day(datestring, c_path + y_indx1, cst.part[1],  Y_data);
                    SumData(cst.part[1], Y_data);
                    tabControl1_SelectCheck();
                }

                YGridView.DataSource = Y_data;



                num_t = 40 + int.Parse(cst.part[0]);
                new C_AdsList(datestring, c_path + t_indx3, cst.part[0]);
                num_t = 40 + int.Parse(cst.part[1]);
                new C_AdsList(datestring, c_path + y_indx3, cst.part[1]);


                // Each browser is shown only after its page is written; the grids are shown last.
                webB1.Navigate(c_path + t_indx2);
                webB1.Visible = true;

                webB2.Navigate(c_path + t_indx3);
                webB2.Visible = true;


                webBY1.Navigate(c_path + y_indx2);
                webBY1.Visible = true;

                webBY2.Navigate(c_path + y_indx3);
                webBY2.Visible = true;

                RGridView.Visible = true;
                YGridView.Visible = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(num_t + " : ファイル書込み中にエラーが発生いたしました。" + "\n\n" + "----<詳細>----" + "\n" + ex.Message, "ファイル書込み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a Shift_JIS template from `path1`, fills it for `mall` and writes the result to
        /// `path2`.
        /// </summary>
        private int Html2(string path1, string path2, string mall)
        {
            int num_t = 20 + int.Parse(mall);

            System.IO.StreamReader sr1 = new System.IO.StreamReader(path1, System.Text.Encoding.GetEncoding("shift_jis"));

            string strAll = sr1.ReadToEnd();

            sr1.Close();

            num_t = 30 + int.Parse(mall);

            // The file is replaced, and closed even when building the page throws.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path2, false, System.Text.Encoding.GetEncoding("shift_jis")))
            {
                sw.Write(Html2text(strAll, mall));
            }


            return num_t;

        }
        /// <summary>
        /// Fills the calendar template: the month title, the first week row, full week rows, a last
        /// partial row, and the ★g4 to ★g6 markers that comment out unused rows.
        /// </summary>
        private string Html2text(string strHTML, string mall)
        {
            int dum_min = CreateCalendar();

            int dum_max = 0;
            // Indexed by start weekday plus (days in month − 28), a range 0 to 9, the entry sets
            // how many week rows are needed. Example: a 31-day month starting on Saturday uses
            // index 9, giving 61, so the full rows run 20 to 50 and the last row is 60.
            int[] CPower = new int[10] { 46, 50, 51, 52, 53, 54, 55, 56, 60, 61 };

            string ss = mm_combo1.SelectedItem.ToString();

            string strA;
            string strB;
            string strC;

            // "/"で区切る
            string[] s = ss.Split('/');
            //月の日数
            int maxTday = DateTime.DaysInMonth(int.Parse(s[0]), int.Parse(s[1]));
            //月初を1日に初期化
            day = 1;
            // どのテンプレートを使用するか判断
            dum_max = CPower[dum_min + (maxTday - 28)];

            // 年月を入れる
            strHTML = strHTML.Replace("★YYMM", s[0] + "年" + int.Parse(s[1]) + "月");

            //月初の空きテンプレートを出す
            for (int i = 0; i < 7; i++)
            {
                //月初の空きテンプレートの名前
                strA = "★a" + i;
                strB = "★b" + i;
                strC = "★c" + i;

                 //日数(月初からの経過日数)が空きテンプレートの数以上の場合
                if (i >= dum_min)
                {
                    // Cells before the first weekday are blanked; every slot from `dum_min` on
                    // gets a day, starting from 1.
                    strHTML = Html2_2(strHTML, strA, strB, strC, s, mall);
                }
                else
                {
                    strHTML = strHTML.Replace(strA, "");
                    strHTML = strHTML.Replace(strB, "");
                    strHTML = strHTML.Replace(strC, "");
                }
            }

            
            // 各テンプレートを出す
            int j;
            // Each full row has markers numbered row plus slot, such as ★d20 to ★d26; the loop
            // exits with `j` set to the last row number.
            for (j = 20; j <= (dum_max - 10); j += 10)
            {
                for (int i = 0; i < 7; i++)
                {
                    strA = "★d" + (j + i);
                    strB = "★e" + (j + i);
                    strC = "★f" + (j + i);

                    strHTML = Html2_2(strHTML, strA, strB, strC, s, mall);
                }
            }

            for (int i = 0; i < 7; i++)
            {

                strA = "★d" + (j + i);
                strB = "★e" + (j + i);
                strC = "★f" + (j + i);

                // In the last row, slots past the month's last day are blanked, e.g. days 30 and
                // 31 fill two slots and five are cleared.
                if (day <= maxTday)
                {
                    strHTML = Html2_2(strHTML, strA, strB, strC, s, mall);
                }
                else
                {
                    strHTML = strHTML.Replace(strA, "");
                    strHTML = strHTML.Replace(strB, "");
                    strHTML = strHTML.Replace(strC, "");
                }
            }

            // `j` is the last row used: 40 comments out the blocks marked by ★g4 to ★g6, 50 only
            // the one from ★g5, and 60 keeps all rows.
            switch (j)
            {
                case 40:
                    
                    strHTML = strHTML.Replace("★g4", "<!--");
                    strHTML = strHTML.Replace("★g5", "");
                    strHTML = strHTML.Replace("★g6", "-->");

                    break;
                case 50:
                    
                    strHTML = strHTML.Replace("★g4", "");
                    strHTML = strHTML.Replace("★g5", "<!--");
                    strHTML = strHTML.Replace("★g6", "-->");

                    break;
                case 60:

                    strHTML = strHTML.Replace("★g4", "");
                    strHTML = strHTML.Replace("★g5", "");
                    strHTML = strHTML.Replace("★g6", "");

                    break;
            }


            return strHTML;
        }
        /// <summary>
        /// Builds one calendar cell for the current `day`: the day label and link (marker A), up to
        /// five ad subjects (B) and the day's ad total (C). It also records ad figures in that
        /// day's grid row and then advances `day`.
        /// </summary>
        private string Html2_2(string strHTML, string markA, string markB, string markC, string[] ym, string mall)
        {
            string csspath;

            // `csspath` picks the second mall's "y_" link and image names.
            if (mall == cst.part[0])
             {
                csspath = "";
                 }
                        else
                         {
                          csspath = "y_";
                        }


            string s1 = "<div class=\"td_hiniti\">";
            string s2 = "日</div>\n";

            // The link points to "all" plus the day number when the day has ads, and to all_not
            // otherwise, followed by the ad count in brackets.
            string s3m = "<div class=\"in_td_syosai\"><a href=\"" + csspath + "all";
            string s3 = "_not"; //id:all_not に
            string s5 = ".html\"><img src=\"image/"+csspath+"go.png\" border=\"0\"/>(";
            string s6 = "件)</a></div>\n";

            string s7m = "<p>・";
            string s7 = "</p>\n";

            string s8 = "<p>&nbsp;</p>\n";
            string s9 = s8 + s8;

            string s10m = "<img src=\"image/"+csspath+ "all.png\"><input type=\"text\" size=\"10\" name=\"sum\" readonly=\"readonly\" value=\"";
            string s10 = "\">円";


            string time;
            string text = "";
            int sum = 0;
            string str;
            string str2;

            string strADate = ym[1] + day.ToString("00");
            CreateDataTable(mall);
            DataRow[] dr;

            sum = 0;
            str2 = strADate;

            // Sorted by DayGold descending, so the five highest-spend ads are the ones listed.
            dr = t_DayAds.Select("", "DayGold desc");

            // Feeds the month total `CreateHtml` checks before writing per-day list pages.
            count = count + dr.Length;

            if (dr.Length == 0)
            {
                // 広告情報 無
                time = s1 + day + s2 + s3m + s3 + s5 + dr.Length + s6;
            }
            else
            {
                // 広告情報 有
                time = s1 + day + s2 + s3m + day + s5 + dr.Length + s6;
            }

            strHTML = strHTML.Replace(markA, time);



            // 広告の一部
            if (dr.Length != 0)
            {
                int num3;
                if (dr.Length > 4) { num3 = 5; }
                else { num3 = dr.Length; }

                text = null;
                for (int j = 0; j < num3; j++)
                {
                    str2 = dr[j]["Subject"].ToString() + "…";

                    text = text + s7m + str2 + s7;

                }
                // A single ad gets one blank paragraph added after it.
                if (num3 == 1) text = text + s8;

                strHTML = strHTML.Replace(markB, text);

                // 合計金額
                for (int j = 0; j < dr.Length; j++)
                {
                    // The total covers every ad of the day, not only the five listed.
                    sum += int.Parse(dr[j]["DayGold"].ToString());
                }

                if (mall == cst.part[0])
                {
                    R_data.Rows[day - 1]["広告件数"] = t_DayAds.Rows.Count;
                    R_data.Rows[day - 1]["広告合計"] = sum;
                    
                    int s_int = int.Parse(R_data.Rows[day - 1]["売上額"].ToString());
                    
                    // The ratio is 0 when either side is 0, which avoids dividing by zero; e.g.
                    // 5,000 in ads on 100,000 in sales stores 0.05, shown as 5.0%.
                    if(sum == 0 || s_int == 0)
                    {
                        R_data.Rows[day - 1]["広告割合"] = 0;
                    }
                    else
                    {
                        R_data.Rows[day - 1]["広告割合"] = (double)sum / s_int;
                    }

                }
                else
                {
                    Y_data.Rows[day - 1]["広告件数"] = t_DayAds.Rows.Count;
                    Y_data.Rows[day - 1]["広告合計"] = sum;
                    
                    int s_int = int.Parse(Y_data.Rows[day - 1]["売上額"].ToString());

                    if (sum == 0 || s_int == 0)
                    {
                        Y_data.Rows[day - 1]["広告割合"] = 0;
                    }
                    else
                    {
                        Y_data.Rows[day - 1]["広告割合"] = (double)sum / s_int;
                    }

                }
            }
            else
            {
                // A day without ads gets two blank paragraphs, and its grid row keeps the zeros
                // set by `CreateDataTable_mall`.
                strHTML = strHTML.Replace(markB, s9);
            }


            // E.g. a total of 12345 is shown as "12,345円"; days without ads show 0.
            str = s10m + sum.ToString("#,0") + s10;
            strHTML = strHTML.Replace(markC, str);

            // The next filled cell stands for the next day, and this also ends the last-row loop
            // in `Html2text` after the month's final day.
            day++;

            return strHTML;

        }

        /// <summary>
        /// Fills `dt` with one row per day of `datestring`: sales figures from the mall's sales
        /// data, and ad columns left at 0 for `Html2_2` to fill.
        /// </summary>
        private void CreateDataTable_mall(string datestring, string mall, DataTable dt)
        {
            int Tday = 0 ;

            string[] s = datestring.Split('/');
            Tday = DateTime.DaysInMonth(int.Parse(s[0]), int.Parse(s[1]));

            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();

            
            // Clearing first keeps row `day - 1` matched to its day when the month changes.
            dt.Clear();
            dt2.Clear();


            DataReadMall_day date_cls = new DataReadMall_day();
            // The rows of `dt1` are read as sales amount, sales count, access count and conversion
            // figure; day `j` is in column `j + 1`, so day 1 is column 2.
            dt1 = date_cls.DataReadMall_sales(datestring, mall);

            // Coupon amounts are read only for `cst.part[0]` and are subtracted from that mall's
            // daily sales.
            if (mall == cst.part[0])
            {
                dt2 = date_cls.DataReadMall_coupon(datestring);
            }

            if (dt1.Rows.Count > 0)
            {
                int dum;


                for (int j = 1; j < Tday+1; j++)
                {
                    if (dt2.Rows.Count > 0)
                    {
                        dum = int.Parse(dt2.Rows[0][j+1].ToString());
                    }
                    else
                    {
                        dum = 0;
                    }
                    
                    int dum2 = int.Parse(dt1.Rows[0][j+1].ToString()) - dum;

                    DataRow dr = dt.NewRow();
                    dr["日付"] = j;
                    dr["広告件数"] = 0;
                    dr["広告合計"] = 0;
                    dr["広告割合"] = 0;
                    dr["売上件数"] = int.Parse(dt1.Rows[1][j+1].ToString(),System.Globalization.NumberStyles.AllowThousands);
                    dr["売上額"] = dum2;
                    dr["アクセス人数"] = int.Parse(dt1.Rows[2][j+1].ToString(), System.Globalization.NumberStyles.AllowThousands); ;
                    // The stored figure is divided by 1000 before it is saved as 転換率.
                    dr["転換率"] = double.Parse(dt1.Rows[3][j+1].ToString(), System.Globalization.NumberStyles.AllowThousands)/1000;
                    dt.Rows.Add(dr);
                    
                }
            }
            else
            {
                // Without sales data every day still gets a zero row, so `Html2_2` can write to
                // row `day - 1`.
                for (int j = 1; j < Tday + 1; j++)
                {
                    DataRow dr = dt.NewRow();
                    dr["日付"] = j;
                    dr["広告件数"] = 0;
                    dr["広告合計"] = 0;
                    dr["広告割合"] = 0;
                    dr["売上件数"] = 0;
                    dr["売上額"] = 0;
                    dr["アクセス人数"] = 0;
                    dr["転換率"] = 0;
                    dt.Rows.Add(dr);

                }

            }

        }

        /// <summary>
        /// Column order matters: `SumData` skips the first two columns and treats the last one,
        /// 転換率, as a percentage.
        /// </summary>
        private void ColumnSet()
        {

            R_data.Columns.Add("日付", typeof(System.Int32));
            R_data.Columns.Add("広告割合", typeof(System.Double));
            R_data.Columns.Add("広告件数", typeof(System.Int32));
            R_data.Columns.Add("広告合計", typeof(System.Int32));

            R_data.Columns.Add("売上件数", typeof(System.Int32));
            R_data.Columns.Add("売上額", typeof(System.Int32));
            R_data.Columns.Add("アクセス人数", typeof(System.Int32));
            R_data.Columns.Add("転換率", typeof(System.Double));

            Y_data.Columns.Add("日付", typeof(System.Int32));
            Y_data.Columns.Add("広告割合", typeof(System.Double));
            Y_data.Columns.Add("広告件数", typeof(System.Int32));
            Y_data.Columns.Add("広告合計", typeof(System.Int32));

            Y_data.Columns.Add("売上件数", typeof(System.Int32));
            Y_data.Columns.Add("売上額", typeof(System.Int32));
            Y_data.Columns.Add("アクセス人数", typeof(System.Int32));
            Y_data.Columns.Add("転換率", typeof(System.Double));

        }
        /// <summary>
        /// Stores in `arrData` the average of each column from 広告件数 on, formatted for the text
        /// boxes.
        /// </summary>
        private void SumData(string mall, DataTable dt)
        {
 
            object objColumnSum;

            string str;
            string str2;

            if (mall == cst.part[0])
                    str2 = "2";
             else
                    str2 = "Y2";

            for (int j = 2; j < dt.Columns.Count; j++)
            {
                str = dt.Columns[j].ColumnName;
                // Only values above 0 are averaged, so days without ads or sales do not lower the
                // average; e.g. 100 and 300 with a day of 0 give 200.
                objColumnSum = dt.Compute("AVG(" +str+ ")"," "+ str + " > 0");

                // With no positive values the average is empty and is stored as 0.
                if (objColumnSum.ToString()=="") objColumnSum = "0";

                // The last column is shown as a percentage, e.g. 0.03 → "3.0%"; the others are
                // read as whole numbers and given thousands separators, e.g. 12345 → "12,345".
                if (j == dt.Columns.Count - 1)
                    arrData.Add(str + str2, double.Parse(objColumnSum.ToString()).ToString("P1"));
                else
                    arrData.Add(str + str2, int.Parse(objColumnSum.ToString()).ToString("#,0"));

            }

        }
        private void SumData_zero()
        {
            広告件数Y2.Text = "0";
            広告合計Y2.Text = "0";
            売上件数Y2.Text = "0";
            売上額Y2.Text = "0";
            アクセス人数Y2.Text = "0";
            // The "%" is kept so the grid paint code can strip it and read the box like a computed
            // average.
            転換率Y2.Text = "0%";

        }
        private void Delfile()
        {
            try
            {
                // Only .html files are deleted; without the folder a message is shown and the run
                // goes on, so the writes that follow fail and are reported by `CreateHtml`.
                if (System.IO.Directory.Exists(c_path))
                {
                    string[] files = System.IO.Directory.GetFiles(c_path, "*.html");

                    //存在するファイルすべて削除する
                    foreach (string s in files)
                    {
                        System.IO.File.Delete(s);
                    }
                }
                else
                {
                    MessageBox.Show("必要なディレクトリがありません。" + "\n\n" + "----<詳細>----" + "\n" , "ディレクトリ無しエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("ファイル削除中にエラーが発生いたしました。" + "\n\n" + "----<詳細>----" + "\n" + ex.Message, "ファイル削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// After the marker button, compares each row with the averages now in the text boxes and
        /// marks cells red and bold; otherwise it only sets the percentage format.
        /// </summary>
        private void RGridView_Paint(object sender, PaintEventArgs e)
        {
            int widAC;
            int widST;
            double widCV;
            double widAD;

            int g_wid2;
            double widd;

            if (paint_flg == 1)
            {
                widAC = int.Parse(アクセス人数Y2.Text.Replace(",", ""));
                widST = int.Parse(売上額Y2.Text.Replace(",", ""));
                // The box reads like "2.5%", which becomes 0.025 to match the stored fractions.
                widCV = double.Parse(転換率Y2.Text.Replace("%", "")) / 100;

                // `ads_rate` is a percentage setting, e.g. 10 becomes 0.10.
                widAD = ads.Properties.Settings.Default.ads_rate / 100d;

                for (int j = 0; j < R_data.Rows.Count; j++)
                {
                    widd = double.Parse(RGridView.Rows[j].Cells["転換率"].Value.ToString());
                    // Conversion, access and sales cells are marked when at or above their
                    // average.
                    if (widd >= widCV)
                    {
                        RGridView.Rows[j].Cells["転換率"].Style.ForeColor = Color.Red;
                        RGridView.Rows[j].Cells["転換率"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                    g_wid2 = int.Parse(RGridView.Rows[j].Cells["アクセス人数"].Value.ToString());
                    if (g_wid2 >= widAC)
                    {
                        RGridView.Rows[j].Cells["アクセス人数"].Style.ForeColor = Color.Red;
                        RGridView.Rows[j].Cells["アクセス人数"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                    widd = double.Parse(RGridView.Rows[j].Cells["広告割合"].Value.ToString());
                    // The ad ratio is marked when above 0.001 and at or below the `ads_rate`
                    // limit, so days with no ad spend are never marked.
                    if (0.001 < widd && widd <= widAD)
                    {
                        RGridView.Rows[j].Cells["広告割合"].Style.ForeColor = Color.Red;
                        RGridView.Rows[j].Cells["広告割合"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }


                    g_wid2 = int.Parse(RGridView.Rows[j].Cells["売上額"].Value.ToString());
                    if (g_wid2 >= widST)
                    {
                        RGridView.Rows[j].Cells["売上額"].Style.ForeColor = Color.Red;
                        RGridView.Rows[j].Cells["売上額"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                }

            }
            else
            {
                // `P1` shows a ratio such as 0.05 as 5.0%.
                for (int j = 0; j < R_data.Rows.Count; j++)
                {
                    RGridView.Rows[j].Cells["転換率"].Style.Format = "P1";
                    RGridView.Rows[j].Cells["広告割合"].Style.Format = "P1";
                }
            }

            // The red styles stay on the cells, so later repaints that take the format branch keep
            // the marks until the grid is refilled.
            paint_flg = 0;

        }
        private void YGridView_Paint(object sender, PaintEventArgs e)
        {
            int widAC;
            int widST;
            double widCV;

            double widAD;

            int g_wid2;
            double widd;

            if (paint_flg == 1)
            {
                widAC = int.Parse(アクセス人数Y2.Text.Replace(",", ""));
                widST = int.Parse(売上額Y2.Text.Replace(",", ""));
                widCV = double.Parse(転換率Y2.Text.Replace("%", "")) / 100;

                widAD = ads.Properties.Settings.Default.ads_rate / 100d;

                for (int j = 0; j < Y_data.Rows.Count; j++)
                {
                    widd = double.Parse(YGridView.Rows[j].Cells["転換率"].Value.ToString());
                    if (widd >= widCV)
                    {
                        YGridView.Rows[j].Cells["転換率"].Style.ForeColor = Color.Red;
                        YGridView.Rows[j].Cells["転換率"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                    g_wid2 = int.Parse(YGridView.Rows[j].Cells["アクセス人数"].Value.ToString());
                    if (g_wid2 >= widAC)
                    {
                        YGridView.Rows[j].Cells["アクセス人数"].Style.ForeColor = Color.Red;
                        YGridView.Rows[j].Cells["アクセス人数"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                    widd = double.Parse(YGridView.Rows[j].Cells["広告割合"].Value.ToString());
                    // Same marking as the other grid, but any ratio above 0 up to the limit is
                    // marked.
                    if (0 < widd && widd <= widAD)
                    {
                        YGridView.Rows[j].Cells["広告割合"].Style.ForeColor = Color.Red;
                        YGridView.Rows[j].Cells["広告割合"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                    g_wid2 = int.Parse(YGridView.Rows[j].Cells["売上額"].Value.ToString());
                    if (g_wid2 >= widST)
                    {
                        YGridView.Rows[j].Cells["売上額"].Style.ForeColor = Color.Red;
                        YGridView.Rows[j].Cells["売上額"].Style.Font = new Font("ＭＳ Ｐゴシック", 10, FontStyle.Bold);
                    }

                }

            }
            else
            {
                for (int j = 0; j < Y_data.Rows.Count; j++)
                {
                    YGridView.Rows[j].Cells["転換率"].Style.Format = "P1";
                    YGridView.Rows[j].Cells["広告割合"].Style.Format = "P1";
                }
            }

            paint_flg = 0;

        }

        private void Y_btn_Click(object sender, EventArgs e)
        {
            paint_flg = 1;

            // Tab index 2 is the grid of `cst.part[0]`; any other tab, in practice 5 because the
            // button's group box is shown only on 2 and 5, repaints the second grid.
            if (tabControl1.SelectedIndex == 2)
                RGridView.Invalidate();
            else
             YGridView.Invalidate();
        }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1_SelectCheck();
        }

        /// <summary>
        /// The averages box is shown only on the two daily-table tabs (2 and 5), loaded with that
        /// mall's averages.
        /// </summary>
        private void tabControl1_SelectCheck()
        {
            int dum = tabControl1.SelectedIndex;

            if (dum == 2 | dum == 5)
            {
                AVG_groupBox.Visible = true;
                TBoxChange(dum);
            }
            else
                AVG_groupBox.Visible = false;
        }

        /// <summary>
        /// Copies one mall's averages into the text boxes: index 2 reads the "2" keys and any other
        /// index reads the "Y2" keys.
        /// </summary>
        private void TBoxChange(int dum)
        {


            string str2;

            if (dum == 2)
                str2 = "2";
            else
                str2 = "Y2";

            // The keys exist only when that mall had ads in the month; otherwise every box shows
            // zero.
            if (arrData.Keys.Contains("広告件数"+ str2))
            {
                    広告件数Y2.Text = arrData["広告件数" + str2];
                    広告合計Y2.Text = arrData["広告合計" + str2];
                    売上件数Y2.Text = arrData["売上件数" + str2];
                    売上額Y2.Text = arrData["売上額" + str2];
                    アクセス人数Y2.Text = arrData["アクセス人数" + str2];
                    転換率Y2.Text = arrData["転換率" + str2];
            }
            else
                SumData_zero();

        }
        
        
    }
}
