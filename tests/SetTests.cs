/*
 * Checks the settings screen. Values typed into it and the replacement rows in its grid are saved,
 * reappear when the screen opens again, and change what other code reads, including the ad titles
 * on the calendar page. The second test shows that one invalid replacement row stops the whole
 * save, settings included.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonSettings;
using Xunit;
using static ads.Tests.Helpers;

namespace ads.Tests
{
    public class SetTests
    {
        [Fact]
        public void SavedSettingsReachTheOtherScreens()
        {
            NewAppData();
            Install();
            var owner = new Form();
            owner.Show();

            var set = new F_set(owner);
            set.Show();
            foreach (var name in new[] { "R_login_id", "R_login_pass", "R_user_id", "R_user_pass", "Y_japan_id", "Y_japan_pass" })
                Find<TextBox>(set, "txt_" + name).Text = name + "-value";
            // Index 2 is stored as the string "3", as asserted after the reload.
            Find<ComboBox>(set, "cmb_Y_ads_select").SelectedIndex = 2;
            Find<NumericUpDown>(set, "num_ads_rate").Value = 7;
            var repl = (DataTable)Find<DataGridView>(set, "ReplGridView").DataSource;
            repl.Rows.Add("楽天", "R");
            repl.Rows.Add("春の新作", "新");
            // The all-null row is not saved: the reopened grid holds only the two filled rows.
            repl.Rows.Add(DBNull.Value, DBNull.Value);
            Assert.Null(MessageOf(() => Click(set, "btnSave")));
            Assert.Equal(DialogResult.OK, set.DialogResult);

            var logins = new CommonSetting();
            Assert.Equal("R_login_id-value", logins.R_login_id);
            Assert.Equal("R_login_pass-value", logins.R_login_pass);
            Assert.Equal("R_user_id-value", logins.R_user_id);
            Assert.Equal("R_user_pass-value", logins.R_user_pass);
            Assert.Equal("Y_japan_id-value", logins.Y_japan_id);
            Assert.Equal("Y_japan_pass-value", logins.Y_japan_pass);
            // Reload drops the in-memory values, so the asserts that follow read what was
            // persisted.
            Properties.Settings.Default.Reload();
            Assert.Equal("3", Properties.Settings.Default.Y_ads_select);
            Assert.Equal(7, Properties.Settings.Default.ads_rate);

            // The screen opens with the saved rows; one removed, the other kept.
            set = new F_set(owner);
            set.Show();
            repl = (DataTable)Find<DataGridView>(set, "ReplGridView").DataSource;
            Assert.Equal(2, repl.Rows.Count);
            Assert.Equal(2, Find<ComboBox>(set, "cmb_Y_ads_select").SelectedIndex);
            repl.Rows[0].Delete();
            Assert.Null(MessageOf(() => Click(set, "btnSave")));
            // Deleting a grid row and saving removes that row from 置換T.
            DataTable saved = Query("select 置換前,置換後 from 置換T");
            Assert.Single(saved.Rows);
            Assert.Equal("春の新作", saved.Rows[0]["置換前"]);

            AddAd("w_Ads", "R1", "春の新作バッグ特集", 3000, "2024/04/02", "2024/04/04", 3, "1", 1000);
            ShowCalendar(202404);
            // The kept rule rewrites 春の新作 as 新 in the title shown on the calendar page.
            Assert.Contains("<p>・新バッグ特集…</p>", ReadHtml("index2.html"));
        }

        [Fact]
        public void RowWithoutSearchWordIsRefused()
        {
            NewAppData();
            var owner = new Form();
            owner.Show();
            var set = new F_set(owner);
            set.Show();
            Find<TextBox>(set, "txt_Y_japan_id").Text = "not-saved";
            ((DataTable)Find<DataGridView>(set, "ReplGridView").DataSource).Rows.Add("", "X");

            // An empty 置換前 cell stops the save. The form stays open, 置換T stays empty, and the
            // login id typed earlier is not stored either.
            Assert.Contains("置換前が空", MessageOf(() => Click(set, "btnSave")));
            Assert.True(set.Visible);
            Assert.Empty(Query("select * from 置換T").Rows);
            Assert.NotEqual("not-saved", new CommonSetting().Y_japan_id);
        }
    }
}
