/*
 * Runs a borderless launcher window whose picture buttons open other forms modally, start a help
 * page or exit the application. One shared click handler routes each picture by its control name,
 * hides the menu and disposes each modal form after ShowDialog returns. MouseDown and MouseMove
 * let the user drag the window, since it has no title bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SF17
{
    public partial class Menu : Form
    {
        /// <summary>
        /// Pointer position in client coordinates at the last left-button press; Menu_MouseMove
        /// measures its drag offsets from it.
        /// </summary>
        private Point mousePoint;     // マウスポインタの位置

        public Menu()
        {
            InitializeComponent();

        }

        #region ｢X(閉じる)｣ボタンを押したとき、 アプリケーションを終了する
        /// <summary>
        /// Wired to pictureBox8 in the top right; ends the whole application, not just this form.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        #endregion

        #region 各項目をクリック時設定フォームを開く
        private void Menupicture1_Click(object sender, EventArgs e)
        {
            // All seven menu pictures share this handler, so the sender's Name picks the branch; a
            // renamed control matches nothing and the click does nothing.
            string Picture_Name = (sender as PictureBox).Name;

            if (Picture_Name == "Menupicture1")
            {
                // The menu is hidden first; ShowDialog blocks here until that form closes, and
                // Dispose then releases it.
                this.Visible = false;
                DD DD_Form = new DD();
                // Step_Mode and Change_Step are assigned before ShowDialog; only this branch and
                // the Fro and Word branches set them.
                DD_Form.Step_Mode = 0;
                DD_Form.Change_Step = false;
                DD_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                DD_Form.ShowDialog();
                DD_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture2")
            {
                this.Visible = false;
                Fro FSW_Form = new Fro();
                FSW_Form.Step_Mode = 0;
                FSW_Form.Change_Step = false;
                FSW_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                FSW_Form.ShowDialog();
                FSW_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture3")
            {
                this.Visible = false;
                Word Word_Form = new Word();
                Word_Form.Step_Mode = 0;
                Word_Form.Change_Step = false;
                Word_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                Word_Form.ShowDialog();
                Word_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture4")
            {
                this.Visible = false;
                Sound Sound_Form = new Sound();
                Sound_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                Sound_Form.ShowDialog();
                Sound_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture6")
            {
                this.Visible = false;
                Setup Setup_Form = new Setup();
                Setup_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                Setup_Form.ShowDialog();
                Setup_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture7")
            {
                this.Visible = false;
                TimeAdjust TimeAdj_Form = new TimeAdjust();
                TimeAdj_Form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                TimeAdj_Form.ShowDialog();
                TimeAdj_Form.Dispose();
            }
            else if (Picture_Name == "Menupicture8")
            {
                System.Diagnostics.Process help =
                       System.Diagnostics.Process.Start(Application.StartupPath + "\\HTML\\Navi\\SF-17navi.html");
                // Process.Start can return null when no new process starts, hence the
                // null-conditional Dispose, which frees only the handle.
                help?.Dispose();
            }
        }
        #endregion

        #region マウスでフォーム無し画面移動設定
        private void Menu_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                mousePoint = new Point(e.X, e.Y);
            }
        }

        private void Menu_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Adds the pointer's drift from the pressed point; pressed at (100, 50) and now at
                // (110, 45), the window moves right 10 and up 5.
                this.Left += e.X - mousePoint.X;
                this.Top += e.Y - mousePoint.Y;
            }
        }
        #endregion

        private void Menu_Load(object sender, EventArgs e)
        {
            // Refresh makes the splash paint at once, since Close follows immediately with no
            // message loop in between.
            Splush Jyosyou = new Splush();
            Jyosyou.Show();
            Jyosyou.Refresh();
            Jyosyou.Close();
            Jyosyou.Dispose();
            MyFunction.Temp_Folder_Create();
        }

    }
}
