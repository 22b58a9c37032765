/*
 * Wraps every access to one SQLite file under the user's roaming application data folder, with the
 * path and connection string built once in the constructor. CreateDB builds the schema and the
 * s_system version row on a new file. The query helpers then each open their own connection per
 * call. ExecuteNonQuery and ExecuteReader catch failures and return -1 or null, while
 * ExecuteDataTable, Vacuum and GetSchema let exceptions reach the caller. A reader from
 * ExecuteReader keeps its connection open until the caller closes it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Data;

namespace ads
{
    class SQLiteDBCommon
    {
        
        /// <summary>
        /// DB初期設定
        /// </summary>
        public const string DB_FILE = @"\Robo2DB.db";
        public String AppDataFld = "";
        public string db_path = "";
        /// <summary>
        /// Written into s_system when the schema is created, so the stored row records the layout
        /// this code builds.
        /// </summary>
        public readonly int now_db_version = 1;
        private string connectionstring = "";

        public SQLiteDBCommon()
        {
            // The folder is only computed here; it is created later by CreateDB if it does not
            // exist yet.
            AppDataFld=Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\ExampleVendor\RoboAds";
            db_path = AppDataFld + DB_FILE;
            // Plain file path with no other options, so every connection opened by this class uses
            // the library defaults.
            connectionstring = "Data Source=" + db_path;
        }

        // 新規ファイルの場合はＤＢを作成する
        public void CreateDB()
        {
            // Any exception ends the batch silently. On an existing file the first CREATE TABLE
            // fails, and none of the later statements run.
            try
            {
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(db_path)))
                {
                    //フォルダがない時は作成する
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(db_path));
                }
                // Opening a connection to a path with no file creates an empty database file
                // there.
                using (var cn = new SQLiteConnection(connectionstring))
                {
                    cn.Open();
                    using (var cm = new SQLiteCommand(cn))
                    {
                        // 初期化バッチを実行
                        cm.CommandText = "CREATE TABLE w_Ads(ID text ,Subject text,Money integer,Media text,No text,S_term text,E_term text,DayNum integer,memo text,mall text,in_flg text,DayGold integer,クリック数 text,クリック率 text,クリック単価 text,商品ID1 text,商品ID2 text,商品ID3 text,商品ID4 text)";
                        cm.ExecuteNonQuery();
                        cm.CommandText = "CREATE TABLE w_Ads_Search(ID text ,Subject text,Money integer,Media text,No text,S_term text,E_term text,DayNum integer,memo text,mall text,in_flg text,DayGold integer)";
                        cm.ExecuteNonQuery();
                        
                        // One row per month per flg/mall/Item combination, with int_yymm naming
                        // the month and d1..d31 holding one value per day of that month.
                        cm.CommandText = "CREATE TABLE daySales(ID integer primary key ,int_yymm integer,d1 integer,d2 integer,d3 integer,d4 integer,d5 integer,d6 integer,d7 integer,d8 integer,d9 integer,d10 integer,d11 integer,d12 integer,d13 integer,d14 integer,d15 integer,d16 integer,d17 integer,d18 integer,d19 integer,d20 integer,d21 integer,d22 integer,d23 integer,d24 integer,d25 integer,d26 integer,d27 integer,d28 integer,d29 integer,d30 integer,d31 integer,flg text,mall text,Item text)";
                        cm.ExecuteNonQuery();
                        // SQLite copies only column names and declared types for CREATE TABLE AS,
                        // so dayCoupon has no primary key on ID and starts empty because daySales
                        // is empty.
                        cm.CommandText = "CREATE TABLE dayCoupon AS SELECT * FROM daySales";
                        cm.ExecuteNonQuery();

                        // system情報のテーブルを作る DBのバージョンを一か所だけ書けばいいように
                        cm.CommandText = "CREATE TABLE s_system(ver integer)";
                        cm.ExecuteNonQuery();
                        // The table gets exactly one row, holding now_db_version.
                        cm.CommandText = "INSERT INTO s_system VALUES ("+ now_db_version.ToString()+")";
                        cm.ExecuteNonQuery();

                        cm.CommandText = "CREATE TABLE 置換T (ID INTEGER PRIMARY KEY AUTOINCREMENT," +
                                                            "置換前 TEXT," +
                                                            "置換後 TEXT)";
                        cm.ExecuteNonQuery();

                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// SQLを実行し、実行結果を返す。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <param name="paramlist">SQLパラメータのリスト。</param>
        /// <returns>実行結果</returns>
        public int ExecuteNonQuery(string sql, List<SQLiteParameter> paramlist)
        {
            try
            {
                int recordcnt = 0;
                using (SQLiteConnection cn = new SQLiteConnection(connectionstring))
                {
                    cn.Open();
                    // Running inside a transaction means a failing statement leaves nothing
                    // behind. Disposing the transaction without reaching Commit rolls it back.
                    using (var tran = cn.BeginTransaction())
                    {
                        using (SQLiteCommand cm = new SQLiteCommand(cn))
                        {
                            cm.CommandText = sql;
                            if (paramlist != null)
                            {
                                foreach (SQLiteParameter param in paramlist) cm.Parameters.Add(param);
                            }
                            // Returns the number of rows the statement changed. Callers receive -1
                            // instead when anything in the try block throws.
                            recordcnt = cm.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                }
                return recordcnt;
            }
            catch 
            {
                return -1;
            }
        }

        /// <summary>
        /// SQLを実行し、SQLiteDataReaderオブジェクトを返す。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <param name="paramlist">SQLパラメータのリスト。</param>
        /// <returns>SQLiteDataReaderオブジェクト。</returns>
        public SQLiteDataReader ExecuteReader(string sql, List<SQLiteParameter> paramlist)
        {
            SQLiteConnection cn = null;
            SQLiteCommand cm = null;
            try
            {
                // The connection is not disposed here because the reader returned below still
                // needs it open. On an error both are disposed in the catch.
                cn = new SQLiteConnection(connectionstring);
                cm = new SQLiteCommand(sql, cn);
                if (paramlist != null)
                {
                    foreach (SQLiteParameter param in paramlist) cm.Parameters.Add(param);
                }
                cn.Open();
                // CloseConnection ties the connection's life to the reader. Closing or disposing
                // the returned reader is what releases the database file.
                return cm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (cm != null) cm.Dispose();
                if (cn != null) cn.Dispose();
                // Null means failure here, so callers must check before reading.
                return null;
            }
        }

        /// <summary>
        /// SQLを実行し、結果をDataTableで返す。
        /// </summary>
        /// <param name="sql">SQL文。</param>
        /// <param name="paramlist">SQLパラメータのリスト。</param>
        /// <returns>実行結果。</returns>
        public DataTable ExecuteDataTable(string sql, List<SQLiteParameter> paramlist)
        {
            DataTable dt = new DataTable();

            using (SQLiteConnection cn = new SQLiteConnection(connectionstring))
            {
                using (SQLiteCommand cm = new SQLiteCommand(sql, cn))
                {
                    if (paramlist != null)
                    {
                        foreach (SQLiteParameter param in paramlist) cm.Parameters.Add(param);
                    }
                    // Fill opens the closed connection itself and closes it again afterwards,
                    // which is why no Open call is needed.
                    SQLiteDataAdapter da = new SQLiteDataAdapter(cm);
                    da.Fill(dt);
                }
            }

            return dt;
        }
        /// <summary>
        /// SQLite最適化
        /// </summary>
        public void Vacuum()
        {
            // VACUUM rebuilds the whole file and cannot run inside a transaction, so it runs on
            // its own connection without one.
            using (var cn = new SQLiteConnection(connectionstring))
            {
                cn.Open();
                using (var cm = new SQLiteCommand(cn))
                {
                    cm.CommandText = "vacuum";
                    cm.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// DBテーブルのスキーマ情報を取得します。
        /// </summary>
        /// <returns></returns>
        public DataTable GetSchema()
        {
            DataTable dt = new DataTable();

            using (SQLiteConnection cn = new SQLiteConnection(connectionstring))
            {
                cn.Open();

                // スキーマの取得 
                dt = cn.GetSchema("TABLES");

                cn.Close();
            }
            return dt;

        }

        /// <summary>
        /// 日付をDB用の文字列に変換します。
        /// </summary>
        /// <param name="dt">該当日付。</param>
        /// <returns>文字列。</returns>
        public static string DateTimeConvert(DateTime dt)
        {
            // Uses a 24-hour, zero-padded layout, so a time of 9:05:03 in the morning becomes
            // 09:05:03. Strings in this form sort as text in the same order as the times they
            // stand for.
            return dt.ToString("yyyy-MM-dd HH:mm:ss");
        }


    }
}
