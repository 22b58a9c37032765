/*
 * Drives the calendar screen end to end on a fresh application data folder: ads and daily figures
 * are inserted as rows, a month is shown, and the generated HTML pages and the grids' data tables
 * are checked. The first test traces April 2024 from the inserted rows to per-day totals, ratios
 * and the up or down images. The second checks which months the month list offers, and the third
 * checks that installed assets sit where the pages link to them. Each test calls NewAppData and
 * Install before building any screen.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static ads.Tests.Helpers;

namespace ads.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void MonthPagesAndDailyTablesAreWritten()
        {
            NewAppData();
            Install();
            Properties.Settings.Default.ads_rate = 5;
            // R1 runs three days at 10,000 a day and carries A100, which is later found on the
            // day-2 page. R2 adds 1,000 a day across all of April.
            AddAd("w_Ads", "R1", "春の新作バッグ大特集セール", 30000, "2024/04/02", "2024/04/04", 3, "1", 10000, "A100");
            AddAd("w_Ads", "R2", "冬物コート", 52000, "2024/03/20", "2024/05/10", 52, "1", 1000);
            AddAd("w_Ads", "Y_7", "Yahoo!トップ", 2000, "2024/04/10", "2024/04/11", 2, "2", 1000);
            // Item 0 sales, 1 orders, 2 visitors, 3 conversion (per mille)
            int[] rakuten = { 101000, 10, 500, 25 };
            for (int item = 0; item < 4; item++)
            {
                int value = rakuten[item];
                // Mall "1" gets the rakuten figures every day. Mall "2" gets 50,000 sales and 5
                // for each other item, so Yahoo day 10 has 1,000 of ads against 50,000, the 0.02
                // asserted below.
                AddDays("daySales", 1 + item, 202404, "1", item, d => value);
                AddDays("daySales", 5 + item, 202404, "2", item, d => item == 0 ? 50000 : 5);
            }
            // The day-2 sales asserted below are 100,000, which is the 101,000 sales figure less
            // this 1,000 coupon amount.
            AddDays("dayCoupon", 1, 202404, "1", 0, d => 1000);

            var web = ShowCalendar(202404);

            string r = ReadHtml("index2.html");
            Assert.Contains("2024年4月", r);
            Assert.Contains("<a href=\"all2.html\"><img src=\"image/go.png\" border=\"0\"/>(2件)</a>", r);
            // Titles are cut to their first nine characters, and "…" is added even to shorter ones
            // such as 冬物コート.
            Assert.Contains("<p>・春の新作バッグ大特…</p>", r);
            Assert.Contains("<p>・冬物コート…</p>", r);
            // Day 2 totals 10,000 plus 1,000, written with a thousands separator.
            Assert.Contains("value=\"11,000\"", r);
            // April 2024 takes five weeks: the sixth is commented out and no marker is left elsewhere.
            int from = r.IndexOf("<!--"), to = r.IndexOf("-->");
            Assert.True(from < r.IndexOf("★d60") && r.IndexOf("★d66") < to);
            Assert.DoesNotContain("★", r.Remove(from, to - from));

            string y = ReadHtml("y_index2.html");
            Assert.Contains("<a href=\"y_all_not.html\"><img src=\"image/y_go.png\" border=\"0\"/>(0件)</a>", y);
            Assert.Contains("<a href=\"y_all10.html\"><img src=\"image/y_go.png\" border=\"0\"/>(1件)</a>", y);
            Assert.Contains("<p>・Yahoo!トップ…</p>", y);

            for (int day = 1; day <= 30; day++) Assert.True(File.Exists(HtmlFile("all" + day + ".html")));
            // Yahoo day pages are expected only where Y_7 runs, so day 11 exists and day 9 does
            // not. R2 spans all of April, so every Rakuten day has a page.
            Assert.False(File.Exists(HtmlFile("y_all9.html")));
            Assert.True(File.Exists(HtmlFile("y_all11.html")));
            Assert.True(File.Exists(HtmlFile("all_not.html")) && File.Exists(HtmlFile("y_all_not.html")));
            // 1,000 / 100,000 is at or under 5%, 11,000 / 100,000 is over it
            Assert.Contains("image/up.png", ReadHtml("all1.html"));
            Assert.Contains("image/down.png", ReadHtml("all2.html"));
            Assert.Contains("A100", ReadHtml("all2.html"));

            // Each mall's list holds only its own ads, so the Rakuten coat stays off the Yahoo
            // list.
            Assert.Contains("春の新作バッグ大特集セール", ReadHtml("index3-new.html"));
            Assert.Contains("Yahoo!トップ", ReadHtml("y_index3-new.html"));
            Assert.DoesNotContain("冬物コート", ReadHtml("y_index3-new.html"));

            DataRow day2 = ((DataTable)Find<DataGridView>(web, "RGridView").DataSource).Rows[1];
            // Row index 1 is day 2. 11,000 of ads over 100,000 of sales gives 0.11, and the
            // conversion item of 25 per mille gives 0.025.
            Assert.Equal(100000, day2["売上額"]);
            Assert.Equal(11000, day2["広告合計"]);
            Assert.Equal(2, day2["広告件数"]);
            Assert.Equal(0.11, (double)day2["広告割合"], 6);
            Assert.Equal(0.025, (double)day2["転換率"], 6);
            DataRow yday10 = ((DataTable)Find<DataGridView>(web, "YGridView").DataSource).Rows[9];
            Assert.Equal(50000, yday10["売上額"]);
            Assert.Equal(0.02, (double)yday10["広告割合"], 6);

            // The month's list and day pages written again for the same path replace the old ones.
            new C_AdsList("2024/04", HtmlFile("index3-new.html"), "1");
            new C_AdsList_day("2024/04", HtmlFile("all"), "1", day2.Table);
            // Finding "<html" exactly once shows that each file holds a single page, not the new
            // one appended to the old.
            Assert.Single(Regex.Matches(ReadHtml("index3-new.html"), "<html"));
            Assert.Single(Regex.Matches(ReadHtml("all2.html"), "<html"));
        }

        [Fact]
        public void LongAdsListEveryMonthTheyRun()
        {
            NewAppData();
            Install();
            AddAd("w_Ads", "R1", "冬物コート", 61000, "2024/01/15", "2024/03/15", 61, "1", 1000);
            AddAd("w_Ads", "R2", "春物", 30000, "2024/05/01", "2024/05/30", 30, "1", 1000);

            var web = ShowCalendar(202401);

            // R1 spans January to March and R2 runs in May, so the list holds those four months
            // newest first and skips April, when no ad runs.
            Assert.Equal(new[] { "2024/05", "2024/03", "2024/02", "2024/01" }, Find<ComboBox>(web, "mm_combo1").Items.Cast<string>());
        }

        [Fact]
        public void InstallerCopiesTheAssetsWhereTheCalendarReadsThem()
        {
            NewAppData();
            Install();
            // Paths use backslashes under the HTML folder, matching the image/ links the pages
            // carry.
            foreach (var file in new[] { "index3-new.css", "all.css", "image\\go.png", "image\\y_go.png", "image\\all.png", "image\\y_all.png", "image\\up.png", "image\\down.png" })
                Assert.True(File.Exists(HtmlFile(file)), file);
        }
    }
}
