/*
 * Test helpers that give each test a fresh temp config folder, fill the SQLite database through
 * parameterized inserts, query it, and drive WinForms forms by finding controls and clicking
 * buttons. Message boxes and modal dialogs are answered by a 100 ms WinForms timer that ticks
 * inside the message loop opened by the action or by ShowDialog. NewAppData is meant to run first,
 * so the later helpers' new SQLiteDBCommon instances use the folder it sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClassLibrary_set;
using Xunit;

// One database, one settings file and one X display for all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ads.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Points AppData at a new empty folder and creates the database as the start does.
        /// </summary>
        public static SQLiteDBCommon NewAppData()
        {
            // The "N" format gives 32 hex digits without dashes, so each call gets its own folder
            // under ads-tests.
            string dir = Path.Combine(Path.GetTempPath(), "ads-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Set before the constructors below run, so they create their files in the new folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            new C_dbcheck();
            return new SQLiteDBCommon();
        }

        /// <summary>
        /// Does the Windows setup's part: Installer1.Commit with /dir= the program folder.
        /// </summary>
        public static void Install()
        {
            var installer = new Installer1();
            installer.Context = new InstallContext();
            installer.Context.Parameters["dir"] = Path.GetDirectoryName(typeof(Helpers).Assembly.Location);
            // MessageOf returns null only when Commit opens no message box.
            Assert.Null(MessageOf(() => installer.Commit(new Hashtable())));
        }

        public static void Sql(string sql, params object[] values)
        {
            // Parameter names follow each value's position (@p0, @p1, …), which is how the SQL
            // text refers to them.
            var list = values.Select((v, i) => new SQLiteParameter("@p" + i, v)).ToList();
            // A result of -1 fails the test.
            Assert.NotEqual(-1, new SQLiteDBCommon().ExecuteNonQuery(sql, list));
        }

        public static void AddAd(string table, string id, string subject, int money, string from, string to, int days, string mall, int dayGold, string item = "")
        {
            // Only w_Ads gets the 商品ID1 column bound to @p8; for other tables the ninth value is
            // passed but the SQL does not use it.
            string itemCols = table == "w_Ads" ? ",商品ID1" : "";
            string itemVals = table == "w_Ads" ? ",@p8" : "";
            Sql("insert into " + table + " (ID,Subject,Money,S_term,E_term,DayNum,mall,DayGold" + itemCols + ") values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7" + itemVals + ")",
                id, subject, money, from, to, days, mall, dayGold, item);
        }

        /// <summary>One row of daySales or dayCoupon: d1..d31 from perDay.</summary>
        public static void AddDays(string table, int id, int yymm, string mall, int item, Func<int, int> perDay)
        {
            var cols = string.Join(",", Enumerable.Range(1, 31).Select(d => "d" + d));
            // Day d is bound to @p(d+1), so d1..d31 use @p2..@p32 after ID (@p0) and int_yymm
            // (@p1).
            var vals = string.Join(",", Enumerable.Range(1, 31).Select(d => "@p" + (d + 1)));
            var values = new List<object> { id, yymm };
            values.AddRange(Enumerable.Range(1, 31).Select(d => (object)perDay(d)));
            // These fill @p33..@p35, which makes 36 values in all: flg "0", mall, and item as
            // text.
            values.AddRange(new object[] { "0", mall, item.ToString() });
            Sql("insert into " + table + " (ID,int_yymm," + cols + ",flg,mall,Item) values (@p0,@p1," + vals + ",@p33,@p34,@p35)", values.ToArray());
        }

        public static DataTable Query(string sql)
        {
            return new SQLiteDBCommon().ExecuteDataTable(sql, null);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested children; Single throws unless exactly one control has
            // that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs action; the message boxes that it opens are closed, and their text returned (null if none).
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The forms are copied first because Close changes OpenForms during the loop.
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        // The text is read from a non-public field by reflection; if several boxes
                        // close, their texts are joined.
                        text += (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                        f.Close();
                    }
                };
                timer.Start();
                // Ticks arrive only while a message loop runs, such as the modal loop of a message
                // box the action opens.
                action();
            }
            return text;
        }

        /// <summary>Shows a modal dialog, as its caller does, and clicks one of its buttons.</summary>
        public static DialogResult ShowDialogAndClick(Form dialog, string button)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                // Stopping first ensures the button is clicked once, from inside ShowDialog's
                // modal loop.
                timer.Tick += (s, e) => { timer.Stop(); Click(dialog, button); };
                timer.Start();
                return dialog.ShowDialog();
            }
        }

        /// <summary>Opens the calendar for a month as F_main does; it must show no message.</summary>
        public static F_web ShowCalendar(int yymm)
        {
            // A visible owner form is passed to F_web.
            var owner = new Form();
            owner.Show();
            var web = new F_web(yymm, owner);
            Assert.Null(MessageOf(() => web.Show()));
            return web;
        }

        public static string HtmlFile(string name)
        {
            // The path is built with backslash separators.
            return new SQLiteDBCommon().AppDataFld + "\\html\\" + name;
        }

        public static string ReadHtml(string name)
        {
            // The page is decoded as Shift-JIS.
            return File.ReadAllText(HtmlFile(name), Encoding.GetEncoding("shift_jis"));
        }
    }
}
