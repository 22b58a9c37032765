/*
 * Drives a hidden WebBrowser through a fixed sequence of pages on a shop management site. It
 * scrapes daily coupon amounts, sales and orders, ad lists and daily access counts for a target
 * month, plus the month before when asked, and saves them to SQLite. The constructor loads saved
 * rows into DataTables, and Load adds missing month rows and opens the login page. From then on
 * each DocumentCompleted event reads the integer state DocCompCondition, does one fill, click or
 * navigation on the loaded page and sets the state for the next load. A two-minute timer,
 * restarted by most states, reloads the current group of pages when a load stalls. Fields such as
 * R_select, day, int_parts and ct carry data from one page event to the next, so each helper
 * relies on the state that set them up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonSettings;

namespace ads
{
    public partial class F_RMS : Form
    {
        #region 変数
        /// <summary>
        /// State of the page chain that the next DocumentCompleted acts on, starting at 1 for the
        /// login page. Login and menu use 1 to 6, coupons the 30s, sales the 40s, ad lists the 50s,
        /// the per-ad detail loop 59 to 61, access counts the 70s, and 80 is the final blank page.
        /// The values 0 (after a caught error) and 81 (after an authentication error) match no
        /// case, so the chain stops there.
        /// </summary>
        private int DocCompCondition = 1;
        /// <summary>
        /// Target month as a yyyymm number such as 202403; many steps insert a slash after the
        /// fourth digit to get text like 2024/03.
        /// </summary>
        private int _yymm = 0;
        /// <summary>
        /// Year and month split from a yyyymm value by mm_Change. combox_Press and mm_Press
        /// overwrite it, while the access loop set up by state 70 or next_job reads it back on
        /// every page, so nothing between those pages may call mm_Change.
        /// </summary>
        private int[] int_parts;
        /// <summary>
        /// Rows the current step writes into, ordered by Item: index 0 is the sales or coupon row,
        /// 1 orders, 2 access counts and 3 the computed rate. It must be assigned right before
        /// ListGet1, ListGet2 or the access loop; ListGet3 and ListGet4 reuse it for their
        /// duplicate checks and leave other rows in it.
        /// </summary>
        private System.Data.DataRow[] R_select;
        /// <summary>
        /// Previous month as yyyymm when the constructor got flg 1, otherwise 0; every
        /// previous-month branch tests it for 0 and is skipped then.
        /// </summary>
        private int B_yymm = 0;
        /// <summary>
        /// Page to open once the current group is finished; each group sets it for the group after
        /// it.
        /// </summary>
        private string next_url = "";
        /// <summary>
        /// Access count summed over the three device pages of one day.
        /// </summary>
        private int total;
        /// <summary>
        /// Number of device pages read for the current day, 0 to 3; select_PC also uses it to
        /// choose pc, mobile or smp.
        /// </summary>
        private int PC_flg;
        /// <summary>
        /// Day being processed: the last day to read in the coupon and sales steps, and in the
        /// access loop the day counted down from yesterday or from the month's last day;
        /// select_mmdd and select_yymm2 read it to choose the day option.
        /// </summary>
        private int day;
        /// <summary>
        /// Next free daySales ID, set by DB_Fill to the table's largest ID plus one and raised by
        /// add_daySales for each row it adds.
        /// </summary>
        private int nextID_s = 0;

        /// <summary>
        /// Only part[0] is used here, as the mall value written into rows and used in row filters
        /// and queries.
        /// </summary>
        private C_const cst = new C_const();
        /// <summary>
        /// Supplies the two credential pairs that the login steps fill in.
        /// </summary>
        private CommonSetting set = new CommonSetting();
        /// <summary>
        /// One row per ad added in this run: its ID, status text and the value GoodsPageGo submits;
        /// the detail loop walks it with ct.
        /// </summary>
        private System.Data.DataTable dt_url = new System.Data.DataTable();
        /// <summary>
        /// Shop account text taken from the main menu page in state 6; GetURl splits link URLs on
        /// it to cut out item IDs.
        /// </summary>
        private string shop_account = "";
        /// <summary>
        /// Daily rows of the target and previous month as loaded by DB_Fill, plus the zeroed rows
        /// added by add_daySales.
        /// </summary>
        private System.Data.DataTable d_daySales = new System.Data.DataTable();
        /// <summary>
        /// Coupon rows of the same two months, one per month, plus rows added by add_Coupon.
        /// </summary>
        private System.Data.DataTable d_dayCoupon = new System.Data.DataTable();
        /// <summary>
        /// Marketplace ad rows of this mall, including saved ones, so ListGet3 adds only ads whose
        /// ID is not present yet.
        /// </summary>
        private System.Data.DataTable d_Ads = new System.Data.DataTable();
        /// <summary>
        /// Search-word ad rows of this mall, checked by ID in ListGet4 the same way.
        /// </summary>
        private System.Data.DataTable d_Ads_Search = new System.Data.DataTable();
        private System.Data.DataTable d_day商品 = new System.Data.DataTable();
        /// <summary>
        /// Runs queries against the SQLite file; DB_Save opens its own connection on the same
        /// db_path.
        /// </summary>
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so a tick never runs at the same
        /// time as DocumentCompleted.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set through next_Process; a timeout reloads a page only while it is 1.
        /// </summary>
        int condition = 1;
        /// <summary>
        /// Timeouts counted so far; it is never reset, so three timeouts anywhere in the run end
        /// the chain.
        /// </summary>
        int retry = 0;
        /// <summary>
        /// Timeout per page in milliseconds: 120000 ms is two minutes.
        /// </summary>
        const int timeout = 120000;
        #endregion
        /// <summary>
        /// Index into dt_url for the ad detail loop; it survives across page loads and only grows.
        /// </summary>
        int ct = 0;

        /// <summary>
        /// Stores the target month, derives the previous month when flg is 1, sets up the timer and
        /// loads saved rows. DB_Fill must run after _yymm and B_yymm are set, because its queries
        /// are built from them.
        /// </summary>
        public F_RMS(int yymm, int flg, Form owner)
        {
            // Creates the controls first, so webB1 exists when the title handler is attached
            // below.
            InitializeComponent();
            _yymm = yymm;
            if (flg == 1)
            {
                DateTime dtn;
                // For 202403 this parses 2024/03 as 1 March 2024, and one month back is February
                // 2024; for 202401 it gives December of the year before.
                dtn = System.DateTime.Parse(_yymm.ToString().Insert(4, "/"));
                dtn = dtn.AddMonths(-1);
                string str0 = "";
                // Pads one-digit months with a zero so the result keeps six digits: February 2024
                // becomes 202402, not 20242.
                if (dtn.Month.ToString().Length < 2) str0 = "0";
                string str1 = dtn.Year.ToString() + str0 + dtn.Month.ToString();
                B_yymm = int.Parse(str1);
            }

            // The timer is only configured here; it first runs when a state that waits for a page
            // starts it.
            timer.Interval = timeout;
            timer.Tick += new EventHandler(timer_Tick);

            // Runs before Load, so the tables already hold saved rows when New_Line checks which
            // months are missing.
            DB_Fill();
            // Load places the form at this owner's desktop location, so owner must not be null.
            Owner = owner;
            // Title changes during the login steps trigger the image blanking in Application_Idle.
            this.webB1.DocumentTitleChanged += new EventHandler(webB1_DocumentTitleChanged); //タイトル変更時のイベント
        }

        #region 基本設定（ロード、Timer）
        private void F_RMS_Load(object sender, EventArgs e)
        {
            // Must run only once per form: it adds the three dt_url columns, and adding a column
            // name a second time throws.
            CreateDataTable();
            this.SetDesktopLocation(this.Owner.DesktopLocation.X, this.Owner.DesktopLocation.Y);
            // Adds zeroed rows for months not yet saved before any page is read, because the
            // scrapers write into existing rows by position.
            New_Line();
            // Starts the chain; completion of this page is handled in state 1.
            webB1.Navigate("https://glogin.rms.rakuten.co.jp/?sp_id=1");
        }

        private void F_RMS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any pending timeout so no reload starts on a closing form.
            timer.Stop();
        }

        private void New_Line()
        {
            try
            {
                DataRow[] drs;
                // The previous month is checked first, so its rows get the lower IDs when both
                // months are new.
                if (B_yymm > 0)
                {
                    // An empty result means no row of that month was loaded, so a full set of
                    // zeroed rows is added.
                    drs = d_daySales.Select("int_yymm='" + B_yymm + "'", "ID");
                    if (drs.Length == 0) add_daySales(B_yymm);

                    drs = d_dayCoupon.Select("int_yymm='" + B_yymm + "'", "ID");
                    if (drs.Length == 0) add_Coupon(B_yymm);
                }

                drs = d_daySales.Select("int_yymm='" + _yymm + "'", "ID");
                if (drs.Length == 0) add_daySales(_yymm);

                drs = d_dayCoupon.Select("int_yymm='" + _yymm + "'", "ID");
                if (drs.Length == 0) add_Coupon(_yymm);
            }
            catch (Exception er1)
            {
                // A failure here leaves the month without rows, and later steps that index
                // R_select then fail in DocumentCompleted.
                MessageBox.Show("レコード追加エラーが発生しました。\n\n----<詳細>----\n" + er1.Message, "DB追加エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void add_daySales(int period)
        {
            // Adds C_const.Item rows with Item numbered from 0; later steps sort by Item and use 0
            // for sales, 1 for orders, 2 for access counts and 3 for the rate.
            for (int i = 0; i < C_const.Item; i++)
            {
                DataRow dr = d_daySales.NewRow();
                dr["ID"] = nextID_s;
                dr["int_yymm"] = period;
                // Zeroes positions 2 to C_const.intCT; position 2 is day 1, since the scrapers
                // write day n to position n + 1.
                for (int j = 2; j <= C_const.intCT; j++)
                {
                    dr[j] = 0;
                }
                dr["mall"] = cst.part[0];
                dr["Item"] = i;
                d_daySales.Rows.Add(dr);
                // IDs follow each other: rows added from nextID_s 50 get 50, 51, 52 and so on.
                nextID_s++;
            }
        }
        /// <summary>
        /// One coupon row per month, Item 0. Its amounts go to d1–d31 through ListGet1. Its ID
        /// follows the largest one in the whole table and in the rows added here.
        /// </summary>
        private void add_Coupon(int period)
        {
            int intI;
            // Reads the whole dayCoupon table, not only this month, so the new ID is above every
            // saved ID.
            System.Data.DataTable dt0 = sqlcommon.ExecuteDataTable("SELECT * FROM dayCoupon", null);
            // Merging the rows in memory counts rows added earlier in this run: if the largest
            // saved ID is 7 and New_Line adds the previous month first, that row gets 8 and the
            // current month's row gets 9.
            dt0.Merge(d_dayCoupon);
            DataRow[] drs = dt0.Select("", "ID desc");
            // An empty table gives ID 1.
            if (drs.Length == 0) intI = 1; else intI = int.Parse(drs[0]["ID"].ToString()) + 1;

            DataRow dr = d_dayCoupon.NewRow();
            dr["ID"] = intI;
            dr["int_yymm"] = period;
            // Zeroes the day columns the same way as add_daySales.
            for (int j = 2; j <= C_const.intCT; j++)
            {
                dr[j] = 0;
            }
            dr["mall"] = cst.part[0];
            dr["Item"] = 0;
            d_dayCoupon.Rows.Add(dr);
        }
        /// <summary>
        /// Each tick counts as a failed page load. On the first two ticks the current group is
        /// reloaded through next_Process. On the third tick the DocumentCompleted handler is
        /// removed, so the flow stops for good and the user has to close the window.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Stopped first; it is started again only when a reload is attempted.
            timer.Stop();
            retry++;
            if (retry < 3)
            {
                if (condition == 1)
                {
                    // Started before next_Process so the reload is timed as well.
                    timer.Start();
                    next_Process(1);
                }
            }
            else
            {
                // With the handler detached, no later page load advances the state, so the chain
                // is over.
                webB1.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(webB1_DocumentCompleted);
                // The state number in the message shows where the chain stalled.
                MessageBox.Show("タイムアウト " + DocCompCondition.ToString() + "：回線が込みあっております。\n　ウインドウを閉じ、もう一度やり直してください", "警告");
            }
        }
        #endregion

        #region いろいろメソッド
        /// <summary>
        /// Reloads the first page of the group the current state belongs to, found by integer
        /// division: state 45 gives group 4, which opens the sales page again and resets the state
        /// to 40 so DocumentCompleted repeats that group. States below 10 and from 70 up fall to
        /// default and reload nothing, so a timeout there only counts toward the retry limit.
        /// </summary>
        private void next_Process(int cond)
        {
            // Read by timer_Tick, which reloads only while this is 1.
            condition = cond;
            switch (DocCompCondition / 10)
            {
                case 1:
                    webB1.Navigate("https://point.rms.rakuten.co.jp/rpoint-plus/?module=UsePointDetail&action=UsePointList");
                    DocCompCondition = 10;
                    break;
                case 2:
                    webB1.Navigate("https://point.rms.rakuten.co.jp/rpoint-plus/?module=InvestDetail&action=InvestList");
                    DocCompCondition = 20;
                    break;
                case 3:
                    webB1.Navigate("https://point.rms.rakuten.co.jp/rpoint-plus/?module=UseCouponDetail&action=UseCouponList");
                    DocCompCondition = 30;
                    break;
                case 4:
                    webB1.Navigate("https://rdatatool.rms.rakuten.co.jp/rdreport/?app=sales_data_hourly");
                    DocCompCondition = 40;
                    break;
                case 5:
                    // Same link the sales group stores for the ads group, so a reload reaches the
                    // ad page through the same intermediate pages that state 50 waits out.
                    webB1.Navigate("https://rd.rakuten.co.jp/c/?R2=https%3A%2F%2Fad.rms.rakuten.co.jp%2Fpr%2Findex.phtml%3Fmodule%3DRapRMS%26action%3DIndex%26mode%3Dreset&D2=343.7528.64916.0.17724135&C3=45660cbc201b1c18d606718827ee397ffef0318d");
                    DocCompCondition = 50;
                    break;
                case 6:
                    webB1.Navigate("https://affiliate.rms.rakuten.co.jp/me/report/");
                    DocCompCondition = 60;
                    break;
                default:
                    break;
            }
        }
        //********************************************************************************************************************
        //　webBrowser
        //********************************************************************************************************************
        #region webBrowser_DocumentCompleted
        private void webB1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Each completed load cancels the pending timeout; cases that wait for another page
            // start it again, while login states 1 and 2 run untimed.
            timer.Stop();
            try
            {
                int _dayNum;

                // Each case acts on the page just loaded and sets the state for the next load; the
                // click or navigation it starts is what brings that next load.
                switch (DocCompCondition)
                {
                    case 1:
                        // Fills and submits the first login form.
                        rakutenWeb_login1();
                        DocCompCondition = 2;
                        break;
                    case 2:
                        // Checks whether the first login failed and, if not, submits the second
                        // credentials; on failure the form closes although the state still moves
                        // to 3.
                        rakutenWeb_login2();
                        DocCompCondition = 3;
                        break;
                    case 3:
                        timer.Start();
                        // Like state 2, closes the form when the submit button still shows the
                        // login label.
                        rakutenWeb_loginNext();
                        DocCompCondition = 4;
                        break;
                    case 4:
                        timer.Start();
                        // Submits the page's first form unchanged to move past this page.
                        webB1.Document.Forms[0].InvokeMember("submit");
                        DocCompCondition = 5;
                        break;
                    case 5:
                        // While an intermediate page with the main-menu button shows up, the
                        // button is clicked and the state stays 5, so each such page is handled
                        // again.
                        if (PlusOnePage()) { break; }
                        webB1.Navigate("https://mainmenu.rms.rakuten.co.jp/?menu_type=1");
                        DocCompCondition = 6;
                        break;
                    case 6:
                        // The named group captures the link text after the shop URL label; without
                        // a match shop_account stays empty.
                        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"<SPAN class=url>店舗URL:&nbsp;<A href=""(.+)"" target=_blank>(?<shopaccount>.+?)</A></SPAN>");
                        System.Text.RegularExpressions.Group g = r.Match(webB1.Document.Body.InnerHtml).Groups["shopaccount"];
                        if (g.Success) shop_account = g.Value;

                        webB1.Navigate("https://point.rms.rakuten.co.jp/rpoint-plus/?module=UseCouponDetail&action=UseCouponList");
                        DocCompCondition = 30;
                        break;
                    case 30:
                        label2.Text = "★クーポン利用明細 処理中★";
                        timer.Start();
                        // Coupons are read up to today: on the 14th, days 1 to 14.
                        day = System.DateTime.Now.Day;

                        // ListGet1 writes into R_select[0], so the month's single coupon row must
                        // be selected first.
                        R_select = d_dayCoupon.Select("int_yymm='" + _yymm + "'");
                        ListGet1(_yymm, day);  //楽天クーポン利用明細
                        // Kept for after the optional previous-month page; state 40 does not use
                        // it and navigates on its own.
                        next_url = "https://datatool.rms.rakuten.co.jp/rdreport/?app=sales_data";

                        // Without a previous month, go straight on to the sales group.
                        if (B_yymm == 0)
                        {
                            webB1.Navigate(next_url);
                            DocCompCondition = 40;
                            break;
                        }

                        // Clicks the previous month's link on the coupon page; if there is none,
                        // that month's coupons are skipped.
                        if (mm_Press(B_yymm))
                        {
                            DocCompCondition = 31;
                        }
                        else
                        {
                            webB1.Navigate(next_url);
                            DocCompCondition = 40;
                        }
                        break;
                    case 31:
                        timer.Start();
                        int_parts = mm_Change(B_yymm);
                        // A whole previous month is read: 202402 gives 29 days.
                        _dayNum = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);

                        R_select = d_dayCoupon.Select("int_yymm='" + B_yymm + "'");
                        ListGet1(B_yymm, _dayNum);  //楽天クーポン利用明細
                        webB1.Navigate(next_url);
                        DocCompCondition = 40;
                        break;
                    case 40:
                        label2.Text = "★売上データ 処理中★";
                        timer.Start();

                        // Stored for after the sales group; this link passes through other pages
                        // before the ad page that state 50 waits for.
                        next_url = "https://rd.rakuten.co.jp/c/?R2=https%3A%2F%2Fad.rms.rakuten.co.jp%2Fpr%2Findex.phtml%3Fmodule%3DRapRMS%26action%3DIndex%26mode%3Dreset&D2=343.7528.64916.0.17724135&C3=45660cbc201b1c18d606718827ee397ffef0318d";
                        webB1.Navigate("https://rdatatool.rms.rakuten.co.jp/rdreport/?app=sales_data");
                        DocCompCondition = 45;
                        break;
                    case 45:
                        timer.Start();
                        // Types the month, e.g. 2024/03, into the input with id main-ym and clicks
                        // the submit input after it; if the input is missing, sales are skipped.
                        if (combox_Press_text(_yymm.ToString().Insert(4, "/"), "main-ym"))
                        { DocCompCondition = 41; }
                        else
                        {
                            webB1.Navigate(next_url);
                            DocCompCondition = 50;
                        }
                        break;
                    case 41:
                        // An authentication error page ends the run with Cancel; 81 matches no
                        // case, so any late load does nothing.
                        if (webB1.Document.Body.InnerText.Contains("認証エラーが発生"))
                        {
                            MessageBox.Show("RMS認証エラーです。しばらく経ってからボタンを押し直してください。", "RMS通信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DocCompCondition = 81;
                            // DialogResult is set before Close so the owner receives Cancel.
                            DialogResult = DialogResult.Cancel;
                            Close();
                            break;
                        }

                        timer.Start();
                        // Sales and orders are read up to today into the Item 0 and Item 1 rows.
                        day = System.DateTime.Now.Day;

                        R_select = d_daySales.Select("int_yymm='" + _yymm + "' AND mall='" + cst.part[0] + "'", "Item");
                        ListGet2(_yymm, day);     //売上データ
                        if (B_yymm == 0)
                        {
                            webB1.Navigate(next_url);
                            DocCompCondition = 50;
                        }
                        else
                        {
                            // The previous month is requested through the same input on the same
                            // page.
                            if (combox_Press_text(B_yymm.ToString().Insert(4, "/"), "main-ym"))
                            { DocCompCondition = 42; }
                            else
                            {
                                webB1.Navigate(next_url);
                                DocCompCondition = 50;
                            }
                        }
                        break;
                    case 42:
                        if (webB1.Document.Body.InnerText.Contains("認証エラーが発生"))
                        {
                            MessageBox.Show("RMS認証エラーです。しばらく経ってからボタンを押し直してください。", "RMS通信エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DocCompCondition = 81;
                            DialogResult = DialogResult.Cancel;
                            Close();
                            break;
                        }

                        timer.Start();
                        int_parts = mm_Change(B_yymm);
                        // A whole previous month is read, e.g. 31 days for 202312.
                        _dayNum = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);

                        R_select = d_daySales.Select("int_yymm='" + B_yymm + "' AND mall='" + cst.part[0] + "'", "Item");
                        ListGet2(B_yymm, _dayNum);     //売上データ
                        webB1.Navigate(next_url);
                        DocCompCondition = 50;
                        break;
                    case 50:
                        label2.Text = "★広告費/商品ID 処理中★";

                        timer.Start();
                        // The ad link passes through other pages first; only the final ad index
                        // page moves on, and any other load keeps state 50 and waits for the next
                        // one.
                        if (e.Url.ToString() == "https://ad.rms.rakuten.co.jp/pr/index.phtml")
                        {
                            // Clicks the first link whose text contains the purchase-history
                            // label.
                            Web_aTag("購入履歴");
                            DocCompCondition = 52;
                            // The access analysis page is opened after the ad detail loop.
                            next_url = "https://rdatatool.rms.rakuten.co.jp/access/?menu=pc&evt=RT_P01_01&stat=1";
                        }
                        else
                        {
                            DocCompCondition = 50;
                        }
                        break;
                    case 52:
                        timer.Start();
                        // Picks the target month, written like 2024年3月, in the select whose name
                        // contains done_appear_from and presses the browse button.
                        combox_Press(_yymm, 0, "done_appear_from");
                        DocCompCondition = 54;
                        break;
                    case 54:
                        timer.Start();
                        // Reads this month's ad list, then clicks the search-word ad tab, whose
                        // page arrives in state 55.
                        ListGet3(_yymm);
                        TagSwitch("楽天サーチワード広告");
                        DocCompCondition = 55;              // サーチワードの取得 
                        break;
                    case 55:    //サーチワード広告の切り替え→広告データ取得
                        timer.Start();
                        ListGet4(_yymm);
                        // The state is set before the tab click, so the resulting page goes to 56
                        // for the previous month or straight to 59.
                        if (B_yymm == 0) DocCompCondition = 59; else DocCompCondition = 56;
                        TagSwitch("楽天市場広告");          //楽天市場広告に置き換えて、リスト取得
                        break;
                    case 56:
                        timer.Start();
                        // If the previous month cannot be selected, the tab click still brings a
                        // page load, which goes to 59.
                        if (combox_Press(B_yymm, 0, "done_appear_from"))
                        {
                            DocCompCondition = 57;
                            break;
                        }
                        else
                        {
                            TagSwitch("楽天市場広告");
                            DocCompCondition = 59;
                        }
                        break;
                    case 57:
                        timer.Start();
                        ListGet3(B_yymm);
                        TagSwitch("楽天サーチワード広告");
                        DocCompCondition = 58;              // サーチワードの取得 
                        break;
                    case 58:    //サーチワード広告の切り替え→広告データ取得
                        timer.Start();
                        ListGet4(B_yymm);
                        TagSwitch("楽天市場広告");          //楽天市場広告に置き換えて、リスト取得
                        DocCompCondition = 59;
                        break;
                    case 59:
                        timer.Start();
                        // Skips ads with no value to submit; ct is a field, so the walk resumes
                        // where state 61 left off.
                        while (ct < dt_url.Rows.Count && dt_url.Rows[ct]["入稿url"].ToString() == "") { ct++; }

                        if (ct < dt_url.Rows.Count)
                        {
                            // Opens the detail page of ad ct; if the list form is missing, the
                            // state stays 59 and only a timeout moves on, by reloading the ads
                            // group.
                            if (GoodsPageGo(dt_url.Rows[ct]["入稿url"].ToString())) DocCompCondition = 60;
                        }
                        else
                        {
                            // Every ad is handled, so the access analysis page stored in state 50
                            // is opened.
                            webB1.Navigate(next_url);
                            DocCompCondition = 70;
                        }
                        break;
                    case 60:
                        timer.Start();
                        // Must run before ct++, because GetURl finds the ad row through
                        // dt_url.Rows[ct].
                        GetURl();
                        ct++;

                        // Returns to the ad page by the same link as the ads group; state 61 waits
                        // for the final page and clicks through to the list, which is handled in
                        // state 59 again.
                        webB1.Navigate("https://rd.rakuten.co.jp/c/?R2=https%3A%2F%2Fad.rms.rakuten.co.jp%2Fpr%2Findex.phtml%3Fmodule%3DRapRMS%26action%3DIndex%26mode%3Dreset&D2=343.7528.64916.0.17724135&C3=45660cbc201b1c18d606718827ee397ffef0318d");
                        DocCompCondition = 61;
                        break;
                    case 61:
                        timer.Start();
                        if (e.Url.ToString() == "https://ad.rms.rakuten.co.jp/pr/index.phtml")
                        {
                            Web_aTag("購入履歴");
                            DocCompCondition = 59;
                        }
                        else
                        {
                            DocCompCondition = 61;
                        }
                        break;
                    case 70:
                        label2.Text = "★アクセス分析 処理中★";
                        timer.Start();

                        // The access loop starts with yesterday and walks back to day 1; on the
                        // 1st of the month day becomes 0 and the current month is skipped.
                        total = 0; PC_flg = 0;
                        int_parts = mm_Change(_yymm);
                        day = System.DateTime.Today.Day;
                        day--;

                        if (day > 0)
                        {
                            // Selects month and day and submits; that page arrives in state 71.
                            select_mmdd(int_parts);
                            DocCompCondition = 71;
                            // Rows of the target month, so R_select[2] is the Item 2 row that
                            // receives the daily totals.
                            R_select = d_daySales.Select("int_yymm='" + _yymm + "' AND mall='" + cst.part[0] + "'", "Item");
                        }
                        else next_job();
                        break;
                    case 71:
                        timer.Start();

                        // Each page adds one device's count; text_get4 gives 0 on an input error
                        // or when the figure row is missing.
                        total += text_get4();
                        PC_flg++;

                        // Pages 1 and 2 switch to the mobile and then the smartphone option and
                        // redisplay; page 3 completes the day.
                        switch (PC_flg)
                        {
                            case 1:
                            case 2:
                                //PC携帯・タブレットスマートフォン
                                select_PC();
                                Web_submit("日次データ表示");
                                break;
                            case 3:
                                //当日分データ転換
                                R_select[2][day + 1] = total;
                                PC_flg = 0;
                                day--;
                                total = 0;

                                if (day > 0)
                                {
                                    // PC_flg is 0 again, so select_PC picks pc before the previous
                                    // day is selected and submitted.
                                    select_PC();
                                    select_mmdd(int_parts);
                                }
                                else next_job();
                                break;
                        }
                        break;
                    case 72:
                        timer.Start();

                        // Same as state 71, but for the previous month set up by next_job, and
                        // reaching day 0 finishes the run.
                        total += text_get4();
                        PC_flg++;

                        switch (PC_flg)
                        {
                            case 1:
                            case 2:
                                //PC携帯・タブレットスマートフォン
                                select_PC();
                                Web_submit("日次データ表示");
                                break;
                            case 3:
                                //当日分データ転換
                                R_select[2][day + 1] = total;
                                PC_flg = 0;
                                day--;
                                total = 0;

                                if (day > 0)
                                {
                                    select_PC();
                                    select_mmdd(int_parts);
                                }
                                else END_Message();
                                break;
                        }
                        break;
                    case 80:
                        // Reached when the blank page opened by END_Message has loaded, so the
                        // form closes with OK only after a successful save.
                        DialogResult = DialogResult.OK;
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The state number shows which step failed.
                MessageBox.Show(DocCompCondition + "：ページ読み込み中にエラーが発生いたしました。\n\n----<詳細>----\n" + ex.Message, "ページ読み込みエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

                // State 0 matches no case here and falls to default in next_Process, so the chain
                // halts even when a case had already restarted the timer.
                DocCompCondition = 0;
            }

        }
        #endregion

        #region 年月変換→mm_Change
        /// <summary>
        /// Splits yyyymm by arithmetic: 202403 / 100 = 2024 and 202403 % 100 = 3.
        /// </summary>
        private int[] mm_Change(int select_yymm)
        {
            int[] int_array = { 0, 0 };
            int_array[0] = (select_yymm / 100);
            int_array[1] = (select_yymm % 100);

            return int_array;
        }
        #endregion
        #region 日付文字列変換→ymd_Change
        /// <summary>
        /// Formats a date as year/month/day with two-digit month and day: 5 March 2024 becomes
        /// 2024/03/05.
        /// </summary>
        private string ymd_Change(DateTime yymmdd)
        {
            string str = yymmdd.Year.ToString() + "/";
            if (yymmdd.Month < 10) str = str + "0" + yymmdd.Month.ToString() + "/";
            else str = str + yymmdd.Month.ToString() + "/";
            if (yymmdd.Day < 10) str = str + "0" + yymmdd.Day.ToString();
            else str += yymmdd.Day.ToString();
            return str;
        }
        #endregion
        #region 日付コンボボックス選択→combox_Press
        /// <summary>
        /// Selects a month's option in each select whose name contains select_name and submits the
        /// page. With mm_flg 1 the month is padded with a space to two characters (2024年 3月),
        /// otherwise it is not (2024年3月). Returns false without submitting when no option has that
        /// exact text.
        /// </summary>
        private bool combox_Press(int select_yymm, int mm_flg, string select_name)
        {
            int_parts = mm_Change(select_yymm);
            string strVal = "";
            if (mm_flg == 1) strVal = int_parts[0].ToString() + "年" + int_parts[1].ToString().PadLeft(2, ' ') + "月";
            else strVal = int_parts[0].ToString() + "年" + int_parts[1].ToString() + "月";
            int flg = 0;
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("select");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("name").Contains(select_name))
                {
                    //最初から選択されているかどうか判定
                    foreach (System.Windows.Forms.HtmlElement element in elem.GetElementsByTagName("option"))
                    {
                        // An option already marked selected with the right text needs no change.
                        if ((element.GetAttribute("selected")).ToUpper() == "TRUE")
                        {
                            if (element.InnerText == strVal)
                            {
                                flg = 1;
                                break;
                            }
                        }
                    }
                    //最初から選択されているものと違う場合
                    if (flg == 0)
                    {
                        // Otherwise the child option with exactly that text is marked selected.
                        for (int i = 0; i < elem.Children.Count; i++)
                        {
                            if (elem.Children[i].InnerText == strVal)
                            {
                                elem.Children[i].SetAttribute("selected", "selected");
                                flg = 1;
                                break;
                            }
                        }
                    }
                }
            }
            if (flg == 1)
            {
                // mm_flg 0 presses the input labelled 閲覧する; mm_flg 1 submits the page's first
                // form.
                if (mm_flg == 0)
                    Web_submit("閲覧する");
                else
                    webB1.Document.Forms[0].InvokeMember("submit");

                return true;
            }
            else return false;
        }
        #endregion
        #region テキストボックス入力→combox_Press_text
        /// <summary>
        /// Writes a month into the input with id select_id and clicks the first submit input at or
        /// after it in document order. 年 and 月 are replaced, so 2024年3月 becomes 2024/3, while
        /// 2024/03 stays unchanged. Returns true once the input was found, even if no submit input
        /// followed it.
        /// </summary>
        private bool combox_Press_text(string select_mm, string select_id)
        {
            bool flg = false;
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("input");
            string strVal;
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {

                if (elem.GetAttribute("id") == select_id)
                {
                    strVal = select_mm.Replace("年", "/").Replace("月", "");
                    elem.InnerText = strVal;

                    flg = true;
                }
                // Tested after the id check, so the submit input must come after the filled field
                // in the input list.
                if (flg && elem.GetAttribute("type") == "submit")
                {
                    elem.InvokeMember("click");
                    break;
                }
            }

            return flg;

        }
        #endregion
        #region 月リンク選択→mm_Press
        /// <summary>
        /// Clicks the first link whose text contains the month and 月, e.g. 2月 for 202402; returns
        /// false when there is none.
        /// </summary>
        private bool mm_Press(int select_yymm)
        {
            int_parts = mm_Change(select_yymm);
            string str_month = int_parts[1].ToString() + "月";
            return Web_aTag(str_month);
        }
        #endregion

        #region ListGet1 クーポンリスト
        /// <summary>
        /// Finds the first table row whose text holds the month's first day, e.g. 2024/03/01,
        /// enters the table nested in its first cell and reads its rows 2 to day + 1 as days 1 to
        /// day. The caller must have pointed R_select[0] at the month's coupon row.
        /// </summary>
        private void ListGet1(int Get_yymm, int day)
        {
            string StrWord = Get_yymm.ToString().Insert(4, "/") + "/01";
            int_parts = mm_Change(Get_yymm);
            int _dayNum = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);
            string[] separator = { "\r\n" };

            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("tr");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.InnerText != null)
                {
                    if (elem.InnerText.Contains(StrWord))
                    {
                        System.Windows.Forms.HtmlElementCollection elecoltd = elem.Children[0].Children[0].GetElementsByTagName("tr");

                        // Row i goes to position i, so row 2 fills position 2, day 1; the nested
                        // table needs at least day + 2 rows, or indexing throws and
                        // DocumentCompleted reports it.
                        for (int i = 2; i < day + 2; i++)
                        {
                            string strVal = elecoltd[i].InnerText;                          //クーポン金額取得 

                            string[] strAry = strVal.Split(separator, StringSplitOptions.None);                         //クーポンの値
                            // The amount is the second line of the row text with commas removed,
                            // so 1,200 becomes 1200; text that is not a whole number throws.
                            int _int = int.Parse(strAry[1].Replace(",", ""));
                            R_select[0][i] = _int;
                        }
                        break;
                    }
                }
            }
        }
        #endregion
        #region ListGet2 売上リスト
        /// <summary>
        /// Finds the first row whose text contains month/1, e.g. 3/1, then walks its nested rows 1
        /// to day. For each one, the row after it holds the day's cells, where sales are the fourth
        /// cell from the end and orders the third.
        /// </summary>
        private void ListGet2(int Get_yymm, int day)
        {
            int_parts = mm_Change(Get_yymm);
            int _dayNum = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);

            //--------------------------------------------------
            //　行ごとにエレメントを取得
            //--------------------------------------------------
            string StrWord = int_parts[1].ToString() + "/1";

            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("tr");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.InnerText != null)
                {
                    if (elem.InnerText.Contains(StrWord))
                    {
                        elecolinp = elem.GetElementsByTagName("tr");
                        for (int i = 1; i < day + 1; i++)
                        {
                            // The values go to position i + 1 of the sales row R_select[0] and the
                            // orders row R_select[1], so day 1 fills position 2.
                            System.Windows.Forms.HtmlElementCollection elecolTR = elecolinp[i].NextSibling.GetElementsByTagName("td");
                            string strSales = elecolTR[elecolTR.Count - 4].InnerText;
                            string strOrders = elecolTR[elecolTR.Count - 3].InnerText;
                            int int_sales = int.Parse(strSales.Replace(",", ""));
                            int int_orders = int.Parse(strOrders.Replace(",", ""));
                            R_select[0][i + 1] = int_sales;
                            R_select[1][i + 1] = int_orders;
                        }
                        break;
                    }
                }
            }
        }
        #endregion
        #region ListGet3 広告費リスト : 楽天市場広告のページから、広告データを取得して格納する

        /// <summary>
        /// Reads the marketplace ad list in the div with id menuDisplay. Its header row has
        /// background #bf0000, and each sibling row after it is one ad. Ads whose ID is already in
        /// d_Ads are skipped; new ones are collected in a dictionary and passed to strAds, which
        /// also records them in dt_url for the detail loop.
        /// </summary>
        private void ListGet3(int Get_yymm)
        {
            string strData;
            string[] strAry;
            Dictionary<string, string> Data1 = new Dictionary<string, string>();
            System.Windows.Forms.HtmlElementCollection elems = webB1.Document.GetElementsByTagName("div");
            foreach (System.Windows.Forms.HtmlElement elem in elems)
            {
                if (elem.InnerText != null)
                {
                    if (elem.GetAttribute("id") == "menuDisplay")
                    {
                        System.Windows.Forms.HtmlElementCollection elecolDiv = elem.GetElementsByTagName("tr");

                        foreach (System.Windows.Forms.HtmlElement elem2 in elecolDiv)
                        {
                            if (elem2.GetAttribute("bgcolor") == "#bf0000")
                            {
                                for (int i1 = 1; i1 < elem2.Parent.Children.Count; i1++)
                                {
                                    string strNo = null;
                                    System.Windows.Forms.HtmlElementCollection elecols = elem2.Parent.Children[i1].GetElementsByTagName("td");
                                    Data1.Clear();
                                    string strID = elecols[0].InnerText;
                                    // Checks d_Ads, which holds saved rows and rows added earlier
                                    // in this run, so a repeated read adds no duplicates.
                                    R_select = d_Ads.Select("ID='" + strID + "'");
                                    //リストに存在しないなら追加
                                    if (R_select.Length == 0)
                                    {
                                        Data1.Add("ID", strID);
                                        strData = elecols[5].InnerText;
                                        // An ad without a period gets zero money, days and daily
                                        // amount, and its No stays null.
                                        if (strData == "--")
                                        {
                                            Data1.Add("S_term", "--");
                                            Data1.Add("E_term", "--");
                                            Data1.Add("DayNum", "0");
                                            Data1.Add("Money", "0");
                                            Data1.Add("DayGold", "0");
                                        }
                                        else
                                        {
                                            strNo = Data1["ID"];
                                            // Money is the text before 円 with commas removed:
                                            // 12,000円 becomes 12000.
                                            strAry = elecols[7].InnerText.Split('円');
                                            Data1.Add("Money", strAry[0].Replace(",", ""));

                                            //期間
                                            strAry = strData.Split('～');
                                            string str3 = "\r\n";
                                            DateTime dt1 = System.DateTime.Parse(strAry[0]);
                                            DateTime dt2 = System.DateTime.Parse(strAry[1].Replace(str3, ""));
                                            // A period 2024/03/01～2024/03/07 is 6 days apart, so 7
                                            // days are counted, both ends included; the daily
                                            // amount uses integer division, so 12000 over 7 days
                                            // gives 1714.
                                            System.TimeSpan ts = dt2.Subtract(dt1);
                                            //日額
                                            if (Data1["Money"] != "0") Data1.Add("DayGold", (int.Parse(Data1["Money"]) / (ts.Days + 1)).ToString());
                                            else Data1.Add("DayGold", "0");
                                            //いろいろ
                                            Data1.Add("DayNum", (ts.Days + 1).ToString());
                                            Data1.Add("S_term", ymd_Change(dt1));
                                            Data1.Add("E_term", ymd_Change(dt2));
                                        }

                                        Data1.Add("No", strNo);

                                        // Media is the image's alt text when the cell shows an
                                        // image, otherwise the cell text.
                                        if (elecols[2].GetElementsByTagName("img").Count == 0) strData = elecols[2].InnerText;        //媒体
                                        else strData = elecols[2].GetElementsByTagName("img")[0].GetAttribute("alt");

                                        Data1.Add("Media", strData);
                                        strData = elecols[3].InnerText;             //商品管理番号
                                        // Subject joins the item number and the ad name with no
                                        // separator.
                                        Data1.Add("Subject", strData + elecols[4].InnerText);  //広告名
                                        Data1.Add("入稿ステータス", elecols[8].InnerText);       //入稿ステータス
                                        System.Windows.Forms.HtmlElementCollection elecolA = elecols[8].GetElementsByTagName("a");
                                        if (elecolA.Count > 0)
                                        {
                                            // The value is the second quoted part of the link
                                            // markup's second comma-separated piece: for markup
                                            // containing f('a','123'), the comma split gives
                                            // '123') and the quote split gives 123.
                                            strData = elecolA[0].OuterHtml;
                                            strAry = strData.Split(',');
                                            strAry = strAry[1].Split('\'');

                                            Data1.Add("入稿url", strAry[1]);       //番号
                                        }
                                        else Data1.Add("入稿url", "");

                                        Data1.Add("memo", "");
                                        strAds(Data1);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }

        }
        #endregion
        #region ListGet4 :サーチワード広告のページから、サーチワード広告データを取得して格納する
        /// <summary>
        /// Reads the search-word ad table with id table_1, skipping its first row; the cells give
        /// ID, media, subject, period and money. A new ID gets a d_Ads_Search row with No 1, the
        /// period dates, the day count with both ends included and the daily amount by integer
        /// division; existing IDs are left unchanged.
        /// </summary>
        private void ListGet4(int Get_yymm)
        {
            string strData;
            string[] strAry;

            System.Windows.Forms.HtmlElementCollection elecolTable = webB1.Document.GetElementsByTagName("table");
            foreach (System.Windows.Forms.HtmlElement elemTable in elecolTable)
            {
                if (elemTable.GetAttribute("id") == "table_1")
                {
                    System.Windows.Forms.HtmlElementCollection elecolDiv = elemTable.Children[0].GetElementsByTagName("tr");
                    for (int i1 = 1; i1 < elecolDiv.Count; i1++)
                    {
                        System.Windows.Forms.HtmlElement elem2 = elecolDiv[i1];
                        System.Windows.Forms.HtmlElementCollection elecols = elem2.GetElementsByTagName("td");
                        string strID = elecols[0].InnerText;
                        R_select = d_Ads_Search.Select("ID='" + strID + "'");
                        //リストに存在しないなら追加
                        if (R_select.Length == 0)
                        {
                            System.Data.DataRow dr = d_Ads_Search.NewRow();
                            dr["ID"] = strID;
                            dr["Subject"] = elecols[3].InnerText;
                            // Removes 円 and then commas, so 5,000円 becomes 5000.
                            strData = elecols[6].InnerText.Replace("円", "");
                            dr["Money"] = strData.Replace(",", "");
                            dr["Media"] = elecols[2].InnerText;
                            dr["No"] = "1";
                            //期間
                            strAry = elecols[4].InnerText.Split('～');
                            string str3 = "\r\n";
                            int dayGold_i = 0;
                            DateTime dt1 = System.DateTime.Parse(strAry[0]);
                            DateTime dt2 = System.DateTime.Parse(strAry[1].Replace(str3, ""));
                            System.TimeSpan ts = dt2.Subtract(dt1);
                            // Zero money keeps the daily amount at 0; otherwise 5000 over 10 days
                            // gives 500.
                            if (dr["Money"].ToString() != "0") dayGold_i = int.Parse(dr["Money"].ToString()) / (ts.Days + 1);
                            dr["DayGold"] = dayGold_i;

                            dr["S_term"] = ymd_Change(dt1);
                            dr["E_term"] = ymd_Change(dt2);
                            dr["DayNum"] = ts.Days + 1;
                            dr["memo"] = "";
                            dr["mall"] = cst.part[0];
                            dr["in_flg"] = "";
                            d_Ads_Search.Rows.Add(dr);
                        }
                    }
                }
            }

        }
        #endregion
        #region GoodsPageGo :商品ページへ飛ぶ処理
        /// <summary>
        /// Fills the form named list with the ad's number, mode reset and a fixed action value and
        /// submits it, which loads the ad's detail page. Returns false when that form is not on the
        /// page, and nothing is submitted then.
        /// </summary>
        private bool GoodsPageGo(string _No)
        {
            foreach (System.Windows.Forms.HtmlElement familyForm in webB1.Document.GetElementsByTagName("form"))
            {
                if (familyForm.GetAttribute("name") == "list")
                {
                    foreach (System.Windows.Forms.HtmlElement familyInput in familyForm.GetElementsByTagName("input"))
                    {
                        if (familyInput.GetAttribute("name") == "manuscript_id")
                        {
                            familyInput.SetAttribute("value", _No);
                        }
                        if (familyInput.GetAttribute("name") == "mode")
                        {
                            familyInput.SetAttribute("value", "reset");
                        }
                        if (familyInput.GetAttribute("name") == "action")
                        {
                            familyInput.SetAttribute("value", "E_ACP_01_005");
                        }
                    }
                    familyForm.InvokeMember("submit");
                    return true;
                }
            }
            return false;
        }
        #endregion
        #region GetURl :商品URL返す
        private void GetURl()
        {
            string[] separator = { "http://", "\r\n" }; string[] spl2 = { shop_account, "" };
            string chk; int i_count;
            List<string> myList = new List<string>();
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("td");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.InnerText == "リンク先URL")
                {
                    string sHTML = elem.NextSibling.InnerText;
                    // An empty link cell leaves the ad's item columns unchanged.
                    if (sHTML == null || sHTML == "")
                    {
                        break;
                    }
                    string[] spl1 = sHTML.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string tCHtml in spl1)
                    {
                        chk = tCHtml.Substring(0, 3);
                        if (chk == "ite")
                        {
                            string[] itemParts = tCHtml.Split(spl2, StringSplitOptions.RemoveEmptyEntries);

                            if (!myList.Contains(itemParts[1])) myList.Add(itemParts[1]);
                        }
                    }
                    if (myList.Count > 0)
                    {
                        // Caps the count at four, so six distinct items fill only the first four
                        // columns.
                        if (myList.Count < 4) i_count = myList.Count; else i_count = 4;

                        // Finds the ad by the ID stored at the current ct; strAds added the d_Ads
                        // row together with that dt_url row.
                        DataRow[] dr_goods1 = d_Ads.Select("ID='" + dt_url.Rows[ct]["ID"] + "' AND mall='" + cst.part[0] + "'");

                        for (int i1 = 0; i1 < i_count; i1++)
                        {
                            string str3 = "商品ID" + (i1 + 1).ToString();
                            dr_goods1[0][str3] = myList[i1];
                        }

                    }
                    break;
                }
            }
        }
        #endregion

        #region TagSwitch : 楽天市場広告/サーチワード広告 切り替え

        /// <summary>
        /// Clicks the first image whose alt text equals tag1, which switches between the ad tabs;
        /// when nothing matches, no page load follows.
        /// </summary>
        private void TagSwitch(string tag1)
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("img");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("alt") == tag1)
                {
                    elem.InvokeMember("click");
                    break;
                }
            }
        }

        #endregion

        #region 情報選択切り替え処理
        /// <summary>
        /// Selects the month in the first select named m (month 3 is option index 2) and the field
        /// day in the first select named d (day 14 is index 13), then presses the daily-display
        /// button. The year is left as is, so this serves the current month.
        /// </summary>
        private void select_mmdd(int[] s_yymm)
        {
            //月・日を戻す処理
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("select");
            int flg = 0;

            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("name") == "m")
                {
                    // Only the first m select is set; later ones only raise flg.
                    if (flg == 0)
                    {
                        elem.Children[s_yymm[1] - 1].SetAttribute("selected", "selected");
                    }
                    flg++;
                }
                if (elem.GetAttribute("name") == "d")
                {
                    elem.Children[day - 1].SetAttribute("selected", "selected");
                    // Stops at the first d select.
                    break;
                }
            }
            Web_submit("日次データ表示");
        }

        /// <summary>
        /// Previous-month version of select_mmdd that also chooses the year by option value, e.g.
        /// 2023 for 202312. Month and day are set only after the first y select has been seen, and
        /// nothing is selected or submitted when B_yymm is 0.
        /// </summary>
        private void select_yymm2(int[] s_yymm)
        {
            //月・日を戻す処理
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("select");
            if (B_yymm != 0)
            {
                int flg = 0;
                foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
                {
                    if (elem.GetAttribute("name") == "y")
                    {
                        if (flg == 0)
                        {
                            foreach (System.Windows.Forms.HtmlElement item in elem.GetElementsByTagName("option"))
                            {
                                if (item.GetAttribute("value") == s_yymm[0].ToString())
                                {
                                    item.SetAttribute("selected", "selected");
                                    break;
                                }
                            }
                        }
                        flg++;
                    }
                    if (elem.GetAttribute("name") == "m")
                    {
                        if (flg == 1)
                        {
                            elem.Children[s_yymm[1] - 1].SetAttribute("selected", "selected");
                        }
                    }
                    if (elem.GetAttribute("name") == "d")
                    {
                        if (flg == 1)
                        {
                            elem.Children[day - 1].SetAttribute("selected", "selected");
                            break;
                        }
                    }
                }
                Web_submit("日次データ表示");                                              //送信ボタンを選択
            }
        }
        /// <summary>
        /// Called when the current month's access loop reaches day 0. With a previous month, it
        /// points R_select at that month's rows, sets day to its last day (31 for 202312), selects
        /// pc and the date and moves to state 72; without one it finishes at once.
        /// </summary>
        private void next_job()                                                         //前月取得
        {
            if (B_yymm == 0)
            {
                //end処理
                END_Message();
            }
            else
            {
                total = 0;
                R_select = d_daySales.Select("int_yymm='" + B_yymm + "' AND mall='" + cst.part[0] + "'", "Item");
                int_parts = mm_Change(B_yymm);
                day = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);

                // PC_flg was reset to 0 in state 71, so this chooses pc.
                select_PC();
                select_yymm2(int_parts);
                DocCompCondition = 72;
            }
        }
        /// <summary>
        /// Clicks the input whose id matches PC_flg: 0 pc, 1 mobile, 2 smp. The access loop calls
        /// it before PC_flg goes past 2, so the device pages are read in that order.
        /// </summary>
        private void select_PC()                                                        //PCは0から
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("input");
            string strVal = "";
            switch (PC_flg)
            {
                case 0:
                    strVal = "pc";
                    break;
                case 1:
                    strVal = "mobile";
                    break;
                case 2:
                    strVal = "smp";
                    break;
            }

            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("id") == strVal)
                {
                    elem.InvokeMember("click");
                    break;
                }
            }
        }
        #endregion

        #region text_get4 ・・・アクセス分析→当日分を選び、契約転換数リストから購入したをテキスト出力する
        /// <summary>
        /// Returns the displayed day's access figure: the third cell of the row right after the row
        /// with background #ffc670, with commas removed, so 1,234 gives 1234. A page with an input
        /// error, or without that row, gives 0.
        /// </summary>
        private int text_get4()
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("tr");
            if (!webB1.Document.Body.InnerText.Contains("入力エラー"))
            {
                foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
                {
                    if (elem.GetAttribute("bgcolor") == "#ffc670")
                    {
                        string strThirdV = elem.NextSibling.Children[2].InnerText;
                        strThirdV = strThirdV.Replace(",", "");
                        return int.Parse(strThirdV);
                    }
                }
            }
            return 0;
        }
        #endregion

        #region ConvertRate - 転換率計算
        /// <summary>
        /// Fills the Item 3 row with orders divided by access counts times 1000 for each day: 12
        /// orders over 800 accesses gives 15. If either value is 0 the rate is 0, so no division by
        /// zero occurs. The previous month is filled for all its days, the current month for days 1
        /// to today, and on the 1st only day 1 is set to 0.
        /// </summary>
        private void ConvertRate()
        {
            int nDay = System.DateTime.Today.Day;
            double dbl1, dbl2;
            //先月分
            if (B_yymm != 0)
            {
                int_parts = mm_Change(B_yymm);
                int _int = System.DateTime.DaysInMonth(int_parts[0], int_parts[1]);
                R_select = d_daySales.Select("int_yymm='" + B_yymm + "' AND mall='" + cst.part[0] + "'", "Item");
                for (int i = 2; i < _int + 2; i++)
                {
                    // Row 1 holds orders and row 2 access counts, as filled by ListGet2 and the
                    // access loop.
                    dbl1 = double.Parse(R_select[1][i].ToString());
                    dbl2 = double.Parse(R_select[2][i].ToString());
                    if (dbl1 == 0 || dbl2 == 0) R_select[3][i] = 0;
                    else R_select[3][i] = dbl1 / dbl2 * 1000;
                }
            }
            //当月分
            R_select = d_daySales.Select("int_yymm='" + _yymm + "' AND mall='" + cst.part[0] + "'", "Item");
            if (nDay > 1)
            {
                for (int i = 2; i < nDay + 2; i++)
                {
                    dbl1 = double.Parse(R_select[1][i].ToString());
                    dbl2 = double.Parse(R_select[2][i].ToString());
                    if (dbl1 == 0 || dbl2 == 0) R_select[3][i] = 0;
                    else R_select[3][i] = dbl1 / dbl2 * 1000;
                }
            }
            else R_select[3][2] = 0;


        }
        #endregion

        #region strAds - 広告データテーブルに格納
        /// <summary>
        /// Adds a d_Ads row built from the dictionary, then a dt_url row with the ad's ID, status
        /// and submit value. An exception is shown, and the remaining steps for that ad are
        /// skipped.
        /// </summary>
        private void strAds(Dictionary<string, string> arrData1)
        {
            try
            {
                #region Table1new - table1(DataTable)の新規行を生成して格納
                DataRow dr = d_Ads.NewRow();
                dr["ID"] = arrData1["ID"];
                dr["Subject"] = arrData1["Subject"];
                dr["Money"] = arrData1["Money"];
                dr["Media"] = arrData1["Media"];
                dr["No"] = arrData1["No"];
                dr["S_term"] = arrData1["S_term"];
                dr["E_term"] = arrData1["E_term"];
                dr["DayNum"] = arrData1["DayNum"];
                dr["memo"] = arrData1["memo"];
                dr["mall"] = cst.part[0];
                dr["in_flg"] = "";
                dr["DayGold"] = arrData1["DayGold"];

                d_Ads.Rows.Add(dr);
                #endregion

                #region tableURLに格納
                // dt_url columns are addressed by position, in the order CreateDataTable created
                // them.
                DataRow dr1 = dt_url.NewRow();
                dr1[0] = arrData1["ID"];
                dr1[1] = arrData1["入稿ステータス"];
                dr1[2] = arrData1["入稿url"];
                dt_url.Rows.Add(dr1);
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.DocCompCondition.ToString() + "：広告データ格納エラーが発生しました。\n\n----<詳細>----\n" + ex.Message, "楽天RMSエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 楽天WebLoginの流れ
        /// <summary>
        /// Fills login_id and passwd from the settings and clicks the first submit element; the
        /// next page arrives in state 2.
        /// </summary>
        private void rakutenWeb_login1()
        {
            webB1.Document.All.GetElementsByName("login_id")[0].InnerText = set.R_login_id;     //Rログインに用いるメール
            webB1.Document.All.GetElementsByName("passwd")[0].InnerText = set.R_login_pass;     //Rログインに用いるパス
            webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
        }
        /// <summary>
        /// If the first submit button's value equals the label tested here, the first login counts
        /// as failed: a message is shown and the form closes with Cancel. Otherwise user_id and
        /// user_passwd are filled from the second settings pair and submitted.
        /// </summary>
        private void rakutenWeb_login2()
        {
            if (webB1.Document.All.GetElementsByName("submit")[0].GetAttribute("value") == "楽天会員の認証へ")
            {
                MessageBox.Show("R-Loginの認証に失敗しました。ID/パスワードをご確認ください。", "ログインエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                webB1.Document.All.GetElementsByName("user_id")[0].InnerText = set.R_user_id;     //Rログインに用いるメール
                webB1.Document.All.GetElementsByName("user_passwd")[0].InnerText = set.R_user_pass;     //Rログインに用いるパス
                webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
            }
        }
        /// <summary>
        /// A submit button still labelled ログイン counts as a failed second login and closes the form
        /// with Cancel; otherwise the button is clicked to continue to state 4.
        /// </summary>
        private void rakutenWeb_loginNext()
        {
            if (webB1.Document.All.GetElementsByName("submit")[0].GetAttribute("value") == "ログイン")
            {
                MessageBox.Show("楽天会員の認証に失敗しました。ID/パスワードをご確認ください。", "ログインエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
                webB1.Document.All.GetElementsByName("submit")[0].InvokeMember("click");
        }
        #endregion

        #region line作業の一連の流れ
        /// <summary>
        /// Clicks the first input whose value is the main-menu label tested here and returns true;
        /// returns false when the page has none.
        /// </summary>
        private bool PlusOnePage()
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.Body.GetElementsByTagName("input");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("value") == "RMSメインメニューへ進む")
                {
                    elem.InvokeMember("click");
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Clicks the first link in document order whose text contains s and returns true; returns
        /// false, with no click, when none does.
        /// </summary>
        private bool Web_aTag(string s)
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("a");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.InnerText != null)
                {
                    //月リンク
                    if (elem.InnerText.Contains(s))
                    {
                        elem.InvokeMember("click");
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clicks the first input whose value equals s exactly. It reports nothing, so when no such
        /// input exists no page load follows and only the timer moves the chain on.
        /// </summary>
        private void Web_submit(string s)
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("input");
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                if (elem.GetAttribute("value") == s)
                {
                    elem.InvokeMember("click");
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Ends the scraping: stops the timer, computes the rates, saves and, on success, opens a
        /// blank page. The state is set to 80 first so that the blank page's completion closes the
        /// form with OK; a failed save closes it with Cancel at once.
        /// </summary>
        private void END_Message()//アクセス分析までが終了したのち
        {
            timer.Stop();
            DocCompCondition = 80;
            label2.Text = "★転換率計算 処理中★";
            ConvertRate();  //転換率計算
            if (!DB_Save())
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            label2.Text = "★ 処理終了 ★";
            // The message box is modal, so the blank page opens only after it is dismissed.
            MessageBox.Show("楽天 処理終了", "情報",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            webB1.Navigate("about:blank");
        }

        private void tagScroll()
        {
            System.Windows.Forms.HtmlElementCollection elecolinp = webB1.Document.GetElementsByTagName("input"); string s;
            foreach (System.Windows.Forms.HtmlElement elem in elecolinp)
            {
                s = elem.GetAttribute("name");

                if (s == "menu")
                {
                    elem.ScrollIntoView(true);
                    MessageBox.Show("スクロール完了");
                    break;
                }
            }
        }
        #endregion

        #region データテーブル&DB作成

        private void CreateDataTable()
        {
            // Clear removes rows only; the columns are added on every call.
            dt_url.Clear();
            dt_url.Columns.Add("ID", System.Type.GetType("System.String"));
            dt_url.Columns.Add("入稿ステータス", System.Type.GetType("System.String"));
            dt_url.Columns.Add("入稿url", System.Type.GetType("System.String"));
        }

        /// <summary>
        /// Loads the daily sales and coupon rows of the target and previous month, all ad and
        /// search-word rows of the mall, and the next free daySales ID. When B_yymm is 0 the second
        /// condition asks for month 0. On failure a message is shown, and any table not yet loaded
        /// stays an empty DataTable with no columns.
        /// </summary>
        private void DB_Fill()           //SQLite読込み
        {
            try
            {
                string strCmd;
                System.Data.DataTable dt0 = new System.Data.DataTable();
                DataRow[] drs;

                //デイリーデータを読込む
                strCmd = "SELECT * FROM daySales WHERE (int_yymm =" + _yymm + " and mall = " + cst.part[0] + ") or (int_yymm =" + B_yymm + " and mall = " + cst.part[0] + ")";
                d_daySales = sqlcommon.ExecuteDataTable(strCmd, null);

                //クーポンデータを読込む
                strCmd = "SELECT * FROM dayCoupon WHERE (int_yymm =" + _yymm + " and mall = " + cst.part[0] + ") or (int_yymm =" + B_yymm + " and mall = " + cst.part[0] + ")";
                d_dayCoupon = sqlcommon.ExecuteDataTable(strCmd, null);

                //広告データを読込む
                strCmd = "SELECT * FROM w_Ads WHERE mall = " + cst.part[0];
                d_Ads = sqlcommon.ExecuteDataTable(strCmd, null);

                //サーチワード広告データを読込む
                strCmd = "SELECT * FROM w_Ads_Search WHERE mall = " + cst.part[0];
                d_Ads_Search = sqlcommon.ExecuteDataTable(strCmd, null);

                dt0 = new System.Data.DataTable();
                strCmd = "SELECT * FROM daySales";                 //次のID取得
                dt0 = sqlcommon.ExecuteDataTable(strCmd, null);
                // Sorting by ID descending puts the largest first: with 120 as the largest ID, the
                // next is 121; an empty table starts at 1.
                drs = dt0.Select("", "ID desc");
                if (drs.Length == 0)
                    nextID_s = 1;
                else
                    nextID_s = int.Parse(drs[0]["ID"].ToString()) + 1;

            }
            catch (Exception er1)
            {
                MessageBox.Show("DB読込み中にエラーが発生いたしました。\n\n----<詳細>----\n" + er1.Message, "DB読込み込みエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// All four tables are written in one transaction. Only Added rows are inserted and only
        /// Modified rows are updated; unchanged rows are skipped. An exception skips Commit, so the
        /// transaction is rolled back when it is disposed. flg0 shows in the message which table
        /// and operation failed. It returns false when the save failed.
        /// </summary>
        private bool DB_Save()           //SQLiteに書き込み
        {

            // Column lists shared by daySales and dayCoupon; d1 to d31 are the day columns the
            // scrapers fill by position.
            string strInsert_uriage = "(ID,int_yymm,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,d29,d30,d31,flg,mall,Item) values(@ID,@int_yymm,@d1,@d2,@d3,@d4,@d5,@d6,@d7,@d8,@d9,@d10,@d11,@d12,@d13,@d14,@d15,@d16,@d17,@d18,@d19,@d20,@d21,@d22,@d23,@d24,@d25,@d26,@d27,@d28,@d29,@d30,@d31,@flg,@mall,@Item)";
            string strUpdate_uriage = "int_yymm=@int_yymm,d1=@d1,d2=@d2,d3=@d3,d4=@d4,d5=@d5,d6=@d6,d7=@d7,d8=@d8,d9=@d9,d10=@d10,d11=@d11,d12=@d12,d13=@d13,d14=@d14,d15=@d15,d16=@d16,d17=@d17,d18=@d18,d19=@d19,d20=@d20,d21=@d21,d22=@d22,d23=@d23,d24=@d24,d25=@d25,d26=@d26,d27=@d27,d28=@d28,d29=@d29,d30=@d30,d31=@d31,flg=@flg,mall=@mall,Item=@Item where ID=@ID";

            // w_Ads lists also carry the four item ID columns filled by GetURl.
            string strInsert1 = "(ID,Subject,Money,Media,No,S_term,E_term,DayNum,memo,mall,in_flg,DayGold,商品ID1,商品ID2,商品ID3,商品ID4) values(@ID,@Subject,@Money,@Media,@No,@S_term,@E_term,@DayNum,@memo,@mall,@in_flg,@DayGold,@商品ID1,@商品ID2,@商品ID3,@商品ID4)";
            string strUpdate1 = "Subject=@Subject,Money=@Money,Media=@Media,No=@No,S_term=@S_term,E_term=@E_term,DayNum=@DayNum,memo=@memo,mall=@mall,in_flg=@in_flg,DayGold=@DayGold,商品ID1=@商品ID1,商品ID2=@商品ID2,商品ID3=@商品ID3,商品ID4=@商品ID4 where ID=@ID";
            // w_Ads_Search lists, without item IDs.
            string strInsert = "(ID,Subject,Money,Media,No,S_term,E_term,DayNum,memo,mall,in_flg,DayGold) values(@ID,@Subject,@Money,@Media,@No,@S_term,@E_term,@DayNum,@memo,@mall,@in_flg,@DayGold)";
            string strUpdate = "Subject=@Subject,Money=@Money,Media=@Media,No=@No,S_term=@S_term,E_term=@E_term,DayNum=@DayNum,memo=@memo,mall=@mall,in_flg=@in_flg,DayGold=@DayGold where ID=@ID";

            // Codes: 1 and 2 are the daySales insert and update, 3 and 4 dayCoupon, 5 and 6 w_Ads,
            // 7 and 8 w_Ads_Search; 0 means the error came before any row.
            int flg0 = 0;
            try
            {
                // Its own connection to the same file as sqlcommon, so the transaction covers only
                // these writes.
                using (System.Data.SQLite.SQLiteConnection conn = new System.Data.SQLite.SQLiteConnection(@"data source=" + sqlcommon.db_path))
                {
                    conn.Open();
                    using (System.Data.Common.DbTransaction transaction = conn.BeginTransaction())
                    using (System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(conn))
                    {
                        System.Data.DataRow row;
                        #region 売上
                        // Rows still unchanged since loading are skipped by the switch.
                        foreach (var obj in d_daySales.Rows)
                        {
                            row = (System.Data.DataRow)obj;

                            switch (row.RowState)
                            {
                                case System.Data.DataRowState.Added:   // 新規作成された行
                                    flg0 = 1;
                                    command.CommandText = "insert into daySales " + strInsert_uriage;
                                    sql_Run1(command, row);
                                    break;
                                case System.Data.DataRowState.Modified:  // 修正された行
                                    flg0 = 2;
                                    command.CommandText = "update daySales set " + strUpdate_uriage;
                                    sql_Run1(command, row);
                                    break;
                            }
                        }
                        #endregion

                        #region クーポン
                        foreach (var obj in d_dayCoupon.Rows)
                        {
                            row = (System.Data.DataRow)obj;

                            switch (row.RowState)
                            {
                                case System.Data.DataRowState.Added:   // 新規作成された行
                                    flg0 = 3;
                                    command.CommandText = "insert into dayCoupon " + strInsert_uriage;
                                    sql_Run1(command, row);
                                    break;
                                case System.Data.DataRowState.Modified:  // 修正された行
                                    flg0 = 4;
                                    command.CommandText = "update dayCoupon set " + strUpdate_uriage;
                                    sql_Run1(command, row);
                                    break;
                            }
                        }
                        #endregion

                        #region 楽天市場広告
                        foreach (var obj in d_Ads.Rows)
                        {
                            row = (System.Data.DataRow)obj;

                            switch (row.RowState)
                            {
                                case System.Data.DataRowState.Added:   // 新規作成された行
                                    flg0 = 5;
                                    command.CommandText = "insert into w_Ads " + strInsert1;
                                    sql_Run2(command, row);
                                    break;
                                case System.Data.DataRowState.Modified:  // 修正された行
                                    flg0 = 6;
                                    command.CommandText = "update w_Ads set " + strUpdate1;
                                    sql_Run2(command, row);
                                    break;
                            }
                        }
                        #endregion

                        #region サーチワード広告
                        foreach (var obj in d_Ads_Search.Rows)
                        {
                            row = (System.Data.DataRow)obj;

                            switch (row.RowState)
                            {
                                case System.Data.DataRowState.Added:   // 新規作成された行
                                    flg0 = 7;
                                    command.CommandText = "insert into w_Ads_Search " + strInsert;
                                    sql_Run3(command, row);
                                    break;
                                case System.Data.DataRowState.Modified:  // 修正された行
                                    flg0 = 8;
                                    command.CommandText = "update w_Ads_Search set " + strUpdate;
                                    sql_Run3(command, row);
                                    break;
                            }
                        }
                        #endregion
                        // Reached only after all four tables were written without an exception.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception er1)
            {
                MessageBox.Show(flg0 + " : DB書込み中にエラーが発生いたしました。\n\n----<詳細>----\n" + er1.Message, "DB書込み込みエラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binds one daySales or dayCoupon row. ID, int_yymm and d1 to d31 go through int.Parse, so
        /// a value that is not a whole number throws and the whole save fails; flg, mall and Item
        /// are passed as text.
        /// </summary>
        private void sql_Run1(System.Data.SQLite.SQLiteCommand command, System.Data.DataRow row)
        {
            System.Data.SQLite.SQLiteParameter[] inp1 = {
                    new System.Data.SQLite.SQLiteParameter("@ID", int.Parse(row["ID"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@int_yymm", int.Parse(row["int_yymm"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d1", int.Parse(row["d1"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d2", int.Parse(row["d2"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d3", int.Parse(row["d3"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d4", int.Parse(row["d4"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d5", int.Parse(row["d5"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d6", int.Parse(row["d6"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d7", int.Parse(row["d7"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d8", int.Parse(row["d8"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d9", int.Parse(row["d9"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d10", int.Parse(row["d10"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d11", int.Parse(row["d11"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d12", int.Parse(row["d12"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d13", int.Parse(row["d13"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d14", int.Parse(row["d14"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d15", int.Parse(row["d15"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d16", int.Parse(row["d16"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d17", int.Parse(row["d17"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d18", int.Parse(row["d18"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d19", int.Parse(row["d19"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d20", int.Parse(row["d20"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d21", int.Parse(row["d21"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d22", int.Parse(row["d22"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d23", int.Parse(row["d23"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d24", int.Parse(row["d24"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d25", int.Parse(row["d25"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d26", int.Parse(row["d26"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d27", int.Parse(row["d27"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d28", int.Parse(row["d28"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d29", int.Parse(row["d29"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d30", int.Parse(row["d30"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@d31", int.Parse(row["d31"].ToString())),
                    new System.Data.SQLite.SQLiteParameter("@flg", row["flg"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@mall", row["mall"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Item", row["Item"].ToString())
                };

            command.Parameters.AddRange(inp1);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Binds one w_Ads row as text, including the four item ID columns, which must exist in
        /// d_Ads as loaded from w_Ads.
        /// </summary>
        private void sql_Run2(System.Data.SQLite.SQLiteCommand command, System.Data.DataRow row)
        {
            System.Data.SQLite.SQLiteParameter[] inp1 = {
                    new System.Data.SQLite.SQLiteParameter("@ID", row["ID"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Subject", row["Subject"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Money", row["Money"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Media", row["Media"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@No", row["No"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@S_term", row["S_term"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@E_term", row["E_term"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@memo", row["memo"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@mall", row["mall"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@in_flg", row["in_flg"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@DayGold", row["DayGold"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@商品ID1", row["商品ID1"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@商品ID2", row["商品ID2"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@商品ID3", row["商品ID3"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@商品ID4", row["商品ID4"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@DayNum", row["DayNum"].ToString())
                };
            command.Parameters.AddRange(inp1);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// Binds one w_Ads_Search row as text, without item IDs.
        /// </summary>
        private void sql_Run3(System.Data.SQLite.SQLiteCommand command, System.Data.DataRow row)
        {
            System.Data.SQLite.SQLiteParameter[] inp1 = {
                    new System.Data.SQLite.SQLiteParameter("@ID", row["ID"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Subject", row["Subject"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Money", row["Money"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@Media", row["Media"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@No", row["No"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@S_term", row["S_term"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@E_term", row["E_term"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@memo", row["memo"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@mall", row["mall"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@in_flg", row["in_flg"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@DayGold", row["DayGold"].ToString()),
                    new System.Data.SQLite.SQLiteParameter("@DayNum", row["DayNum"].ToString())
                };
            command.Parameters.AddRange(inp1);
            command.ExecuteNonQuery();
        }
        #endregion

        #region タイトル情報から読み込み状況を感知する
        /// <summary>
        /// ドキュメントのタイトルが変更されたときに発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webB1_DocumentTitleChanged(object sender, EventArgs e)
        {
            //画像の読み込みを止める
            if (DocCompCondition < 6)
            {
                //アイドル時のイベントを追加
                System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
            }
        }
        /// <summary>
        /// WebBrowserコントロールがメッセージの処理を終えて、
        /// アイドル状態になるときに発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_Idle(object sender, EventArgs e)
        {
            // The browser can already be disposed, for example after Close; the handler then only
            // unsubscribes.
            if (webB1.IsDisposed)
            {
                //アイドル時のイベントを削除する
                System.Windows.Forms.Application.Idle -= Application_Idle;
            }
            else if (webB1.ReadyState == WebBrowserReadyState.Complete ||
            webB1.ReadyState == WebBrowserReadyState.Interactive)//完了と対話型
            {
                // Once the document can be used, each image's src is cleared. Each title change
                // before state 6 added one subscription, and each ready call removes one.
                foreach (System.Windows.Forms.HtmlElement el in webB1.Document.GetElementsByTagName("img"))
                {
                    el.SetAttribute("src", "");
                }

                //アイドル時のイベントを削除する
                System.Windows.Forms.Application.Idle -= Application_Idle;
            }
        }
        #endregion
    }
}
