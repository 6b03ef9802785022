/*
 * Provides the flowchart editor for one routine, in which slot n of Com_Info[Access_Routine, n] is
 * shown by a PictureBox named "Drop_Image" plus n. Zukei_Output repaints that box from the icon
 * path that Change_Image builds and the caption that Com_Detail builds. Pressing a box either
 * starts a drag of the selected boxes or starts a connector line, depending on where the press
 * lands. Mouse move then shifts the boxes or tracks the line end, and mouse up writes the new
 * positions or links back into Com_Info, pushing an undo record first. Dropping a palette item on
 * a box replaces its command and asks for parameters through Fro_Para, while clicking a single
 * selected box builds editor controls that OK_Button_Click packs back into the comma-separated
 * Para string. Undo entries are a numeric code, "=", then each affected command's fields joined by
 * "-", with several commands joined by "/".
 */
namespace SF17
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Fro : Form
    {
        /// <summary>
        /// コンボボックスを作成
        /// </summary>
        private void Create_Combo(int No)
        {
            // Builds the command-kind drop-down for slot No at fixed coordinates on Command_Panel,
            // with the OK button below it; the items offered depend on the command name, and their
            // order is the kind index kept in the first Para field.
            Command_Kind_Combo = new ComboBox();
            Command_Kind_Combo.Size = new Size(150, 20);
            Command_Kind_Combo.Location = new Point(3, 359);
            Command_Kind_Combo.Name = "Command_Kind_Combo";
            // DropDownList lets the user pick only listed items, so SelectedIndex is a valid kind
            // that OK_Button_Click can store as field 0.
            Command_Kind_Combo.DropDownStyle = ComboBoxStyle.DropDownList;

            // Item order must line up with Com_Detail and with Fro_Para's kind numbers: for
            // "timer", index 3 is the stop that ends when it gets brighter, which Com_Detail also
            // reads as field 0 == "3".
            if (Com_Info[Access_Routine, No].Command_Name == "full_time")
            {
                Command_Kind_Combo.Items.Add("フルカラーLED点灯");
                Command_Kind_Combo.Items.Add("フェードイン");
                Command_Kind_Combo.Items.Add("フェードアウト");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "full_conti")
            {
                Command_Kind_Combo.Items.Add("フルカラーLED点灯(連続)");
                Command_Kind_Combo.Items.Add("フルカラーLED消灯");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "light_led")
            {
                Command_Kind_Combo.Items.Add("バックライト点灯");
                Command_Kind_Combo.Items.Add("バックライト点灯(連続)");
                Command_Kind_Combo.Items.Add("バックライト消灯");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "sound")
            {
                Command_Kind_Combo.Items.Add("確認音１を鳴らす");
                Command_Kind_Combo.Items.Add("確認音２を鳴らす");
                Command_Kind_Combo.Items.Add("確認音３を鳴らす");
                Command_Kind_Combo.Items.Add("音プログラム再生");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "timer")
            {
                Command_Kind_Combo.Items.Add("動作停止(時間)");
                Command_Kind_Combo.Items.Add("動作停止(時間or音センサ)");
                Command_Kind_Combo.Items.Add("動作停止(時間orSWセンサ)");
                Command_Kind_Combo.Items.Add("動作停止(時間or明るくなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or暗くなる)");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "wait")
            {
                Command_Kind_Combo.Items.Add("音入力があるまで停止");
                Command_Kind_Combo.Items.Add("SWが押されるまで停止");
                Command_Kind_Combo.Items.Add("明るくなるまで停止");
                Command_Kind_Combo.Items.Add("暗くなるまで停止");
                Command_Kind_Combo.Items.Add("アラーム時刻になるまで停止");
                Command_Kind_Combo.Items.Add("設定時刻になるまで停止");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "if")
            {
                Command_Kind_Combo.Items.Add("SWがONなら");
                Command_Kind_Combo.Items.Add("SWがOFFなら");
                Command_Kind_Combo.Items.Add("設定値より明るければ");
                Command_Kind_Combo.Items.Add("設定値より暗ければ");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "loop")
            {
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "routine")
            {
                Command_Kind_Combo.Items.Add("サブルーチン");
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "display")
            {
                Command_Kind_Combo.Items.Add("キャラクター表示");
            }

            // CutData counts fields from 1, so this reads field 0; a "full_time" Para starting
            // "2," preselects the fade-out item. SelectedIndex is set before the handler is
            // attached, so the initial selection does not rebuild the parameter controls. A value
            // beyond the item count makes this assignment throw.
            Command_Kind_Combo.SelectedIndex = int.Parse(MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ','));

            Command_Kind_Combo.SelectedIndexChanged += new EventHandler(this.Command_Kind_Combo_Changed);
            Command_Panel.Controls.Add(Command_Kind_Combo);

            OK_Button = new Button();
            OK_Button.Size = new Size(141, 23);
            OK_Button.Location = new Point(9, 619);
            OK_Button.Text = "OK";
            OK_Button.Name = "OK_Button";
            OK_Button.BackColor = SystemColors.Control;
            // Pressing Enter in the form then acts like clicking OK.
            this.AcceptButton = OK_Button;
            OK_Button.Click += new EventHandler(this.OK_Button_Click);
            Command_Panel.Controls.Add(OK_Button);
        }

        /// <summary>
        /// Repaints slot cNo onto a new graphic_width by graphic_height bitmap: first the command
        /// icon at its own size at the top-left, then, for every command except start and end, a
        /// caption centred in the whole box.
        /// </summary>
        private void Zukei_Output(int cNo)
        {
            Bitmap bitmap = new Bitmap(this.graphic_width, this.graphic_height);
            Image before = this.Drop_Image[cNo].Image;
            // The tag marks the bitmap as made here, so the next repaint can dispose it.
            bitmap.Tag = "Zukei";
            // The new bitmap is put in place before the old one is disposed, so the box never
            // shows a disposed image.
            this.Drop_Image[cNo].Image = bitmap;
            if (before != null && "Zukei".Equals(before.Tag)) before.Dispose();   //前に描いた図形を破棄（パレットの絵はそのまま）
            Graphics graphics = Graphics.FromImage(this.Drop_Image[cNo].Image);
            // The icon file is loaded, copied into the bitmap and disposed at once, because only
            // its pixels are kept.
            Image image = MyFunction.Image_Read(this.Change_Image(this.Access_Routine, cNo));
            graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            image.Dispose();

            if (Com_Info[Access_Routine, cNo].Command_Name != "start" && Com_Info[Access_Routine, cNo].Command_Name != "end")
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                string str = Com_Detail(Com_Info[Access_Routine, cNo].Command_Name, Com_Info[Access_Routine, cNo].Para);

                if (Com_Info[Access_Routine, cNo].Command_Name == "full_time")
                {
                    // This is a plain substring search, so the zero run may sit anywhere in Para.
                    // For "0,0,0,0,4,0", Com_Detail gives "ﾌﾙｶﾗｰLED 1秒" and the replace turns it
                    // into "ﾌﾙｶﾗｰLED 消灯 1秒".
                    if (Com_Info[Access_Routine, cNo].Para.IndexOf("0,0,0,0") != -1)
                    {
                        str = str.Replace("LED", "LED 消灯");
                    }
                }

                if (Com_Info[Access_Routine, cNo].Command_Name == "routine")
                {
                    // The second Para field is a 1-based routine number, hence the -1: "0,2,..."
                    // appends MyConst.SubTitle[1].
                    str = str + "　　" + MyConst.SubTitle[int.Parse(MyFunction.CutData(Com_Info[Access_Routine, cNo].Para, 2, ',')) - 1];
                }

                // The Rectangle converts implicitly to RectangleF; using the whole bitmap as the
                // layout box with centre alignment centres the text both ways.
                RectangleF layoutRectangle = new Rectangle(0, 0, this.graphic_width, this.graphic_height);
                graphics.DrawString(str, this.objFont, Brushes.Black, layoutRectangle, format);
                format.Dispose();
            }
            graphics.Dispose();
        }

        /// <summary>
        /// Turns a command name and its comma-separated Para into caption text. Field 0 picks the
        /// kind and later fields hold the values. Each branch tests field 0 against fixed values
        /// and gives its last variant for any other value, so "sound" with "9" reads as the stop
        /// text. An unknown command name returns an empty string. A Para with fewer fields than a
        /// branch reads throws IndexOutOfRangeException.
        /// </summary>
        internal static string Com_Detail(string comname, string para)
        {
            string[] strArray = para.Split(',');
            if (comname == "full_time")
            {
                if (strArray[0] == "0")
                {
                    // Field 4 counts quarter seconds: "0,255,0,0,8,0" gives 8 * 0.25 = 2, shown as
                    // "ﾌﾙｶﾗｰLED 2秒".
                    return ("ﾌﾙｶﾗｰLED " + (int.Parse(strArray[4]) * 0.25).ToString() + "秒");
                }
                if (strArray[0] == "1")
                {
                    return "ﾌﾙｶﾗｰLED ﾌｪｰﾄﾞｲﾝ";
                }
                return "ﾌﾙｶﾗｰLED ﾌｪｰﾄﾞｱｳﾄ";
            }
            if (comname == "full_conti")
            {
                if (strArray[0] == "0")
                {
                    return "ﾌﾙｶﾗｰLED    　点灯(連続)";
                }
                return "ﾌﾙｶﾗｰLED    　消灯";
            }
            if (comname == "light_led")
            {
                if (strArray[0] == "0")
                {
                    // Field 1 is shown as a percentage and field 2 counts quarter seconds:
                    // "0,50,6" gives 50% and 6 * 0.25 = 1.5 seconds.
                    return ("バックライト点灯 " + strArray[1] + "% " + (int.Parse(strArray[2]) * 0.25).ToString() + "秒");
                }
                if (strArray[0] == "1")
                {
                    return "ﾊﾞｯｸﾗｲﾄ点灯(連続)";
                }
                return "ﾊﾞｯｸﾗｲﾄ消灯";
            }
            if (comname == "sound")
            {
                if (strArray[0] == "0")
                {
                    return "確認音１";
                }
                if (strArray[0] == "1")
                {
                    return "確認音２";
                }
                if (strArray[0] == "2")
                {
                    return "確認音３";
                }
                if (strArray[0] == "3")
                {
                    return "音プログラム再生";
                }
                if (strArray[0] == "4")
                {
                    return "音プログラム　　再生(連続)";
                }
                return "音プログラム　　停止";
            }
            if (comname == "timer")
            {
                if (strArray[0] == "0")
                {
                    // Field 1 is shown as given; the brighter and darker variants below also
                    // append field 2.
                    return ("動作停止" + strArray[1] + "秒");
                }
                if (strArray[0] == "1")
                {
                    return ("動作停止" + strArray[1] + "秒 or 音センサ");
                }
                if (strArray[0] == "2")
                {
                    return ("動作停止" + strArray[1] + "秒 or SWセンサ");
                }
                if (strArray[0] == "3")
                {
                    return ("動作停止" + strArray[1] + "秒 or 明るくなるまで " + strArray[2]);
                }
                return ("動作停止" + strArray[1] + "秒 or 暗くなるまで " + strArray[2]);
            }
            if (comname == "wait")
            {
                if (strArray[0] == "0")
                {
                    return "音入力があるまで停止";
                }
                if (strArray[0] == "1")
                {
                    return "SWが押されるまで停止";
                }
                if (strArray[0] == "2")
                {
                    return ("明るくなるまで停止 " + strArray[1]);
                }
                if (strArray[0] == "3")
                {
                    return ("暗くなるまで停止 " + strArray[1]);
                }
                if (strArray[0] == "4")
                {
                    return "アラーム時刻になるまで停止";
                }
                // Kind 5, or any other value, is the set-time wait, which is built from fields 1
                // and 2: "5,7,30" gives "7時30分になるまで停止". OK_Button_Click stores the clock combos'
                // SelectedIndex values in these fields, and those numbers appear here as they are.
                return (strArray[1] + "時" + strArray[2] + "分になるまで停止");
            }
            if (comname == "if")
            {
                if (strArray[0] == "0")
                {
                    return "SW=ON？";
                }
                if (strArray[0] == "1")
                {
                    return "SW=OFF？";
                }
                if (strArray[0] == "2")
                {
                    return ("明るさ > " + strArray[1]);
                }
                return ("明るさ < " + strArray[1]);
            }
            if (comname == "loop")
            {
                if (strArray[0] == "0")
                {
                    return ("繰り返し " + strArray[1] + "回");
                }
                return "繰返終了位置";
            }
            if (comname == "routine")
            {
                return ("サブルーチン " + strArray[1]);
            }
            if (comname == "display")
            {
                // Field 5 counts half seconds; OK_Button_Click writes the kind, four Character_No
                // values, then the trackbar value, so "0,a,b,c,d,3" shows 1.5 seconds.
                return ("液晶表示 " + (int.Parse(strArray[5]) * 0.5).ToString() + "秒");
            }
            return "";
        }

        /// <summary>
        /// Builds the icon path under the application's Img\Icon\Fro\ZU\Color folder as the command
        /// name plus ".gif". "loop" is the exception: a first Para field of "0" picks loop.gif, and
        /// anything else picks endloop.gif.
        /// </summary>
        private string Change_Image(int R_NO, int AC_NO)
        {
            string comName = Com_Info[R_NO, AC_NO].Command_Name;
            string Icon_Folder = Application.StartupPath + @"\Img\Icon\Fro\ZU\Color\";
            if (comName == "start")
            {
                return (Icon_Folder + "start.gif");
            }
            if (comName == "end")
            {
                return (Icon_Folder + "end.gif");
            }
            if (comName != "loop")
            {
                return (Icon_Folder + comName + ".gif");
            }
            if (MyFunction.CutData(Com_Info[R_NO, AC_NO].Para, 1, ',') == "0")
            {
                return (Icon_Folder + "loop.gif");
            }
            return (Icon_Folder + "endloop.gif");
        }

        /// <summary>
        /// Returns the first slot from 1 upward whose command name is null or empty, or -1 when
        /// slots 1 to Max_Command_No - 1 are all in use; slot 0 is never returned.
        /// </summary>
        private int Get_Image_No(int RNo)
        {
            for (int i = 1; i < Max_Command_No; i++)
            {
                if (string.IsNullOrEmpty(Com_Info[RNo, i].Command_Name))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a palette number given as a string to a command name; for "2" to "10" this is the
        /// inverse of Get_ComNo, and any string other than "0" to "10" yields "display", which
        /// Get_ComNo maps to 11.
        /// </summary>
        internal static string Get_ComName(string No)
        {
            switch (No)
            {
                case "0":
                    return "start";

                case "1":
                    return "end";

                case "2":
                    return "full_time";

                case "3":
                    return "full_conti";

                case "4":
                    return "light_led";

                case "5":
                    return "sound";

                case "6":
                    return "timer";

                case "7":
                    return "wait";

                case "8":
                    return "if";

                case "9":
                    return "loop";

                case "10":
                    return "routine";
            }
            return "display";
        }

        /// <summary>
        /// Decides, from where a box was pressed, whether the press starts a drag, a Next_No line
        /// or a Next_No2 line, and keeps the selection in Click_No.
        /// </summary>
        private void Drop_ImageMouseDown(object sender, MouseEventArgs e)
        {
            PictureBox box = sender as PictureBox;
            // Strips the 10-character "Drop_Image" prefix, so "Drop_Image12" selects slot 12.
            string s = box.Name.Remove(0, 10);
            Access_Image_No = int.Parse(s);

            // Pressing a box already in Click_No keeps the whole group, so several boxes can be
            // dragged together; pressing any other box makes it the only selection.
            if (Click_No.Count == 0)
            {
                Click_No.Add(Access_Image_No.ToString());
            }
            else
            {
                bool bCheck = false;
                foreach (string st in Click_No)
                {
                    if (st == Access_Image_No.ToString())
                    {
                        bCheck = true;
                        break;
                    }
                }

                if (bCheck == false)
                {
                    Click_No.Clear();
                    Click_No.Add(Access_Image_No.ToString());
                }
            }

            int pointx = Com_Info[Access_Routine, Access_Image_No].x;
            int pointy = Com_Info[Access_Routine, Access_Image_No].y;

            // pointx and pointy cancel out on both sides, so this tests e.X within 15 px of the
            // box centre: for a 100 px wide box, 35 < e.X < 65. Inside that column, the bottom 20
            // px starts a Next_No line and the rest starts a drag.
            if (((pointx + e.X) > (pointx + this.graphic_width / 2) - 15) && ((pointx + e.X) < (pointx + this.graphic_width / 2) + 15))
            {
                if (((pointy + e.Y) > ((pointy + this.graphic_height) - 20)) && ((pointy + e.Y) < (pointy + this.graphic_height)))
                {
                    // An "end" box has no outgoing link, so pressing its bottom band does nothing.
                    if (Com_Info[Access_Routine, Access_Image_No].Command_Name != "end")
                    {
                        isLineStart = true;
                        // The start point is kept in the same coordinates as Com_Info x and y, so
                        // the line end can later be tested against box positions.
                        startX = pointx + e.X;
                        startY = pointy + e.Y;
                    }
                }
                else
                {
                    isDraggable = true;
                    // Dragpoint is the grab offset inside the box, which mouse move subtracts from
                    // later pointer positions.
                    Dragpoint.X = e.X;
                    Dragpoint.Y = e.Y;
                }
                return;
            }

            // The right 20 px band: its middle 30 px starts the second, Next_No2 link, and the
            // rest of the band drags.
            if (((pointx + e.X) > ((pointx + this.graphic_width) - 20)) && ((pointx + e.X) < (pointx + this.graphic_width)))
            {
                if (((pointy + e.Y) > ((pointy + this.graphic_height / 2) - 15)) && ((pointy + e.Y) < (pointy + this.graphic_height / 2) + 15))
                {
                    // Only "if" has a second link; on any other box a press in this spot returns
                    // without a drag or a line.
                    if (Com_Info[Access_Routine, Access_Image_No].Command_Name == "if")
                    {
                        isLineStart2 = true;
                        startX = pointx + e.X;
                        startY = pointy + e.Y;
                    }
                    return;
                }
                isDraggable = true;
                Dragpoint.X = e.X;
                Dragpoint.Y = e.Y;
                return;
            }
            isDraggable = true;
            Dragpoint.X = e.X;
            Dragpoint.Y = e.Y;
        }

        /// <summary>
        /// Moves every selected box by the same step while dragging, keeping each box's left and
        /// top at 0 or more; Com_Info positions change only on mouse up.
        /// </summary>
        private void Drop_ImageMouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggable)
            {
                foreach (string sNo in Click_No)
                {
                    // e is relative to the box that moves, so each event yields only the step
                    // since the last move: grabbed at x 10 and now at 14, every selected box moves
                    // 4 px right.
                    Drop_Image[int.Parse(sNo)].Left += e.X - Dragpoint.X;
                    if (Drop_Image[int.Parse(sNo)].Left < 0) Drop_Image[int.Parse(sNo)].Left = 0;
                    Drop_Image[int.Parse(sNo)].Top += e.Y - Dragpoint.Y;
                    if (Drop_Image[int.Parse(sNo)].Top < 0) Drop_Image[int.Parse(sNo)].Top = 0;
                }
            }
            // isLineEnd records that the pointer moved after a line began, which mouse up needs
            // before it links anything; the repaint that draws the line is skipped while
            // Jikko_Flag is set.
            if (isLineStart || isLineStart2)
            {
                isLineEnd = true;
                endX = Com_Info[Access_Routine, Access_Image_No].x + e.X;
                endY = Com_Info[Access_Routine, Access_Image_No].y + e.Y;
                if (!Jikko_Flag)
                {
                    DropPanel.Refresh();
                }
            }
        }

        /// <summary>
        /// Completes whatever mouse down began: a drag stores the new positions, and a line links
        /// the pressed box to the box under the release point. Both first push an undo record.
        /// </summary>
        private void Drop_ImageMouseUp(object sender, MouseEventArgs e)
        {
            string Edit_Data = "";
            string Undo_Data = "";
            if (isDraggable)
            {
                isDraggable = false;
                foreach (string sNo in Click_No)
                {
                    // Com_Info still holds the pre-drag positions at this point, so this snapshot,
                    // taken before the copy below, is what code 9 undoes to.
                    Edit_Data = Com_Info[Access_Routine, int.Parse(sNo)].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(sNo)].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Before_No + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Next_No + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Para;
                    if (Undo_Data == "")
                    {
                        Undo_Data = Edit_Data;
                    }
                    else
                    {
                        Undo_Data = Undo_Data + "/" + Edit_Data;
                    }
                }
                Undo_List.Add("9=" + Undo_Data);
                UndoList_Adjust();

                foreach (string sNo in Click_No)
                {
                    // Box positions are written back and clamped at zero, which makes Com_Info
                    // match what the user sees.
                    Com_Info[Access_Routine, int.Parse(sNo)].x = Drop_Image[int.Parse(sNo)].Left;
                    Com_Info[Access_Routine, int.Parse(sNo)].y = Drop_Image[int.Parse(sNo)].Top;
                    if (Com_Info[Access_Routine, int.Parse(sNo)].x < 0) Com_Info[Access_Routine, int.Parse(sNo)].x = 0;
                    if (Com_Info[Access_Routine, int.Parse(sNo)].y < 0) Com_Info[Access_Routine, int.Parse(sNo)].y = 0;
                }
            }
            // Only boxes with a non-empty name strictly containing (endX, endY) count, and the
            // lowest slot index wins. Releasing on a "start" box or on empty space changes
            // nothing.
            if (isLineStart)
            {
                isLineStart = false;
                if (!isLineEnd)
                    return;
                isLineEnd = false;
                string New_Before_No = "";
                for (int i = 0; i < Max_Command_No; i++)
                {
                    if (!string.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name) && (endX > Com_Info[Access_Routine, i].x) && ((endX < (Com_Info[Access_Routine, i].x + this.graphic_width)) && (endY > Com_Info[Access_Routine, i].y)) && (endY < (Com_Info[Access_Routine, i].y + this.graphic_height)))
                    {
                        if (Com_Info[Access_Routine, i].Command_Name == "start")
                        {
                            break;
                        }
                        string val = "";
                        foreach (string sNo in Click_No)
                        {
                            val = Com_Info[Access_Routine, int.Parse(sNo)].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(sNo)].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Before_No + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Next_No + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(sNo)].Para;
                            if (Undo_Data == "")
                            {
                                Undo_Data = val;
                            }
                            else
                            {
                                Undo_Data = Undo_Data + "/" + val;
                            }
                        }

                        Undo_List.Add("4=" + Undo_Data);
                        UndoList_Adjust();
 
                        // The old target loses this box from its Before_No list: "3,5,7" with slot
                        // 5 pressed becomes "3,7".
                        if (!string.IsNullOrEmpty(Com_Info[Access_Routine, Access_Image_No].Next_No))
                        {
                            string nextno = Com_Info[Access_Routine, Access_Image_No].Next_No;
                            string before_no = Com_Info[Access_Routine, int.Parse(nextno)].Before_No;
                            string[] strArray = before_no.Split(',');
                            foreach (string bNo in strArray)
                            {
                                if (bNo != Access_Image_No.ToString())
                                {
                                    if (!string.IsNullOrEmpty(New_Before_No))
                                    {
                                        New_Before_No = New_Before_No + ",";
                                    }
                                    New_Before_No = New_Before_No + bNo;
                                }
                            }
                            Com_Info[Access_Routine, int.Parse(nextno)].Before_No = New_Before_No;
                        }
                        // The new target gains this box in Before_No unless Check_Before_No finds
                        // it already listed, so repeated links add no duplicate entries.
                        Com_Info[Access_Routine, Access_Image_No].Next_No = i.ToString();
                        if (!string.IsNullOrEmpty(Com_Info[Access_Routine, i].Before_No))
                        {
                            if (!this.Check_Before_No(Com_Info[Access_Routine, i].Before_No, Access_Image_No.ToString()))
                            {
                                Com_Info[Access_Routine, i].Before_No = Com_Info[Access_Routine, i].Before_No + "," + Access_Image_No.ToString();
                            }
                        }
                        else
                        {
                            Com_Info[Access_Routine, i].Before_No = Access_Image_No.ToString();
                        }
                        break;
                    }
                }
            }
            // Same linking for the second branch of an "if", through Next_No2; the code-4 undo
            // record here covers only the pressed box.
            if (isLineStart2)
            {
                isLineStart2 = false;
                if (!isLineEnd)
                    return;
                isLineEnd = false;
                string New_Before_No = "";
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (!string.IsNullOrEmpty(Com_Info[Access_Routine, j].Command_Name) && (endX > Com_Info[Access_Routine, j].x) && ((endX < (Com_Info[Access_Routine, j].x + this.graphic_width)) && (endY > Com_Info[Access_Routine, j].y)) && (endY < (Com_Info[Access_Routine, j].y + this.graphic_height)))
                    {
                        if (Com_Info[Access_Routine, j].Command_Name == "start")
                        {
                            break;
                        }
                        Undo_List.Add("4=" + Com_Info[Access_Routine, Access_Image_No].No.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" + Com_Info[Access_Routine, Access_Image_No].x.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].y.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
                        UndoList_Adjust();
                        if (!string.IsNullOrEmpty(Com_Info[Access_Routine, Access_Image_No].Next_No2))
                        {
                            string next_no = Com_Info[Access_Routine, Access_Image_No].Next_No2;
                            string before_no = Com_Info[Access_Routine, int.Parse(next_no)].Before_No;
                            string[] strArray2 = before_no.Split(',');
                            foreach (string bNo in strArray2)
                            {
                                if (bNo != Access_Image_No.ToString())
                                {
                                    if (!string.IsNullOrEmpty(New_Before_No))
                                    {
                                        New_Before_No = New_Before_No + ",";
                                    }
                                    New_Before_No = New_Before_No + bNo;
                                }
                            }
                            Com_Info[Access_Routine, int.Parse(next_no)].Before_No = New_Before_No;
                        }
                        Com_Info[Access_Routine, Access_Image_No].Next_No2 = j.ToString();
                        if (!string.IsNullOrEmpty(Com_Info[Access_Routine, j].Before_No))
                        {
                            if (!this.Check_Before_No(Com_Info[Access_Routine, j].Before_No, Access_Image_No.ToString()))
                            {
                                Com_Info[Access_Routine, j].Before_No = Com_Info[Access_Routine, j].Before_No + "," + Access_Image_No.ToString();
                            }
                        }
                        else
                        {
                            Com_Info[Access_Routine, j].Before_No = Access_Image_No.ToString();
                        }
                        break;
                    }
                }
            }

            // The early returns above, taken when the pointer never moved after a line began, skip
            // this repaint.
            Re_Paint();
        }

        /// <summary>
        /// Opens the editor only when exactly one box is selected, first removing any editor
        /// already open.
        /// </summary>
        private void Drop_Image_Click(object sender, EventArgs e)
        {
            if (Click_No.Count == 1)
            {
                if (Delete_Compornent_No != -1)
                {
                    Dispose_Parameter();
                    Dispose_Combo();
                }

                if (Com_Info[Access_Routine, Access_Image_No].Command_Name != "start" && Com_Info[Access_Routine, Access_Image_No].Command_Name != "end")
                {
                    Create_Combo(Access_Image_No);
                    Create_Parameter(Access_Image_No);
                }
                // Get_ComNo gives -1 for start and end, the same value that elsewhere means no
                // editor is open, so those boxes leave nothing to dispose.
                Delete_Compornent_No = Get_ComNo(Com_Info[Access_Routine, Access_Image_No].Command_Name);
            }
        }

        /// <summary>
        /// Replaces the command of the box that received a palette drop. The code-8 undo record
        /// holds the old command, and Before_Info is used to put it back if the dialog is
        /// cancelled.
        /// </summary>
        private void Drop_ImageDragDrop(object sender, DragEventArgs e)
        {
            string s = (sender as PictureBox).Name.Remove(0, 10);
            Access_Image_No = int.Parse(s);

            Undo_List.Add("8=" + Com_Info[Access_Routine, Access_Image_No].No.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" + Com_Info[Access_Routine, Access_Image_No].x.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].y.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
            UndoList_Adjust();

            string com_name = Get_ComName(Drag_No);
            Command_Info Before_Info = Com_Info[Access_Routine, Access_Image_No];   //キャンセル時に戻す

            // Only "if" uses Next_No2, so the second link is cleared when an "if" becomes another
            // command.
            if (Com_Info[Access_Routine, Access_Image_No].Command_Name == "if" && com_name != "if")
            {
                Com_Info[Access_Routine, Access_Image_No].Next_No2 = null;
            }
            
            Com_Info[Access_Routine, Access_Image_No].Command_Name = com_name;
            Point point = new Point(Com_Info[Access_Routine, Access_Image_No].x, Com_Info[Access_Routine, Access_Image_No].y);
            // Palette numbers "0" (start) and "1" (end) take no dialog and get six zero fields.
            // Any other command opens Fro_Para in that mode, placed near the cursor by the two
            // helpers below.
            if ((Drag_No != "0") && (Drag_No != "1"))
            {
                Fro_Para para = new Fro_Para();
                para.Drop_Mode = int.Parse(Drag_No);
                int scrollvalue = this.panel1.VerticalScroll.Value;
                para.Left = this.Left + this.Get_Fro_Para_x(this.panel1.Width, this.PointToClient(Cursor.Position).X, para.Width, scrollvalue);
                para.Top = (this.Top + this.Get_Fro_Para_y(this.panel1.Height, this.PointToClient(Cursor.Position).Y, para.Height, scrollvalue));
                DialogResult Para_Answer = para.ShowDialog();
                para.Dispose();
                if (Para_Answer == DialogResult.OK)
                {
                    Com_Info[Access_Routine, Access_Image_No].Para = para.Para_Result;
                    this.Zukei_Output(Access_Image_No);
                }
                else
                {
                    //キャンセルしたら元の命令のまま
                    Com_Info[Access_Routine, Access_Image_No] = Before_Info;
                    // Dropping the record pushed on entry means a cancelled drop leaves no undo
                    // step.
                    Undo_List.RemoveAt(Undo_List.Count - 1);
                    return;
                }
            }
            else
            {
                Com_Info[Access_Routine, Access_Image_No].Para = "0,0,0,0,0,0";
                this.Zukei_Output(Access_Image_No);
            }

            // For full_time, fields 1 to 3 are an RGB tint, and all zeros shows as grey 128, 128,
            // 128: "0,255,0,0,4,0" gives red. For full_conti, kind 1 shows grey, and otherwise
            // field 1 names the colour through MyFunction.Get_ColorName.
            if ((Drag_No == "2") || (Drag_No == "3"))
            {
                Control[] controlArray = this.Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
                if (controlArray.Length != 0)
                {
                    string[] strArray = Com_Info[Access_Routine, Access_Image_No].Para.Split(',');
                    if (Drag_No == "2")
                    {
                        if (((strArray[1] == "0") && (strArray[2] == "0")) && (strArray[3] == "0"))
                        {
                            controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                        }
                        else
                        {
                            controlArray[0].BackColor = Color.FromArgb(int.Parse(strArray[1]), int.Parse(strArray[2]), int.Parse(strArray[3]));
                        }
                    }
                    else if (strArray[0] == "1")
                    {
                        controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                    }
                    else
                    {
                        controlArray[0].BackColor = MyFunction.Get_ColorName(strArray[1]);
                    }
                }
            }
            panel1.Focus();
            // An editor left open from an earlier click is removed and the selection cleared, so
            // no editor for the replaced command stays on screen.
            if (Delete_Compornent_No != -1)
            {
                Dispose_Combo();
                Dispose_Parameter();
                Delete_Compornent_No = -1;
                Click_No.Clear();
            }
        }

        /// <summary>
        /// Keeps the dialog inside the panel width: it opens at the cursor when it fits, and
        /// otherwise one dialog width to the left. With panel width 600, dialog width 200 and x
        /// 450, it returns 250.
        /// </summary>
        private int Get_Fro_Para_x(int DPWidth, int x, int gw, int scrollvalue)
        {
            if (x < (DPWidth - gw))
            {
                return x;
            }
            return (x - gw);
        }

        /// <summary>
        /// Opens the dialog 40 px below the cursor when that fits, and otherwise pins it to the
        /// panel bottom: with height 500 and dialog height 200, y 100 gives 140 and y 400 gives
        /// 300.
        /// </summary>
        private int Get_Fro_Para_y(int DPHeight, int y, int gh, int scrollvalue)
        {
            if (y < (DPHeight - gh) - 40)
            {
                return y + 40;
            }
            return DPHeight - gh;
        }

        /// <summary>
        /// Inverse of Get_ComName for the editable commands; start and end give -1, which callers
        /// store in Delete_Compornent_No to mean no editor, and any other name gives 11.
        /// </summary>
        private int Get_ComNo(string ComName)
        {
            switch (ComName)
            {
                case "start":
                    return -1;

                case "end":
                    return -1;

                case "full_time":
                    return 2;

                case "full_conti":
                    return 3;

                case "light_led":
                    return 4;

                case "sound":
                    return 5;

                case "timer":
                    return 6;

                case "wait":
                    return 7;

                case "if":
                    return 8;

                case "loop":
                    return 9;

                case "routine":
                    return 10;
            }
            return 11;
        }

        /// <summary>
        /// A new kind needs a different set of parameter controls, so they are rebuilt for the same
        /// slot, and any Color_Combo is left with no selection.
        /// </summary>
        private void Command_Kind_Combo_Changed(object sender, EventArgs e)
        {
            Dispose_Parameter();
            Create_Parameter(Access_Image_No);

            Control[] controlArray = this.Controls.Find("Color_Combo", true);
            if (controlArray.Length != 0)
            {
                (controlArray[0] as ComboBox).SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Packs the editor controls into Para. The result is the kind index, then the values, then
        /// ",0" padding up to 5 - Para_Count fields, so with every control present it holds six
        /// fields.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            Undo_List.Add("3=" + Com_Info[Access_Routine, Access_Image_No].No.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name + "-" + Com_Info[Access_Routine, Access_Image_No].x.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].y.ToString() + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2 + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
            UndoList_Adjust();

            string val = "";
            string comName = Com_Info[Access_Routine, Access_Image_No].Command_Name;

            if (comName == "routine")
            {
                Control[] controlArray;
                // For a routine, trackbar 0 holds the 1-based routine number and edit box 2 its
                // new title; the other routine boxes are repainted to show the renamed title.
                controlArray = this.Controls.Find("Para_TrackBar0", true);
                if (controlArray.Length != 0)
                {
                    Control[] editArray = this.Controls.Find("Para_Edit2", true);
                    if (editArray.Length != 0)
                    {
                        MyConst.SubTitle[(controlArray[0] as TrackBar).Value - 1] = (editArray[0] as TextBox).Text;
                        Change_RoutineName_Edit();
                    }
                }
            }


            MyFunction myFunction = new MyFunction();
            // With Para_Count 2, trackbar values 5 and 3 and kind 3, the loops and padding give
            // "3,5,3,0,0,0". Any control that cannot be found is skipped, which leaves fewer
            // fields, and a count above 5 adds no padding.
            int Para_Count = myFunction.Get_Para_Count(Get_ComNo(comName), Command_Kind_Combo.SelectedIndex);
            val = Command_Kind_Combo.SelectedIndex.ToString();
            Control[] controlArray1;

            // Lit full_conti stores a single colour index taken from Color_Panel, whatever
            // Para_Count is.
            if (comName == "full_conti" && Command_Kind_Combo.SelectedIndex == 0)
            {
                val = val + "," + this.Get_ColorNo();
            }
            else if (comName == "display")
            {
                // Display always stores four character numbers and the trackbar value, which
                // Com_Detail reads as field 5.
                for (int j = 0; j < 4; j++)
                {
                    val = val + "," + Character_No[j];
                }

                controlArray1 = this.Controls.Find("Para_TrackBar0", true);

                if (controlArray1.Length != 0)
                {
                    val = val + "," + (controlArray1[0] as TrackBar).Value.ToString();
                }
            }
            else
            {
                // The set-time wait reads the clock combos instead of trackbars, storing their
                // SelectedIndex values.
                if (comName == "wait" && Command_Kind_Combo.SelectedIndex == 5)
                {
                    for (int j = 0; j < Para_Count; j++)
                    {
                        controlArray1 = this.Controls.Find("Para_ClockCombo" + j.ToString(), true);
                        if (controlArray1.Length != 0)
                        {
                            val = val + "," + (controlArray1[0] as ComboBox).SelectedIndex.ToString();
                        }
                    }

                }
                else
                {
                    for (int j = 0; j < Para_Count; j++)
                    {
                        controlArray1 = this.Controls.Find("Para_TrackBar" + j.ToString(), true);

                        if (controlArray1.Length != 0)
                        {
                            val = val + "," + (controlArray1[0] as TrackBar).Value.ToString();
                        }
                    }
                }
            }

            for (int i = 0; i < (5 - Para_Count); i++)
            {
                val = val + ",0";
            }

            Com_Info[Access_Routine, Access_Image_No].Para = val;
            // The editor is torn down and Delete_Compornent_No reset before the repaint, so a
            // later click does not try to dispose it again.
            Dispose_Parameter();
            Dispose_Combo();
            Delete_Compornent_No = -1;
            Zukei_Output(Access_Image_No);

            // The same tint rule as in Drop_ImageDragDrop, applied to the newly stored Para.
            if ((comName == "full_time") || (comName == "full_conti"))
            {
                Control[] controlArray = this.Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
                if (controlArray.Length != 0)
                {
                    string[] strArray = Com_Info[Access_Routine, Access_Image_No].Para.Split(',');
                    if (comName == "full_time")
                    {
                        if (((strArray[1] == "0") && (strArray[2] == "0")) && (strArray[3] == "0"))
                        {
                            controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                        }
                        else
                        {
                            controlArray[0].BackColor = Color.FromArgb(int.Parse(strArray[1]), int.Parse(strArray[2]), int.Parse(strArray[3]));
                        }
                    }
                    else if (strArray[0] == "1")
                    {
                        controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                    }
                    else
                    {
                        controlArray[0].BackColor = MyFunction.Get_ColorName(strArray[1]);
                    }
                }
            }
            Click_No.Clear();
            panel1.Focus();
        }

        /// <summary>
        /// Maps Color_Panel's background to a colour index: red 0, lime 1, blue 2, yellow 3,
        /// fuchsia 4, aqua 5, and any other colour 6. It returns "0" when there is no panel. Color
        /// equality also compares how a colour was made, so FromArgb(255, 0, 0) does not equal
        /// Color.Red and gives 6.
        /// </summary>
        private string Get_ColorNo()
        {
            Control[] controlArray = this.Controls.Find("Color_Panel", true);
            if (controlArray.Length != 0)
            {
                Color backColor = controlArray[0].BackColor;
                if (backColor == Color.Red)
                {
                    return "0";
                }
                if (backColor == Color.Lime)
                {
                    return "1";
                }
                if (backColor == Color.Blue)
                {
                    return "2";
                }
                if (backColor == Color.Yellow)
                {
                    return "3";
                }
                if (backColor == Color.Fuchsia)
                {
                    return "4";
                }
                if (backColor == Color.Aqua)
                {
                    return "5";
                }
                return "6";
            }
            return "0";
        }

        /// <summary>
        /// Repaints every "routine" box in the current routine after a title change, except the box
        /// being edited, which OK_Button_Click repaints once its Para is stored.
        /// </summary>
        public void Change_RoutineName_Edit()
        {
            for (int i = 0; i < Max_Command_No; i++)
            {
                if ((Com_Info[Access_Routine, i].Command_Name == "routine") && (i != Access_Image_No))
                {
                    Zukei_Output(i);
                }
            }
        }
    }
}
