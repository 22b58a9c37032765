/*
 * Runs the license check, then the database check, and starts F_main only if both pass. Any
 * failure returns from Main and ends the program.
 */
using System;
using System.Windows.Forms;

namespace ads
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ライセンスキーの確認：キーファイルがなければ入力してもらう
            C_keyctrl keyctrl = new C_keyctrl();
            bool newKey = !keyctrl.FileExistsCheck();
            // A newly entered key comes from InputBox, which returns an empty string on Cancel;
            // that empty key goes through Check like any other.
            string key = newKey ? Microsoft.VisualBasic.Interaction.InputBox("ライセンスキーを入力してください。", "ライセンス認証", "") : keyctrl.ReadKeyFile();
            bool valid;
            try
            {
                valid = keyctrl.Check(key, 1);
            }
            catch
            {
                // 形式の崩れたキーは日付の読み取りで例外になる
                valid = false;
            }
            if (!valid)
            {
                // Deleting the key file makes the next start ask for a key again.
                keyctrl.DeleteKeyFile();
                MessageBox.Show("ライセンスキーが有効ではありません。", "ライセンス認証", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (newKey) keyctrl.CreateKeyFile(key);

            // データベースがなければ作成し、バージョンを確認する
            C_dbcheck dbcheck = new C_dbcheck();
            if (!dbcheck.DBVersionCheck()) return;

            Application.Run(new F_main());
        }
    }
}
