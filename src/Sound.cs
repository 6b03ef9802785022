/*
 * Builds a tune of up to 32 notes and sends it to the device. Note_List and the Sound_List items
 * are kept parallel: adding and deleting change both at the same index, so a list position always
 * matches its byte pair. Send packs the notes as 243, note count, a pitch and length pair per
 * note, then 250. Closing the form shows a new Menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SF17
{
    public partial class Sound : Form
    {
        private AuroraDevice device;
        /// <summary>
        /// Each entry is two bytes: a pitch index from 0 to 8, where 8 is the rest item, and a
        /// length from 1 to 8 in quarter seconds.
        /// </summary>
        private List<byte[]> Note_List = new List<byte[]>();      // 音符(音の高さ,長さ)の一覧
        private const int Max_Note = 32;                           // 音符の最大数

        public Sound()
        {
            InitializeComponent();

            device = new AuroraDevice();

            // 音の高さ(送信値は 0～8 の順)
            Pitch_Combo.Items.AddRange(new string[] { "ド", "レ", "ミ", "ファ", "ソ", "ラ", "シ", "ド(高)", "休符" });
            // 音の長さ(0.25秒単位で 1～8)
            for (int j = 1; j <= 8; j++)
            {
                // j from 1 to 8 gives "0.25秒" through "2.00秒", so the default index 3 is "1.00秒".
                Length_Combo.Items.Add((j * 0.25).ToString("0.00") + "秒");
            }
            // 選択肢のindexの初期値
            Pitch_Combo.SelectedIndex = 0;
            Length_Combo.SelectedIndex = 3;
        }

        #region ｢追加｣ボタン: 音符を一覧の最後に加える
        private void Add_Button_Click(object sender, EventArgs e)
        {
            if (Note_List.Count >= Max_Note)
            {
                MessageBox.Show("音符は" + Max_Note.ToString() + "個までです。", "エラー", MessageBoxButtons.OK);
                return;
            }

            // The length index is shifted by one, so 0.25 s is stored as 1. For example, "ミ" with
            // "0.50秒" becomes {2, 2}.
            Note_List.Add(new byte[] { (byte)Pitch_Combo.SelectedIndex, (byte)(Length_Combo.SelectedIndex + 1) });
            Sound_List.Items.Add(Pitch_Combo.Text + "  " + Length_Combo.Text);
        }
        #endregion

        #region ｢削除｣ボタン: 選んだ音符を一覧から消す
        private void Delete_Button_Click(object sender, EventArgs e)
        {
            int No = Sound_List.SelectedIndex;
            if (No < 0)
            {
                return;
            }

            // Removing at the same index from both lists keeps them aligned.
            Note_List.RemoveAt(No);
            Sound_List.Items.RemoveAt(No);
        }
        #endregion

        #region ｢送信｣ボタン: 音プログラムをウェーブクロックへ送る(243,音符数,高さ,長さ…,250)
        private void Send_Button_Click(object sender, EventArgs e)
        {
            if (Note_List.Count == 0)
            {
                MessageBox.Show("音プログラムが空なので送信しません。", "確認", MessageBoxButtons.OK);
                return;
            }

            List<byte> data = new List<byte>();
            data.Add(243);
            // The count fits in a byte because Add stops at 32. The packet is 3 + 2*count bytes
            // long, so three notes make 9 bytes.
            data.Add((byte)Note_List.Count);
            foreach (byte[] Note in Note_List)
            {
                data.AddRange(Note);
            }
            data.Add(250);

            if (!MyFunction.Send_Data(device, data))
            {
                return;
            }

            MessageBox.Show("音プログラムを送信しました。", "確認", MessageBoxButtons.OK);
        }
        #endregion

        #region 閉じたときメニューに戻る
        private void Sound_FormClosed(object sender, FormClosedEventArgs e)
        {
            Menu f2 = new Menu();
            f2.StartPosition = FormStartPosition.CenterScreen;
            f2.Visible = true;
        }
        #endregion
    }
}
