/*
 * Drives a hidden browser through a store back-office site to collect daily figures and ad report
 * rows, then saves them to SQLite. The constructor loads the current rows into two DataTables and
 * works out the next free daily-row ID. Load makes sure the daily rows exist, then opens the login
 * page. Every page load runs webB1_DocumentCompleted, which acts on the step number held in
 * Y_DocCompCondition and moves it forward; the daily table is instead polled by a timer. The run
 * ends in END_Message, which saves and closes with OK, or in Err_Message, which closes with
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;

namespace ads
{
    public partial class F_Yahoo : Form
    {
        /// <summary>
        /// Index 1 of its part array is the mall value used in every query filter and in every row
        /// this form creates.
        /// </summary>
        C_const cst = new C_const();

        /// <summary>
        /// Step number read by each page load: 0 and 1 handle login, 2 and 4 move through the menu,
        /// 70 and 71 handle the daily report, 80 to 83 handle the ad report, 100 ends the run and
        /// 110 is set once the run has finished.
        /// </summary>
        int Y_DocCompCondition = 0; //Yahooアクセスコンディション

        /// <summary>
        /// Target month as a yyyyMM integer. It sets the end of the ad report period and chooses
        /// which daily rows are loaded and created.
        /// </summary>
        int yymm = 0;                   //指定月
        /// <summary>
        /// Zero means last month was not requested. Otherwise it holds the month before today, not
        /// the month before yymm, in yyyyMM form.
        /// </summary>
        int B_yymm = 0;                //前々月
        /// <summary>
        /// Set once in the constructor. All date arithmetic below (yesterday, last month, two
        /// months back) is measured from this value.
        /// </summary>
        DateTime dtime = new DateTime();        //今日
        /// <summary>
        /// Next ID for a new daySales row. It is one past the highest ID across the whole table,
        /// not only the rows loaded for this mall.
        /// </summary>
        int nextID_s = 0;     //次のday ｉｄ

        /// <summary>
        /// Filled on the step 4 page and compared with the store list in SelectStore. It stays
        /// empty if the contact block is not found.
        /// </summary>
        string storename = "";

        CommonSettings.CommonSetting set = new CommonSettings.CommonSetting();	//共通設定クラス
        DataTable dtAdgraphy = new DataTable();        //AdGraphy
        List<bool> flgDefaultCheckNormal = new List<bool>();
        List<bool> flgDefaultCheckMail = new List<bool>();

        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        /// <summary>
        /// daySales rows for yymm and B_yymm. GetText writes into them, and DB_Save writes back
        /// only the rows that were added or changed.
        /// </summary>
        DataTable d_daySales = new DataTable();	//德ｉｎ
        /// <summary>
        /// Every w_Ads row for this mall. GetData adds new ads here or updates the click figures of
        /// ones already loaded.
        /// </summary>
        DataTable d_Ads = new DataTable();	//德ｉｎ

        //ADSループ関係
        Timer timer = new Timer();
        /// <summary>
        /// 0 means no data seen yet, 1 means Display_data found a filled daily table, and 2 means
        /// it has already been read.
        /// </summary>
        int condition = 0;
        /// <summary>
        /// Counts timer ticks. It is never reset, so one form gets three ticks at most unless data
        /// is found.
        /// </summary>
        int retry = 0;
        /// <summary>
        /// Timer interval in milliseconds, so each poll of the daily table comes 12 seconds after
        /// the last one.
        /// </summary>
        int timeout = 12000;

        /// <summary>
        /// _yymm is the target month in yyyyMM form. Only flg == 1 also brings in last month's
        /// data.
        /// </summary>
        public F_Yahoo(int _yymm,int flg, Form owner)
        {
            InitializeComponent();
            webB1.ScriptErrorsSuppressed = true;

            dtime = DateTime.Today;    //当日取得
            label2.Text = " ★処理中★ ";

            yymm = _yymm;
            // With flg 1 and today in January, AddMonths gives December of the previous year, so
            // the year rolls over correctly.
            if(flg==1)
            {
                DateTime dt;            //処理月
                dt = dtime.AddMonths(-1);
                string st = dt.ToString("yyyyMM");
                B_yymm = int.Parse(st);
            }

            timer.Interval = timeout;
            timer.Tick += new EventHandler(timer_Tick);

            // Must run after B_yymm is set, because the query also filters on it. It must also run
            // before Load, because New_Line reads the tables it fills.
            DB_Fill();

            Owner = owner;

        }

        private void F_Yahoo_Load(object sender, EventArgs e)
        {
            // Creates any missing month rows before any page is read, so GetText has rows to write
            // into.
            New_Line();     //当月分の変数作成
            this.SetDesktopLocation(Owner.DesktopLocation.X, Owner.DesktopLocation.Y);
            // The first page load arrives with step 0, which starts the login branch.
            webB1.Navigate("https://login.bizmanager.yahoo.co.jp/login");
        }

        //フォームクローズの発生
        private void F_Yahoo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps a pending tick from reading the browser after the form has started closing.
            timer.Stop();
        }

        /// <summary>
        /// Adds a full set of daily rows for each requested month that has none. Errors are only
        /// shown, so the form stays open with whatever rows exist.
        /// </summary>
        void New_Line()
        {
            try
            {
                DataRow[] rows;

                if (B_yymm>0)       //前月分チェック
                {
                    // The filter compares int_yymm with a quoted yyyyMM text. Sorting by ID keeps
                    // the rows in creation order.
                    rows = d_daySales.Select("int_yymm='" + B_yymm + "'", "ID");
                    if (rows.Length == 0) add_daySales(B_yymm);
                }
                rows = d_daySales.Select("int_yymm='" + yymm + "'", "ID");
                if (rows.Length == 0) add_daySales(yymm);
            }
            catch (Exception exc)
            {
                MessageBox.Show("レコード追加エラーが発生しました。\n\n----<詳細>----\n" + exc.Message, "DB追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Appends C_const.Item rows for period, one per item index, each with a fresh ID taken
        /// from nextID_s.
        /// </summary>
        void add_daySales(int period)
        {
            for (int i = 0; i < C_const.Item; i++)
            {
                var newdata = d_daySales.NewRow();
                newdata["ID"] = nextID_s;
                newdata["int_yymm"] = period;
                // Zeroes columns by position, from column 2 up to C_const.intCT. This assumes ID
                // and int_yymm are the first two columns and the day columns follow.
                for (int j = 2; j <= C_const.intCT; j++)
                {
                    newdata[j] = 0;
                }
                newdata["mall"] = cst.part[1];
                newdata["Item"] = i;
                d_daySales.Rows.Add(newdata);
                nextID_s++;
            }
        }
        /// <summary>
        /// Checks on the daily table after a page load. On the first tick that finds data, the
        /// third included, it reads the figures and moves on to the ads report. After three tries
        /// without data it stops listening to page loads and gives up.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            // The tick stops the timer first, so a slow read cannot overlap the next tick. The
            // else branch restarts it only when another try is wanted.
            timer.Stop();
            Display_data();
            retry++;

            if (retry < 3 || condition == 1)
            {
                if (condition == 1)
                {
                    GetText();
                    // Setting 2 before GetAds means a later tick will not read the table again
                    // even though Display_data leaves the flag set.
                    condition = 2;      //クリックの準備
                    GetAds();
                }
                else timer.Start();
            }
            else
            {
                // Unhooks the handler so later page loads no longer advance the steps. The form
                // stays open for the user to close.
                webB1.DocumentCompleted -= webB1_DocumentCompleted;
                MessageBox.Show("タイムアウト：回線が込みあっております。" + "\n\u3000ウインドウを閉じ、もう一度やり直してください", "警告");
            }
        }

        /// <summary>
        /// Sets the flag that timer_Tick reads.
        /// </summary>
        void next_Process(int cond)
        {
            condition = cond;
        }

        /// <summary>
        /// Handles each finished page according to the current step. Any exception, such as a
        /// missing element, is caught below and shown with the step number.
        /// </summary>
        void webB1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Every page load cancels a pending poll. Only the step 70 branch starts the timer
            // again.
            timer.Stop();       //次のページが開いた

            try
            {
                switch (Y_DocCompCondition)
                {
                    case 0:         //ログイン
                        // The class attribute must equal the whole text exactly, including the
                        // order of its class names.
                        HtmlElement ele = TagClass("div", "btnArea btnLogin");       //ログインボタンを探す
                        if (ele != null)
                        {
                            if (ele.Children.Count > 0)
                            {
                                ele.Children[0].InvokeMember("click");
                                // Clicking the first child of the login button block moves the run
                                // to the form that asks for the ID.
                                Y_DocCompCondition = 1;     //Login処理へ
                            }
                        }
                        // A password re-check page skips the ID form and goes straight to the menu
                        // step.
                        if (webB1 != null)
                            if (webB1.Document.Body.InnerText.Contains("パスワードの再確認"))
                            {
                                Login2();
                                Y_DocCompCondition = 2;
                            }
                        break;

                    case 1:         //ログイン
                        // The page may finish loading before the form is present. In that case the
                        // step stays at 1 and waits for the next load.
                        HtmlElement id = webB1.Document.GetElementById("username");     //ログインフォームを探す
                        if (id != null)
                        {
                            Login();
                            Y_DocCompCondition = 2;
                        }
                        break;

                    case 2:         //あれこれ処理
                        // The menu link text must match exactly. If it is found, the next page is
                        // handled as step 4.
                        if (TagClick("a", "ストアクリエイターPro")) Y_DocCompCondition = 4;
                        else
                        {
                            // Step 100 is set before Close, so the blank-page case ends the run if
                            // another load arrives.
                            if (webB1.Document.Body.InnerHtml.Contains("パスワードが違います"))        //パスワードが違う
                            {
                                MessageBox.Show("Yahoo:ログイン出来ませんでした。ID、パスワードを確認してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Y_DocCompCondition = 100;
                                this.DialogResult = DialogResult.Cancel;
                                this.Close();
                            }
                        }
                        break;

                    case 3:  //　　　　　　　　(無効)２ページ目　　(無効)
                        break;

                    case 4: //２ページ目処理
                        // StoreNameGet reads the current page, so it must run before the click
                        // moves away from it.
                        if (TagCheck("a", "基本情報"))    //　Word
                        {
                            StoreNameGet();
                            TagClick("a", "基本情報");    // Word　クリック
                            Y_DocCompCondition = 70;
                        }
                        break;

                    case 70:
                        label2.Text = " ★基本情報 処理中★ ";
                        // The result of this click is not checked. Data_set then fills the date
                        // range on the same page.
                        TagClick("span", "日次");           //ボタンを押す
                        // If the date form is missing, the daily report is skipped and the run
                        // goes straight to the ad report.
                        if (!Data_set())
                        {
                            MessageBox.Show("基本情報を開けませんでした。次の処理へ進みます。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            GetAds();
                        }
                        else
                        {
                            // The daily table is filled by script after this load, so it is polled
                            // by timer_Tick. From step 71 on, page loads do nothing until GetAds
                            // changes the step.
                            timer.Start();
                            Y_DocCompCondition = 71;
                        }
                        break;

                    //広告ページへ
                    case 80:
                    case 81:
                        label2.Text = " ★広告ページ 処理中★ ";
                        // A login prompt is cleared by clicking the first input on the page. The
                        // step stays the same, so the next page comes back here.
                        if (webB1.Document.Body.InnerText.Contains("ログインしてください"))
                        {
                            webB1.Document.Body.GetElementsByTagName("input")[0].InvokeMember("click");
                        }
                        else
                        {

                            if (webB1.Document.Body.InnerText.Contains("アプリケーションの利用"))
                            {
                                // On the consent page, a missing agree button ends the run through
                                // Err_Message. The break then leaves the switch.
                                if (!TagClick("button", "同意する"))
                                {
                                    Err_Message("ページ表示エラー\n正しくボタンが押せませんでした。");
                                    break;
                                }
                            }

                            // The URL chooses the branch. The store list leads to step 82, and a
                            // report page fills the period at once and goes to step 83.
                            if (e.Url.ToString().Contains("login/storeselect"))
                            {
                                if (SelectStore()) Y_DocCompCondition = 82;
                                else Err_Message("該当ストアのログインボタンを押せませんでした。");
                            }
                            else
                             if (e.Url.ToString().Contains("/displaypc/reports/"))
                            {
                                //ACCESSゴールドへorレポートページへ
                                if (Period_box())
                                {
                                    // The search result page loads as step 83, where the rows are
                                    // read.
                                    TagValueClick("input", "検索");
                                    Y_DocCompCondition = 83;      //s全項目の選択
                                }
                                else Err_Message("掲載期間に入力できませんでした。");
                            }
                        }
                        break;
                    case 82:
                        // The page after the store is picked is the report page. Its period is
                        // filled the same way as in the step 80 branch.
                        if (Period_box())
                        {
                            TagValueClick("input", "検索");
                            Y_DocCompCondition = 83;      //s全項目の選択
                        }
                        else Err_Message("掲載期間に入力できませんでした。");
                        break;

                    //広告データ取得処理
                    case 83: //掲載期間ページ
                        test_word = webB1.Document.Body.InnerHtml;
                        // A page saying there are no reports ends the run and saves what was
                        // already collected.
                        if (!webB1.Document.Body.InnerText.Contains("レポートはありません"))
                        {
                            // An empty result means the counter text was not found, and
                            // Err_Message has already closed the form.
                            string[] line = getPageInfo();
                            if (line.Length == 0)
                            {
                                Err_Message("ページを正しく表示できませんでした。");
                                return;
                            }
                            // Index 0 is the total count and index 2 is the last row shown on this
                            // page.
                            int val1 = int.Parse(line[0]);
                            int val2 = int.Parse(line[2]);

                            GetData();
                            // Pages are assumed to hold 20 rows. With 84 rows in all and 1 to 20
                            // shown, page 2 is clicked and loads again as step 83. When 81 to 84
                            // are shown, 84 equals the total and the run ends.
                            if (val2 == val1) END_Message();
                            else PageBotton((val2 / 20) + 1);
                        }
                        else END_Message();
                        break;
                    case 84:
                        break;
                    case 100:
                        // Reached after the wrong-password branch has set step 100 and a further
                        // page load arrives.
                        END_Message();

                        break;
                }
            }
            catch (Exception exc)
            {
                // The step number leads the message, which shows where the run stopped. The form
                // stays open.
                MessageBox.Show("" + Y_DocCompCondition + "：Yahooページの読み込みに失敗しました。\n\n----<詳細>----\n" + exc.Message, "ページ読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private String test_word;

        /// <summary>
        /// Shows the error, then closes with Cancel. Data collected so far is not saved.
        /// </summary>
        void Err_Message(string word)
        {
            label2.Text = " ◆エラー◆ ";
            MessageBox.Show(word, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Saves everything first, then shows the message and closes with OK. Step 110 has no case,
        /// so the about:blank load does nothing. A failed save closes with Cancel instead.
        /// </summary>
        void END_Message()
        {
            if (!DB_Save())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            label2.Text = " ▼処理終了▼ ";

            MessageBox.Show("Yahoo! 処理終了", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Y_DocCompCondition = 110;
            webB1.Navigate("about:blank");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Fills the ID and password from the shared settings and submits. A missing element
        /// throws, and the page-load handler catches it.
        /// </summary>
        void Login()
        {
            webB1.Document.GetElementById("username").InnerText = set.Y_japan_id;
            webB1.Document.GetElementById("passwd").InnerText = set.Y_japan_pass;
            // Setting the attribute to an empty string still marks the box as present. The value
            // itself is not tested.
            webB1.Document.GetElementById("persistent").SetAttribute("checked", "");
            webB1.Document.GetElementById(".save").InvokeMember("click");                  // Login
        }
        /// <summary>
        /// Same as Login, except the ID box is left as the page shows it.
        /// </summary>
        void Login2()
        {
            webB1.Document.GetElementById("passwd").InnerText = set.Y_japan_pass;
            webB1.Document.GetElementById("persistent").SetAttribute("checked", "");
            webB1.Document.GetElementById(".save").InvokeMember("click");                  // Login
        }

        //ストア名を採取
        void StoreNameGet()
        {
            // Takes the first div with the contact class and follows a fixed child path to the
            // store name. Any other layout throws an index error.
            HtmlElementCollection div = webB1.Document.GetElementsByTagName("div");
            foreach (HtmlElement wk in div)
            {
                if (wk.GetAttribute("classname") == "ycMdContactInfo")
                {
                    storename = wk.Children[0].Children[0].Children[2].Children[1].InnerText;
                    break;
                }
            }
        }
        //基本情報に必要な日付を入力
        bool Data_set()
        {
            // The range runs from the first day of last month to yesterday. The start is typed as
            // yyyy/MM/01 and the end uses the current culture's short date format.
            var m_yymm = dtime.AddMonths(-1);
            bool wkflg = false;
            HtmlElementCollection div = webB1.Document.GetElementsByTagName("div");
            foreach (HtmlElement wk in div)
            {
                if (wk.GetAttribute("ClassName") == "daily input")
                {
                    if(wk.Children.Count>3)
                    {
                        wk.Children[1].SetAttribute("value", m_yymm.ToString("yyyy/MM/") + "01");
                        wk.Children[2].SetAttribute("value", dtime.AddDays(-1).ToShortDateString());
                        // Fixed child path to the show button. Returning true means only that it
                        // was clicked, not that any data came back.
                        wk.Children[3].Children[0].Children[0].Children[0].Children[0].InvokeMember("click");        //表示をクリック

                        return true;
                    }
                }
            }
            // False when no div with that class has more than three children.
            return wkflg;
        }

        /// <summary>
        /// Sets condition to 1 once the daily table's body has a third row with more than one cell.
        /// It never sets the flag back.
        /// </summary>
        void Display_data()
        {
            HtmlElementCollection tbl = webB1.Document.GetElementsByTagName("table");
            foreach (HtmlElement wk in tbl)
            {
                if (wk.GetAttribute("id") == "datatable")
                {
                    // Child 1 of the table is taken as the body that holds the data rows.
                    HtmlElement t1 = wk.Children[1];
                    if (t1.Children.Count > 2)
                    {
                        if (t1.Children[2].Children.Count > 1)         //インプレッション数が入る
                        {
                            condition = 1;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the daily table into the day columns of the rows for yesterday's month, and then
        /// for the month before, working backwards one day per table row.
        /// </summary>
        void GetText()
        {
            string wkstr = "";
            var yesday = dtime.AddDays(-1);
            int i = yesday.Day;
            // This becomes the last day of the month two months back, and the walk stops when it
            // gets there. If today is the first of a month, yesterday is already in last month, so
            // only one month is filled.
            var BmyyDate = dtime.AddMonths(-2);        //比較用の日付　前々月の日付入力

            // Built as text and parsed again. DaysInMonth picks 28, 29, 30 or 31 so that the date
            // is valid.
            wkstr = BmyyDate.ToString("yyyy/MM/") + DateTime.DaysInMonth(BmyyDate.Year, BmyyDate.Month).ToString("00");
            DateTime.TryParse(wkstr, out BmyyDate);

            // Rows are ordered by ID, so index 0 is the row with the lowest ID for that month. The
            // code below writes to rows 0 to 3 by position.
            Y_select = d_daySales.Select("int_yymm='" + yesday.Year.ToString() + yesday.Month.ToString("00") + "'", "ID");

            HtmlElementCollection tbl = webB1.Document.GetElementsByTagName("table");
            foreach (HtmlElement wk in tbl)
            {
                if (wk.GetAttribute("id") == "datatable")
                {
                    if (wk.Children.Count > 1)
                    {
                        HtmlElement wk2 = wk.Children[1];
                        HtmlElementCollection tr1 = wk2.GetElementsByTagName("tr");

                        // Expects the table rows newest first, one row per day. The date counter
                        // goes back one day for every row, even when the date does not match and
                        // nothing is written. Nothing is written either for a month that has no
                        // rows here, such as last month when the form was opened without it.
                        foreach (HtmlElement wk3 in tr1)
                        {
                            // Column 0 is compared with the expected date as yyyy/MM/dd. A row
                            // whose date differs is skipped, but the counters still move back one
                            // day.
                            wkstr = wk3.Children[0].InnerText.Replace("\r\n", ""); //列にdt
                            if (wkstr == yesday.ToString("yyyy/MM/dd") && Y_select.Length > 0)
                            {
                                wkstr = wk3.Children[1].InnerText.Replace("\r\n", "");
                                // Column i + 1 is the day-i column, since ID and int_yymm come
                                // first. Day 5 is written to column 6. Thousands separators are
                                // accepted.
                                Y_select[0][i + 1] = int.Parse(wkstr, NumberStyles.AllowThousands);         //Gold
                                wkstr = wk3.Children[3].InnerText.Replace("\r\n", "");
                                Y_select[1][i + 1] = int.Parse(wkstr, NumberStyles.AllowThousands);     //acce
                                wkstr = wk3.Children[5].InnerText.Replace("\r\n", "").Replace("%", "");     //クリック率
                                // The percentage is kept as tenths in an integer column. 1.23%
                                // becomes 12.3 and is cut down to 12.
                                double wkdb = double.Parse(wkstr) * 10;
                                Y_select[3][i + 1] = (int)wkdb;
                                wkstr = wk3.Children[9].InnerText.Replace("\r\n", "");      //クリック単価
                                Y_select[2][i + 1] = int.Parse(wkstr, NumberStyles.AllowThousands);           //クリック単価

                            }
                            // Both counters move together, so i always equals yesday.Day while a
                            // month is being walked.
                            i--;
                            yesday = yesday.AddDays(-1);

                            // After day 1 has been handled, yesday is the last day of the month
                            // before. The walk carries on only while that date is later than the
                            // stop date.
                            if (i == 0)
                            {
                                // It switches to that month's rows and restarts i at its last day.
                                // For example, 31 days follow after a 30-day month.
                                if (BmyyDate.CompareTo(yesday) < 0)
                                {
                                    Y_select = d_daySales.Select("int_yymm='" + yesday.Year.ToString() + yesday.Month.ToString("00") + "'", "ID");
                                    i = yesday.Day;
                                }
                                else return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits a yyyyMM integer into year and month. Integer division by 100 gives the year, and
        /// the remainder gives the month.
        /// </summary>
        int[] mm_Change(int select_yymm)
        {
            int[] temp = { select_yymm / 100, select_yymm % 100 };
            return temp;
        }

        /// <summary>
        /// Clicks the first element inside the body whose whole inner text equals the given text
        /// exactly. Surrounding whitespace stops a match.
        /// </summary>
        bool TagClick(string _tag, string strInnerText)
        {
            HtmlElementCollection tmp = webB1.Document.Body.GetElementsByTagName(_tag);
            foreach (HtmlElement wk in tmp)
            {
                if (wk.InnerText == strInnerText)
                {
                    wk.InvokeMember("click");
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same match as TagClick, but only reports whether such an element exists.
        /// </summary>
        bool TagCheck(string _tag, string strInnerText)
        {
            HtmlElementCollection tmp = webB1.Document.Body.GetElementsByTagName(_tag);
            foreach (HtmlElement wk in tmp)
            {
                if (wk.InnerText == strInnerText)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Clicks the first link whose href attribute equals the URL's string form. Nothing happens
        /// when none match.
        /// </summary>
        void ATagClick(Uri url)
        {
            HtmlElementCollection tmp = webB1.Document.Body.GetElementsByTagName("a");
            foreach (HtmlElement wk in tmp)
            {
                if (wk.GetAttribute("href") == url.ToString())
                {
                    wk.InvokeMember("click");
                    break;
                }
            }
        }

        /// <summary>
        /// Searches the whole document rather than only the body, and matches on the value
        /// attribute, as used for input buttons.
        /// </summary>
        bool TagValueClick(string _tag, string strValue)
        {
            HtmlElementCollection tmp = webB1.Document.GetElementsByTagName(_tag);
            foreach (HtmlElement wk in tmp)
            {
                if (wk.GetAttribute("value") == strValue)
                {
                    wk.InvokeMember("click");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first element of the tag whose class attribute equals the text exactly, or
        /// null.
        /// </summary>
        HtmlElement TagClass(string _tag, string strValue)
        {
            HtmlElementCollection tmp = webB1.Document.GetElementsByTagName(_tag);
            foreach (HtmlElement wk in tmp)
            {
                if (wk.GetAttribute("classname") == strValue)
                {
                    return wk;
                }
            }
            return null;
        }

        /// <summary>
        /// Rows of the month GetText is currently filling. It is replaced when the walk crosses
        /// into the month before.
        /// </summary>
        DataRow[] Y_select;

        void GetAds()
        {
            // The step must be set before Navigate, because the next page load reads it.
            Y_DocCompCondition = 80;
            webB1.Navigate("https://www.storematch.jp/displaypc/reports/");
        }

        /// <summary>
        /// ストアリスト　検索
        /// </summary>
        /// <returns></returns>
        bool SelectStore()
        {
            // Walks the rows of the first tbody on the page. The store name is the trimmed text of
            // a row's first cell, and its login button sits in the second child of that cell.
            HtmlElementCollection tbody = webB1.Document.GetElementsByTagName("tbody");
            foreach (HtmlElement wk in tbody[0].Children)      //上段Table
            {
                if (wk.Children[0].InnerText.Trim() == storename)                    //店舗名検索
                {
                    wk.Children[0].Children[1].GetElementsByTagName("input")[0].InvokeMember("click");
                    return true;
                }
            }
            return false;
        }

        // 以下　ADS
        string[] getPageInfo()
        {
            // Returns the parts of the row counter below the second report block, such as 84, 1
            // and 20 for the text 84 件中 1～20件. It returns an empty array when the text is missing.
            int cnt = 0;
            string wk = "";
            HtmlElementCollection div = webB1.Document.GetElementsByTagName("div");
            foreach (HtmlElement wk2 in div)
            {
                if (wk2.GetAttribute("classname") == "txt_box commontable_box")
                {
                    cnt++;
                    if (cnt == 2)       //下端に0/84件表示窓
                    {
                        if (wk2.Children[1].InnerText.Contains("件中"))         //Text show
                        {
                            wk = wk2.Children[1].InnerText;
                            break;
                        }

                    }
                }
            }

            // Because RemoveEmptyEntries is set, an empty input string gives an empty array rather
            // than one empty part.
            string[] delimiter = { " 件中 ", "～", "件" };
            string[] line = wk.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

            return line;
        }
        /// <summary>
        /// In the second report block, clicks the link whose title is the word ページ, a space and the
        /// page number. The search stops after that block either way.
        /// </summary>
        void PageBotton(int p)
        {
            int cnt = 0;
            HtmlElementCollection div = webB1.Document.GetElementsByTagName("div");
            foreach (HtmlElement wk2 in div)
            {
                if (wk2.GetAttribute("classname") == "txt_box commontable_box")
                {
                    cnt++;
                    if (cnt == 2)       //下端をページ数検索
                    {
                        HtmlElementCollection links = wk2.Children[2].GetElementsByTagName("a");
                        foreach (HtmlElement wk3 in links)
                        {
                            if (wk3.GetAttribute("title") == "ページ " + p)
                            {
                                wk3.InvokeMember("click");
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the data rows of the second table with class mt10. Row 0 is skipped and each later
        /// row is one ad.
        /// </summary>
        void GetData()
        {
            int cnt = 0;
            string wk;

            HtmlElementCollection tbl = webB1.Document.GetElementsByTagName("table");
            foreach (HtmlElement wk2 in tbl)
            {
                if (wk2.GetAttribute("classname") == "mt10")
                {
                    cnt++;
                    if (cnt == 2)
                    {
                        for(int i=1;i<wk2.Children[0].Children.Count;i++)
                        {
                            test_word = wk2.Children[0].Children[i].Children[0].InnerHtml;
                            wk = wk2.Children[0].Children[i].Children[0].InnerText;
                            // The Y_ prefix keeps these IDs apart from other IDs in the shared
                            // w_Ads table.
                            wk = "Y_" + wk;
                            DataRow[] rows = d_Ads.Select("ID='" + wk + "'");
                            // A new ad gets all its fields. An ad already loaded keeps its stored
                            // dates, amount and month choice, and only its click figures change.
                            if (rows.Length == 0)
                            {
                                var newrow = d_Ads.NewRow();
                                newrow["ID"] = wk;        //ID作成
                                setData1(newrow, wk2.Children[0].Children[i]);
                                setData2(newrow, wk2.Children[0].Children[i]);
                                d_Ads.Rows.Add(newrow);
                            }
                            else
                            {
                                setData2(rows[0], wk2.Children[0].Children[i]);
                            }
                        }    
                    }
                }
            }
        }

        /// <summary>
        /// Fills the fixed fields of a new ad row from cells 1 to 6 of the report row.
        /// </summary>
        void setData1(DataRow _row, HtmlElement _tr)
        {
            int money = 0;
            string wk = _tr.Children[3].InnerText;
            // Each date is the text before the full-width bracket. Without that bracket, IndexOf
            // gives -1, Substring throws, and the page handler catches it.
            DateTime date = DateTime.Parse(wk.Substring(0, wk.IndexOf("（")));	//広告開始日
            wk = _tr.Children[4].InnerText;
            DateTime date2 = DateTime.Parse(wk.Substring(0, wk.IndexOf("（")));	//広告終了日
            // The day count includes both ends. An ad that starts and ends on the same day counts
            // as 1 day, and 10000 spread over 3 days gives 3333 per day.
            TimeSpan ts = date2.Subtract(date);
            _row["Media"] = _tr.Children[1].InnerText;
            _row["Subject"] = _tr.Children[2].InnerText;
            _row["S_term"] = date.ToShortDateString();	//開始日
            _row["E_term"] = date2.ToShortDateString();	//終了日

            money = int.Parse(_tr.Children[6].InnerText, NumberStyles.AllowThousands);
            _row["Money"] = money;                             //掲載額
            _row["No"] = "1";

            _row["mall"] = cst.part[1];
            if (money != 0) _row["DayGold"] = money / (ts.Days + 1);
            else _row["DayGold"] = 0;
            _row["DayNum"] = ts.Days + 1;

            // Settings value 1 books the ad to its start month and 2 to its end month. Value 3
            // asks the user. Any other value leaves in_flg unset.
            switch (Properties.Settings.Default.Y_ads_select)
            {
                case "1":
                    _row["in_flg"] = date.ToString("yyyyMM");
                    break;
                case "2":
                    _row["in_flg"] = date2.ToString("yyyyMM");
                    break;
                case "3":               //条件判断
                    // The dialog reports the choice through its Text. A Text left unchanged, or
                    // another value, matches no case, and in_flg stays unset.
                    var frm = new F_AdgraphyMessage(_row, dtime.Month);
                    frm.Text = "AdgraphyMessage";
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        switch (frm.Text)
                        {
                            case "0":
                                _row["in_flg"] = yymm;
                                break;
                            case "1":
                                // B_yymm is 0 when last month was not requested.
                                _row["in_flg"] = B_yymm;
                                break;
                            case "3":
                                _row["in_flg"] = "";
                                break;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Stores cells 8 to 10 as the page shows them, with no parsing.
        /// </summary>
        void setData2(DataRow _row, HtmlElement _tr)
        {
            _row["クリック数"] = _tr.Children[8].InnerText;
            _row["クリック率"] = _tr.Children[9].InnerText;
            _row["クリック単価"] = _tr.Children[10].InnerText;
        }
        /// <summary>
        /// Fills start_date with day 01 and end_date with the last day of the target month, and
        /// reports whether both were set.
        /// </summary>
        bool Period_box()        //レポートを出力する期間
        {
            // The period starts in last month when last month was requested, otherwise in the
            // target month.
            int k = yymm;
            if (B_yymm > 0)
            {
                k = B_yymm;
            }
             // Insert(4, "-") places a dash after the four year digits, so yyyyMM becomes yyyy-MM-
             // and only the day is left to add.
             string wk = k.ToString().Insert(4, "-") + "-";

            int[] wkyymm = mm_Change(yymm);
            // The day needs no padding, because a month's last day is always 28 or more.
            int d = DateTime.DaysInMonth(wkyymm[0], wkyymm[1]);	//対象年月の最終日

            int i = 0;
            HtmlElementCollection input = webB1.Document.GetElementsByTagName("input");
            foreach (HtmlElement wk2 in input)
            {
                if (wk2.GetAttribute("id") == "start_date")
                {
                    wk2.SetAttribute("value", wk + "01");
                    i++;
                }
                // The end date always uses the target month yymm.
                wk = yymm.ToString().Insert(4, "-") + "-";
                if (wk2.GetAttribute("id") == "end_date")
                {
                    wk2.SetAttribute("value", wk + d);
                    i++;
                    // The loop stops at end_date, so start_date has to come before it on the page
                    // for the count to reach 2.
                    break;
                }
            }
            if (i == 2) return true;
            else return false;
        }
        /// 上までADS
        
        
        //DB　関連

        void DB_Fill()
        {
            // Loads the daySales rows for the two months and this mall, and every w_Ads row for
            // this mall, then sets nextID_s from the whole daySales table.
            string sql1;
            DataTable d_old = new DataTable();
            DataRow[] dr;
            // When B_yymm is 0, the second clause looks for rows with int_yymm 0.
            sql1 = "SELECT * FROM daySales WHERE (int_yymm =" + yymm + " and mall = " + cst.part[1] + ") or (int_yymm =" + B_yymm + " and mall = " + cst.part[1] + ")";
            d_daySales = sqlcommon.ExecuteDataTable(sql1, null);
            sql1 = "SELECT * FROM w_Ads WHERE mall = " + cst.part[1];
            d_Ads = sqlcommon.ExecuteDataTable(sql1, null);
            d_old = new DataTable();
            sql1 = "SELECT * FROM daySales";
            d_old = sqlcommon.ExecuteDataTable(sql1, null);
            // An empty filter selects every row, sorted by ID with the highest first. An empty
            // table starts the IDs at 1.
            dr = d_old.Select("", "ID desc");
            if (dr.Length == 0) nextID_s = 1;
            else nextID_s = int.Parse(dr[0]["ID"].ToString()) + 1;
        }

        /// <summary>
        /// Writes only added or changed rows, both tables in one transaction. If anything fails,
        /// the transaction is not committed, the message shows the step in sw and the method
        /// returns false.
        /// </summary>
        bool DB_Save()
        {
            // Column lists for daySales inserts (sql1) and updates (sql2), then for w_Ads (sql3
            // and sql4). Each is paired with a table name and a verb below.
            string sql1 = "(ID,int_yymm,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,d29,d30,d31,flg,mall,Item) values(@ID,@int_yymm,@d1,@d2,@d3,@d4,@d5,@d6,@d7,@d8,@d9,@d10,@d11,@d12,@d13,@d14,@d15,@d16,@d17,@d18,@d19,@d20,@d21,@d22,@d23,@d24,@d25,@d26,@d27,@d28,@d29,@d30,@d31,@flg,@mall,@Item)";
            string sql2 = "int_yymm=@int_yymm,d1=@d1,d2=@d2,d3=@d3,d4=@d4,d5=@d5,d6=@d6,d7=@d7,d8=@d8,d9=@d9,d10=@d10,d11=@d11,d12=@d12,d13=@d13,d14=@d14,d15=@d15,d16=@d16,d17=@d17,d18=@d18,d19=@d19,d20=@d20,d21=@d21,d22=@d22,d23=@d23,d24=@d24,d25=@d25,d26=@d26,d27=@d27,d28=@d28,d29=@d29,d30=@d30,d31=@d31,flg=@flg,mall=@mall,Item=@Item where ID=@ID";
            string sql3 = "(ID,Subject,Money,Media,No,S_term,E_term,DayNum,memo,mall,in_flg,DayGold,クリック数,クリック率,クリック単価,商品ID1,商品ID2,商品ID3,商品ID4) values(@ID,@Subject,@Money,@Media,@No,@S_term,@E_term,@DayNum,@memo,@mall,@in_flg,@DayGold,@クリック数,@クリック率,@クリック単価,@商品ID1,@商品ID2,@商品ID3,@商品ID4)";
            string sql4 = "Subject=@Subject,Money=@Money,Media=@Media,No=@No,S_term=@S_term,E_term=@E_term,DayNum=@DayNum,memo=@memo,mall=@mall,in_flg=@in_flg,DayGold=@DayGold,クリック数=@クリック数,クリック率=@クリック率,クリック単価=@クリック単価,商品ID1=@商品ID1,商品ID2=@商品ID2,商品ID3=@商品ID3,商品ID4=@商品ID4 where ID=@ID";

            // Shows which kind of write was running when an error occurred: 1 and 2 are daySales
            // insert and update, 5 and 6 are w_Ads insert and update.
            int sw = 0;

            try
            {
                // One connection and one command are used for every row, so all writes fall inside
                // the single transaction.
                using (SQLiteConnection con = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                {
                    con.Open();
                    using (DbTransaction tran = con.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(con))
                        {
                            foreach (DataRow row in d_daySales.Rows)
                            {
                                // Unchanged rows are skipped, and no case handles deleted rows.
                                switch (row.RowState)
                                {
                                    case DataRowState.Added:
                                        sw = 1;
                                        command.CommandText = "insert into daySales " + sql1;
                                        sql_Run1(command, row);
                                        break;
                                    case DataRowState.Modified:
                                        sw = 2;
                                        command.CommandText = "update daySales set " + sql2;
                                        sql_Run1(command, row);
                                        break;
                                }
                            }

                            foreach (DataRow row in d_Ads.Rows)
                            {
                                switch (row.RowState)
                                {
                                    case DataRowState.Added:
                                        sw = 5;
                                        command.CommandText = "insert into w_Ads " + sql3;
                                        sql_Run2(command, row);
                                        break;
                                    case DataRowState.Modified:
                                        sw = 6;
                                        command.CommandText = "update w_Ads set " + sql4;
                                        sql_Run2(command, row);
                                        break;
                                }
                            }
                        }
                        // Only reached when every write succeeded. An exception leaves the using
                        // block without committing.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller sees false, and END_Message then closes the form with Cancel.
                MessageBox.Show(sw + " : DB書込み中にエラーが発生いたしました。\n\n----<詳細>----\n" + ex.Message, "DB書込み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Binds one daySales row and runs the command. ID, int_yymm and d1 to d31 are parsed as
        /// integers, so an empty or null cell throws a FormatException, which DB_Save catches.
        /// </summary>
        void sql_Run1(SQLiteCommand command, DataRow row)
        {
            SQLiteParameter[] param = 
			{
				new SQLiteParameter("@ID"		,int.Parse(row["ID"].ToString())	),
				new SQLiteParameter("@int_yymm"	    ,int.Parse(row["int_yymm"].ToString())),
				new SQLiteParameter("@d1"		    ,int.Parse(row["d1"].ToString()))	,   //データを更新
				new SQLiteParameter("@d2"		    ,int.Parse(row["d2"].ToString()))	,   //データを更新
                new SQLiteParameter("@d3"		    ,int.Parse(row["d3"].ToString()))	,   //データを更新
				new SQLiteParameter("@d4"		    ,int.Parse(row["d4"].ToString()))	,   //データを更新
                new SQLiteParameter("@d5"		    ,int.Parse(row["d5"].ToString()))	,   //データを更新
				new SQLiteParameter("@d6"		    ,int.Parse(row["d6"].ToString()))	,   //データを更新
                new SQLiteParameter("@d7"		    ,int.Parse(row["d7"].ToString()))	,   //データを更新
				new SQLiteParameter("@d8"		    ,int.Parse(row["d8"].ToString()))	,   //データを更新
                new SQLiteParameter("@d9"		    ,int.Parse(row["d9"].ToString()))	,   //データを更新
				new SQLiteParameter("@d10"		    ,int.Parse(row["d10"].ToString()))	,   //データを更新
                new SQLiteParameter("@d11"		    ,int.Parse(row["d11"].ToString()))	,   //データを更新
				new SQLiteParameter("@d12"		    ,int.Parse(row["d12"].ToString()))	,   //データを更新
                new SQLiteParameter("@d13"		    ,int.Parse(row["d13"].ToString()))	,   //データを更新
				new SQLiteParameter("@d14"		    ,int.Parse(row["d14"].ToString()))	,   //データを更新
                new SQLiteParameter("@d15"		    ,int.Parse(row["d15"].ToString()))	,   //データを更新
				new SQLiteParameter("@d16"		    ,int.Parse(row["d16"].ToString()))	,   //データを更新
                new SQLiteParameter("@d17"		    ,int.Parse(row["d17"].ToString()))	,   //データを更新
				new SQLiteParameter("@d18"		    ,int.Parse(row["d18"].ToString()))	,   //データを更新
                new SQLiteParameter("@d19"		    ,int.Parse(row["d19"].ToString()))	,   //データを更新
				new SQLiteParameter("@d20"		    ,int.Parse(row["d20"].ToString()))	,   //データを更新
                new SQLiteParameter("@d21"		    ,int.Parse(row["d21"].ToString()))	,   //データを更新
				new SQLiteParameter("@d22"		    ,int.Parse(row["d22"].ToString()))	,   //データを更新
                new SQLiteParameter("@d23"		    ,int.Parse(row["d23"].ToString()))	,   //データを更新
				new SQLiteParameter("@d24"		    ,int.Parse(row["d24"].ToString()))	,   //データを更新
                new SQLiteParameter("@d25"		    ,int.Parse(row["d25"].ToString()))	,   //データを更新
				new SQLiteParameter("@d26"		    ,int.Parse(row["d26"].ToString()))	,   //データを更新
                new SQLiteParameter("@d27"		    ,int.Parse(row["d27"].ToString()))	,   //データを更新
				new SQLiteParameter("@d28"		    ,int.Parse(row["d28"].ToString()))	,   //データを更新
                new SQLiteParameter("@d29"		    ,int.Parse(row["d29"].ToString()))	,   //データを更新
				new SQLiteParameter("@d30"		    ,int.Parse(row["d30"].ToString()))	,   //データを更新
                new SQLiteParameter("@d31"		    ,int.Parse(row["d31"].ToString()))	,   //データを更新
				new SQLiteParameter("@flg"		    ,row["flg"].ToString())	        ,   //データを更新
				new SQLiteParameter("@mall"		    ,row["mall"].ToString())		,
				new SQLiteParameter("@Item"		    ,row["Item"].ToString())		    //項目
			};

            // The parameters are added to the command that DB_Save passes in. The SQL text already
            // set there decides whether this is an insert or an update.
            command.Parameters.AddRange(param);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Binds one w_Ads row, with every field as text, and runs the command that DB_Save
        /// prepared.
        /// </summary>
        void sql_Run2(SQLiteCommand command, DataRow row)
        {
            SQLiteParameter[] param = 			{
				new SQLiteParameter("@ID"		,row["ID"].ToString())	,
				new SQLiteParameter("@Subject"	,row["Subject"].ToString())	,
				new SQLiteParameter("@Money"		,row["Money"].ToString()) 	,
				new SQLiteParameter("@Media"		,row["Media"].ToString())	,
				new SQLiteParameter("@No"		,row["No"].ToString())	,
				new SQLiteParameter("@S_term"	,row["S_term"].ToString())	,
				new SQLiteParameter("@E_term"	,row["E_term"].ToString())	,
				new SQLiteParameter("@memo"		,row["memo"].ToString())	,
				new SQLiteParameter("@mall"		,row["mall"].ToString())	,
				new SQLiteParameter("@in_flg"	    ,row["in_flg"].ToString())	    ,
				new SQLiteParameter("@DayGold"	    ,row["DayGold"].ToString())	    ,
				new SQLiteParameter("@クリック数"     ,row["クリック数"].ToString())	    ,
				new SQLiteParameter("@クリック率"     ,row["クリック率"].ToString())     ,
				new SQLiteParameter("@クリック単価"    ,row["クリック単価"].ToString())    ,
				new SQLiteParameter("@商品ID1"       ,row["商品ID1"].ToString())	    ,
				new SQLiteParameter("@商品ID2"       ,row["商品ID2"].ToString())	    ,
				new SQLiteParameter("@商品ID3"       ,row["商品ID3"].ToString())	    ,
				new SQLiteParameter("@商品ID4"       ,row["商品ID4"].ToString()) ,
                new SQLiteParameter("@DayNum"    ,row["DayNum"].ToString())
			};

            command.Parameters.AddRange(param);
            command.ExecuteNonQuery();


        }





    }
}
