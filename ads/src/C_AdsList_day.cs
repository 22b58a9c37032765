/*
 * Writes one Shift_JIS HTML page for each day of a month that has ads, listing the ads running
 * that day for one mall plus that day's summary figures. The constructor does all the work. It
 * gets the month length from the year/month string, queries each day through DataReadMall_day, and
 * calls CreateHtmlAll_day only when ads exist. That method reads the ads from the shared dtAds
 * field and the summary from the matching MallDT row. Days without ads get no page.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ads
{
    /// <summary>
    /// 広告タイトルを表示する
    /// </summary>
    class C_AdsList_day
    {
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        C_const cst = new C_const();
        /// <summary>
        /// Holds the current day's ads. The constructor loop sets it before each CreateHtmlAll_day
        /// call, and that method reads it here instead of taking it as a parameter.
        /// </summary>
        DataTable dtAds = new DataTable();

        /// <summary>
        /// datestring must begin with year and month separated by '/', e.g. "2015/02". MallDT needs
        /// one row per day of that month in day order, since day N uses row N-1.
        /// </summary>
        public C_AdsList_day(string datestring, string path, string mall, DataTable MallDT)
        {
            int day1 = 1;

            //月の日数を求める
            string[] sDateValue;
            sDateValue = datestring.Split('/');
            // Example: "2016/02" splits into 2016 and 2 and gives 29 days. A non-numeric part
            // makes int.Parse throw before any page is written.
            int day = DateTime.DaysInMonth(int.Parse(sDateValue[0]), int.Parse(sDateValue[1]));
            //月から走らせるテーブル作成
            for (; day1 <= day; day1++)
            {
                DataReadMall_day dataMall = new DataReadMall_day();
                // A new reader is made for each day, and its result replaces dtAds for this pass.
                dtAds = dataMall.DataReadMall_day1(datestring, day1, mall);

                // Empty days write no file, so any older page already written for that day stays
                // in place.
                if (dtAds.Rows.Count != 0)
                {
                    // The row index is zero-based, so day 1 reads MallDT.Rows[0]. A MallDT shorter
                    // than the month throws here once a later day has ads.
                    CreateHtmlAll_day(datestring, day1, path, mall, MallDT.Rows[day1 - 1]);
                }
            }
        }

        /// <summary>
        /// Builds the XHTML page for one day from dtAds and dayrow and writes it as Shift_JIS.
        /// dayrow supplies 広告割合, 広告合計, 売上額, アクセス人数, 売上件数 and 転換率.
        /// </summary>
        private void CreateHtmlAll_day(string datestring, int day, string path, string mall, DataRow dayrow)
        {
            string title, img_id;
            string[] href;
            DateTime d;
            // Only year and month come from datestring; the day in the header is the day argument.
            // If the string does not parse, this day's page is silently not written.
            if (!DateTime.TryParse(datestring + "/01 0:00:00", out d))
                return;

            DateTime d2 = d.AddMonths(1);
            StringBuilder vHtml = new StringBuilder();
            // The first entry of cst.part selects the unprefixed styles and images; any other
            // mall value falls through to the "y_" set.
            if (mall == cst.part[0])
            {
                title = "楽天市場　広告詳細";
                img_id = "";
                href = new string[] { "index2.html", "go.png", "all.png" };
            }
            else
            {
                title = "Yahoo!　広告詳細";
                img_id = "y_";
                href = new string[] { "y_index2.html", "y_go.png", "y_all.png" };
            }
            vHtml.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            vHtml.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            vHtml.AppendLine("<head>");
                vHtml.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\" />");
                    vHtml.AppendLine("<title>" + title + "</title>");
                    vHtml.AppendLine("<link rel=\"stylesheet\" href=\"all.css\" />");
            vHtml.AppendLine("</head>");
            vHtml.AppendLine("<body>");
            vHtml.AppendLine("<div class=\"headr\">");
                vHtml.AppendLine("<p><span class=\"h3\">" + title + "</span>");
                // The count is the number of ads active on that day, taken from dtAds.
                vHtml.AppendLine("<span class=\"font\">現在 " + d.Year + "年" + d.Month + "月" + day + "日  を表示しています  (" + dtAds.Rows.Count+ "件) </span></p>");
                vHtml.AppendLine("<p class=\"link\"><a href=\"" + img_id + "index2.html\"><img src=\"image/" + img_id + "go.png\" border=\"0\"/>広告カレンダーに戻る</a></span></p>");
            vHtml.AppendLine("</div>");
            vHtml.AppendLine("<div class=\"big_box\">");
                vHtml.AppendLine("<div class=\"main\">");
                //タイトル
                vHtml.AppendLine("<table class=\"table_1\">");
                    vHtml.AppendLine("<div class=\"keisai_bun\">");
                    vHtml.AppendLine("<tr>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th\">広告商品名</th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th_2\">広告ID</th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th_2\">金額(円)</br>(日割り)</th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th_3\">掲載期間</th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th_2\">商品ID</th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "th_4\">商品ページのアクセス人数</th>");
                    vHtml.AppendLine("</tr>");

                    int cnt = 0;
                    string backcolor = "";
                    string product_id = "";
                    //各行
                    foreach (DataRow row in dtAds.Rows)
                    {
                        // Even rows get an empty suffix and odd rows "a", so class names alternate
                        // between, e.g., td_3_300 and td_3a_300 for striping.
                        if (cnt % 2 == 0)
                        {
                            backcolor = "";
                        }
                        else
                        {
                            backcolor = "a";
                        }

                        // Both amounts must be integer text. Otherwise int.Parse throws out of the
                        // constructor and later days are not processed. "#,0" renders 15000 as
                        // 15,000.
                        int DayGold = int.Parse(row["DayGold"].ToString());
                        int money = int.Parse(row["Money"].ToString());

                        vHtml.AppendLine("<td class=\"td_3" + backcolor + "_300\">" + row["Subject"] + "</td>");
                        // The Y_ prefix is stripped from ad IDs for display, so Y_123 shows as
                        // 123.
                        vHtml.AppendLine("<td class=\"td_3" + backcolor + "_150\">" + row["ID"].ToString().Replace("Y_", "") + "</td>");
                        vHtml.AppendLine("<td class=\"td_3" + backcolor + "_150\"><p class=\"p_day\">" + money.ToString("#,0") + " </p><p class=\"p_day2\">(" + DayGold.ToString("#,0") + ")</p></td>");
                        vHtml.AppendLine("<td class=\"td_3" + backcolor + "_keisai\">" + row["S_term"] + "<br />" + row["E_term"] + "</td>");
                            product_id = row["商品ID1"].ToString();
                            vHtml.AppendLine("<td class=\"td_3" + backcolor + "_150\"><p class=\"p_id\">" + product_id + "</p>");
                            // 商品ID2 to 商品ID4 follow 商品ID1 until the first empty one. For example,
                            // if 商品ID3 is empty, 商品ID4 is not shown even when it is filled.
                            for (int j = 2; j < 5; j++)
                            {
                                if (row["商品ID" + j.ToString()].ToString().Length == 0) break;
                                vHtml.AppendLine("<p class=\"p_id\">" + row["商品ID" + j.ToString()] + "</p>");
                            }
                        vHtml.AppendLine("</td>");
                        vHtml.AppendLine("<td class=\"td_3" + backcolor + "_access\"> -  </td>");
                    vHtml.AppendLine("</tr>");
                        cnt++;
                    }
                vHtml.AppendLine("</table>");
                //広告効果
                string adimg;
                // 広告割合 is a fraction scaled to percent and compared with the ads_rate setting
                // (default 1). Example: 0.008 gives 0.8, which lies in (0.001, 1], so up.png is
                // shown. 0.02 gives 2 and 0 gives 0, and both show down.png.
                double progress = double.Parse(dayrow["広告割合"].ToString()) * 100;
                double target = Properties.Settings.Default.ads_rate;
                if (0.001 < progress & progress <= target) adimg = "up.png"; else adimg = "down.png";

                vHtml.AppendLine("<div class=\"setumei\">");
                    vHtml.AppendLine("<span class=\"img\"><img src=\"image/" + img_id + "all.png\"></span><span class=\"font2\">本日の広告<span>");
                vHtml.AppendLine("</div>");
                vHtml.AppendLine("<table class=\"table_2\" border=\"1\">");
                    vHtml.AppendLine("<tr>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th4\"><p>広告効果</p></th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th1\"><p>広告費</p><p>日割り合計(円)</p></th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th2\"><p>売上高(円)</p></th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th3\"><p>総アクセス(件)</p></th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th3\"><p>売上件数(件)</p></th>");
                        vHtml.AppendLine("<th class=\"" + img_id + "t2_th4\"><p>転換率(％)</p></th>");
                    vHtml.AppendLine("</tr>");
                    vHtml.AppendLine("<tr>");
                        vHtml.AppendLine("<td class=\"h_image\"><span class=\"the_image\"><img src=\"image/" + adimg + "\" /></span></td>");
                        // These summary columns must hold integer text for int.Parse, or the whole
                        // run stops with an exception.
                        vHtml.AppendLine("<td class=\"t2_td1\">" + int.Parse(dayrow["広告合計"].ToString()).ToString("#,0") + "</td>");
                        vHtml.AppendLine("<td class=\"t2_td2\">" + int.Parse(dayrow["売上額"].ToString()).ToString("#,0") + "</td>");
                        vHtml.AppendLine("<td class=\"t2_td3\">" + int.Parse(dayrow["アクセス人数"].ToString()).ToString("#,0") + "</td>");
                        vHtml.AppendLine("<td class=\"t2_td3\">" + int.Parse(dayrow["売上件数"].ToString()).ToString("#,0") + "</td>");
                        // 転換率 is a fraction. P1 multiplies it by 100 and keeps one decimal, so
                        // 0.125 shows as 12.5 with a percent sign.
                        vHtml.AppendLine("<td class=\"t2_td4\">" + double.Parse(dayrow["転換率"].ToString()).ToString("P1") + "</td>");
                    vHtml.AppendLine("</tr>");
                vHtml.AppendLine("</table>");
            vHtml.AppendLine("</div>");
            vHtml.AppendLine("</div>");
            vHtml.AppendLine("</body>");
            vHtml.AppendLine("</html>");

            // The day file is replaced, so running twice for the same path leaves one page.
            using (StreamWriter sw = new StreamWriter(path + day.ToString() + ".html", false, System.Text.Encoding.GetEncoding("Shift-JIS")))
            {
                // The file name is path followed directly by the day, so path must end with a
                // directory separator: "out/" and day 5 give out/5.html. The encoding matches the
                // Shift_JIS meta tag.
                sw.Write(vHtml);
            }
        }
    }
}
