/*
 * Shows the lines of Data_List in a text box and closes when the button is pressed. The caller
 * must set Data_List before the form loads, because the load handler calls ToArray on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SF17
{
    public partial class Dataview : Form
    {
        public List<string> Data_List;     // 表示する送信データ(共有リスト)

        public Dataview()
        {
            InitializeComponent();
        }

        private void Dataview_Load(object sender, EventArgs e)
        {
            Data_TextBox.Lines = Data_List.ToArray();
        }

        #region ｢閉じる｣ボタン
        private void Close_Button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
