/*
 * Sends an alarm time to the device. The hour and minute combos hold two-digit values 00-23 and
 * 00-59, with 12:00 selected at start. The send button builds a four-byte packet from the selected
 * indexes, and closing the form shows a new Menu.
 */
using System;
using System.Windows.Forms;

namespace SF17
{
    public partial class Setup : Form
    {
        private AuroraDevice device;

        public Setup()
        {
            InitializeComponent();

            device = new AuroraDevice();

            for (int j = 0; j < 24; j++)
            {
                Hour_Combo.Items.Add(j.ToString("D2"));
            }
            for (int j = 0; j < 60; j++)
            {
                Minute_Combo.Items.Add(j.ToString("D2"));
            }
            // 選択肢のindexの初期値
            Hour_Combo.SelectedIndex = 12;
            Minute_Combo.SelectedIndex = 0;
        }

        #region ｢送信｣ボタン: アラーム時刻をウェーブクロックへ送る(242,時,分,250)
        private void Send_Button_Click(object sender, EventArgs e)
        {
            // The items start at 0 in steps of 1, so SelectedIndex equals the number shown. For
            // example, "07" and "30" give the packet 242, 7, 30, 250.
            byte[] data = { 242, (byte)Hour_Combo.SelectedIndex, (byte)Minute_Combo.SelectedIndex, 250 };

            // When Send_Data returns false, the handler returns without the confirmation message.
            if (!MyFunction.Send_Data(device, data))
            {
                return;
            }

            MessageBox.Show("アラーム時刻 " + Hour_Combo.Text + ":" + Minute_Combo.Text + " を送信しました。", "確認", MessageBoxButtons.OK);
        }
        #endregion

        #region 閉じたときメニューに戻る
        private void Setup_FormClosed(object sender, FormClosedEventArgs e)
        {
            Menu f2 = new Menu();
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.Visible = true;
        }
        #endregion
    }
}
