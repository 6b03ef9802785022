/*
 * Loads flowchart programs from text files into the Com_Info grid and implements the form's edit
 * actions: switching the shown routine, deleting commands, removing arrows, aligning or spacing
 * out a selection, and copying it. Read_File accepts two formats. One has a ROUTINE section of
 * dash-separated records for every routine slot. The other is a flat list starting with OK, which
 * Read_OKFile turns into routine 0 by computing coordinates and rebuilding the Before_No, Next_No
 * and Next_No2 links from its if/else/endif markers. Commands point to each other by slot number
 * held as a string, and Before_No may list several numbers separated by commas. Click_No holds the
 * selected slot numbers of Access_Routine. The delete, arrow and alignment handlers push an undo
 * entry first, then edit Com_Info between Drop_Image_Dispose and Drop_Image_Create, then call
 * Re_Paint.
 */
namespace SF17
{
 	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public partial class Fro : System.Windows.Forms.Form
	{
        /// <summary>
        /// Reads a program file and fills the header values in MyConst and the command grid. A file
        /// with a ROUTINE line is loaded directly. Otherwise a file whose first line is exactly OK
        /// goes to Read_OKFile, and anything else is rejected with an error box.
        /// </summary>
        private void Read_File(string FileName)
        {
            // Runs before anything is parsed, so the current program is cleared even if the file
            // is then rejected.
            Delete_Program();
            string[] Text_Data = File.ReadAllLines(FileName, System.Text.Encoding.Default);

            // Each header key is a substring test against the whole line, and all nine tests run
            // on every line. A line that contains a key anywhere is treated as that key's line,
            // and a later matching line overwrites an earlier one.
            for (int i = 0; i < Text_Data.Length; i++)
            {
                if (Text_Data[i].IndexOf("reponen") != -1)
                {
                    // The stored value is whatever MyFunction.CutData returns for this line with
                    // arguments 2 and '='.
                    MyConst.reponen = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repokumi") != -1)
                {
                    MyConst.repokumi = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repoban") != -1)
                {
                    MyConst.repoban = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("reponame") != -1)
                {
                    MyConst.reponame = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repotitle") != -1)
                {
                    MyConst.repotitle = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repokoso") != -1)
                {
                    MyConst.repokoso = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("reposiyou") != -1)
                {
                    MyConst.reposiyou = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repokuhu") != -1)
                {
                    MyConst.repokuhu = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                if (Text_Data[i].IndexOf("repokanso") != -1)
                {
                    MyConst.repokanso = MyFunction.CutData(Text_Data[i], 2, '=');
                }

                // Only header lines that appear before ROUTINE are read, because this branch
                // returns and ends the scan.
                if (Text_Data[i] == "ROUTINE")
                {
                    // Line i+1 is skipped; the four lines i+2 to i+5 become SubTitle[0] to
                    // SubTitle[3].
                    for (int z = 0; z < 4; z++)
                    {
                        MyConst.SubTitle[z] = Text_Data[i + 2 + z];
                    }

                    // Records follow the subtitles, one line per slot: routine by routine, and
                    // within each routine in slot order. Every slot needs a line, including empty
                    // ones, because positions are computed rather than searched.
                    for (int m = 0; m < Max_Routine; m++)
                    {
                        for (int k = 0; k < Max_Command_No; k++)
                        {
                            // First record is at i+6. For example, with Max_Command_No = 100,
                            // routine 1 slot 2 is read from line i + 5 + 100 + 2 + 1 = i + 108.
                            int a = i + 5 + m * Max_Command_No + k + 1;
                            // Field order is No, Command_Name, x, y, Before_No, Next_No, Next_No2,
                            // Para. A short line or a non-numeric No, x or y throws here.
                            string[] Temp_Array = Text_Data[a].Split('-');
                            Com_Info[m, k].No = int.Parse(Temp_Array[0]);
                            Com_Info[m, k].Command_Name = Temp_Array[1];
                            Com_Info[m, k].x = int.Parse(Temp_Array[2]);
                            Com_Info[m, k].y = int.Parse(Temp_Array[3]);
                            Com_Info[m, k].Before_No = Temp_Array[4];
                            Com_Info[m, k].Next_No = Temp_Array[5];
                            Com_Info[m, k].Next_No2 = Temp_Array[6];
                            Com_Info[m, k].Para = Temp_Array[7];
                        }
                    }

                    // Resets the scroll position so the loaded chart is shown from its top-left
                    // corner.
                    panel1.AutoScrollPosition = new Point(0, 0);

                    Drop_Image_Create();

                    Re_Paint();
                    Click_No.Clear();
                    return;
                }
            }

            // Reached only when no line equals ROUTINE. The header values found during the scan
            // stay set even if the file is then rejected.
            if (Text_Data.Length > 0 && Text_Data[0] == "OK")
            {
                Read_OKFile(Text_Data);
            }
            else
            {
                // Tells the user the file's syntax is wrong and that it should be opened in the
                // step where it was created.
                MessageBox.Show("このファイルは構文が間違っている為開けません。ファイルを作成したステップで開いて下さい。", "エラー");
            }
        }

        /// <summary>
        /// Converts a flat OK-format listing into routine 0 in several passes over the lines
        /// between START and END. First it fills the names and parameters. Then it builds
        /// string_all, a token list of plain numbers, "if,N", "else" and "endif". It computes x and
        /// y from those tokens, and finally walks them repeatedly to set the links.
        /// </summary>
        private void Read_OKFile(string[] Data)
        {
            List<string> string_comornent = new List<string>();
            List<string> string_all = new List<string>();
            List<string> string_save = new List<string>();
            List<string> EndIfList = new List<string>();
            List<string> DashList = new List<string>();

            // Com_No and befIF_No number commands the same way: blank lines and codes 20 and 21
            // get no number. This lets the tokens built later index the same Com_Info slots.
            int iStart = 0, iEnd = 0, Com_No, befIF_No;

            // Only the first Max_Command_No lines are searched. If START appears more than once,
            // the last one before END wins. If END is missing, iEnd stays 0 and the loops below
            // run at most once.
            for (int i = 0; i < Max_Command_No && i < Data.Length; i++)
            {
                if (Data[i] == "START")
                {
                    iStart = i;
                }

                if (Data[i] == "END")
                {
                    iEnd = i;
                    break;
                }
            }

            Com_No = 0;
            for (int i = iStart; i <= iEnd; i++)
            {
                // The size check runs before every line, including blank ones. On overflow the
                // partly built program is deleted.
                if (Get_Total_Byte_Count() > MyConst.MAX_Total_Byte_Count)
                {
                    MessageBox.Show("読み込む命令数が最大数を超えている為開けません。(メモリ数オーバー)", "エラー",MessageBoxButtons.OK);
                    Delete_Program();
                    return;
                }

                if (Data[i] != "")
                {
                    // START and END become the "start" and "end" commands with six zero
                    // parameters, which keeps the Para format the same for every slot.
                    if (Data[i] == "START")
                    {
                        Com_Info[0, Com_No].No = Com_No;
                        Com_Info[0, Com_No].Command_Name = "start";
                        Com_Info[0, Com_No].Para = "0,0,0,0,0,0";
                    }
                    else if (Data[i] == "END")
                    {
                        Com_Info[0, Com_No].No = Com_No;
                        Com_Info[0, Com_No].Command_Name = "end";
                        Com_Info[0, Com_No].Para = "0,0,0,0,0,0";
                    }
                    else
                    {
                        // A command line is a code followed by six parameters separated by commas.
                        // Fewer than seven fields throws.
                        string[] Com_Array = Data[i].Split(',');

                        // Codes 20 and 21 are the else and endif markers (see the token loop
                        // below). They are handled only as structure, so continue skips the Com_No
                        // increment.
                        if (Com_Array[0] != "20" && Com_Array[0] != "21")
                        {
                            Com_Info[0, Com_No].No = Com_No;
                            Com_Info[0, Com_No].Command_Name = Get_ComName(Com_Array[0]);
                            Com_Info[0, Com_No].Para = Com_Array[1] + "," + Com_Array[2] + "," + Com_Array[3] + "," + Com_Array[4] + "," + Com_Array[5] + "," + Com_Array[6];
                        }
                        else
                        {
                            continue;
                        }
                    }

                    Com_No++;
                }
            }

            befIF_No = 0;
            for (int i = iStart; i <= iEnd; i++)
            {
                // Builds string_all in file order. Code 8 becomes "if,N", 20 becomes "else", 21
                // becomes "endif", and every other non-blank line, START and END included, becomes
                // its plain number N.
                string[] Org_Array = Data[i].Split(',');

                if (Org_Array[0] != "")
                {
                    if (Org_Array[0] == "20")
                    {
                        string_all.Add("else");
                    }
                    else if (Org_Array[0] == "21")
                    {
                        string_all.Add("endif");
                    }
                    else if (Org_Array[0] == "8")
                    {
                        string_all.Add("if," + befIF_No.ToString());
                        befIF_No++;
                    }
                    else
                    {
                        string_all.Add(befIF_No.ToString());
                        befIF_No++;
                    }
                }
            }

            // Horizontal layout: the base column is 50, and each else moves the following commands
            // 150 to the right until its endif moves them back. Example: an if and its then-branch
            // at x 50, the else-branch at 200, and the commands after endif back at 50.
            int nx = 50;
            int com_no = 0;
            for (int i = 0; i < string_all.Count; i++)
            {
                if (string_all[i] == "else")
                {
                    nx += 150;
                }
                else if (string_all[i] == "endif")
                {
                    nx -= 150;
                }
                else
                {
                    // An if token is placed like any command; only the number after the comma is
                    // used.
                    if (string_all[i].IndexOf("if,") != -1)
                    {
                        string[] If_No = string_all[i].Split(',');
                        com_no = int.Parse(If_No[1]);
                    }
                    else
                    {
                        com_no = int.Parse(string_all[i]);
                    }

                    Com_Info[0, com_no].x = nx;
                }
            }

            // Vertical layout: commands go 80 apart starting at 10. DashList works as a stack of
            // the open if numbers here.
            int fy = 10;
            int ley = 0;
            for (int i = 0; i < string_all.Count; i++)
            {
                if (string_all[i] == "else")
                {
                    // Starts the else-branch one row below its if, so both branches begin on the
                    // same row. Example: if at y 90 and then-branch at 170 and 250; the
                    // else-branch begins at 170.
                    fy = Com_Info[0, int.Parse(DashList[DashList.Count - 1])].y + 80;
                }
                else if (string_all[i] == "endif")
                {
                    // com_no is the last command placed so far. ley keeps the largest y seen, so
                    // the commands after endif start below the deeper of the two branches. In the
                    // example above, ley is 250 and the next command goes to 330.
                    for (int j = 0; j <= com_no; j++)
                    {
                        if (Com_Info[0, j].y > ley)
                        {
                            ley = Com_Info[0, j].y;
                        }
                    }

                    fy = ley + 80;
                    DashList.RemoveAt(DashList.Count - 1);   //内側の if を閉じる
                }
                else
                {
                    if (string_all[i].IndexOf("if,") != -1)
                    {
                        string[] If_No = string_all[i].Split(',');
                        DashList.Add(If_No[1]);
                        com_no = int.Parse(If_No[1]);
                    }
                    else
                    {
                        com_no = int.Parse(string_all[i]);
                    }

                    Com_Info[0, com_no].y = fy;
                    fy += 80;
                }
            }
            // Emptied so the same list can hold the open ifs during the linking passes.
            DashList.Clear();

            // Each pass links the then-path at the current level and defers every else-branch,
            // including its closing endif, into string_save. string_save becomes string_all for
            // the next pass. The loop stops when a pass defers nothing.
            while (true)
            {
                if (string_all.Count == 0)
                {
                    break;
                }

                // ifcount is how deep the scan is inside deferred else-branches; only tokens at
                // depth 0 are linked in this pass. elcount starts at 1 and counts how many
                // branches join at the next command after an endif.
                int ifcount = 0;
                int elcount = 1;
                string Befor_No, Next_No;

                for (int i = 0; i < string_all.Count; i++)
                {
                    if (string_all[i].IndexOf("if,") != -1)
                    {
                        // An if at depth 0 joins the current chain, and its number is pushed so
                        // the matching else can attach its second exit.
                        if (ifcount == 0)
                        {
                            string_comornent.Add(string_all[i]);
                            string[] If_No = string_all[i].Split(',');
                            DashList.Add(If_No[1]);
                        }
                        else
                        {
                            string_save.Add(string_all[i]);
                        }
                    }
                    else if (string_all[i] == "else")
                    {
                        // An else at depth 0 links the innermost open if through Next_No2 to the
                        // first command of the else-branch. It then pops that if and raises
                        // ifcount, so the branch is deferred.
                        if (ifcount == 0)
                        {
                            string ifData = "";
                            int Last_Dash = DashList.Count - 1;

                            // Reads i+1 without a bounds check, so an else must never be the last
                            // token.
                            if (string_all[i + 1].IndexOf("if,") != -1)
                            {
                                string[] If_No = string_all[i + 1].Split(',');
                                ifData = If_No[1];
                            }
                            else
                            {
                                ifData = string_all[i + 1];
                            }

                            // An empty else-branch: the false exit has to skip past the endif to
                            // the first real command. If another endif is met first, it goes to
                            // the join target at the front of EndIfList.
                            if (ifData == "endif")
                            {
                                string tempData = "";

                                for (int j = i + 2; j < string_all.Count; j++)              //elseで分岐してendifで結合するか？それ
                                {
                                    if (string_all[j] != "else" && string_all[j] != "endif")//が一つのif文ならendifで、違ったら命令で
                                    {                                                       //繋げる。違ったら、数字だけ返す。
                                        if (string_all[j].IndexOf("if,") != -1)
                                        {
                                            string[] If_No = string_all[j].Split(',');
                                            tempData = If_No[1];
                                        }
                                        else
                                        {
                                            tempData = string_all[j];
                                        }
                                        break;
                                    }
                                    else
                                    {                                                           //ここではelseのendifで繋ぐか?連続してるかの判定
                                        if (string_all[j] == "endif")                           //をしていある。
                                        {
                                            tempData = EndIfList[0];
                                            break;
                                        }
                                    }
                                }

                                if (tempData != "")
                                {
                                    // Before_No is a comma list, because a join command can have
                                    // several predecessors. The if number is appended rather than
                                    // replacing existing entries.
                                    if (Com_Info[0, int.Parse(tempData)].Before_No != "" && Com_Info[0, int.Parse(tempData)].Before_No != null)
                                    {
                                        Com_Info[0, int.Parse(tempData)].Before_No = Com_Info[0, int.Parse(tempData)].Before_No + "," + DashList[Last_Dash];
                                    }
                                    else
                                    {
                                        Com_Info[0, int.Parse(tempData)].Before_No = DashList[Last_Dash];
                                    }

                                    Com_Info[0, int.Parse(DashList[Last_Dash])].Next_No2 = tempData;
                                }
                            }
                            else
                            {
                                // Non-empty else-branch: its first command's Before_No is set
                                // outright to the if number.
                                Com_Info[0, int.Parse(ifData)].Before_No = DashList[Last_Dash];
                                Com_Info[0, int.Parse(DashList[Last_Dash])].Next_No2 = ifData;

                            }

                            DashList.RemoveAt(Last_Dash);
                        }
                        else
                        {
                            string_save.Add(string_all[i]);
                        }
                        ifcount++;
                    }
                    else if (string_all[i] == "endif")
                    {
                        // At depth 0, an endif closes a branch deferred from an earlier pass. The
                        // branch's last command is joined to the front of EndIfList, which is then
                        // dequeued.
                        if (ifcount == 0)
                        {
                            string Temp = "";

                            if (string_comornent.Count != 0)
                            {
                                if (string_all[i - 1] != "else")
                                {
                                    if (string_comornent[string_comornent.Count - 1].IndexOf("if,") != -1)
                                    {
                                        string[] If_No = string_comornent[string_comornent.Count - 1].Split(',');
                                        Temp = If_No[1];
                                    }
                                    else
                                    {
                                        Temp = string_comornent[string_comornent.Count - 1];
                                    }

                                    // Appends to Before_No because the then-path has already
                                    // linked the join command to its own last command.
                                    Com_Info[0, int.Parse(EndIfList[0])].Before_No = Com_Info[0, int.Parse(EndIfList[0])].Before_No + "," + Temp;

                                    Com_Info[0, int.Parse(Temp)].Next_No = EndIfList[0];

                                    // An endif marker in string_comornent blocks the chaining loop
                                    // below from linking the branch end to the next token.
                                    string_comornent.Add(string_all[i]);
                                    EndIfList.RemoveAt(0);
                                }
                            }
                        }
                        else
                        {
                            // This endif closes a deferred else-branch and is saved with it. When
                            // depth returns to 0, the token after it decides the join target
                            // queued for the next pass.
                            string_save.Add(string_all[i]);

                            ifcount--;
                            if (ifcount == 0)
                            {
                                // The join target is queued in EndIfList in the order the branches
                                // are deferred. The next pass dequeues targets from the front as
                                // it meets the closing endifs.
                                if (string_all[i + 1].IndexOf("if,") != -1)
                                {
                                    string[] If_No = string_all[i + 1].Split(',');
                                    EndIfList.Add(If_No[1]);
                                }
                                else
                                {
                                    if (string_all[i + 1] == "endif")
                                    {
                                        // Two endifs in a row: the inner branch joins the same
                                        // command as the outer one, so the front target is queued
                                        // again.
                                        EndIfList.Add(EndIfList[0]);
                                    }
                                    else if (string_all[i + 1] == "else")
                                    {
                                        elcount++;
                                    }
                                    else
                                    {
                                        // A plain command after the endif is queued once per
                                        // branch counted in elcount, so each branch that merges
                                        // there gets its own copy.
                                        for (int j = 0; j < elcount; j++)
                                        {
                                            EndIfList.Add(string_all[i + 1]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ifcount == 0)
                        {
                            string_comornent.Add(string_all[i]);
                        }
                        else
                        {
                            string_save.Add(string_all[i]);
                        }
                    }
                }

                Befor_No = "";
                Next_No = "";

                // Links each pair of adjacent tokens in the chain, Next_No forward and Before_No
                // backward. A pair is skipped when either side is an endif marker. Example: tokens
                // 0, "if,1", 2 give 0→1 and 1→2, so an if's Next_No is its then-branch.
                for (int i = 0; i < string_comornent.Count - 1; i++)
                {
                    if (string_comornent[i].IndexOf("if,") != -1)
                    {
                        string[] If_No = string_comornent[i].Split(',');
                        Befor_No = If_No[1];
                    }
                    else
                    {
                        if (string_comornent[i] == "endif")
                        {
                            Befor_No = "";
                        }
                        else
                        {
                            Befor_No = string_comornent[i];
                        }
                    }

                    if (string_comornent[i + 1].IndexOf("if,") != -1)
                    {
                        string[] If_No = string_comornent[i + 1].Split(',');
                        Next_No = If_No[1];
                    }
                    else
                    {
                        if (string_comornent[i + 1] == "endif")
                        {
                            Next_No = "";
                        }
                        else
                        {
                            Next_No = string_comornent[i + 1];
                        }
                    }

                    if (Befor_No != "" && Next_No != "")
                    {
                        Com_Info[0, int.Parse(Befor_No)].Next_No = Next_No;
                        Com_Info[0, int.Parse(Next_No)].Before_No = Befor_No;
                    }
                }
                // The deferred tokens become the input of the next pass; string_comornent and
                // string_save start empty again.
                string_all.Clear();
                string_comornent.Clear();

                for (int i = 0; i < string_save.Count; i++)
                {
                    string_all.Add(string_save[i]);
                }
                string_save.Clear();
            }

            panel1.AutoScrollPosition = new Point(0, 0);

            Drop_Image_Create();

            Click_No.Clear();
            Re_Paint();
        }

        /// <summary>
        /// Records the routine shown before the switch under undo code 10, then switches. Any
        /// exception from the switch is caught and reported with a generic error box.
        /// </summary>
        private void Routine_Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Undo_List.Add("10=" + Access_Routine.ToString());
                UndoList_Adjust();
                Change_Routine(Routine_Combo.SelectedIndex);
            }
            catch (Exception)
            {
                MessageBox.Show("エラーが発生しました。", "エラー");
            }
        }

        /// <summary>
        /// Switches the chart to routine Rou_No. The parameter and combo editors are closed first
        /// when a component is selected for editing.
        /// </summary>
        private void Change_Routine(int Rou_No)
        {
            if (Delete_Compornent_No != -1)
            {
                Dispose_Parameter();
                Dispose_Combo();
            }

            // Images are disposed while Access_Routine still holds the old routine, and rebuilt
            // only after it is changed.
            Drop_Image_Dispose();

            Access_Routine = Rou_No;

            panel1.AutoScrollPosition = new Point(0, 0);

            Drop_Image_Create();

            Click_No.Clear();
            // -1 means no component is selected for editing; the check at the top of this method
            // relies on it.
            Delete_Compornent_No = -1;

            Re_Paint();
        }
        /// <summary>
        /// Deletes every selected command and removes all links that point to it. The undo entry is
        /// built first, because the links it records are cleared below.
        /// </summary>
        private void 命令の削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Data = "";
            string Un_Data = "";
            List<string> Link_No = new List<string>();

            for (int i = 0; i < Click_No.Count; i++)
            {
                // Undo record format: No, Command_Name, x, y, Before_No, Next_No, Next_No2 and
                // Para joined by '-'; several records are joined by '/'.
                Data = Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                if (Un_Data == "")
                {
                    Un_Data = Data;
                }
                else
                {
                    Un_Data = Un_Data + "/" + Data;
                }

                // Collects every slot linked to the selection, in both directions, since those
                // neighbours' links are edited below and must be restorable.
                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No != null)
                {
                    string[] Tep_Before_No = Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No.Split(',');
                    foreach (string a in Tep_Before_No)
                    {
                        Link_No.Add(a);
                    }
                }

                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No != null)
                {
                    Link_No.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No);
                }

                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 != null)
                {
                    Link_No.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2);
                }
            }

            // Adds a neighbour's record only when it is not itself selected. The record is added
            // when the inner loop reaches the last selected item without a match.
            for (int i = 0; i < Link_No.Count; i++)
            {
                for (int j = 0; j < Click_No.Count; j++)
                {
                    if (Link_No[i] == Click_No[j])
                    {
                        break;
                    }
                    if (j == Click_No.Count - 1)
                    {
                        Data = Com_Info[Access_Routine, int.Parse(Link_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Para;
                        Un_Data = Un_Data + "/" + Data;
                    }
                }
            }

            // Undo code 2 marks a deletion.
            Undo_List.Add("2=" + Un_Data);
            UndoList_Adjust();
            Drop_Image_Dispose();

            for (int i = 0; i < Click_No.Count; i++)
            {
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].No = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].x = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].y = 0;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[i])].Para = null;

                // Every other slot in the routine is checked for links that point at the deleted
                // command.
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (Com_Info[Access_Routine, j].Command_Name != "" && Com_Info[Access_Routine, j].Command_Name != null)
                    {
                        if (Com_Info[Access_Routine, j].Next_No != "" && Com_Info[Access_Routine, j].Next_No != null)
                        {
                            if (Com_Info[Access_Routine, j].Next_No == Click_No[i])
                            {
                                Com_Info[Access_Routine, j].Next_No = null;
                            }
                        }

                        if (Com_Info[Access_Routine, j].Next_No2 != "" && Com_Info[Access_Routine, j].Next_No2 != null)
                        {
                            if (Com_Info[Access_Routine, j].Next_No2 == Click_No[i])
                            {
                                Com_Info[Access_Routine, j].Next_No2 = null;
                            }
                        }

                        if (Com_Info[Access_Routine, j].Before_No != "" && Com_Info[Access_Routine, j].Before_No != null)
                        {
                            string Temp_Data = Com_Info[Access_Routine, j].Before_No;

                            // IndexOf is only a quick filter; the split below compares whole
                            // numbers. Example: deleting 3 turns "3,12" into "12", while deleting
                            // 1 leaves "3,12" unchanged even though "1" occurs inside "12".
                            if (Temp_Data.IndexOf(Click_No[i]) != -1)
                            {
                                string Temp_No = "";
                                string[] temp = Temp_Data.Split(',');
                                foreach (string a in temp)
                                {
                                    if (a != Click_No[i])
                                    {
                                        if (Temp_No != "")
                                        {
                                            Temp_No += ",";
                                        }
                                        Temp_No += a;
                                    }
                                }

                                Com_Info[Access_Routine, j].Before_No = Temp_No;
                            }
                        }
                    }
                }
            }
            // The editors are closed because the component they showed may have been deleted.
            Dispose_Combo();
            Dispose_Parameter();
            Delete_Compornent_No = -1;
            Click_No.Clear();

            Drop_Image_Create();
            Re_Paint();
        }

        /// <summary>
        /// Removes the outgoing arrows of the selected commands. Next_No and Next_No2 are cleared,
        /// and the selected number is taken out of each target's Before_No. Incoming arrows from
        /// unselected commands stay.
        /// </summary>
        private void 矢印を消すToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Data = "";
            string Un_Data = "";
            List<string> Link_No = new List<string>();

            for (int i = 0; i < Click_No.Count; i++)
            {
                // Builds the same undo record as deletion, including unselected neighbours,
                // because their Before_No lists change too.
                Data = Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                if (Un_Data == "")
                {
                    Un_Data = Data;
                }
                else
                {
                    Un_Data = Un_Data + "/" + Data;
                }

                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No != null)
                {
                    string[] Tep_Before_No = Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No.Split(',');
                    foreach (string a in Tep_Before_No)
                    {
                        Link_No.Add(a);
                    }
                }

                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No != null)
                {
                    Link_No.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No);
                }

                if (Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 != "" && Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 != null)
                {
                    Link_No.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2);
                }
            }

            for (int i = 0; i < Link_No.Count; i++)
            {
                for (int j = 0; j < Click_No.Count; j++)
                {
                    if (Link_No[i] == Click_No[j])
                    {
                        break;
                    }
                    if (j == Click_No.Count - 1)
                    {
                        Data = Com_Info[Access_Routine, int.Parse(Link_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Link_No[i])].Para;
                        Un_Data = Un_Data + "/" + Data;
                    }

                }
            }

            // Undo code 5 marks an arrow removal.
            Undo_List.Add("5=" + Un_Data);
            UndoList_Adjust();

            Drop_Image_Dispose();

            for (int k = 0; k < Click_No.Count; k++)
            {
                string Temp = Com_Info[Access_Routine, int.Parse(Click_No[k])].Next_No;
                if (Temp != "" && Temp != null)
                {
                    if (Com_Info[Access_Routine, int.Parse(Temp)].Before_No != "" && Com_Info[Access_Routine, int.Parse(Temp)].Before_No != null)
                    {
                        string Ext_No = "";
                        string[] temp = Com_Info[Access_Routine, int.Parse(Temp)].Before_No.Split(',');
                        // Rebuilds the target's Before_No without the selected number by comparing
                        // whole entries. Example: removing 4 from "2,4,7" gives "2,7".
                        foreach (string a in temp)
                        {
                            if (a != Click_No[k])
                            {
                                if (Ext_No != "" && Ext_No != null)
                                {
                                    Ext_No = Ext_No + "," + a;
                                }
                                else
                                {
                                    Ext_No = a;
                                }

                            }
                        }

                        Com_Info[Access_Routine, int.Parse(Temp)].Before_No = Ext_No;

                    }
                }

                Temp = Com_Info[Access_Routine, int.Parse(Click_No[k])].Next_No2;
                if (Temp != "" && Temp != null)
                {
                    if (Com_Info[Access_Routine, int.Parse(Temp)].Before_No != "" && Com_Info[Access_Routine, int.Parse(Temp)].Before_No != null)
                    {
                        string Ext_No = "";
                        string[] temp = Com_Info[Access_Routine, int.Parse(Temp)].Before_No.Split(',');
                        foreach (string a in temp)
                        {
                            if (a != Click_No[k])
                            {
                                if (Ext_No != "" && Ext_No != null)
                                {
                                    Ext_No = Ext_No + "," + a;
                                }
                                else
                                {
                                    Ext_No = a;
                                }

                            }
                        }

                        Com_Info[Access_Routine, int.Parse(Temp)].Before_No = Ext_No;

                    }
                }

                // Cleared only after both targets are updated, because the lookups above read
                // these two fields.
                Com_Info[Access_Routine, int.Parse(Click_No[k])].Next_No = null;
                Com_Info[Access_Routine, int.Parse(Click_No[k])].Next_No2 = null;
            }
            Drop_Image_Create();
            Re_Paint();
        }

        /// <summary>
        /// Shared handler for all alignment menu items, chosen by the sender's Name. It snaps the
        /// selection to the left, centre or right x, or to the top, middle or bottom y, or spaces
        /// it out evenly. The undo entry stores only the selected records, since only positions
        /// change.
        /// </summary>
        private void 左揃えToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Data = "";
            string Un_Data ="";
            for (int i = 0; i < Click_No.Count; i++)
            {
                Data = Com_Info[Access_Routine, int.Parse(Click_No[i])].No.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Command_Name + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString() + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Before_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Next_No2 + "-" + Com_Info[Access_Routine, int.Parse(Click_No[i])].Para;
                if (Un_Data == "")
                {
                    Un_Data = Data;
                }
                else
                {
                    Un_Data = Un_Data + "/" + Data;
                }
            }

            // Undo code 6 marks an alignment.
            Undo_List.Add("6=" + Un_Data);
            UndoList_Adjust();
            Drop_Image_Dispose();

            int  Temp_Xmin, Temp_Xmax, Temp_Ymin, Temp_Ymax;

            Temp_Xmin = 0;
            Temp_Xmax = 0;
            Temp_Ymin = 0;
            Temp_Ymax = 0;

            // Bounding box of the selection, seeded from its first item. With no selection all
            // four values stay 0 and the loops below change nothing.
            for (int i = 0; i < Click_No.Count; i++)
            {
                if (i == 0)
                {
                    Temp_Xmin = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    Temp_Xmax = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;

                    Temp_Ymin = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    Temp_Ymax = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                }
                else
                {
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].x < Temp_Xmin)
                    {
                        Temp_Xmin = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].x > Temp_Xmax)
                    {
                        Temp_Xmax = Com_Info[Access_Routine, int.Parse(Click_No[i])].x;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].y < Temp_Ymin)
                    {
                        Temp_Ymin = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    }
                    if (Com_Info[Access_Routine, int.Parse(Click_No[i])].y > Temp_Ymax)
                    {
                        Temp_Ymax = Com_Info[Access_Routine, int.Parse(Click_No[i])].y;
                    }
                }
            }

            if ((sender as ToolStripMenuItem).Name == "左揃えToolStripMenuItem" ||
                (sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem" ||
                (sender as ToolStripMenuItem).Name == "右揃えToolStripMenuItem")
            {
                int NX = 0;
                if ((sender as ToolStripMenuItem).Name == "左揃えToolStripMenuItem")
                { NX = Temp_Xmin; }
                else if ((sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem")
                { NX = Temp_Xmin + (int)Math.Floor((Temp_Xmax - Temp_Xmin) / 2.0 + 0.5D); }
                else { NX = Temp_Xmax; }
                for (int i = 0; i < Click_No.Count; i++)
                {
                    Com_Info[Access_Routine, int.Parse(Click_No[i])].x = NX;
                }
            }
            else if ((sender as ToolStripMenuItem).Name == "均等揃えToolStripMenuItem1" )
            {
                // Needs at least three items, since with two the ends already define the spacing.
                // Example: x 50, 120 and 350 give an interval of 150, so the new x values are 50,
                // 200 and 350.
                if (Click_No.Count > 2)
                {
                    int Interval_X = (int)Math.Floor((Temp_Xmax - Temp_Xmin) / (Click_No.Count - 1.0) + 0.5D);
                    List<string> No_1 = new List<string>();
                    for (int i = 0; i < Click_No.Count; i++)
                    {
                        // Zero-padded to four digits so the string sort gives numeric order for
                        // values from 0 to 9999.
                        No_1.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].x.ToString("D4"));
                    }
                    No_1.Sort();

                    for (int j = 0; j < No_1.Count; j++ )
                    {
                        for (int k = 0; k < Click_No.Count; k++)
                        {
                            // Each sorted value moves the first selected item that still has that
                            // x. The break keeps one sorted entry from moving two items.
                            if (No_1[j] == Com_Info[Access_Routine, int.Parse(Click_No[k])].x.ToString("D4"))
                            {
                                Com_Info[Access_Routine, int.Parse(Click_No[k])].x = Temp_Xmin + Interval_X * j;
                                break;
                            }
                        }
                    }
                }
            }
            else if ((sender as ToolStripMenuItem).Name == "上揃えToolStripMenuItem" ||
                    (sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem1" ||
                    (sender as ToolStripMenuItem).Name == "下揃えToolStripMenuItem")
            {
                int NY = 0;
                if ((sender as ToolStripMenuItem).Name == "上揃えToolStripMenuItem")
                { NY = Temp_Ymin; }
                else if ((sender as ToolStripMenuItem).Name == "中央揃えToolStripMenuItem1")
                { NY = Temp_Ymin + (int)Math.Floor((Temp_Ymax - Temp_Ymin ) / 2.0 + 0.5D); }
                else { NY = Temp_Ymax; }
                for (int i = 0; i < Click_No.Count; i++)
                {
                    Com_Info[Access_Routine, int.Parse(Click_No[i])].y = NY;
                }
            }
            else
            {
                if (Click_No.Count > 2)
                {
                    int Interval_Y = (int)Math.Floor((Temp_Ymax - Temp_Ymin) / (Click_No.Count - 1.0) + 0.5D);
                    List<string> No_1 = new List<string>();
                    for (int i = 0; i < Click_No.Count; i++)
                    {
                        No_1.Add(Com_Info[Access_Routine, int.Parse(Click_No[i])].y.ToString("D4"));
                    }
                    No_1.Sort();

                    for (int j = 0; j < No_1.Count; j++)
                    {
                        for (int k = 0; k < Click_No.Count; k++)
                        {
                            if (No_1[j] == Com_Info[Access_Routine, int.Parse(Click_No[k])].y.ToString("D4"))
                            {
                                Com_Info[Access_Routine, int.Parse(Click_No[k])].y = Temp_Ymin + Interval_Y * j;
                                break;
                            }
                        }
                    }
                }
            }

            // The selection is dropped only while Access_Image_No is not -1.
            if (Access_Image_No != -1)
            {
                Click_No.Clear();
            }
            Drop_Image_Create();

            Re_Paint();  
        }
        
        /// <summary>
        /// Copies nothing into Com_Info. It saves the source routine and a separate copy of the
        /// selected numbers, so later changes to Click_No do not affect what is copied.
        /// </summary>
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Click_No.Count == 0)
            {
                MessageBox.Show("コピーする命令がありません。", "警告",System.Windows.Forms.MessageBoxButtons.OK);
            }
            else
            {
                Copy_SubRoutine_No = Access_Routine;
                Copy_List = new List<string>(Click_No);
            }
        }
	}

}
