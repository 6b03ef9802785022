/*
 * Turns a stored program into indented text, one command per line, between スタート and エンド. The
 * loading matches DD: when MyConst.Change_Step is set, lines come from cache.sf17 and the flag is
 * cleared. On close, a Menu is shown only if the flag is still clear. Create_Text keeps an indent
 * counter that commands 8 and 9 raise and that 21 and a closing 9 lower.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SF17
{
    public partial class Word : Form
    {
        public int Step_Mode = 0;
        public bool Change_Step = false;

        public Word()
        {
            InitializeComponent();
        }

        private void Word_Shown(object sender, EventArgs e)
        {
            List<string> Share_List = new List<string>();

            //表示切替時は一時ファイルから読み込む
            if (MyConst.Change_Step)
            {
                Share_List = DD.Read_Share_List(MyFunction.Base_Folder_Name() + "cache.sf17");
                MyConst.Change_Step = false;
            }
            Program_Text.Lines = Create_Text(Share_List).ToArray();
            // Select(0, 0) leaves the caret at the start with nothing selected.
            Program_Text.Select(0, 0);
        }

        /// <summary>
        /// 共有リストを１命令１行の文章にする（もし～ここまで、繰り返しの中は字下げ）
        /// </summary>
        private List<string> Create_Text(List<string> Share_List)
        {
            List<string> Text_List = new List<string>();
            // Indent starts at 1, so commands sit one full-width space inside スタート and エンド.
            int indent = 1;
            Text_List.Add("スタート");

            foreach (string item in Share_List)
            {
                string No = MyFunction.CutData(item, 1, ',');
                // For a START or END marker, IndexOf finds no comma and returns -1, so para is the
                // whole marker string; it is unused because the loop skips those lines.
                string para = item.Substring(item.IndexOf(',') + 1);
                if (item == "START" || item == "END")
                {
                    continue;
                }
                else if (No == "20")
                {
                    // Printed one level out, at the same depth as its もし line.
                    Text_List.Add(new string('　', indent - 1) + "そうでなければ");
                }
                else if (No == "21")
                {
                    // Indent drops before printing, so ここまで lines up with its もし line.
                    indent--;
                    Text_List.Add(new string('　', indent) + "ここまで");
                }
                else if (No == "8")
                {
                    Text_List.Add(new string('　', indent) + "もし " + Fro.Com_Detail("if", para) + " ならば");
                    // Lines after もし are one level deeper until a matching 21.
                    indent++;
                }
                else if (No == "9" && MyFunction.CutData(para, 1, ',') == "1")
                {
                    // A 9 whose first parameter is "1" drops the indent before printing. For
                    // example, "9,0" at indent 1 prints at 1 and raises it to 2, the body prints
                    // at 2, and "9,1" prints at 1.
                    indent--;
                    Text_List.Add(new string('　', indent) + Fro.Com_Detail("loop", para));
                }
                else
                {
                    // Any 9 reaching this branch has a first parameter other than "1", so the
                    // indent is raised after its line.
                    Text_List.Add(new string('　', indent) + Fro.Com_Detail(Fro.Get_ComName(No), para));
                    if (No == "9")
                    {
                        indent++;
                    }
                }
            }
            Text_List.Add("エンド");
            return Text_List;
        }

        private void Word_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MyConst.Change_Step == false)
            {
                Menu f2 = new Menu();
                f2.StartPosition = FormStartPosition.CenterScreen;
                f2.Visible = true;
            }
        }
    }
}
