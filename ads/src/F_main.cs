/*
 * Main menu of the tool. Each picture-box button opens one child dialog modally: the handler
 * disables the menu buttons, hides this form, and waits in ShowDialog until the child closes. It
 * then re-enables the buttons and shows the menu again. The settings button also hides and shows
 * the menu but leaves the buttons enabled. On load, the current year and month are stored as a
 * yyyyMM integer in _yymm and passed to the 楽天, Yahoo and order screens. Hover and leave events
 * swap each button's image between its _2 and _1 resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ads
{
    public partial class F_main : Form
    {

        /// <summary>
        /// Current month as yyyyMM. It is set in F_main_Load, which runs before the form is first
        /// shown, and is 0 until then.
        /// </summary>
        private int _yymm = 0;
        private C_const cst = new C_const();

        // イニシャライズ
        //=============================================================
        public F_main()
        {
            InitializeComponent();
        }

        // 各メニュー画面遷移部
        //=============================================================
        
        // 設定
        private void SET_pictureB_Click(object sender, System.EventArgs e)
        {
            // Unlike the other menu handlers, this one does not disable the buttons before opening
            // its dialog.
            F_set fset = new F_set(this);
            this.Hide();
            fset.ShowDialog();
            this.Show();
        }

        // 楽天広告情報取得
        private void R_pictureB_Click(object sender, System.EventArgs e)
        {
            ButtonDisabled();
            // Hiding this form first leaves only the child on screen. ShowDialog blocks until the
            // child closes, so re-enabling and showing happen only after the child is closed.
            F_RMS f_rms = new F_RMS(_yymm,1,this);
            this.Hide();
            f_rms.ShowDialog();
            ButtonEnabled();
            this.Show();
        }

        // Yahoo広告情報取得
        private void Y_pictureB_Click(object sender, System.EventArgs e)
        {
            ButtonDisabled();
            F_Yahoo f_Yahoo = new F_Yahoo(_yymm,1,this);
            this.Hide();
            f_Yahoo.ShowDialog();
            ButtonEnabled();
            this.Show();
        }

        // 受注情報取得
        private void Calendar_pictureB_Click(object sender, System.EventArgs e)
        {
            ButtonDisabled();
            F_web f_web = new F_web(_yymm,this);
            this.Hide();
            f_web.ShowDialog();
            ButtonEnabled();
            this.Show();
        }

        // 広告掲載期間の検索
        private void btn_検索_Click(object sender, System.EventArgs e)
        {
            ButtonDisabled();
            // F_Search is given neither the month nor this form.
            F_Search f_search = new F_Search();
            this.Hide();
            f_search.ShowDialog();
            ButtonEnabled();
            this.Show();
        }

        // データ削除
        private void Del_pictureB_Click(object sender, System.EventArgs e)
        {
            ButtonDisabled();
            // F_deleteDB reads its Owner's desktop position when it loads, so this form must be
            // passed as the owner.
            F_deleteDB fDel = new F_deleteDB(this);
            this.Hide();
            fDel.ShowDialog();
            ButtonEnabled();
            this.Show();
        }
        
        // ボタン有効・無効
        // ========================================================================
        private void Display_Change()
        {
            // Showing the form and then toggling TopMost brings the menu to the front without
            // keeping it above other windows.
            this.Show();
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// ButtonEnabled and ButtonDisabled list the same six buttons; a button added to the menu
        /// needs an entry in both.
        /// </summary>
        private void ButtonEnabled()
        {
            R_pictureB.Enabled = true;
            Y_pictureB.Enabled = true;
            btn_検索.Enabled = true;
            Del_pictureB.Enabled = true;
            SET_pictureB.Enabled = true;
            Calendar_pictureB.Enabled = true;
        }
        private void ButtonDisabled()
        {
            R_pictureB.Enabled = false;
            Y_pictureB.Enabled = false;
            btn_検索.Enabled = false;
            Del_pictureB.Enabled = false;
            SET_pictureB.Enabled = false;
            Calendar_pictureB.Enabled = false;
        }

        // メニュー リモコン
        //=============================================================
        private void F_main_Load(object sender, EventArgs e)
        {
            Display_Change();

            // 表示データの期間設定のため年月を設定
            string num = DateTime.Today.Month.ToString();
            // The month is zero-padded so that year and month join into six digits. Month 3
            // becomes "03", so year Y gives the integer Y*100+3.
            if (num.Length == 1)
            {
                num = "0" + num;
            }
            _yymm = int.Parse(DateTime.Today.Year.ToString() + num);
        }

        // 広告情報取得
        private void R_pictureB_MouseHover(object sender, System.EventArgs e)
        {
            // Each MouseHover sets the button's _2 image, and the matching MouseLeave puts back
            // the _1 image.
            R_pictureB.Image = global::ads.Properties.Resources.rget_2;
        }
        private void R_pictureB_MouseLeave(object sender, System.EventArgs e)
        {
            R_pictureB.Image = global::ads.Properties.Resources.rget_1;
        }

        private void Y_pictureB_MouseHover(object sender, System.EventArgs e)
        {
            Y_pictureB.Image = global::ads.Properties.Resources.yget_2;
        }
        private void Y_pictureB_MouseLeave(object sender, System.EventArgs e)
        {
            Y_pictureB.Image = global::ads.Properties.Resources.yget_1;
        }

        // 設定
        private void SET_pictureB_MouseHover(object sender, System.EventArgs e)
        {
            SET_pictureB.Image = global::ads.Properties.Resources.set_2;
        }
        private void SET_pictureB_MouseLeave(object sender, System.EventArgs e)
        {
            // For SET, Calendar, Del and btn_検索, the _1 image restored on leave is the same
            // resource the designer assigns at startup.
            SET_pictureB.Image = global::ads.Properties.Resources.set_1;
        }

        // Web受注表示
        private void Calendar_pictureB_MouseHover(object sender, System.EventArgs e)
        {
            Calendar_pictureB.Image = global::ads.Properties.Resources.show_2;
        }

        private void Calendar_pictureB_MouseLeave(object sender, System.EventArgs e)
        {
            Calendar_pictureB.Image = global::ads.Properties.Resources.show_1;
        }

        // データ削除
        private void Del_pictureB_MouseHover(object sender, System.EventArgs e)
        {
            Del_pictureB.Image = global::ads.Properties.Resources.del_2;
        }
        
        private void Del_pictureB_MouseLeave(object sender, System.EventArgs e)
        {
            Del_pictureB.Image = global::ads.Properties.Resources.del_1;
        }
        
        // 広告掲載期間割合検索
        private void btn_検索_MouseHover(object sender, System.EventArgs e)
        {
            btn_検索.Image = global::ads.Properties.Resources.search_02;
        }
        private void btn_検索_MouseLeave(object sender, System.EventArgs e)
        {
            btn_検索.Image = global::ads.Properties.Resources.search_01;
        }

    }

}
