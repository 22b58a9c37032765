/*
 * Exercises the word search screen and the delete-by-month screen on a fresh database. Rows are
 * inserted directly, buttons are clicked, and the outcome is read from the grid, the message box
 * text and follow-up SQL queries. The search tests check which ads a word matches, their order and
 * mall labels, and the messages for an empty word or no hit. The delete test checks that nothing
 * is removed until a month is chosen, and that choosing one clears that month and every earlier
 * one from all four tables.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ads.Tests.Helpers;

namespace ads.Tests
{
    public class SearchDeleteTests
    {
        [Fact]
        public void WordFindsAdsOfBothTablesOldestFirst()
        {
            NewAppData();
            // Y_1 matches only through its last value, which equals the word. R2, whose last value
            // is coat-01, is expected to stay out, and S2 has no coat at all.
            AddAd("w_Ads", "R1", "winter coat sale", 30000, "2024/02/01", "2024/02/10", 10, "1", 3000);
            AddAd("w_Ads", "Y_1", "top banner", 5000, "2024/01/05", "2024/01/06", 2, "2", 2500, "coat");
            AddAd("w_Ads", "R2", "spring bag", 1000, "2024/03/01", "2024/03/02", 2, "1", 500, "coat-01");
            AddAd("w_Ads_Search", "S1", "search: coat", 2000, "2024/01/20", "2024/01/25", 6, "1", 333);
            AddAd("w_Ads_Search", "S2", "search: bag", 2000, "2024/01/20", "2024/01/25", 6, "1", 333);

            var search = new F_Search();
            search.Show();
            Find<TextBox>(search, "txt_word").Text = "coat";
            Assert.Null(MessageOf(() => Click(search, "btn_検索")));

            var found = (DataTable)Find<DataGridView>(search, "dataGridView1").DataSource;
            // The order follows the start dates 01/05, 01/20 and 02/01, and the rows come from
            // both w_Ads and w_Ads_Search.
            Assert.Equal(new[] { "Y_1", "S1", "R1" }, found.Rows.Cast<DataRow>().Select(r => r["ID"].ToString()));
            // Mall code "2" shows as Yahoo! and "1" as 楽天市場, for search-ad rows too.
            Assert.Equal(new[] { "Yahoo!", "楽天市場", "楽天市場" }, found.Rows.Cast<DataRow>().Select(r => r["モール"].ToString()));
            Assert.Equal("2024/02/10", found.Rows[2]["終了日"].ToString());
        }

        [Fact]
        public void EmptyWordIsRefusedAndNoHitIsSaid()
        {
            NewAppData();
            var search = new F_Search();
            search.Show();

            Assert.Contains("入力", MessageOf(() => Click(search, "btn_検索")));
            // The refused search leaves the grid without any data source.
            Assert.Null(Find<DataGridView>(search, "dataGridView1").DataSource);

            Find<TextBox>(search, "txt_word").Text = "nothing";
            Assert.Contains("ありません", MessageOf(() => Click(search, "btn_検索")));
        }

        static int Count(string table)
        {
            // The single count cell is read as text and parsed, so the result is the same whatever
            // numeric type the query returns.
            return int.Parse(Query("select count(*) from " + table).Rows[0][0].ToString());
        }

        static string Left(string sql)
        {
            // Single throws unless the query returns exactly one row, so each use also asserts
            // that only one row is left.
            return Query(sql).Rows.Cast<DataRow>().Single()[0].ToString();
        }

        [Fact]
        public void DeletingAMonthRemovesItAndTheMonthsBefore()
        {
            NewAppData();
            int id = 1;
            foreach (var month in new[] { 1, 2, 3 })
            {
                string end = "2024/0" + month + "/15";
                AddAd("w_Ads", "R" + month, "ad", 1000, "2024/0" + month + "/01", end, 15, "1", 66);
                AddAd("w_Ads_Search", "S" + month, "ad", 1000, "2024/0" + month + "/01", end, 15, "1", 66);
                // id is shared by both day tables so that every inserted day row gets its own
                // number. int_yymm runs from 202401 to 202403.
                AddDays("daySales", id++, 202400 + month, "1", 0, d => 1);
                AddDays("dayCoupon", id++, 202400 + month, "1", 0, d => 1);
            }
            var owner = new Form();
            owner.Show();

            var del = new F_deleteDB(owner);
            del.Show();
            // With no month chosen the click only warns, and all three rows stay in each table.
            Assert.Contains("選択", MessageOf(() => Click(del, "btnDelete")));
            foreach (var table in new[] { "w_Ads", "w_Ads_Search", "daySales", "dayCoupon" })
                Assert.Equal(3, Count(table));

            var combo = Find<ComboBox>(del, "mm_combo1");
            // Unlike the calendar's list, this one starts with a blank entry and runs oldest
            // first.
            Assert.Equal(new[] { "", "2024/01", "2024/02", "2024/03" }, combo.Items.Cast<string>());
            combo.SelectedItem = "2024/02";
            Assert.Null(MessageOf(() => Click(del, "btnDelete")));
            Assert.Equal(DialogResult.OK, del.DialogResult);

            // Choosing 2024/02 leaves only the March rows in every table, so January was removed
            // along with February.
            Assert.Equal("R3", Left("select ID from w_Ads"));
            Assert.Equal("S3", Left("select ID from w_Ads_Search"));
            Assert.Equal("202403", Left("select int_yymm from daySales"));
            Assert.Equal("202403", Left("select int_yymm from dayCoupon"));
        }
    }
}
