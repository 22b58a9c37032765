/*
 * Validates and stores a 10-character license key. CreateDictionary builds two tables that map 62
 * letters and digits to the values 0–61 and back. Check uses them in three steps: it tests the
 * key's shape, compares a checksum character at position 10 with one derived from positions 1 and
 * 6, and reads an expiry date that MarkCodeDay builds from positions 3, 5, 7 and 9. The key is
 * kept as the first line of key.dat in the application data folder, and is written, read and
 * deleted using Shift_JIS. Create_dmmy draws random 10-character strings from the same table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;

namespace ads
{
    public class C_keyctrl
    {
        /// <summary>
        /// Maps a value 0–61 to a key character. dicFromChar is its exact inverse, and both are
        /// filled by the same calls, so a character and its value always match in both directions.
        /// </summary>
        Dictionary<int, char> dicFromInt = new Dictionary<int, char>();
        Dictionary<char, int> dicFromChar = new Dictionary<char, int>();

        /// <summary>
        /// Full path of key.dat. The constructor sets it from SQLiteDBCommon.AppDataFld, and every
        /// file method uses it.
        /// </summary>
        string filepath = "";

        public C_keyctrl()
        {
            // 辞書作成
            CreateDictionary();
            filepath = new SQLiteDBCommon().AppDataFld + "\\key.dat";
        }

        /// <summary>
        /// キーファイルの存在パス
        /// </summary>
        /// <returns>存在したらＴ無かったらＦ</returns>
        internal bool FileExistsCheck()
        {
            // Tests only whether the file exists; its content is not checked here.
            if (System.IO.File.Exists(filepath)) return true; else return false;
        }

        /// <summary>
        /// ダミー文字列生成
        /// </summary>
        /// <returns>文字列</returns>
        public string Create_dmmy()
        {
            // 変数定義
            char[] cryptkey = new char[10];
            string dmmyKey = "";
            // CreateDictionary uses Add, so it must run only while the tables are empty. A second
            // run would throw on duplicate keys, which is why each caller tests Count first.
            if (dicFromInt.Count == 0)
            {
                CreateDictionary();
            }

            // 文字列数値格納
            Random rnd = new Random();
            for (int n = 1; n < cryptkey.Length; n += 2)
            {
                cryptkey[n] = dicFromInt[rnd.Next(0, 61)];
            }

            // 全体に随時
            for (int n = 0; n < cryptkey.Length; n++)
            {
                // Each position gets a random table character. The result matches Check's
                // character pattern, but nothing makes its checksum or date valid.
                cryptkey[n] = dicFromInt[rnd.Next(0, 61)];
            }

            // stringに変換
            for (int hoge = 0; hoge < cryptkey.Length; hoge++)
            {
                dmmyKey += cryptkey[hoge];
            }

            return dmmyKey;
        }

        /// <summary>
        /// キーチェック
        /// </summary>
        /// <param name="strKey">キー</param>
        /// <param name="flg">処理対象=1/関連処理=0</param>
        /// <returns></returns>
        internal bool Check(string strKey, int flg)
        {
            // 判定順
            //  ：文字列チェック
            //  ：1文字目と6文字目からのチェックコードが10文字目と合ってるか
            //  ：日付判定

            // 文字列チェック
            string pattern = @"[0-9a-zA-Z]{10}";
            int intPatternCode = 0;
            char charPatternCode = ' ';
            if (dicFromInt.Count == 0)
            {
                CreateDictionary();
            }

            // 文字列定義チェック
            if (System.Text.RegularExpressions.Regex.IsMatch(strKey, pattern))
            {
                // Checksum step: the table values of characters 1 and 6 are summed and wrapped by
                // CharMove. For example, 'n' (1) plus 'x' (5) gives 6, so character 10 must be
                // 'z'; 'Q' (61) plus 'Q' (61) gives 122, and 122 % 62 = 60, so character 10 must
                // be 'W'.
                intPatternCode = dicFromChar[strKey[0]] + dicFromChar[strKey[5]];
                charPatternCode = dicFromInt[CharMove(intPatternCode)];
                if (charPatternCode == strKey[9])
                {
                    // 日付判定
                    int intDay = MarkCodeDay(strKey);
                    // With flg 1, an expired key is rejected, and 0–6 days left shows a warning
                    // but still returns true; for example, 3 days left gives the dialog and true.
                    // With flg 0, only an expired key is rejected.
                    if (flg == 1)
                    {
                        // 処理対象に使用するならば
                        if (intDay < 0) return false;
                        if (intDay < 7)
                        {
                            MessageBox.Show("もうすぐ 3ヶ月 有効期限が切れます。\n担当者( http://www.kestrelsoft.example/index.html )に連絡してください 。", "有効期限警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return true;
                    }
                    else
                    {
                        // 関連にしか使用しないならば
                        if (intDay < 0) return false;
                        return true;
                    }
                }
                else return false;
            }
            else return false;
        }


        /// <summary>
        /// Wraps a non-negative sum into 0–61 using the table size of 62, so the result is always a
        /// key of dicFromInt.
        /// </summary>
        private int CharMove(int intNumber) {
            return intNumber % dicFromInt.Count;
        }

        /// <summary>
        /// 10文字のキーから有効期限の日付を取得する
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        private int MarkCodeDay(string strKey)
        {
            // dicFromIntが作成されていないならば
            if (dicFromInt.Count == 0)
            {
                CreateDictionary();
            }
            //付属の1文字を抜く
            string month = dicFromChar[strKey[2]].ToString();
            string day = dicFromChar[strKey[4]].ToString();
            string year = dicFromChar[strKey[6]].ToString();
            year += dicFromChar[strKey[8]].ToString();
            // Month is character 3's value, day is character 5's value, and year is the values of
            // characters 7 and 9 joined as text. For example, values 4, 15, 20 and 26 give
            // "2026/4/15". DateTime.Parse uses the current culture and throws a FormatException
            // when the parts are not a real date, such as a month value of 13 or more.
            DateTime enddate = DateTime.Parse(year + "/" + month + "/" + day); // ??/??/??の７文字になっていれば内部でエラーになる
            DateTime nowDate = DateTime.Now;
            // enddate is midnight at the start of the end day. TimeSpan.Days truncates toward
            // zero: 2.5 days ahead gives 2, and any time during the end day gives 0, not a
            // negative number, so Check still accepts the key on that day.
            TimeSpan sa = enddate.Subtract(nowDate);
            return sa.Days;

        }

        /// <summary>
        /// キーファイル作成
        /// </summary>
        /// <param name="strContent">文字列</param>
        internal void CreateKeyFile(string strContent)
        {
            // Passing false overwrites any existing file. The writer is created before the try, so
            // a failure to open the file goes to the caller; only errors during the write show the
            // dialog.
            using (StreamWriter sw = new System.IO.StreamWriter(filepath, false, Encoding.GetEncoding("Shift_JIS")))
            {
                try
                {
                    sw.Write(strContent);
                }
                catch
                {
                    MessageBox.Show("ライセンスキーファイルを保存中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// キーファイル削除
        /// </summary>
        internal void DeleteKeyFile()
        {
            // Does nothing when the file is absent.
            if (this.FileExistsCheck()) File.Delete(filepath);
        }

        /// <summary>
        /// キーファイル読込
        /// </summary>
        /// <returns></returns>
        internal string ReadKeyFile()
        {
            string str = "";
            string nowStr = "";
            List<string> ListStr = new List<string>();
            // The reader is created before the try, so a missing or unreadable file throws to the
            // caller; calling FileExistsCheck first avoids the missing-file case.
            using (StreamReader sr = new System.IO.StreamReader(filepath, Encoding.GetEncoding("Shift_JIS")))
            {
                try
                {
                    while ((nowStr = sr.ReadLine()) != null)
                    {
                        ListStr.Add(nowStr);
                    }
                }
                catch
                {
                    MessageBox.Show("ライセンスキーファイルを読み込み中にエラーが発生しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Only the first line is returned. An empty file, or a read error before any line was
            // read, gives an empty string.
            if (ListStr.Count > 0)
            {
                str = ListStr[0].ToString();
            }
            return str;
        }

        // 辞書作成
        private void CreateDictionary()
        {
            // Each line pairs one value with one character in both tables. This order sets the
            // value of every character, so changing it changes the checksum and date that Check
            // derives from any existing key.
            dicFromInt.Add(0, Convert.ToChar("m")); dicFromChar.Add(Convert.ToChar("m"), 0);
            dicFromInt.Add(1, Convert.ToChar("n")); dicFromChar.Add(Convert.ToChar("n"), 1);
            dicFromInt.Add(2, Convert.ToChar("b")); dicFromChar.Add(Convert.ToChar("b"), 2);
            dicFromInt.Add(3, Convert.ToChar("v")); dicFromChar.Add(Convert.ToChar("v"), 3);
            dicFromInt.Add(4, Convert.ToChar("c")); dicFromChar.Add(Convert.ToChar("c"), 4);
            dicFromInt.Add(5, Convert.ToChar("x")); dicFromChar.Add(Convert.ToChar("x"), 5);
            dicFromInt.Add(6, Convert.ToChar("z")); dicFromChar.Add(Convert.ToChar("z"), 6);
            dicFromInt.Add(7, Convert.ToChar("1")); dicFromChar.Add(Convert.ToChar("1"), 7);
            dicFromInt.Add(8, Convert.ToChar("9")); dicFromChar.Add(Convert.ToChar("9"), 8);
            dicFromInt.Add(9, Convert.ToChar("L")); dicFromChar.Add(Convert.ToChar("L"), 9);
            dicFromInt.Add(10, Convert.ToChar("K")); dicFromChar.Add(Convert.ToChar("K"), 10);
            dicFromInt.Add(11, Convert.ToChar("J")); dicFromChar.Add(Convert.ToChar("J"), 11);
            dicFromInt.Add(12, Convert.ToChar("H")); dicFromChar.Add(Convert.ToChar("H"), 12);
            dicFromInt.Add(13, Convert.ToChar("G")); dicFromChar.Add(Convert.ToChar("G"), 13);
            dicFromInt.Add(14, Convert.ToChar("F")); dicFromChar.Add(Convert.ToChar("F"), 14);
            dicFromInt.Add(15, Convert.ToChar("D")); dicFromChar.Add(Convert.ToChar("D"), 15);
            dicFromInt.Add(16, Convert.ToChar("S")); dicFromChar.Add(Convert.ToChar("S"), 16);
            dicFromInt.Add(17, Convert.ToChar("A")); dicFromChar.Add(Convert.ToChar("A"), 17);
            dicFromInt.Add(18, Convert.ToChar("2")); dicFromChar.Add(Convert.ToChar("2"), 18);
            dicFromInt.Add(19, Convert.ToChar("8")); dicFromChar.Add(Convert.ToChar("8"), 19);
            dicFromInt.Add(20, Convert.ToChar("p")); dicFromChar.Add(Convert.ToChar("p"), 20);
            dicFromInt.Add(21, Convert.ToChar("o")); dicFromChar.Add(Convert.ToChar("o"), 21);
            dicFromInt.Add(22, Convert.ToChar("i")); dicFromChar.Add(Convert.ToChar("i"), 22);
            dicFromInt.Add(23, Convert.ToChar("u")); dicFromChar.Add(Convert.ToChar("u"), 23);
            dicFromInt.Add(24, Convert.ToChar("y")); dicFromChar.Add(Convert.ToChar("y"), 24);
            dicFromInt.Add(25, Convert.ToChar("t")); dicFromChar.Add(Convert.ToChar("t"), 25);
            dicFromInt.Add(26, Convert.ToChar("r")); dicFromChar.Add(Convert.ToChar("r"), 26);
            dicFromInt.Add(27, Convert.ToChar("e")); dicFromChar.Add(Convert.ToChar("e"), 27);
            dicFromInt.Add(28, Convert.ToChar("w")); dicFromChar.Add(Convert.ToChar("w"), 28);
            dicFromInt.Add(29, Convert.ToChar("q")); dicFromChar.Add(Convert.ToChar("q"), 29);
            dicFromInt.Add(30, Convert.ToChar("3")); dicFromChar.Add(Convert.ToChar("3"), 30);
            dicFromInt.Add(31, Convert.ToChar("7")); dicFromChar.Add(Convert.ToChar("7"), 31);
            dicFromInt.Add(32, Convert.ToChar("M")); dicFromChar.Add(Convert.ToChar("M"), 32);
            dicFromInt.Add(33, Convert.ToChar("N")); dicFromChar.Add(Convert.ToChar("N"), 33);
            dicFromInt.Add(34, Convert.ToChar("B")); dicFromChar.Add(Convert.ToChar("B"), 34);
            dicFromInt.Add(35, Convert.ToChar("V")); dicFromChar.Add(Convert.ToChar("V"), 35);
            dicFromInt.Add(36, Convert.ToChar("C")); dicFromChar.Add(Convert.ToChar("C"), 36);
            dicFromInt.Add(37, Convert.ToChar("X")); dicFromChar.Add(Convert.ToChar("X"), 37);
            dicFromInt.Add(38, Convert.ToChar("Z")); dicFromChar.Add(Convert.ToChar("Z"), 38);
            dicFromInt.Add(39, Convert.ToChar("4")); dicFromChar.Add(Convert.ToChar("4"), 39);
            dicFromInt.Add(40, Convert.ToChar("6")); dicFromChar.Add(Convert.ToChar("6"), 40);
            dicFromInt.Add(41, Convert.ToChar("l")); dicFromChar.Add(Convert.ToChar("l"), 41);
            dicFromInt.Add(42, Convert.ToChar("k")); dicFromChar.Add(Convert.ToChar("k"), 42);
            dicFromInt.Add(43, Convert.ToChar("j")); dicFromChar.Add(Convert.ToChar("j"), 43);
            dicFromInt.Add(44, Convert.ToChar("h")); dicFromChar.Add(Convert.ToChar("h"), 44);
            dicFromInt.Add(45, Convert.ToChar("g")); dicFromChar.Add(Convert.ToChar("g"), 45);
            dicFromInt.Add(46, Convert.ToChar("f")); dicFromChar.Add(Convert.ToChar("f"), 46);
            dicFromInt.Add(47, Convert.ToChar("d")); dicFromChar.Add(Convert.ToChar("d"), 47);
            dicFromInt.Add(48, Convert.ToChar("s")); dicFromChar.Add(Convert.ToChar("s"), 48);
            dicFromInt.Add(49, Convert.ToChar("a")); dicFromChar.Add(Convert.ToChar("a"), 49);
            dicFromInt.Add(50, Convert.ToChar("5")); dicFromChar.Add(Convert.ToChar("5"), 50);
            dicFromInt.Add(51, Convert.ToChar("0")); dicFromChar.Add(Convert.ToChar("0"), 51);
            dicFromInt.Add(52, Convert.ToChar("P")); dicFromChar.Add(Convert.ToChar("P"), 52);
            dicFromInt.Add(53, Convert.ToChar("O")); dicFromChar.Add(Convert.ToChar("O"), 53);
            dicFromInt.Add(54, Convert.ToChar("I")); dicFromChar.Add(Convert.ToChar("I"), 54);
            dicFromInt.Add(55, Convert.ToChar("U")); dicFromChar.Add(Convert.ToChar("U"), 55);
            dicFromInt.Add(56, Convert.ToChar("Y")); dicFromChar.Add(Convert.ToChar("Y"), 56);
            dicFromInt.Add(57, Convert.ToChar("T")); dicFromChar.Add(Convert.ToChar("T"), 57);
            dicFromInt.Add(58, Convert.ToChar("R")); dicFromChar.Add(Convert.ToChar("R"), 58);
            dicFromInt.Add(59, Convert.ToChar("E")); dicFromChar.Add(Convert.ToChar("E"), 59);
            dicFromInt.Add(60, Convert.ToChar("W")); dicFromChar.Add(Convert.ToChar("W"), 60);
            dicFromInt.Add(61, Convert.ToChar("Q")); dicFromChar.Add(Convert.ToChar("Q"), 61);
        }
    }
}
