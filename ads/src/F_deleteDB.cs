/*
 * Dialog that deletes older data up to a month the user picks. On load it lists each distinct
 * year/month prefix of w_Ads.E_term, sorted, behind a blank first entry. The delete button refuses
 * the blank entry. It then removes, in one transaction, the w_Ads and w_Ads_Search rows ending
 * before that month's day 31 and the daySales and dayCoupon rows whose int_yymm is at or before
 * it, and finally vacuums the database. The form is placed over its owner, so it must be built
 * with a non-null owner.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ads
{
    public partial class F_deleteDB : Form
    {
        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        public F_deleteDB(Form owner)
        {
            InitializeComponent();
            this.Owner = owner;
        }
        private void F_deleteDB_Load(object sender, EventArgs e)
        {

            Period_set();
            // Setting TopMost and then clearing it brings the dialog to the front without keeping
            // it above other windows.
            TopMost = true;
            TopMost = false;
            SetDesktopLocation(Owner.DesktopLocation.X, Owner.DesktopLocation.Y);
        }

        /// <summary>
        /// データを削除する対象の期間を作ります
        /// </summary>
        private void Period_set()
        {
            mm_combo1.Items.Clear();

            string sql, YM;
            DataTable dtYM = new DataTable();

            // データベース内のテーブルから終了日を取得する
            sql = "select DISTINCT E_term,SUBSTR(E_term,1,7) from w_Ads  GROUP BY SUBSTR(E_term,1,7)";
            dtYM = sqlcommon.ExecuteDataTable(sql, null);
            dtYM.PrimaryKey = new DataColumn[] { dtYM.Columns["SUBSTR(E_term,1,7)"] };
            // The prefix column is renamed YYMM so that Select can sort by it, which orders the
            // list ascending by text.
            dtYM.Columns[1].ColumnName = "YYMM";
            DataRow[] foundRows = dtYM.Select("", "YYMM");

            // Index 0 is a blank placeholder, which btnDelete_Click treats as no month chosen.
            mm_combo1.Items.Add("");

            for (int i = 0; i < foundRows.Length; i++)
            {
                YM = foundRows[i][1].ToString();

                // A prefix equal to "--" is not offered.
                if (YM != "--")
                    mm_combo1.Items.Add(YM);
            }
            this.mm_combo1.SelectedIndex = 0;
        }

        /// <summary>
        /// 削除ボタン押下イベント
        /// </summary>
        private void btnDelete_Click_1(object sender, EventArgs e)
        {
            // Both buttons stay disabled while the deletion runs and are re-enabled on each return
            // path.
            ButtonControl(false);

            if (mm_combo1.SelectedIndex == 0)
            {
                MessageBox.Show("データを削除する月を選択してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ButtonControl(true);
                return;
            }

            // Delete shows its own message on failure and returns normally, so the dialog closes
            // with OK either way.
            Delete();
            ButtonControl(true);
            this.DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// データ削除
        /// </summary>
        private void Delete()
        {
            // "/31" is appended to the selected yyyy/MM text for the text comparison on E_term,
            // whatever the month's length. The same text with the slash removed gives the integer
            // yyyyMM compared against int_yymm.
            string Ymd = mm_combo1.SelectedItem.ToString() + "/31";
            int iYM = int.Parse(mm_combo1.SelectedItem.ToString().Replace("/", ""));

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                {
                    conn.Open();

                    // The four deletes share one transaction. If any statement throws, the
                    // transaction is disposed without Commit, and none of the deletes take effect.
                    using (System.Data.Common.DbTransaction trn = conn.BeginTransaction())
                    {

                        using (SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            // w_Adsの対象日付より以前を削除する
                            command.CommandText = "delete from w_Ads where E_term <  @日付";
                            command.Parameters.Add(new SQLiteParameter("@日付", Ymd));
                            command.ExecuteNonQuery();

                            // w_Ads_Searchの対象日付より以前を削除する
                            command.CommandText = "delete from w_Ads_Search where E_term < @日付";
                            command.Parameters.Add(new SQLiteParameter("@日付", Ymd));
                            command.ExecuteNonQuery();

                            // daySalesの対象日付より以前を削除する
                            command.CommandText = "delete from daySales where int_yymm <=  @日付";
                            command.Parameters.Add(new SQLiteParameter("@日付", iYM));
                            command.ExecuteNonQuery();

                            // dayCouponの対象日付より以前を削除する
                            command.CommandText = "delete from dayCoupon where int_yymm <=  @日付";
                            command.Parameters.Add(new SQLiteParameter("@日付", iYM));
                            command.ExecuteNonQuery();

                        }
                        trn.Commit();
                    }
                }

                // Vacuum runs only after a successful commit, once the connection above has been
                // closed.
                sqlcommon.Vacuum();

            }
            catch (Exception ex)
            {
                MessageBox.Show("データ削除中にエラーが発生いたしました。\n\n" + "----<詳細>----" + "\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// コントロール制御
        /// </summary>
        private void ButtonControl(bool enable)
        {
            btnDelete.Enabled = enable;
            btnCancel.Enabled = enable;
        }
        /// <summary>
        /// キャンセルボタン押下済み
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
