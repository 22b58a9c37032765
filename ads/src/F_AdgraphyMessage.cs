using System;
using System.Data;
using System.Windows.Forms;

namespace ads
{
    /// <summary>
    /// Yahoo!広告をどの月に計上するかを尋ねる。
    /// The answer is left in Text: "0" this month, "1" the month before, "3" no month. F_Yahoo
    /// reads it after ShowDialog returns OK.
    /// </summary>
    public partial class F_AdgraphyMessage : Form
    {
        public F_AdgraphyMessage(DataRow row, int month)
        {
            InitializeComponent();
            Subject_label.Text = row["Subject"].ToString();
            Term_label.Text = row["S_term"] + " ～ " + row["E_term"];
            Money_label.Text = int.Parse(row["Money"].ToString()).ToString("#,0") + " 円";
            btn_今月.Text = month + "月分";
            // 1月の前月は12月
            btn_前月.Text = (month == 1 ? 12 : month - 1) + "月分";
        }

        private void btn_今月_Click(object sender, EventArgs e)
        {
            Answer("0");
        }

        private void btn_前月_Click(object sender, EventArgs e)
        {
            Answer("1");
        }

        private void btn_対象外_Click(object sender, EventArgs e)
        {
            Answer("3");
        }

        private void Answer(string answer)
        {
            this.Text = answer;
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
