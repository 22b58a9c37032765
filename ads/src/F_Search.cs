/*
 * Takes a search word and runs one SQLite query over both ad tables through SQLiteDBCommon, then
 * binds the resulting DataTable to the grid. Each row is labelled with a mall name taken from its
 * mall code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ads
{
    /// <summary>
    /// 広告掲載期間の検索
    /// </summary>
    public partial class F_Search : Form
    {
        SQLiteDBCommon sqlcommon = new SQLiteDBCommon();
        C_const cst = new C_const();

        public F_Search()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 検索ボタン押下イベント
        /// </summary>
        private void btn_検索_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is rejected; a word made of spaces still runs the search.
            if (txt_word.Text == "")
            {
                MessageBox.Show("検索する語を入力してください。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();
            lstParameter.Add(new SQLiteParameter("@語", txt_word.Text));
            lstParameter.Add(new SQLiteParameter("@楽天", cst.part[0]));

            // 広告名に語を含むか商品IDが語と同じ広告（サーチワード広告は広告名のみ）を開始日順に
            string cols = "select case mall when @楽天 then '楽天市場' else 'Yahoo!' end as モール,ID,Subject as 広告名,S_term as 開始日,E_term as 終了日,DayNum as 日数,Money as 金額,DayGold as 日割り";
            // Both halves use cols, so the union's columns match. The final order by sorts the
            // combined rows by start date, so rows from both tables interleave. instr matches a
            // substring anywhere, so 夏 finds 夏セール.
            DataTable dt = sqlcommon.ExecuteDataTable(
                cols + " from w_Ads where instr(Subject,@語) > 0 or @語 in (商品ID1,商品ID2,商品ID3,商品ID4)" +
                " union all " + cols + " from w_Ads_Search where instr(Subject,@語) > 0 order by 開始日", lstParameter);

            dataGridView1.DataSource = dt;

            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("該当する広告はありません。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
