/*
 * Builds a monthly advertising calendar as an XHTML page for one mall and writes it to disk. The
 * constructor does all the work in a fixed order. DataReadList fetches from w_ads the ads of that
 * mall whose S_term–E_term period overlaps the month, ordered by start, and stores them in dtAds.
 * CreateHtmlList then turns dtAds into a table with one column per day, shading the days each ad
 * runs and showing its amount and per-day amount. The header row is repeated every divideline ads,
 * and the page is saved in Shift-JIS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ads
{
    internal class C_AdsList
    {
        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        private C_const cst = new C_const();
        /// <summary>
        /// Holds the month's ads between the two constructor steps: filled by DataReadList before
        /// CreateHtmlList reads it, with rows kept in the query's S_term order.
        /// </summary>
        DataTable dtAds = new DataTable();
        /// <summary>
        /// Both steps run inside the constructor, so the page is already written before a caller
        /// could assign this field; only the initializer value of 8 affects the output.
        /// </summary>
        public int divideline = 8;  // 広告商品の行数が、この値に達する度に再度見出しを入れる。

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C_AdsList(string datestring, string path, string mall)
        {
            // データテーブル作成
            dtAds = DataReadList(datestring, mall);

            // HTMLファイル作成
            CreateHtmlList(datestring,path,mall);
        }

        /// <summary>
        /// 一覧用のデータ
        /// </summary>
        private DataTable DataReadList(string datestring,string mall)
        {
            DataTable dt = new DataTable();
            List<SQLiteParameter> dbParams = new List<SQLiteParameter>();

            // 年月の日数を取得
            string[] yymm = datestring.Split('/');
            // datestring is split as year/month and both parts are parsed as integers, so a
            // non-numeric part or a missing slash throws here. For month 02 of a leap year,
            // DaysInMonth returns 29.
            int intDay = DateTime.DaysInMonth(int.Parse(yymm[0]), int.Parse(yymm[1]));
            // @日付1 is the month's last day and @日付2 its first. The query keeps ads that start on
            // or before the last day and end on or after the first, which is any overlap with the
            // month, so an ad running in from the previous month is included. The bounds are
            // compared as text.
            dbParams.Add(new SQLiteParameter("@日付1", datestring + "/" + intDay.ToString()));
            dbParams.Add(new SQLiteParameter("@日付2", datestring + "/01"));
            dbParams.Add(new SQLiteParameter("@モール", mall));

            dt = sqlcommon.ExecuteDataTable(
                "select * from w_ads where mall=@モール and (S_term <= @日付1 AND E_term >= @日付2) order by S_term", dbParams);
            
            return dt;
        }

        /// <summary>
        /// HTMLファイルを作成
        /// </summary>
        private void CreateHtmlList(string datestring,string path,string mall)
        {

            // 日付取得(初日 + 翌月初日)
            DateTime firstDate;
            // If datestring plus "/01" does not parse as a date, nothing is generated and no file
            // is written.
            if (DateTime.TryParse(datestring + "/01 0:00:00", out firstDate))
            {
                // Exclusive upper bound. Every day loop below runs from the first of the month up
                // to, but not including, the first of the next month, giving 28 to 31 day columns.
                DateTime nextDate = firstDate.AddMonths(1);

                //HTMLソース作成
                StringBuilder sbList = new StringBuilder();

                // タイトル・クラス名
                string strTitle,strTdClass,strThClass;
                // The 楽天市場 title is used when mall equals cst.part[0]; any other value gets the
                // Yahoo! title. strTdClass carries the opening quote plus a class prefix, so "<th
                // class=" + "\"y_" + "th_272\"" yields class="y_th_272", while the first branch
                // yields class="th_272". Day headers get class y_th only in the second case.
                if (mall == cst.part[0])
                {
                    strTitle = "楽天市場　広告掲載カレンダー";
                    strTdClass = "\"";
                    strThClass = "";
                }
                else{
                    strTitle = "Yahoo!　広告掲載カレンダー";
                    strTdClass = "\"y_";
                    strThClass =  " class=\"y_th\"";
                }

                // HTMLソースの作成
                sbList.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
                sbList.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                sbList.AppendLine("<head>");
                // The declared Shift_JIS charset matches the encoding the StreamWriter uses at the
                // end.
                sbList.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\" />");
                sbList.AppendLine("<title>" + strTitle + "</title>");
                sbList.AppendLine("<link rel=\"stylesheet\" href=\"index3-new.css\" />");
                sbList.AppendLine("</head>");
                sbList.AppendLine("<body>");

                sbList.AppendLine("<div class=\"headr\">");
                sbList.AppendLine("<p><span class=\"title\"><span class=\"h3\">" + strTitle + "</span></span>");
                sbList.AppendLine("<span class=\"font\">現在 " + firstDate.Year.ToString() + "年" + firstDate.Month.ToString() + "月 を表示しています </span></p>");
                sbList.AppendLine("</div>");

                sbList.AppendLine("<div class=\"keisai_box\">");
                sbList.AppendLine("<div class=\"keisai\">");
                sbList.AppendLine("</div>");
                sbList.AppendLine("<div class=\"keisai_bun\">");
                sbList.AppendLine(":掲載期間"); 
                sbList.AppendLine("</div>");
                sbList.AppendLine("<div class=\"kome\">※金額欄：()内の数値は一日当たりの金額を表しています。</div>");

                sbList.AppendLine("</div>");

                sbList.AppendLine("<div class=\"main\">");
                sbList.AppendLine("<table id=\"t_style\" border=\"1\">");
                sbList.AppendLine("<tr>");
                sbList.AppendLine("<th class=" + strTdClass + "th_272\">広告商品名</th>");
                for (DateTime dteWk = firstDate; dteWk < nextDate; dteWk = dteWk.AddDays(1))
                {
                    sbList.AppendLine("<th" + strThClass + ">" + dteWk.Day.ToString() + "</th>");
                }
                sbList.AppendLine("<th class=" + strTdClass + "th_70\">金額</th>");
                sbList.AppendLine("<th class=" + strTdClass + "th_70\">備考</th>");
                sbList.AppendLine("</tr>");

                int j = 0;
                foreach (DataRow row in dtAds.Rows)
                {
                    DateTime dteS,dteE;
                    // The start is taken at midnight and the end at 23:59:59, while the day loop
                    // steps through midnights, so both the first and the last day of the term are
                    // shaded. A term wider than the month is clipped to the month's columns. An
                    // unparseable S_term or E_term throws.
                    dteS = DateTime.Parse(row["S_term"].ToString() + " 0:00:00");
                    dteE = DateTime.Parse(row["E_term"].ToString() + " 23:59:59");

                    sbList.AppendLine("<tr>");
                    sbList.AppendLine("<td class=\"td_272\">" + row["Subject"] + "</td>");

                    for (DateTime dteWk = firstDate; dteWk < nextDate; dteWk = dteWk.AddDays(1))
                    {
                        if (dteS <= dteWk && dteE >= dteWk)
                        {
                            sbList.AppendLine("<td class=\"td_change\"></td>");
                        }
                        else
                            sbList.AppendLine("<td></td>");
                    }
                    // Money and DayGold must hold integer text. Each is parsed and written with
                    // group separators, so 1234567 becomes 1,234,567 in a comma-grouping culture.
                    // The daily amount appears in parentheses below the total.
                    sbList.AppendLine("<td class=\"td_70\"><p class=\"p_day\">" +
                        int.Parse(row["Money"].ToString()).ToString("#,0") + "</p><p class=\"p_day2\">(" + 
                        int.Parse(row["DayGold"].ToString()).ToString("#,0") + ")</p></td>");
                    sbList.AppendLine("<td class=\"td_70\"></td>");
                    sbList.AppendLine("</tr>");

                    j += 1;

                    // 行数が、決められた行数に達していれば、再度見出しを付加させる。
                    if ((j % divideline) == 0 && j != dtAds.Rows.Count)
                    {
                        sbList.AppendLine("<tr>");
                        sbList.AppendLine("<th class=" + strTdClass + "th_272\">広告商品名</th>");
                        for (DateTime dteWk = firstDate; dteWk < nextDate; dteWk = dteWk.AddDays(1))
                        {
                            sbList.AppendLine("<th" + strThClass + ">" + dteWk.Day.ToString() + "</th>");
                        }
                        sbList.AppendLine("<th class=" + strTdClass + "th_70\">金額</th>");
                        sbList.AppendLine("<th class=" + strTdClass + "th_70\">備考</th>");
                        sbList.AppendLine("</tr>");
                    }
                }

                sbList.AppendLine("</div>");
                sbList.AppendLine("</body>");
                sbList.AppendLine("</html>");

                // ファイルを作る
                using (StreamWriter sw = new StreamWriter(path, false, Encoding.GetEncoding("Shift-JIS")))
                {
                    // The file at path is replaced rather than appended to, encoded as Shift-JIS,
                    // and closed when the using block ends.
                    sw.Write(sbList);
                }
            }
        }
    }
}
