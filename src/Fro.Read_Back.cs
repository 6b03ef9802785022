/*
 * Decodes a program read back as hex byte lines in textBox5 into the Com_Info node grid and then
 * redraws the editor. The first Com_Info index is a routine and the second is a node. The decoder
 * walks the bytes by following the next-address byte that each instruction carries, and it records
 * visited addresses so a jump back to one becomes a link instead of a new node. If-branch targets
 * and called routines are queued and decoded after the current path ends. The same form also
 * forwards toolbar buttons to menu items, opens a dropped .sf17 file, and shows the instruction
 * count and the send data. Switching to another step first refreshes cache.sf17 and, for the icon
 * step, checks each share-list item with step1okng.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using HidSharp;
namespace SF17 {
    public partial class Fro: Form {
        /// <summary>
        /// Runs once per read-back: the timer disables itself first so it does not fire again while
        /// this decoding runs.
        /// </summary>
        private void GetProgramTimer_Tick(object sender, EventArgs e) {
            this.GetProgramTimer.Enabled = false;
            List < string > tmp_dl = new List < string > (this.textBox5.Lines);
            List < string > tmp_gd = new List < string > ();
            bool st_flag = false;
            int Byte_Count = 0;
            // Keeps lines starting at the first one that reads "E6" once spaces are removed, so
            // that line becomes index 0 and every address byte is an offset from it. The count is
            // checked before adding, so at most 257 lines are kept (counts 0 to 256).
            foreach (string item in tmp_dl) {
                string tmpcheck = item.Replace(" ", "");
                if (st_flag == false) {
                    if (tmpcheck == "E6") {
                        st_flag = true;
                    }
                }
                if (st_flag == true) {
                    if (Byte_Count > 256) {
                        break;
                    }
                    tmp_gd.Add(item);
                    Byte_Count += 1;
                }
            }
            // SELECT_NAME holds pending if-branches as "routine,node,target address". ROUTINE_NAME
            // holds every decoded address as "routine,address" in decode order. TMP_ROUTINE_NAME
            // holds routine start addresses still to decode, as decimal strings.
            List < string > SELECT_NAME = new List < string > ();
            List < string > ROUTINE_NAME = new List < string > ();
            List < string > TMP_ROUTINE_NAME = new List < string > ();
            // Address indexes tmp_gd at the instruction being decoded, Rou_No is the routine being
            // built, Gyou is the slot for the next new node, Prev_No is the node that links to it,
            // and X0/Y0 give the drawing position of the next node.
            Int32 Address = 0;
            Int32 Rou_No = 0;
            string Prev_No = "0";
            int Gyou = 0;
            int X0 = 50;
            int Y0 = 10;
            int f = 0;
            // FLAG is cleared when decoding switches to an if's branch path, so the first join
            // found from that if goes to its second output Next_No2.
            bool FLAG = true;
            string tmp_data2;
            string Para1 = "";
            string Para2 = "";
            string Para3 = "";
            string Para4 = "";
            string Para5 = "";
            string cname = "";
            try {   //受信データにE6が無い・壊れたバイトがあるときも、読み込み画面を閉じる
            for (;;) {
                // f counts decode steps; after 129 steps the partial program is discarded and the
                // method returns, and the finally block still restores the form.
                if (f > 128) {
                    Delete_Program();
                    return;
                }
                f += 1;
                // Each byte text is parsed as hex and kept as a decimal string, e.g. "FA" becomes
                // "250", which ends decoding.
                tmp_data2 = Convert.ToUInt32(tmp_gd[Address], 16).ToString();
                if (tmp_data2 == "250") {
                    break;
                } else {
                    cname = Get_Command_Name(tmp_data2);
                }
                bool SELECT_FLAG = false;
                Int32 cnt = 0;
                // cnt is the position of a match among this routine's entries in ROUTINE_NAME and
                // is used as that node's number.
                for (int i = 0; i < ROUTINE_NAME.Count; i++) {
                    if (MyFunction.CutData(ROUTINE_NAME[i], 1, ',') == Rou_No.ToString()) {
                        if (MyFunction.CutData(ROUTINE_NAME[i], 2, ',') == Address.ToString()) {
                            SELECT_FLAG = true;
                            // Reaching a visited address closes the path. The previous node links
                            // to it through Next_No2 when it is an if whose branch path is being
                            // followed, and through Next_No otherwise; the visited node adds the
                            // previous node to its comma-separated Before_No list.
                            if (this.Com_Info[Rou_No, int.Parse(Prev_No)].Command_Name == "if" && FLAG == false) {
                                this.Com_Info[Rou_No, int.Parse(Prev_No)].Next_No2 = cnt.ToString();
                            } else {
                                this.Com_Info[Rou_No, int.Parse(Prev_No)].Next_No = cnt.ToString();
                            }
                            if (!string.IsNullOrEmpty(this.Com_Info[Rou_No, cnt].Before_No)) {
                                this.Com_Info[Rou_No, cnt].Before_No = this.Com_Info[Rou_No, cnt].Before_No + ",";
                            }
                            this.Com_Info[Rou_No, cnt].Before_No = this.Com_Info[Rou_No, cnt].Before_No + Prev_No;
                            break;
                        }
                        cnt += 1;
                    }
                }
                bool LOOP_TRUE = false;
                // After a join, decoding moves to a pending if-branch of this routine, or to the
                // next queued routine when no branch is pending at all. With nothing queued the
                // loop ends.
                if (SELECT_FLAG == true) {
                    if (SELECT_NAME.Count == 0) {
                        if (TMP_ROUTINE_NAME.Count == 0) {
                            break;
                        } else {
                            // A new routine starts at node 0, with the layout reset to the
                            // top-left position (50, 10).
                            Address = int.Parse(TMP_ROUTINE_NAME[0]);
                            Rou_No += 1;
                            Gyou = 0;
                            Prev_No = "0";
                            X0 = 50;
                            Y0 = 10;
                            LOOP_TRUE = true;
                            TMP_ROUTINE_NAME.RemoveAt(0);
                        }
                    } else {
                        for (int i = 0; i < SELECT_NAME.Count; i++) {
                            if (MyFunction.CutData(SELECT_NAME[i], 1, ',') == Rou_No.ToString()) {
                                // The branch resumes at the stored target with the if node as
                                // predecessor, drawn one column right (x + 150) and one row below
                                // (y + 80) it. Next_No2 is pointed at the next node slot; if the
                                // target proves to be visited, the join code on the next step
                                // overwrites it.
                                Address = int.Parse(MyFunction.CutData(SELECT_NAME[i], 3, ','));
                                Prev_No = MyFunction.CutData(SELECT_NAME[i], 2, ',');
                                FLAG = false;
                                LOOP_TRUE = true;
                                this.Com_Info[Rou_No, int.Parse(Prev_No)].Next_No2 = Gyou.ToString();
                                SELECT_NAME.RemoveAt(i);
                                X0 = (this.Com_Info[Rou_No, int.Parse(Prev_No)].x + 150);
                                Y0 = (this.Com_Info[Rou_No, int.Parse(Prev_No)].y + 80);
                                break;
                            }
                        }
                    }
                }
                if (LOOP_TRUE == false) {
                    ROUTINE_NAME.Add(Rou_No.ToString() + "," + Address.ToString());
                    this.Com_Info[Rou_No, Gyou].No = Gyou;
                    this.Com_Info[Rou_No, Gyou].Command_Name = cname;
                    // routine: the byte after the opcode is the called routine's start address.
                    // The second Para field is its 1-based position in TMP_ROUTINE_NAME, reusing
                    // an existing entry so repeated calls to one address share a number. The byte
                    // after that holds the next address.
                    if (cname == "routine") {
                        string tn = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                        bool rd = false;
                        for (int i = 0; i < TMP_ROUTINE_NAME.Count; i++) {
                            if (TMP_ROUTINE_NAME[i] == tn) {
                                rd = true;
                                this.Com_Info[Rou_No, Gyou].Para = "0," + (i + 1).ToString() + ",0,0,0,0";
                                break;
                            }
                        }
                        if (rd == false) {
                            this.Com_Info[Rou_No, Gyou].Para = "0," + (TMP_ROUTINE_NAME.Count + 1).ToString() + ",0,0,0,0";
                            TMP_ROUTINE_NAME.Add(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                        Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                    } else if (cname == "start") {
                        this.Com_Info[Rou_No, Gyou].Para = "0,0,0,0,0,0";
                        Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                    } else if (cname == "end") {
                        this.Com_Info[Rou_No, Gyou].Para = "0,0,0,0,0,0";
                    } else if (cname == "timer") {
                        // Opcodes 163 and 164 carry two operand bytes and the other timer opcodes
                        // carry one. The first Para field is the opcode minus 160, e.g. 163 gives
                        // "3,p1,p2,0,0,0", and the next address follows the operands.
                        if (tmp_data2 == "163" || tmp_data2 == "164") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 160).ToString() + "," + Para1 + "," + Para2 + ",0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString());
                        } else {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 160).ToString() + "," + Para1 + ",0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                        }
                    } else if (cname == "full_time") {
                        string ms1 = "";
                        string ms2 = "";
                        string ms3 = "";
                        string ms4 = "";
                        Int32 ms5 = 0;
                        // Opcodes 131 and 132 pack three six-bit values and one five-bit value
                        // into three operand bytes. The bit string from ByteTo2sin is cut at
                        // offsets 1, 7, 13 and 19; the six-bit fields go through BinTovalue and
                        // the last is read as plain binary. The first Para field is the opcode
                        // minus 130.
                        if (tmp_data2 == "131" || tmp_data2 == "132") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                            Para3 = Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString();
                            string hd = ByteTo2sin(Para1, Para2, Para3);
                            ms1 = hd.Substring(1, 6);
                            ms2 = hd.Substring(7, 6);
                            ms3 = hd.Substring(13, 6);
                            ms4 = hd.Substring(19, 5);
                            ms5 = int.Parse(Convert.ToUInt32(ms4, 2).ToString());
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 130).ToString() + "," + this.BinTovalue(ms1).ToString() + "," + this.BinTovalue(ms2).ToString() + "," + this.BinTovalue(ms3).ToString() + "," + ms5.ToString() + ",0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 4], 16).ToString());
                        } else {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                            Para3 = Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString();
                            string hd = ByteTo2sin1(tmp_data2, Para1, Para2, Para3);
                            ms1 = hd.Substring(1, 6);
                            ms2 = hd.Substring(7, 6);
                            ms3 = hd.Substring(13, 6);
                            ms4 = hd.Substring(19, 7);
                            ms5 = int.Parse(Convert.ToUInt32(ms4, 2).ToString());
                            this.Com_Info[Rou_No, Gyou].Para = "0," + this.BinTovalue(ms1).ToString() + "," + this.BinTovalue(ms2).ToString() + "," + this.BinTovalue(ms3).ToString() + "," + ms5.ToString() + ",0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 4], 16).ToString());
                        }
                    } else if (cname == "full_conti") {
                        // Opcode 135 takes one operand as mode 0; any other full_conti opcode is
                        // mode 1 with no operand.
                        if (tmp_data2 == "135") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = "0," + Para1 + ",0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                        } else {
                            this.Com_Info[Rou_No, Gyou].Para = "1,0,0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                    } else if (cname == "light_led") {
                        // Opcode 140 takes two operands as mode 0; other light_led opcodes store
                        // the opcode minus 140 as the mode and have no operand.
                        if (tmp_data2 == "140") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = "0," + Para1 + "," + Para2 + ",0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString());
                        } else {
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 140).ToString() + ",0,0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                    } else if (cname == "sound") {
                        // The sound number is the opcode minus 150, and the next address directly
                        // follows the opcode.
                        this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 150).ToString() + ",0,0,0,0,0";
                        Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                    } else if (cname == "wait") {
                        // wait: 172 and 173 take one operand, 175 takes two and is stored as mode
                        // 5, and the rest take none. Where computed, the mode is the opcode minus
                        // 170.
                        if (tmp_data2 == "172" || tmp_data2 == "173") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 170).ToString() + "," + Para1 + ",0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                        } else if (tmp_data2 == "175") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = "5," + Para1 + "," + Para2 + ",0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString());
                        } else {
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 170).ToString() + ",0,0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                    } else if (cname == "if") {
                        // if: the fall-through address comes before the branch target. With 182 or
                        // 183, one operand precedes them (next at +2, target at +3); otherwise
                        // next is at +1 and target at +2. The target is queued in SELECT_NAME with
                        // this node's number.
                        if (tmp_data2 == "182" || tmp_data2 == "183") {
                            SELECT_NAME.Add(Rou_No.ToString() + "," + Gyou.ToString() + "," + Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString());
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 180).ToString() + "," + Para1 + ",0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                        } else {
                            SELECT_NAME.Add(Rou_No.ToString() + "," + Gyou.ToString() + "," + Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                            this.Com_Info[Rou_No, Gyou].Para = (int.Parse(tmp_data2) - 180).ToString() + ",0,0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                        // Set after every if so that joins on its fall-through path use Next_No.
                        FLAG = true;
                    } else if (cname == "loop") {
                        // Opcode 190 takes one operand as mode 0; other loop opcodes are mode 1
                        // without an operand.
                        if (tmp_data2 == "190") {
                            Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                            this.Com_Info[Rou_No, Gyou].Para = "0," + Para1 + ",0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString());
                        } else {
                            this.Com_Info[Rou_No, Gyou].Para = "1,0,0,0,0,0";
                            Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString());
                        }
                    } else if (cname == "display") {
                        // display copies five operand bytes unchanged, and the next address
                        // follows at +6.
                        Para1 = Convert.ToUInt32(tmp_gd[Address + 1], 16).ToString();
                        Para2 = Convert.ToUInt32(tmp_gd[Address + 2], 16).ToString();
                        Para3 = Convert.ToUInt32(tmp_gd[Address + 3], 16).ToString();
                        Para4 = Convert.ToUInt32(tmp_gd[Address + 4], 16).ToString();
                        Para5 = Convert.ToUInt32(tmp_gd[Address + 5], 16).ToString();
                        this.Com_Info[Rou_No, Gyou].Para = "0," + Para1 + "," + Para2 + "," + Para3 + "," + Para4 + "," + Para5;
                        Address = int.Parse(Convert.ToUInt32(tmp_gd[Address + 6], 16).ToString());
                    }
                    // The start node has no predecessor; every other new node appends Prev_No to
                    // its Before_No list.
                    if (cname != "start") {
                        if (!string.IsNullOrEmpty(this.Com_Info[Rou_No, Gyou].Before_No)) {
                            this.Com_Info[Rou_No, Gyou].Before_No += ",";
                        }
                        this.Com_Info[Rou_No, Gyou].Before_No += Prev_No;
                    }
                    Prev_No = Gyou.ToString();
                    // An end node gets no Next_No. Other nodes are linked to Gyou + 1, which a
                    // later join can repoint to a visited node.
                    if (cname != "end") {
                        this.Com_Info[Rou_No, Gyou].Next_No = (Gyou + 1).ToString();
                    }
                    // Nodes on one path are stacked 80 units apart at the same x.
                    this.Com_Info[Rou_No, Gyou].x = X0;
                    this.Com_Info[Rou_No, Gyou].y = Y0;
                    Y0 = (this.Com_Info[Rou_No, Gyou].y + 80);
                    // An end finishes the path, and the choice is the same as after a join: a
                    // pending branch of this routine, then the next queued routine, else stop. For
                    // a branch, the if's Next_No2 is pointed at Gyou + 1.
                    if (cname == "end") {
                        if (SELECT_NAME.Count == 0) {
                            if (TMP_ROUTINE_NAME.Count == 0) {
                                break;
                            } else {
                                Address = int.Parse(TMP_ROUTINE_NAME[0]);
                                Rou_No += 1;
                                Prev_No = "0";
                                X0 = 50;
                                Y0 = 10;
                                TMP_ROUTINE_NAME.RemoveAt(0);
                            }
                        } else {
                            for (int i = 0; i < SELECT_NAME.Count; i++) {
                                if (MyFunction.CutData(SELECT_NAME[i], 1, ',') == Rou_No.ToString()) {
                                    Address = int.Parse(MyFunction.CutData(SELECT_NAME[i], 3, ','));
                                    Prev_No = MyFunction.CutData(SELECT_NAME[i], 2, ',');
                                    SELECT_NAME.RemoveAt(i);
                                    this.Com_Info[Rou_No, int.Parse(Prev_No)].Next_No2 = (Gyou + 1).ToString();
                                    FLAG = false;
                                    X0 = (this.Com_Info[Rou_No, int.Parse(Prev_No)].x + 150);
                                    Y0 = (this.Com_Info[Rou_No, int.Parse(Prev_No)].y + 80);
                                    break;
                                }
                            }
                        }
                    }
                    // The next free slot comes from Get_Image_No for the current routine, which
                    // after a routine switch is the new one.
                    Gyou = this.Get_Image_No(Rou_No);
                }
            }
            } catch {
                Delete_Program();
                MessageBox.Show("転送済みデータの読み込みに失敗しました。", "エラー");
            } finally {
                // Runs on success, on the step-limit return and after a failure. It clears
                // Undo_List and Repair_List, scrolls to the origin, rebuilds and repaints, clears
                // Click_No, hides the read panel and re-enables timer1.
                this.Undo_List.Clear();
                this.Repair_List.Clear();
                this.panel1.AutoScrollPosition = new Point(0, 0);
                this.Drop_Image_Create();
                this.Re_Paint();
                this.Click_No.Clear();
                this.GetDataPanel.Visible = false;
                this.GetProgram_Flag = false;
                this.timer1.Enabled = true;
            }
        }
        /// <summary>
        /// The toolbar buttons reuse the menu handlers through PerformClick, so both paths run the
        /// same code.
        /// </summary>
        private void SendBtn_Click(object sender, EventArgs e) {
            this.プログラム転送ToolStripMenuItem.PerformClick();
        }
        private void Playbtn_Click(object sender, EventArgs e) {
            this.プログラム実行ToolStripMenuItem.PerformClick();
        }
        /// <summary>
        /// The copy effect is set only when the drop holds file names and each of them exists;
        /// otherwise the effect keeps its initial value and the drop is refused.
        /// </summary>
        private void Fro_DragEnter(object sender, DragEventArgs e) {
            string[] s = (string[]) e.Data.GetData(DataFormats.FileDrop);
            if (s == null) {
                return;
            }
            foreach (string t in s) {
                if (System.IO.File.Exists(t) == false) {
                    return;
                }
            }
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Only a single file whose extension is exactly ".sf17" is loaded, using a case-sensitive
        /// comparison. The window title then shows the file's path.
        /// </summary>
        private void Fro_DragDrop(object sender, DragEventArgs e) {
            string[] s = (string[]) e.Data.GetData(DataFormats.FileDrop);
            {
                if (s.Length > 1) {
                    MessageBox.Show("複数のファイルは開けません。" + "ドロップするファイルは１つにして下さい。", "エラー");
                    return;
                } else if (Path.GetExtension(s[0]) != ".sf17") {
                    MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー");
                    return;
                } else {
                    this.Read_File(s[0]);
                    Text = Form_Title + s[0];
                }
            }
        }
        /// <summary>
        /// The value from Get_Total_Byte_Count is reported as the total instruction count.
        /// </summary>
        private void 消費メモリの表示ToolStripMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show("総命令数は　" + Get_Total_Byte_Count().ToString() + "　です。",
                "確認",
                MessageBoxButtons.OK);
        }
        /// <summary>
        /// Shows the list from Create_Share_List in a modal Dataview.
        /// </summary>
        private void 送信データの表示ToolStripMenuItem_Click(object sender, EventArgs e) {
            Dataview dw = new Dataview();
            dw.Data_List = Create_Share_List();
            dw.ShowDialog();
        }
        /// <summary>
        /// Serves more than one menu item: the sender's Name picks the icon form DD or the Word
        /// form, and both open in Step_Mode 2. An empty Create_Data_List result stops the switch
        /// with an error.
        /// </summary>
        private void STEP1アイコンで表示ToolStripMenuItem_Click(object sender, EventArgs e) {
            List < string > tmp01 = Create_Data_List();
            if (tmp01.Count == 0) {
                MessageBox.Show("プログラムが正しくないので他のステップで開くことが出来ません。", "エラー");
                return;
            } else {
                tmp01.Clear();
                try {
                    string[] lines;
                    Int32 S = 0;
                    Int32 E = 0;
                    string ffile = MyFunction.Base_Folder_Name() + "cache.sf17";
                    // An existing cache is rewritten only if its START..END block differs from the
                    // current share list; S and E hold the last START and END lines found. If the
                    // share list is shorter than that block, the index throws and the catch
                    // reports failure.
                    if (System.IO.File.Exists(ffile)) {
                        lines = System.IO.File.ReadAllLines(ffile, Encoding.Default);
                        tmp01 = Create_Share_List();
                        for (int i = 0; i < lines.Length; i++) {
                            if (lines[i] == "START") {
                                S = i;
                            }
                            if (lines[i] == "END") {
                                E = i;
                            }
                        }
                        for (int i = S; i <= E; i++) {
                            if (lines[i] != tmp01[i - S]) {
                                Create_Save_List();
                                string[] strs = new string[Save_List.Count];
                                for (int n = 0; n < Save_List.Count; n++) {
                                    strs[n] = Save_List[n];
                                }
                                var myfile = new File_Read_Write.File();
                                myfile.File_Save(strs, MyFunction.Base_Folder_Name() + "cache.sf17");
                                break;
                            }
                        }
                    } else {
                        // With no cache file yet, the full save list is written.
                        Create_Save_List();
                        string[] strs = new string[Save_List.Count];
                        for (int n = 0; n < Save_List.Count; n++) {
                            strs[n] = Save_List[n];
                        }
                        var myfile = new File_Read_Write.File();
                        myfile.File_Save(strs, MyFunction.Base_Folder_Name() + "cache.sf17");
                    }
                    if (((ToolStripMenuItem) sender).Name == "STEP1アイコンで表示ToolStripMenuItem") {
                        tmp01 = Create_Share_List();
                        foreach(string item in tmp01) {
                            // START and END lines are skipped. Any other item that step1okng
                            // rejects stops the switch with an error and leaves this form open.
                            if (item.IndexOf("START") != -1 || item.IndexOf("END") != -1) {} else if (!step1okng(item)) {
                                MessageBox.Show("アイコンステップで開くことが出来ません。", "エラー");
                                return;
                            }
                        }
                        // Change_Step is set before Close so it is already true while this form
                        // closes.
                        MyConst.Change_Step = true;
                        Close();
                        var frm1 = new DD();
                        frm1.StartPosition = FormStartPosition.CenterScreen;
                        frm1.Step_Mode = 2;
                        frm1.Show();
                    } else {
                        MyConst.Change_Step = true;
                        Close();
                        var frm2 = new Word();
                        frm2.StartPosition = FormStartPosition.CenterScreen;
                        frm2.Step_Mode = 2;
                        frm2.Show();
                    }
                } catch {
                    MessageBox.Show("他のステップで開くことが出来ません。", "エラー");
                }
            }
        }
        /// <summary>
        /// Judges one share-list item by its comma-split fields. Codes 2, 7, 9 and any unlisted
        /// code pass, while 3, 8 and 10 fail. Codes 4 and 6 pass only when the second field is "0",
        /// and code 5 passes when it is 0 to 3, so "5,4" fails. An item with no second field under
        /// code 4, 5 or 6 throws, and the caller's catch shows its error.
        /// </summary>
        private bool step1okng(string item) {
            string[] Com_Array = item.Split(new Char[] {
                ','
            });
            if (Com_Array[0] == "2") {
                return true;
            } else if (Com_Array[0] == "3") {
                return false;
            } else if (Com_Array[0] == "4") {
                if (Com_Array[1] != "0") {
                    return false;
                } else {
                    return true;
                }
            } else if (Com_Array[0] == "5") {
                if (Com_Array[1] == "0" || Com_Array[1] == "1" || Com_Array[1] == "2" || Com_Array[1] == "3") {
                    return true;
                } else {
                    return false;
                }
            } else if (Com_Array[0] == "6") {
                if (Com_Array[1] == "0") {
                    return true;
                } else {
                    return false;
                }
            } else if (Com_Array[0] == "7") {
                return true;
            } else if (Com_Array[0] == "8") {
                return false;
            } else if (Com_Array[0] == "9") {
                return true;
            } else if (Com_Array[0] == "10") {
                return false;
            } else {
                return true;
            }
        }
        /// <summary>
        /// Owned components are disposed only when disposing is true, and the base form then
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
