/*
 * Covers start-up pieces: the database created in an empty application data folder, the licence
 * key check and key file, the answer codes of the ad period dialog, and the failure values of the
 * database helpers.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ads.Tests.Helpers;

namespace ads.Tests
{
    public class StartTests
    {
        [Fact]
        public void EmptyAppDataGetsTheDatabase()
        {
            var common = NewAppData();

            Assert.True(File.Exists(common.db_path));
            // sqlite_master lists the tables, and Subset only requires these six names to be
            // present among them.
            var tables = Query("select name from sqlite_master where type='table'").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            Assert.Subset(tables.ToHashSet(), new[] { "w_Ads", "w_Ads_Search", "daySales", "dayCoupon", "s_system", "置換T" }.ToHashSet());
            Assert.Equal("1", Query("select ver from s_system").Rows[0][0].ToString());
            Assert.True(new C_dbcheck().DBVersionCheck());
        }

        [Fact]
        public void LicenceRefusesKeysOfTheWrongForm()
        {
            var key = new C_keyctrl();
            Assert.False(key.Check("", 1));
            Assert.False(key.Check("abc123", 1));
            Assert.False(key.Check("abcd-fgh!j", 1));
        }

        [Fact]
        public void KeyFileKeepsTheFirstLineUntilDeleted()
        {
            NewAppData();
            var key = new C_keyctrl();
            Assert.False(key.FileExistsCheck());

            // Only the first line of what was written comes back, even through a new instance.
            key.CreateKeyFile("firstLine1\r\nsecond");
            Assert.Equal("firstLine1", new C_keyctrl().ReadKeyFile());

            key.DeleteKeyFile();
            Assert.False(key.FileExistsCheck());
        }

        [Fact]
        public void AdgraphyMessageLeavesItsAnswerInText()
        {
            var table = new DataTable();
            foreach (var c in new[] { "Subject", "S_term", "E_term", "Money" }) table.Columns.Add(c);
            DataRow row = table.Rows.Add("Yahoo!トップ", "2024/01/20", "2024/02/10", "22000");

            // The 前月 button is labelled 12月分, the month before the January start date. Each button
            // closes the dialog with OK and leaves its code in Text.
            foreach (var answer in new[] { ("btn_今月", "0"), ("btn_前月", "1"), ("btn_対象外", "3") })
            {
                var dialog = new F_AdgraphyMessage(row, 1);
                Assert.Equal("12月分", Find<Button>(dialog, "btn_前月").Text);
                Assert.Equal(DialogResult.OK, ShowDialogAndClick(dialog, answer.Item1));
                Assert.Equal(answer.Item2, dialog.Text);
            }
        }

        [Fact]
        public void FailingStatementsGiveMinusOneAndNull()
        {
            var common = NewAppData();
            // Nothing is thrown: a missing table gives -1 from ExecuteNonQuery and null from
            // ExecuteReader.
            Assert.Equal(-1, common.ExecuteNonQuery("insert into nosuch values (1)", null));
            Assert.Null(common.ExecuteReader("select * from nosuch", null));
        }
    }
}
