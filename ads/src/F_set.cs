/*
 * Shows the login settings, two Properties.Settings values and the 置換T word pairs. Saving writes
 * them back in a fixed order: validate the rows, save the logins, save the other settings, then
 * rewrite 置換T in one transaction. Any step can stop the save, and earlier steps stay saved when a
 * later one fails. The form closes with OK only after every step succeeds.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using CommonSettings;

namespace ads
{
    /// <summary>
    /// 設定画面：ログイン情報、Yahoo!広告の計上月、広告割合の目安、置換Tの語句
    /// </summary>
    public partial class F_set : Form
    {
        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        CommonSetting set = new CommonSetting();
        /// <summary>
        /// Load replaces this with the query result; the grid edits it in place, and Save reads its
        /// rows back.
        /// </summary>
        DataTable dtRepl = new DataTable();

        public F_set(Form owner)
        {
            InitializeComponent();
            // Load positions the form at Owner's location, so owner must not be null.
            this.Owner = owner;
        }

        private void F_set_Load(object sender, EventArgs e)
        {
            txt_R_login_id.Text = set.R_login_id;
            txt_R_login_pass.Text = set.R_login_pass;
            txt_R_user_id.Text = set.R_user_id;
            txt_R_user_pass.Text = set.R_user_pass;
            txt_Y_japan_id.Text = set.Y_japan_id;
            txt_Y_japan_pass.Text = set.Y_japan_pass;

            // 項目の並びは "1" 開始月、"2" 終了月、"3" 毎回確認
            cmb_Y_ads_select.SelectedIndex = int.Parse(Properties.Settings.Default.Y_ads_select) - 1;
            // The designer leaves the NumericUpDown at its default 0 to 100 range, so a stored
            // ads_rate outside that range throws here.
            num_ads_rate.Value = Properties.Settings.Default.ads_rate;

            dtRepl = sqlcommon.ExecuteDataTable("select 置換前,置換後 from 置換T order by ID", null);
            ReplGridView.DataSource = dtRepl;

            SetDesktopLocation(Owner.DesktopLocation.X, Owner.DesktopLocation.Y);
        }

        /// <summary>
        /// 保存ボタン押下イベント
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 編集中のセルと行を表に確定させる
            ReplGridView.EndEdit();
            BindingContext[dtRepl].EndCurrentEdit();

            // 何も入力していない行は除く
            DataRow[] rows = dtRepl.Select("isnull(置換前,'') <> '' or isnull(置換後,'') <> ''");

            // 置換前が空の行は F_web の String.Replace で例外になるため保存しない
            foreach (DataRow row in rows)
            {
                // This check runs before anything is saved. A row with an empty 置換前 but a filled
                // 置換後 passes the Select filter, stops here, and leaves both the settings and the
                // table untouched.
                if (row["置換前"].ToString() == "")
                {
                    MessageBox.Show("置換前が空の行があります。入力するか、行を削除してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            set.R_login_id = txt_R_login_id.Text;
            set.R_login_pass = txt_R_login_pass.Text;
            set.R_user_id = txt_R_user_id.Text;
            set.R_user_pass = txt_R_user_pass.Text;
            set.Y_japan_id = txt_Y_japan_id.Text;
            set.Y_japan_pass = txt_Y_japan_pass.Text;
            set.Save();

            // This is the inverse of the Load mapping; for example, index 1 (終了月) is stored as
            // "2".
            Properties.Settings.Default.Y_ads_select = (cmb_Y_ads_select.SelectedIndex + 1).ToString();
            Properties.Settings.Default.ads_rate = (int)num_ads_rate.Value;
            Properties.Settings.Default.Save();

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                {
                    conn.Open();

                    // If any statement throws, leaving the using block without Commit also rolls
                    // back the delete, so 置換T keeps its old rows.
                    using (System.Data.Common.DbTransaction trn = conn.BeginTransaction())
                    {
                        using (SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            // 画面の並び順で入れ直す（F_web は最初に一致した行で置換する）
                            command.CommandText = "delete from 置換T";
                            command.ExecuteNonQuery();

                            command.CommandText = "insert into 置換T (置換前,置換後) values (@置換前,@置換後)";
                            foreach (DataRow row in rows)
                            {
                                command.Parameters.Clear();
                                // ToString turns a DBNull 置換後 into "", so an empty replacement is
                                // stored as an empty string.
                                command.Parameters.Add(new SQLiteParameter("@置換前", row["置換前"].ToString()));
                                command.Parameters.Add(new SQLiteParameter("@置換後", row["置換後"].ToString()));
                                command.ExecuteNonQuery();
                            }
                        }
                        trn.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The form stays open with the edits, but the settings saved above are not undone.
                MessageBox.Show("置換語句の保存中にエラーが発生いたしました。\n\n" + "----<詳細>----" + "\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタン押下イベント
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing has been written, since saving happens only in btnSave_Click.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
