/*
 * Shows the PC clock, refreshed on each timer1 tick, and sends the current time to the device as
 * 241, hour, minute, second, 250. Closing the form shows a new Menu.
 */
using System;
using System.Windows.Forms;

namespace SF17
{
    public partial class TimeAdjust : Form
    {
        private AuroraDevice device;

        public TimeAdjust()
        {
            InitializeComponent();

            device = new AuroraDevice();
            Time_Label.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        #region PCの現在時刻を表示する
        private void timer1_Tick(object sender, EventArgs e)
        {
            Time_Label.Text = DateTime.Now.ToString("HH:mm:ss");
        }
        #endregion

        #region ｢時刻合わせ｣ボタン: PCの現在時刻をウェーブクロックへ送る(241,時,分,秒,250)
        private void Send_Button_Click(object sender, EventArgs e)
        {
            // Now is read once, so the packet and the confirmation message show the same instant
            // even if the second changes in between.
            DateTime Now = DateTime.Now;
            // Hour, minute and second stay within 0-59, so the byte casts keep their values.
            byte[] data = { 241, (byte)Now.Hour, (byte)Now.Minute, (byte)Now.Second, 250 };

            if (!MyFunction.Send_Data(device, data))
            {
                return;
            }

            MessageBox.Show("時刻 " + Now.ToString("HH:mm:ss") + " を送信しました。", "確認", MessageBoxButtons.OK);
        }
        #endregion

        #region 閉じたときメニューに戻る
        private void TimeAdjust_FormClosed(object sender, FormClosedEventArgs e)
        {
            Menu f2 = new Menu();
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.Visible = true;
        }
        #endregion
    }
}
