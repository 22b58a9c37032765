/*
 * Makes sure the local SQLite database exists and has the expected version. The constructor
 * creates the database file through SQLiteDBCommon when the file is missing. DBVersionCheck then
 * reads ver from s_system. If that value is below SQLiteDBCommon.now_db_version, it calls
 * update_sample, which sets the stored ver to 2 when the stored value is under 2. Construct first,
 * then call DBVersionCheck.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;

namespace ads
{
    class C_dbcheck
    {
        private SQLiteDBCommon sqlcommon = new SQLiteDBCommon();

        public C_dbcheck()
        {
            //データベースファイルがあるか
            if (!File.Exists(sqlcommon.db_path))
            {
                sqlcommon.CreateDB();
            }
        }

        /// <summary>
        /// DBのバージョンをチェック
        /// </summary>
        /// <returns></returns>
        public bool DBVersionCheck()
        {
            //現在のDBバージョン情報
            int nowVer = 0;

            //DBのバージョンチェック
            string strSQL = "select ver from s_system";
            DataTable dt = sqlcommon.ExecuteDataTable(strSQL, null);
            foreach(DataRow row in dt.Rows)
            {
                // With several rows the last row's ver wins. With no rows nowVer stays 0, so the
                // update runs whenever now_db_version is positive. A ver that is not an integer
                // makes int.Parse throw.
                nowVer = int.Parse(row["ver"].ToString());
            }

            //下位互換のバージョンになった場合の更新処理
            if (nowVer < sqlcommon.now_db_version)
            {
                // The error dialog has already been shown by update_sample, so this only passes
                // the failure on to the caller.
                if(!update_sample(nowVer))  return false;
            }
            return true;
        }

        /// <summary>
        /// バージョン2への更新
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        private bool update_sample(int version)
        {
            int update_version = 2;

            //データベースが更新バージョン以下であれば更新する
            if (version < update_version)
            {
                try
                {
                    // Opens a separate connection on the same file and only rewrites the ver
                    // value.
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + sqlcommon.db_path))
                    {
                        conn.Open();
                        using(SQLiteCommand command = new SQLiteCommand(conn))
                        {
                            command.CommandText = "update s_system set ver = " + update_version.ToString();
                            command.ExecuteNonQuery();
                        }
                    }
                    return true;
                }
                catch
                {
                    // Any exception while opening the connection or running the update is reported
                    // here and turned into false.
                    MessageBox.Show("データファイル更新中にエラーが発生しました", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // A version already at 2 or above needs no change and counts as success.
            return true;
        }
    }
}
