/*
 * Runs the editor form's paste, undo, redo, report, device-load and code-conversion operations
 * over the shared Com_Info grid, indexed by routine and command slot. Paste copies commands from
 * Copy_SubRoutine_No into free slots of Access_Routine and records them as one undo entry. Undo
 * and redo move "mode=payload" strings between Undo_List and Repair_List, and each entry holds
 * enough state for the opposite operation. Every change to Com_Info is wrapped in
 * Drop_Image_Dispose, then Drop_Image_Create and Re_Paint, so the panel is rebuilt from the grid.
 * The report path renders each routine to a cropped JPEG before opening the Report form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SF17
{
    public partial class Fro : Form
    {
        // ===================================================
        // このプロシージャは、「貼り付け」メニューをクリックすると
        // 呼ばれる。
        // ===================================================                                                                              
        private void 貼り付けToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copy_List holds slot numbers, as strings, of the copied commands in routine
            // Copy_SubRoutine_No; an empty list means nothing has been copied.
            if (Copy_List.Count == 0)
            {
                MessageBox.Show("貼り付けする命令がありません。", "警告",
                  MessageBoxButtons.OK);
                return;
            }

            // The whole selection is checked before anything is placed, so a selection that
            // includes a start command leaves the target routine untouched.
            foreach (string c in Copy_List)
            {
                //開始命令が見つかった場合
                if (Com_Info[Copy_SubRoutine_No, int.Parse(c)].Command_Name == "start")
                {
                    MessageBox.Show("開始命令が含まれている為コピー出来ません。", "警告",
                     MessageBoxButtons.OK);
                    return;
                }
            }

            // New_List runs parallel to Copy_List: New_List[i] is the slot that received the copy
            // of Copy_List[i], and the link remapping below depends on that pairing.
            List<string> New_List = new List<string>();
            for (int i = 0; i < Copy_List.Count; i++)
            {
                // A free slot is requested on each pass because the previous pass has just filled
                // one.
                Access_Image_No = Get_Image_No(Access_Routine);
                if (Access_Image_No == -1)
                {
                    MessageBox.Show("配置できる命令数は" + Max_Command_No.ToString() + "個までです。これ以上命令を追加できません。", "警告",
                       MessageBoxButtons.OK);
                    // Slots already filled by this paste are reset to a fresh Command_Info, so a
                    // failed paste adds nothing and leaves no undo entry.
                    foreach (string n in New_List) Com_Info[Access_Routine, int.Parse(n)] = new Command_Info();   //途中まで貼り付けた命令は取り消す
                    return;
                }
                // The byte limit is checked before each command is placed, using the program as it
                // stands, which includes the copies already placed by this paste.
                if (Get_Total_Byte_Count() > MyConst.MAX_Total_Byte_Count)
                {
                    MessageBox.Show("これ以上命令を追加できません。(バイト数オーバー)", "警告",
                        MessageBoxButtons.OK);
                    foreach (string n in New_List) Com_Info[Access_Routine, int.Parse(n)] = new Command_Info();   //途中まで貼り付けた命令は取り消す
                    return;
                }

                Com_Info[Access_Routine, Access_Image_No].No = Access_Image_No;
                Com_Info[Access_Routine, Access_Image_No].Command_Name = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Command_Name;
                // The copy is offset by 100 right and 50 down from its source so it does not sit
                // exactly on the original. Links are left empty here and filled in by the second
                // loop.
                Com_Info[Access_Routine, Access_Image_No].x = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].x + 100;
                Com_Info[Access_Routine, Access_Image_No].y = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].y + 50;
                Com_Info[Access_Routine, Access_Image_No].Para = Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Para;
                New_List.Add(Access_Image_No.ToString());
            }

            // The second pass remaps links once every copy has a slot. Example: Copy_List
            // ["3","5"] with 3's Next_No "5", placed into slots 8 and 9; Get_Next_No("5") returns
            // 1, so slot 8 gets Next_No "9" and slot 9 gets Before_No "8".
            string keep2 = "";
            string setkeep1;
            for (int i = 0; i < Copy_List.Count; i++)
            {
                // A link to a command that was not copied gives -1 and is dropped, so the pasted
                // group only links within itself.
                if (!string.IsNullOrEmpty(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No))
                {
                    int next = Get_Next_No(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No);
                    if (next != -1)
                    {
                        Com_Info[Access_Routine, int.Parse(New_List[i])].Next_No =
                               New_List[next];
                        Com_Info[Access_Routine, int.Parse(New_List[next])].Before_No =
                               New_List[i];
                    }
                }
                // The second branch link is remapped the same way, but no Before_No is written for
                // its target.
                if (!string.IsNullOrEmpty(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No2))
                {
                    int next = Get_Next_No(Com_Info[Copy_SubRoutine_No, int.Parse(Copy_List[i])].Next_No2);
                    if (next != -1)
                    {
                        Com_Info[Access_Routine, int.Parse(New_List[i])].Next_No2 =
                               New_List[next];
                    }
                }

                // Each new command is serialized as
                // No-Command_Name-x-y-Before_No-Next_No-Next_No2-Para. Undo and redo split records
                // on '/' and fields on '-' in this order.
                setkeep1 = Com_Info[Access_Routine, int.Parse(New_List[i])].No.ToString() + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].Command_Name + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].x.ToString() + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].y.ToString() + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].Before_No + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].Next_No + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].Next_No2 + "-" +
                Com_Info[Access_Routine, int.Parse(New_List[i])].Para;

                if (keep2 == "")
                {
                    keep2 = setkeep1;
                }
                else
                {
                    keep2 = keep2 + "/" + setkeep1;
                }
            }
            // Mode 7 marks added commands, so undo clears these slots and redo rebuilds them from
            // the same records.
            Undo_List.Add("7=" + keep2);
            UndoList_Adjust();

            // The selection is cleared and the images rebuilt so the panel shows the pasted
            // commands from Com_Info.
            Click_No.Clear();
            Drop_Image_Dispose();
            Drop_Image_Create();
            Re_Paint();
        }
        /// <summary>
        /// Returns the position of slot number No in Copy_List, or -1 when that slot was not part
        /// of the copied set; the position indexes the matching entry of New_List.
        /// </summary>
        int Get_Next_No(string No)
        {
            for (int i = 0; i < Copy_List.Count; i++)
            {
                if (No == Copy_List[i])
                {
                    return i;
                }
            }
            return -1;
        }
        // ==========（戻る）===========
        // ===================================================
        // このプロシージャは、「元に戻す（取り消し）」命令が取消された
        // あと、もう一度元に戻す場合に呼ばれる。Undoのリストから命令
        // を取り除く。
        // ===================================================                                                                              
        private void 元に戻すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //さかのぼれなかったら
            if (Undo_List.Count == 0)
            {
                return;
            }
            // A "20=0" entry at the top is removed and skipped, so undo acts on the entry below
            // it; if nothing is left, nothing else happens.
            if (Undo_List[Undo_List.Count - 1] == "20=0")
            {
                Undo_List.RemoveAt(Undo_List.Count - 1);
                if (Undo_List.Count == 0)
                {
                    return;
                }
            }

            // Only the part after the first '=' is used as the payload. Mode 10 carries a routine
            // number, and every other mode carries '/'-joined command records.
            string list = Undo_List[Undo_List.Count - 1];
            string[] keep = list.Split('=');
            string mode = keep[0];
            string command = keep[1];

            Drop_Image_Dispose();
            Click_No.Clear();

            string setkeep1 = "";
            string setkeep2 = "";
            // Mode 10 switches the shown routine. All other modes rewrite the slots named by the
            // records' first fields.
            if (mode != "10")
            {
                string[] split_1 = command.Split('/');
                foreach (string s in split_1)
                {
                    string[] split_2 = s.Split('-');

                    // The slot's current contents are captured before it is overwritten, so redo
                    // can restore what undo is about to replace.
                    setkeep1 =
                    Com_Info[Access_Routine, int.Parse(split_2[0])].No.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].x.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].y.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Para;
                    if (setkeep2 == "")
                    {
                        setkeep2 = setkeep1;
                    }
                    else
                    {
                        setkeep2 = setkeep2 + "/" + setkeep1;
                    }

                    // Modes 1 and 7 recorded added commands, so undoing them empties the slots.
                    if (mode == "1" || mode == "7")
                    {
                        Com_Info[Access_Routine, int.Parse(split_2[0])].No = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].x = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].y = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Para = null;
                    }
                    else
                    {
                        // Other modes recorded earlier contents, which are written back field by
                        // field; Para takes only the eighth '-' field.
                        Com_Info[Access_Routine, int.Parse(split_2[0])].No = int.Parse(split_2[0]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name = split_2[1];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].x = int.Parse(split_2[2]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].y = int.Parse(split_2[3]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No = split_2[4];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No = split_2[5];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 = split_2[6];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Para = split_2[7];
                    }
                }
                // For modes 1, 2 and 7 the original records already describe the commands, so redo
                // reuses them. Other modes push the pre-undo snapshot so redo can reapply the
                // change.
                if (mode == "1" || mode == "2" || mode == "7")
                {
                    Repair_List.Add(list);
                }
                else
                {
                    Repair_List.Add(mode + "=" + setkeep2);
                }
            }
            else
            {
                // The routine shown now is pushed to Repair_List so redo can switch back to it.
                Repair_List.Add(mode + "=" + Access_Routine.ToString());
                Access_Routine = int.Parse(command);
                Routine_Combo.SelectedIndex = Access_Routine;
            }

            // The entry is removed only after its effect and its redo entry are in place.
            Undo_List.RemoveAt(Undo_List.Count - 1);

            Drop_Image_Create();
            Re_Paint();
        }

        // ==========（やり直し）===========
        // ===================================================
        // このプロシージャは、「やり直す」命令がクリックされた際に呼ばれる。
        // ===================================================                                                                              
        private void やり直すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //さかのぼれなかったら
            if (Repair_List.Count == 0)
            {
                return;
            }
            string list = Repair_List[Repair_List.Count - 1];
            string[] keep = list.Split('=');
            string mode = keep[0];
            string command = keep[1];

            Drop_Image_Dispose();
            Click_No.Clear();

            string setkeep1 = "";
            string setkeep2 = "";

            // Redo mirrors undo: mode 10 switches routine, and other modes rewrite slots using the
            // same record format.
            if (mode != "10")
            {
                string[] split_1 = command.Split('/');
                foreach (string s in split_1)
                {
                    string[] split_2 = s.Split('-');

                    setkeep1 =
                    Com_Info[Access_Routine, int.Parse(split_2[0])].No.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].x.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].y.ToString() + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 + "-" +
                    Com_Info[Access_Routine, int.Parse(split_2[0])].Para;
                    if (setkeep2 == "")
                    {
                        setkeep2 = setkeep1;
                    }
                    else
                    {
                        setkeep2 = setkeep2 + "/" + setkeep1;
                    }

                    // Mode 2 records hold commands that undo restored, so redoing them clears the
                    // slots; every other mode writes the record back, which re-creates pasted
                    // (mode 7) commands in their original slots.
                    if (mode == "2")
                    {
                        Com_Info[Access_Routine, int.Parse(split_2[0])].No = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].x = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].y = 0;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 = null;
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Para = null;
                    }
                    else
                    {
                        Com_Info[Access_Routine, int.Parse(split_2[0])].No = int.Parse(split_2[0]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Command_Name = split_2[1];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].x = int.Parse(split_2[2]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].y = int.Parse(split_2[3]);
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Before_No = split_2[4];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No = split_2[5];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Next_No2 = split_2[6];
                        Com_Info[Access_Routine, int.Parse(split_2[0])].Para = split_2[7];
                    }
                }
                // The same rule as undo applies: for modes 1, 2 and 7 the entry itself goes back,
                // and other modes push the snapshot taken just before this redo.
                if (mode == "1" || mode == "2" || mode == "7")
                {
                    Undo_List.Add(list);
                }
                else
                {
                    Undo_List.Add(mode + "=" + setkeep2);
                }
            }
            else
            {
                Undo_List.Add(mode + "=" + Access_Routine.ToString());
                Access_Routine = int.Parse(command);
                Routine_Combo.SelectedIndex = Access_Routine;
            }

            // The entry is removed last, and the panel is rebuilt from the updated grid.
            Repair_List.RemoveAt(Repair_List.Count - 1);
            Drop_Image_Create();
            Re_Paint();
        }
        /// <summary>
        /// Writes one Routine{i}.jpg per routine that passes Check_Chart, cropped to the commands'
        /// area plus a 22-pixel margin. It leaves routine 0 shown.
        /// </summary>
        private void Save_Picture()
        {
            MyFunction.Report_Folder_Create();
            // Old images are removed first, so no image is left behind for a routine that no
            // longer passes Check_Chart. Any file error is ignored.
            try
            {
                for (int i = 0; i < Max_Routine; i++)
                {
                    if (File.Exists(MyFunction.Base_Folder_Name() + "Report\\Routine" + i.ToString() + ".jpg"))
                    {
                        File.Delete(MyFunction.Base_Folder_Name() + "Report\\Routine" + i.ToString() + ".jpg");
                    }
                }
            }
            catch
            {
            }

            for (int i = 0; i < Max_Routine; i++)
            {
                if (Check_Chart(i))
                {
                    // The routine is switched onto DropPanel so the panel can be rendered.
                    Change_Routine(i);
                    // The bounds use only x and y values above 0, so empty slots, whose
                    // coordinates are 0, do not pull the box to the origin.
                    int right_no = 0;
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (Com_Info[i, j].x > 0)
                        {
                            if (right_no < Com_Info[i, j].x)
                            {
                                right_no = Com_Info[i, j].x;
                            }
                        }
                    }
                    // The minimum search starts from the maximum so the result can only get
                    // smaller; if no slot has a positive value, both stay 0.
                    int left_no = right_no;
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (Com_Info[i, j].x > 0)
                        {
                            if (left_no > Com_Info[i, j].x)
                            {
                                left_no = Com_Info[i, j].x;
                            }
                        }
                    }
                    int down_no = 0;
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (Com_Info[i, j].y > 0)
                        {
                            if (down_no < Com_Info[i, j].y)
                            {
                                down_no = Com_Info[i, j].y;
                            }
                        }
                    }
                    int up_no = down_no;
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (Com_Info[i, j].y > 0)
                        {
                            if (up_no > Com_Info[i, j].y)
                            {
                                up_no = Com_Info[i, j].y;
                            }
                        }
                    }

                    // The panel is drawn first, then each child control over it at its own bounds,
                    // so the commands appear in the image.
                    Bitmap im = new Bitmap(DropPanel.Width, DropPanel.Height);
                    DropPanel.DrawToBitmap(im, new Rectangle(0, 0, DropPanel.Width, DropPanel.Height));
                    foreach (Control Command in DropPanel.Controls)   // Mono の DrawToBitmap は命令（子コントロール）を描かないため
                    {
                        Command.DrawToBitmap(im, Command.Bounds);
                    }

                    // The crop box gets a 22-pixel margin. Left and top are pulled back only when
                    // there is room, and right and bottom are clamped so the box ends inside the
                    // panel.
                    if (left_no >= 22)
                    {
                        left_no = left_no - 22;
                    }
                    if (right_no + graphic_width + 22 >= DropPanel.Width)
                    {
                        right_no = DropPanel.Width - graphic_width - 22;
                    }
                    if (up_no >= 22)
                    {
                        up_no = up_no - 22;
                    }
                    if (down_no + graphic_height + 22 >= DropPanel.Height)
                    {
                        down_no = DropPanel.Height - graphic_height - 22;
                    }
                    Bitmap full = im;   //切り抜く前の画像は捨てる
                    // Example: left 100, right 300, graphic_width 50 gives left 78 and width
                    // 300-78+50+22 = 294, spanning 78 to 372, which is 22 pixels beyond the last
                    // command's edge. The 24-bit format has no alpha channel for the JPEG.
                    im = im.Clone(new Rectangle(left_no, up_no, right_no - left_no + graphic_width + 22, down_no - up_no + graphic_height + 22),
                                System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    full.Dispose();

                    // The image is saved to the report folder under the routine number, and the
                    // path matches the one checked by the report menu.
                    using (FileStream Jpeg_File = File.Create(MyFunction.Base_Folder_Name() + "Report\\Routine" + i.ToString() + ".jpg"))
                    {
                        im.Save(Jpeg_File, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    im.Dispose();
                }
            }
            // Routine 0 is restored on the panel and in the combo after the routines have been
            // switched for rendering.
            Change_Routine(0);
            Routine_Combo.SelectedIndex = 0;
        }
        private void レポート作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Images are regenerated first, and their presence on disk decides whether there is
            // anything to report.
            Save_Picture();
            bool jpg_exist = false;

            // One existing routine image is enough to open the report.
            for (int i = 0; i < Max_Routine; i++)
            {
                String myJpegPath =
                    MyFunction.Base_Folder_Name() + "Report\\Routine" + i + ".jpg";

                if (File.Exists(myJpegPath))
                {
                    jpg_exist = true;
                    break;
                }
            }
            if (jpg_exist)
            {
                Report f = new Report();
                // The report form opens with Print_Mode set to 1.
                f.Print_Mode = 1;
                f.Show();
            }
            else
            {
                MessageBox.Show("プログラムがない為レポート作成出来ません。", "エラー");
            }

        }
        private void Fro_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Menu form is shown again only when MyConst.Change_Step is false.
            if (MyConst.Change_Step == false)
            {
                Menu f2 = new Menu();
                f2.StartPosition = FormStartPosition.CenterScreen;
                f2.Visible = true;
            }
        }
        private void 送信済みデータの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Confirmation is asked only when commands exist and the top undo entry is not "20=0";
            // an empty undo list with commands present always asks.
            if (Get_Com_Count() > 0)
            {
                if (Undo_List.Count > 0)
                {
                    if (Undo_List[Undo_List.Count - 1] != "20=0")
                    {
                        DialogResult result = MessageBox.Show("転送済みデータを取得します。" + Environment.NewLine +
                        "作成中のプログラムは削除されます。保存しないで閉じてよろしいですか？",
                        "確認",
                        MessageBoxButtons.YesNo);

                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("転送済みデータを取得します。" + Environment.NewLine +
                      "作成中のプログラムは削除されます。保存しないで閉じてよろしいですか？",
                      "確認",
                      MessageBoxButtons.YesNo);

                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }

            }

            // Device presence is checked before Delete_Program, so a missing device leaves the
            // current program intact.
            if (!device.IsPresent())
            {
                MessageBox.Show("本体との接続が確認出来ません。", "エラー");
                return;
            }

            Delete_Program();

            // Centers GetDataPanel on the form, rounding halves up, then subtracts DropPanel's
            // offset. Example: form width 1000, panel 400 and DropPanel.Left 50 give (1000-400)/2
            // - 50 = 250.
            GetDataPanel.Left = (int)Math.Floor((double)(this.Width - GetDataPanel.Width) / 2 + 0.5) - DropPanel.Left;
            GetDataPanel.Top = (int)Math.Floor((double)(this.Height - GetDataPanel.Height) / 2 + 0.5) - DropPanel.Top;

            GetDataPanel.Visible = true;

            // timer1 is stopped and the text box cleared, then GetProgram_Flag is set before
            // device.ProLoad is called.
            timer1.Enabled = false;
            textBox5.Text = "";
            GetProgram_Flag = true;
            device.ProLoad();
            // GetProgramTimer is armed to tick 5000 ms after the load request.
            GetProgramTimer.Interval = 5000;
            GetProgramTimer.Enabled = true;
        }
        /// <summary>
        /// Maps a numeric command code string to the command name used in Com_Info.Command_Name.
        /// Several codes share a name, for example "180" to "183" all give "if".
        /// </summary>
        private string Get_Command_Name(string No)
        {
            if (No == "230")
            {
                return "start";
            }
            else if (No == "231" || No == "196")
            {
                return "end";
            }
            else if (No == "131" || No == "132")
            {
                return "full_time";
            }
            else if (No == "135" || No == "136")
            {
                return "full_conti";
            }
            else if (No == "140" || No == "141" || No == "142")
            {
                return "light_led";
            }
            else if (No == "150" || No == "151" || No == "152" || No == "153" || No == "154" || No == "155")
            {
                return "sound";
            }
            else if (No == "160" || No == "161" || No == "162" || No == "163" || No == "164")
            {
                return "timer";
            }
            else if (No == "170" || No == "171" || No == "172" || No == "173" || No == "174" || No == "175")
            {
                return "wait";
            }
            else if (No == "180" || No == "181" || No == "182" || No == "183")
            {
                return "if";
            }
            else if (No == "190" || No == "191")
            {
                return "loop";
            }
            else if (No == "195")
            {
                return "routine";
            }
            else if (No == "200")
            {
                return "display";
            }
            else
            {
                // Any code not listed falls back to "full_time", so an unknown code still yields a
                // usable command name.
                return "full_time";
            }
        }
        /// <summary>
        /// Converts a binary digit string to a value from 0 to 255 along a square-root curve.
        /// </summary>
        private int BinTovalue(String No)
        {
            // Convert.ToUInt32 with base 2 throws FormatException on digits other than 0 and 1. A
            // result above Int32.MaxValue makes Int32.Parse throw OverflowException.
            int num = Int32.Parse(Convert.ToUInt32(No, 2).ToString());
            // Inputs of 63 and above saturate at 100. Below that the value is round(sqrt(n)*12),
            // so 36 gives 72 and 62 gives 94.
            if (num >= 63)
            {
                num = 100;
            }
            else
            {
                num = (int)Math.Floor(Math.Sqrt(num) * 12 + 0.5);
            }

            // The 0–100 value is scaled to 0–255 and rounded down, for example 72 gives 183 and
            // 100 gives 255.
            return (int)Math.Floor(num / 100d * 255d);
        }
        /// <summary>
        /// Returns No in binary, left-padded with zeros to Keta digits. Example: IntToBin(5, 8) is
        /// "00000101".
        /// </summary>
        private string IntToBin(int No, int Keta)
        {
            string bin = Convert.ToString(No, 2);
            // Longer results are not cut, and a negative No gives its 32-bit two's-complement
            // form, so the result can be longer than Keta.
            for (int y = bin.Length; y < Keta; y++)
            {
                bin = "0" + bin;
            }
            return bin;
        }
        /// <summary>
        /// Joins three decimal byte strings into one 24-digit binary string, with the first
        /// argument as the most significant byte.
        /// </summary>
        private string ByteTo2sin(string No1, string No2, string No3)
        {
            string hansya = "";
            // Each part is padded to 8 digits, so a value above 255 makes the string longer and
            // shifts every later field.
            hansya += IntToBin(int.Parse(No1), 8);
            hansya += IntToBin(int.Parse(No2), 8);
            hansya += IntToBin(int.Parse(No3), 8);

            return hansya.Replace(" ", "");
        }
        /// <summary>
        /// Does the same for four byte strings and gives 32 digits, with No1 first.
        /// </summary>
        private string ByteTo2sin1(string No1, string No2, string No3, string No4)
        {
            string hansya = "";
            hansya += IntToBin(int.Parse(No1), 8);
            hansya += IntToBin(int.Parse(No2), 8);
            hansya += IntToBin(int.Parse(No3), 8);
            hansya += IntToBin(int.Parse(No4), 8);
            return hansya.Replace(" ", "");
        }
    }
}
