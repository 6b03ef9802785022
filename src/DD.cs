/*
 * Draws a stored program as a vertical column of icons, each with a text description beside it.
 * When the shared MyConst.Change_Step flag is set on show, the command lines come from cache.sf17
 * in the base folder and the flag is cleared. Otherwise an empty list is drawn, which gives only
 * the start and end icons. Show_Program walks the lines in order and keeps a running y that each
 * Add_Icon call or branch label moves down. On close a new Menu is shown unless Change_Step is set
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SF17
{
    public partial class DD : Form
    {
        public int Step_Mode = 0;
        public bool Change_Step = false;

        public DD()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 一時ファイルから共有リスト（START～END）を読み込む
        /// </summary>
        internal static List<string> Read_Share_List(string fileName)
        {
            List<string> list = new List<string>();
            // Reads with Encoding.Default, the same encoding File_Read_Write.File.File_Save writes
            // with.
            string[] lines = File.ReadAllLines(fileName, Encoding.Default);
            // Keeps the lines from the first "START" through the first "END" after it, with both
            // markers included. For example, {"x","START","1,a","END"} gives
            // {"START","1,a","END"}. The callers skip the markers themselves.
            int S = Array.IndexOf(lines, "START");
            int E = Array.IndexOf(lines, "END", S + 1);
            for (int i = S; i <= E; i++)
            {
                list.Add(lines[i]);
            }
            return list;
        }

        private void DD_Shown(object sender, EventArgs e)
        {
            List<string> Share_List = new List<string>();

            //表示切替時は一時ファイルから読み込む
            if (MyConst.Change_Step)
            {
                Share_List = Read_Share_List(MyFunction.Base_Folder_Name() + "cache.sf17");
                // Clearing the flag here matters because DD_FormClosed checks it. If it stayed
                // set, closing this form would not open the menu again.
                MyConst.Change_Step = false;
            }
            Show_Program(Share_List);
        }

        /// <summary>
        /// アイコンを上から順に並べる
        /// </summary>
        private void Show_Program(List<string> Share_List)
        {
            int x = 10;
            int y = 10;
            Add_Icon("start", "", x, ref y);

            foreach (string item in Share_List)
            {
                // The first comma field is the command number. Numbers 20 and 21 are drawn as
                // plain text lines with a 20-pixel step instead of an icon.
                string No = MyFunction.CutData(item, 1, ',');
                if (item == "START" || item == "END")
                {
                    continue;
                }
                else if (No == "20" || No == "21")
                {
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Location = new Point(x, y);
                    label.Text = No == "20" ? "そうでなければ" : "ここまで";
                    Icon_Panel.Controls.Add(label);
                    y += 20;
                }
                else
                {
                    // Everything after the first comma is passed on as the parameters, so "5,3,1"
                    // gives "3,1". An item with no comma makes IndexOf return -1, so the whole
                    // item is passed.
                    Add_Icon(Fro.Get_ComName(No), item.Substring(item.IndexOf(',') + 1), x, ref y);
                }
            }
            Add_Icon("end", "", x, ref y);
        }

        /// <summary>
        /// アイコンとその内容を１つ追加する
        /// </summary>
        private void Add_Icon(string comName, string para, int x, ref int y)
        {
            string fileName = comName;
            // A loop command whose first parameter is "1" is drawn with the endloop image instead
            // of the loop image.
            if (comName == "loop" && MyFunction.CutData(para, 1, ',') == "1")
            {
                fileName = "endloop";
            }

            PictureBox pic = new PictureBox();
            pic.Image = MyFunction.Image_Read(Application.StartupPath + "\\Img\\Icon\\Fro\\ZU\\Color\\" + fileName + ".gif");
            pic.SizeMode = PictureBoxSizeMode.AutoSize;
            pic.Location = new Point(x, y);
            Icon_Panel.Controls.Add(pic);

            if (comName != "start" && comName != "end")
            {
                Label label = new Label();
                label.AutoSize = true;
                // The label starts 5 pixels right of the icon, and its top is placed 6 pixels
                // above the icon's vertical midpoint.
                label.Location = new Point(x + pic.Width + 5, y + pic.Height / 2 - 6);
                label.Text = Fro.Com_Detail(comName, para);
                Icon_Panel.Controls.Add(label);
            }
            // AutoSize has already sized the picture to the image, so the next row starts 10
            // pixels below this icon's real height.
            y += pic.Height + 10;
        }

        private void DD_FormClosed(object sender, FormClosedEventArgs e)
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
