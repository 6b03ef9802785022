/*
 * Checks, flattens, encodes, saves and sends the flowchart program held in Com_Info, a grid of
 * routines by command slots whose entries link to each other through Next_No, Next_No2 (the
 * alternative branch of an if) and Before_No. Program_Check walks one routine's links and reports
 * missing starts, broken links and unbalanced loop pairs. It also records called routines in
 * SubRoutineList and backward jumps in BackFlowBool, and both Get_Error_St and Command_Connect run
 * it first. Command_Connect flattens a routine into a hyphen-joined item list with else/endif
 * markers, which Create_Share_List turns into the START…END block of a saved file.
 * Create_Data_List encodes every command as decimal byte strings in textBox2, which the transfer
 * handler parses with parseText and writes to the device one byte at a time, while the save, load,
 * demo and close handlers build and compare Save_List.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SF17
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Returns either a negative code string from "-1" to "-5", or the routine's flow flattened
        /// into hyphen-joined "name,routine,no" items, with else and endif marker items placed
        /// where if branches split and rejoin. Node numbers read from Next_No and Next_No2 are used
        /// directly as column indexes of Com_Info, so each slot's No is expected to equal its
        /// index. Example: start(0)→if(1)→A(2)→end(3), where the if has first parameter 0 and
        /// Next_No2 pointing to B(4) whose Next_No is 3, yields
        /// "if,0,1-A,0,2-else,sw,-B,0,4-endif,sw,".
        /// </summary>
        private string Command_Connect(int rNo)
        {

            // Stack of pending else branches, each stored as "target,kind,depth": target is the
            // if's Next_No2, kind is sw when the if's first parameter is 0 or 1 and cds otherwise,
            // and depth is the nesting level N at which the if was reached.
            List<string> ifNo = new List<string>();
            string DataStr, ConnectDataStr;
            // Nesting depth of the branch being walked: 0 on the main path, and each popped branch
            // sets it to the depth it was pushed with plus one, so ifs found inside it are pushed
            // one level deeper.
            int N = 0;
            // Depth of the last branch whose merge item was preceded by an ordinary item rather
            // than an endif; the endif scan below subtracts it to decide how many endif items to
            // pull in.
            int MinusCount = 0;

            //成形チェック
            var Error_St = Program_Check(rNo);
            // Program_Check has to run before the BackFlowBool test because it resets and
            // recomputes that field for this routine.
            if (Error_St != "0")
            {
                return Error_St;
            }

            // A flow that jumps back to a node already on the path gets "-5" here, even though
            // Program_Check itself returned "0" for it.
            if (BackFlowBool == true)
            {
                return "-5";
            }

            DataStr = "";
            string Data;
            // Stays -1 when no slot is named start; if several are, the loop keeps the last one
            // because it never stops early.
            int start = -1;
            //スタート命令のナンバー取得
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Com_Info[rNo, i].Command_Name == "start")
                {
                    start = Com_Info[rNo, i].No;
                }
            }

            if (start == -1)
            {
                return "-2";
            }

            // First phase walks only the Next_No chain from start, so DataStr holds the main path
            // and every if met on it is pushed with depth 0 for the second phase. The walk ends at
            // a slot with an empty name or an empty Next_No.
            while (true)
            {
                //終了
                if (string.IsNullOrEmpty(Com_Info[rNo, start].Command_Name))
                {
                    break;
                }
                else
                {
                    // A hyphen goes only between items, so DataStr never begins with one and every
                    // item keeps three comma fields for Check_All_Data.
                    if (DataStr != "")
                    {
                        DataStr = DataStr + "-";
                    }
                    DataStr = DataStr + Com_Info[rNo, start].Command_Name + "," + rNo + "," + Com_Info[rNo, start].No;
                    //終端
                    if (string.IsNullOrEmpty(Com_Info[rNo, start].Next_No))
                    {
                        break;
                    }
                    else
                    {
                        start = int.Parse(Com_Info[rNo, start].Next_No);

                        // The if test runs on the node just moved to, before the next iteration
                        // appends it, so each if on the main path is pushed once.
                        if (Com_Info[rNo, start].Command_Name == "if")
                        {
                            string[] str = Com_Info[rNo, start].Para.Split(',');
                            if (str[0] == "0" || str[0] == "1")
                            {
                                ifNo.Add(Com_Info[rNo, start].Next_No2 + ",sw," + N);
                            }
                            else
                            {
                                ifNo.Add(Com_Info[rNo, start].Next_No2 + ",cds," + N);
                            }
                        }
                    }
                }
            }


            //ifがあればもう一度追加する
            while (ifNo.Count > 0)
            {
                // Taking the last entry makes this a stack: the most recently found if is resolved
                // first, which is what lets inner branches be spliced before outer ones.
                var No = ifNo[ifNo.Count - 1];
                ifNo.Remove(No);
                var Nos = No.Split(',');
                N = int.Parse(Nos[2]) + 1;
                // An empty first field means the if has no Next_No2 target, reported as "-4".
                if (Nos[0] == "")
                {
                    return "-4";
                }
                if (Nos[1] == "sw")
                {
                    ConnectDataStr = "else,sw,";
                }
                else
                {
                    ConnectDataStr = "else,cds,";
                }

                // The target is looked up by index and its No reread, so start holds the node
                // number used in the items below.
                start = Com_Info[rNo, int.Parse(Nos[0])].No;

                // Empty else branch: the target is the end node or a node already on the path. The
                // code builds "-else,kind,-endif,kind,-name,r,no" and splices it in front of that
                // node's existing item. Example: with DataStr "start,0,0-if,0,1-A,0,2-end,0,3" and
                // a target of 3, "-end,0,3-" becomes "-else,sw,-endif,sw,-end,0,3-".
                if (Com_Info[rNo, start].Command_Name == "end" || Check_All_Data(DataStr, Com_Info[rNo, start].No.ToString()))
                {
                    if (Nos[1] == "sw")
                    {
                        ConnectDataStr += "-endif,sw,";
                    }
                    else
                    {
                        ConnectDataStr += "-endif,cds,";
                    }

                    Data = "-" + Com_Info[rNo, start].Command_Name + "," + rNo + "," + start;
                    // Data is built with a leading hyphen, so this first branch is the one taken
                    // and the final text starts with a hyphen that matches the separator being
                    // replaced.
                    if (Data.Substring(0, 1) == "-")
                    {
                        ConnectDataStr = "-" + ConnectDataStr + Data;
                    }
                    else
                    {
                        ConnectDataStr += Data;
                    }
                    // The trailing hyphen added to DataStr lets the last item match the "-item-"
                    // pattern as well, and TrimEnd removes it again.
                    DataStr = (DataStr + "-").Replace(Data + "-", ConnectDataStr + "-").TrimEnd('-');   //番号の前方一致（1 と 10 など）を置き換えないよう区切りまで含める
                }
                else
                {

                    // Walks the else branch along Next_No, appending each node to ConnectDataStr,
                    // until a node's Next_No is already in DataStr; that node is where the branch
                    // rejoins.
                    while (true)
                    {
                        // Ifs inside the branch are pushed with the current depth N, so they are
                        // popped and spliced before the remaining entries of the outer stack.
                        if (Com_Info[rNo, start].Command_Name == "if")
                        {
                            string[] str = Com_Info[rNo, start].Para.Split(',');
                            if (str[0] == "0" || str[0] == "1")
                            {
                                ifNo.Add(Com_Info[rNo, start].Next_No2 + ",sw," + N);
                            }
                            else
                            {
                                ifNo.Add(Com_Info[rNo, start].Next_No2 + ",cds," + N);
                            }
                        }

                        if (ConnectDataStr != "")
                        {
                            ConnectDataStr += "-";
                        }

                        ConnectDataStr = ConnectDataStr + Com_Info[rNo, start].Command_Name + "," + rNo + "," + Com_Info[rNo, start].No;
                        int Search_No = 0;
                        int search = 0;
                        // Merge detection: the next node is already flattened, so the branch is
                        // closed with an endif and inserted just before that node.
                        if (Check_All_Data(DataStr, Com_Info[rNo, start].Next_No))
                        {
                            if (Nos[1] == "sw")
                            {
                                ConnectDataStr += "-endif,sw,";
                            }
                            else
                            {
                                ConnectDataStr += "-endif,cds,";
                            }

                            Search_No = int.Parse(Com_Info[rNo, start].Next_No);

                            // Finds the position of the merge item in the flattened list; if the
                            // number matched more than once, the last match wins.
                            string[] Data2 = DataStr.Split('-');
                            for (int k = 0; k < Data2.Length; k++)
                            {
                                string[] s2 = Data2[k].Split(',');
                                if (s2[2] == Search_No.ToString())
                                {
                                    search = k;
                                }
                            }
                            var flow = "";
                            var flow_int = 0;

                            // Scans backwards from the item just before the merge node. Leading
                            // endif items from earlier splices are moved into flow so the new else
                            // block lands outside them. The scan stops at the first ordinary item
                            // or once the count of endifs taken equals the popped depth minus
                            // MinusCount.
                            for (int i = search - 1; i >= 0; i--)
                            {

                                var temp_str = Data2[i];
                                if (Data2[i].IndexOf("endif,") > -1)
                                {
                                    // Once enough endifs have been absorbed, a separator is added
                                    // and the scan ends, leaving any older endifs in front of the
                                    // new block.
                                    if (int.Parse(Nos[2]) - MinusCount == flow_int)
                                    {//if文の１つ上の行でendifが見つかればループから抜ける
                                        flow += "-";
                                        break;
                                    }
                                    flow = "-" + temp_str + flow;
                                    flow_int++;
                                }
                                else
                                {
                                    // An ordinary item right before the merge node means no endif
                                    // needs absorbing; this depth is saved in MinusCount so later
                                    // deeper branches count their endifs relative to it.
                                    if (i == search - 1)
                                    {
                                        MinusCount = int.Parse(Nos[2]);
                                    }
                                    flow += "-";
                                    break;
                                }


                            }

                            // The merge item is rebuilt from the node's name and number, with the
                            // absorbed endifs placed in front, so the Replace below finds exactly
                            // that stretch of DataStr. Example: with flow "-", the merge end(3)
                            // gives "-end,0,3".
                            Data = flow + Com_Info[rNo, Search_No].Command_Name + "," + rNo + "," + Com_Info[rNo, start].Next_No;
                            if (Data.StartsWith("-"))
                            {
                                ConnectDataStr = "-" + ConnectDataStr + Data;
                            }
                            else
                            {
                                ConnectDataStr += Data;
                            }
                            // ConnectDataStr now holds else marker, branch items, endif marker and
                            // the absorbed text, so replacing Data with it inserts the branch in
                            // place while keeping the merge item last.
                            DataStr = (DataStr + "-").Replace(Data + "-", ConnectDataStr + "-").TrimEnd('-');   //番号の前方一致（1 と 10 など）を置き換えないよう区切りまで含める


                            break;
                        }
                        else
                        {
                            // A branch that ends without reaching any flattened node cannot be
                            // rejoined and gives "-4".
                            if (string.IsNullOrEmpty(Com_Info[rNo, start].Next_No))
                            {
                                return "-4";
                            }
                            start = int.Parse(Com_Info[rNo, start].Next_No);
                        }
                    }

                }

            }


            // The first and last items, normally the start and end nodes, are dropped. Example:
            // "start,0,0-if,0,1-A,0,2-end,0,3" gives "if,0,1-A,0,2"; with two or fewer items the
            // result is empty.
            var Out_Data = DataStr.Split('-');
            string Com_Data = "";
            for (int i = 1; i < Out_Data.Length - 1; i++)
            {
                Com_Data = Com_Data + Out_Data[i];
                if (i != Out_Data.Length - 2)
                {
                    Com_Data = Com_Data + "-";
                }
            }

            return Com_Data;
        }


        //共有プログラムリスト（START、メインルーチンの命令、END）を作成。else、endif は先頭が 20、21 の行
        //どのルーチンにエラーがあっても空のリストを返す
        private List<string> Create_Share_List()
        {
            // Every routine that holds commands is validated through Command_Connect, but only
            // routine 0 contributes lines. Other commands become Get_ComNo code plus the slot's
            // Para.
            List<string> Share_List = new List<string>();
            Share_List.Add("START");
            for (int r = 0; r < Max_Routine; r++)
            {
                // Routine 0 is never skipped, so an empty main routine fails with "-2" from
                // Program_Check and the whole list comes back empty.
                if (r != 0 && !Check_Chart(r))
                {
                    continue;
                }

                string Connect = Command_Connect(r);
                // Any negative code from any routine discards what was built and returns an empty
                // list, which Create_Save_List records as "NG".
                if (Connect.StartsWith("-"))
                {
                    return new List<string>();
                }
                if (r != 0)
                {
                    continue;
                }
                // RemoveEmptyEntries drops any empty strings left by leading or doubled hyphens.
                foreach (string item in Connect.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string name = MyFunction.CutData(item, 1, ',');
                    if (name == "else" || name == "endif")
                    {
                        // The marker name is swapped for its code and the rest of the item kept,
                        // so "else,sw," becomes "20,sw," and "endif,cds," becomes "21,cds,".
                        Share_List.Add((name == "else" ? "20" : "21") + item.Substring(name.Length));
                    }
                    else
                    {
                        // The third field of the item is the slot number, used as the index into
                        // Com_Info to fetch that command's Para.
                        Share_List.Add(Get_ComNo(name) + "," + Com_Info[r, int.Parse(MyFunction.CutData(item, 3, ','))].Para);
                    }
                }
            }
            Share_List.Add("END");
            return Share_List;
        }

        //ルーチンに命令が置かれているかチェック
        private bool Check_Chart(int Rou_No)
        {
            // Stops at the first slot with a non-empty name, so an all-empty routine scans every
            // slot and returns false.
            for (int j = 0; j < Max_Command_No; j++)
            {
                if (!string.IsNullOrEmpty(Com_Info[Rou_No, j].Command_Name))
                {
                    return true;
                }
            }
            return false;
        }

        //命令が含まれているかチェック
        private bool Check_All_Data(String Data, String Check_St)
        {
            // Compares the third comma field of every hyphen item as a whole string, so "3"
            // matches "end,0,3" but not "end,0,13". Each item needs at least three comma fields;
            // else and endif items have an empty third field and match only an empty Check_St.
            var ss = Data.Split('-');

            foreach (var s in ss)
            {
                var s2 = s.Split(',');

                if (s2[2] == Check_St)
                {
                    return true;
                }
            }

            return false;

        }

        //プログラムの不備をチェック
        private string Program_Check(int rNo)
        {
            // Returns "0" when the routine is well formed, "-2" with no start, "-1" for a node
            // with no outgoing link that is not end or an if without Next_No2, and "-3" for loop
            // problems. IfList is a queue of if node numbers whose Next_No2 branch is still
            // unexplored; DoneList holds visited node numbers as strings.
            List<string> IfList = new List<string>();
            List<string> DoneList = new List<string>();

            int Start_No = -1;
            //スタート命令のナンバー取得
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (Com_Info[rNo, i].Command_Name == "start")
                {
                    Start_No = Com_Info[rNo, i].No;
                }
            }

            if (Start_No == -1)
            {
                return "-2";
            }


            // Stop_Flag ends the walk once a revisit happens with no pending branch; Loop_Flag is
            // true between a loop command with first parameter 0 and its closing loop command.
            bool Stop_Flag = false;
            bool Loop_Flag = false;

            // target is the node whose link led to the current start, so Get_Searched can tell
            // whether that link points backwards.
            int target = 0;
            int start = Start_No;
            // Reset here so the field reflects only the routine checked last; Command_Connect
            // reads it right after this call.
            BackFlowBool = false;

            while (true)
            {
                // Every node except end needs a Next_No, including the start node.
                if (string.IsNullOrEmpty(Com_Info[rNo, start].Next_No) && Com_Info[rNo, start].Command_Name != "end")
                {
                    return "-1";
                }


                // Reaching an already visited node ends the current path: it is tested for a
                // backward jump, rejected inside an open loop, and otherwise the walk resumes from
                // the oldest pending if's else target.
                for (int j = 0; j < DoneList.Count; j++)
                {
                    if (start == int.Parse(DoneList[j]))
                    {
                        if (Get_Searched(rNo, target, start))
                        {
                            BackFlowBool = true;
                        }

                        // Rejoining visited nodes while a loop is open is reported as "-3".
                        if (Loop_Flag)
                        {
                            return "-3";
                        }

                        if (IfList.Count == 0)
                        {
                            Stop_Flag = true;
                            break;
                        }

                        // IfList is used first-in-first-out, so else branches are explored in the
                        // order their ifs were met.
                        start = int.Parse(Com_Info[rNo, int.Parse(IfList[0])].Next_No2);
                        IfList.Remove(IfList[0]);
                        break;
                    }
                }
                if (Stop_Flag)
                {
                    break;
                }

                // An end node closes the current path; with pending ifs the end is marked visited
                // and target is set to the if whose else branch comes next.
                if (Com_Info[rNo, start].Command_Name == "end")
                {
                    if (Loop_Flag)
                    {
                        return "-3";
                    }

                    if (IfList.Count == 0)
                    {
                        break;
                    }

                    DoneList.Add(start.ToString());
                    target = int.Parse(IfList[0]);
                    start = int.Parse(Com_Info[rNo, int.Parse(IfList[0])].Next_No2);
                    IfList.Remove(IfList[0]);
                }
                else
                {
                    // Para is split for every non-end command, so its first field selects loop
                    // opening or closing and its second gives a called routine number.
                    var parastr = Com_Info[rNo, start].Para.Split(',');
                    if (Com_Info[rNo, start].Command_Name == "routine")
                    {
                        // Called routine numbers are collected here without duplicates;
                        // Get_Error_St keeps iterating over this list, so each called routine gets
                        // checked once.
                        if (!SubRoutineList.Contains(parastr[1]))
                        {
                            SubRoutineList.Add(parastr[1]);
                        }
                    }

                    // Loops cannot nest: an opening loop while one is open, or a closing loop with
                    // none open, gives "-3".
                    if (Com_Info[rNo, start].Command_Name == "loop")
                    {
                        if (parastr[0] == "0")
                        {
                            if (!Loop_Flag)
                            {
                                Loop_Flag = true;
                            }
                            else
                            {
                                return "-3";
                            }
                        }
                        else
                        {
                            if (!Loop_Flag)
                            {
                                return "-3";
                            }
                            Loop_Flag = false;
                        }
                    }

                    // An if without an else target is a broken link ("-1"); otherwise it is queued
                    // for later exploration.
                    if (Com_Info[rNo, start].Command_Name == "if")
                    {
                        if (string.IsNullOrEmpty(Com_Info[rNo, start].Next_No2))
                        {
                            return "-1";
                        }

                        IfList.Add(start.ToString());
                    }

                    target = start;

                    DoneList.Add(start.ToString());
                    start = int.Parse(Com_Info[rNo, start].Next_No);
                }

                // The same revisit test runs on the newly chosen start, so a link into a visited
                // node is handled before the next iteration processes that node again.
                for (int j = 0; j < DoneList.Count; j++)
                {
                    if (start == int.Parse(DoneList[j]))
                    {
                        if (Get_Searched(rNo, target, start))
                        {
                            BackFlowBool = true;
                        }

                        if (Loop_Flag)
                        {
                            return "-3";
                        }

                        if (IfList.Count == 0)
                        {
                            Stop_Flag = true;
                            break;
                        }


                        start = int.Parse(Com_Info[rNo, int.Parse(IfList[0])].Next_No2);
                        IfList.Remove(IfList[0]);
                        break;
                    }
                }
                if (Stop_Flag)
                {
                    break;
                }
            }


            // A loop still open when the walk stops has no closing command on some path.
            if (Loop_Flag)
            {
                return "-3";
            }


            return "0";
        }

        /// <summary>
        /// Walks backwards from dNo through the comma-separated Before_No lists, queue order, and
        /// returns true when NextNo is found among dNo and its predecessors or the walk leads back
        /// to dNo itself, meaning the link dNo→NextNo goes backwards. Example: if node 2 lists 1 in
        /// Before_No and links to 1, the second pass has R_dNo 1, equal to NextNo, and returns true
        /// unless node 1 lists 2 first, which also returns true.
        /// </summary>
        private bool Get_Searched(int rNo, int dNo, int NextNo)
        {
            List<string> ListStr = new List<string>();
            int R_dNo = dNo;

            ListStr.Add(R_dNo.ToString());
            // Caps the walk at Max_Command_No plus one passes; hitting the cap is treated as a
            // backward jump.
            int SaigenChecker = 0;
            while (true)
            {
                if (SaigenChecker > Max_Command_No)
                {
                    return true;
                }
                SaigenChecker++;

                if (!string.IsNullOrEmpty(Com_Info[rNo, R_dNo].Before_No))
                {
                    string[] str = Com_Info[rNo, R_dNo].Before_No.Split(',');
                    foreach (string s in str)
                    {
                        // A predecessor equal to the starting node means the chain circles back to
                        // dNo, which also counts as a backward jump.
                        if (s != dNo.ToString())
                        {
                            ListStr.Add(s);
                        }
                        else
                        {
                            return true;
                        }
                    }
                }

                if (NextNo == R_dNo)
                {
                    return true;
                }

                // ListStr[0] is always the node just processed, so removing it makes the next
                // entry the node to visit.
                ListStr.Remove(ListStr[0]);
                if (ListStr.Count == 0)
                {
                    break;
                }
                else if (R_dNo == 0)
                {
                    return false;
                }

                R_dNo = int.Parse(ListStr[0]);
            }

            return false;
        }

        /// <summary>
        /// Builds the data list, parses the textBox2 text into bytes and sends them while the
        /// controls are disabled; both the success and the failure paths re-enable the same
        /// controls and timer1.
        /// </summary>
        private void プログラム転送ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!device.IsPresent())
                {
                    MessageBox.Show("ウェーブクロックが接続されておりません。", "エラー", MessageBoxButtons.OK);
                    return;
                }

                // Create_Data_List shows its own message for validation errors and returns an
                // empty list on any failure, so this handler returns without another message.
                List<string> Send_List = Create_Data_List();
                if (Send_List.Count == 0)//エラーだったら抜ける
                {
                    return;
                }

                // parseText reads the text that Create_Data_List just wrote to textBox2; a null
                // result returns before any control is disabled.
                var data = parseText();
                if (data == null) return;
                プログラム転送ToolStripMenuItem.Enabled = false;
                プログラム実行ToolStripMenuItem.Enabled = false;
                SendBtn.Enabled = false;
                Playbtn.Enabled = false;
                timer1.Enabled = false;

                Thread.Sleep(100);

                // Centres SendPanel in the form, with panel1's offset subtracted because
                // SendPanel's coordinates are relative to its container.
                SendPanel.Left = (int)Math.Floor((this.Width - SendPanel.Width) / 2.0 + 0.5) - panel1.Left;
                SendPanel.Top = (int)Math.Floor((this.Height - SendPanel.Height) / 2.0 + 0.5) - panel1.Top;
                SendPanel.Visible = true;
                progressBar1.Visible = true;
                this.Update();

                // The progress range is based on the text lines, while the loop steps once per
                // byte.
                var total_count = textBox2.Lines.Length - 3;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = total_count;
                progressBar1.Value = 0;
                progressBar1.Step = 1;


                var buf = new byte[1];

                // Each byte goes out in its own Transfer call with a 50 ms pause, so a list of n
                // bytes takes at least n × 50 ms; the UI thread is blocked meanwhile, hence the
                // explicit Update calls.
                for (int i = 0; i < data.Length; i++)
                {
                    progressBar1.PerformStep();
                    progressBar1.Update();
                    Thread.Sleep(50);

                    buf[0] = data[i];
                    device.Transfer(buf);
                }


                SendPanel.Visible = false;
                progressBar1.Visible = false;
                timer1.Enabled = true;
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
            }


            catch
            {
                SendPanel.Visible = false;
                progressBar1.Visible = false;
                timer1.Enabled = true;
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
                MessageBox.Show("プログラムの転送に失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// テキストボックスのデータから送信データを作成
        /// </summary>
        private byte[] parseText()
        {
            // Converts each non-blank line of textBox2 into one byte, returning null if any line
            // cannot be converted.
            byte[] data;

            try
            {
                // Empty lines, including the one after the trailing newline, are removed, so the
                // array length equals the count of non-blank lines.
                var s = textBox2.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                data = new byte[s.Length];
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] != "")
                    {
                        int radix;
                        // Lines starting with "0x" are read as hexadecimal, which Convert.ToByte
                        // accepts with that prefix in base 16; other lines are decimal, so "0xF0"
                        // and "240" both give 240.
                        if (s[i].StartsWith("0x")) radix = 16; else radix = 10;
                        // Text that is not a number or falls outside 0 to 255 throws, and the
                        // whole parse returns null instead of a partial array.
                        data[i] = Convert.ToByte(s[i], radix);
                    }
                }
            }

            catch
            {
                return null;
            }

            return data;

        }



        /// <summary>
        /// Encodes every named slot in routine-major, slot order into decimal byte strings: the
        /// command code, its parameter bytes, then the byte address of the next node and, for an
        /// if, of the else node. The list is framed by 240 and 250, written to textBox2 with
        /// addresses mirrored in textBox4, and returned empty after a validation message or an
        /// exception.
        /// </summary>
        private List<string> Create_Data_List()//送信データ作成
        {
            List<string> Data_List = new List<string>();
            try
            {
                // Rebuilt on every call so textBox4 lists only the addresses of this encoding.
                Jikko_Address_List.Clear();

                // Validation runs over routine 0 and every routine it calls; any error message
                // stops encoding before a byte is produced.
                var ErrMessage = Get_Error_St();
                if (ErrMessage != "0")//エラーメッセージ
                {
                    MessageBox.Show(ErrMessage, "エラー", MessageBoxButtons.OK);
                    return Data_List;
                }

                //ソフト上の処理
                for (int i = 0; i < Max_Routine; i++)
                {
                    for (int j = 0; j < Max_Command_No; j++)
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, j].Command_Name))
                        {


                            //命令コード
                            string SendNo = Get_ComSendNo(Com_Info[i, j].Command_Name, Com_Info[i, j].Para);
                            if (SendNo != "-1")
                            {
                                // The end code 231 is kept only for routine 0; an end in any other
                                // routine is sent as 196 instead.
                                if (SendNo == "231" && i != 0)
                                {
                                    Data_List.Add("196");
                                }
                                else
                                {
                                    Data_List.Add(SendNo);
                                }
                            }

                            string[] str = Com_Info[i, j].Para.Split(',');

                            // "-1" marks the variant whose parameters are packed into 32 bits by
                            // Change_4Byte and sent as four bytes, most significant first.
                            if (SendNo == "-1")
                            {
                                string Data = Change_4Byte(i, j, Com_Info[i, j].Para);
                                for (int k = 0; k < 4; k++)
                                {

                                    // Each 8-character slice is one byte; Change_2Bit adjusts it
                                    // before conversion from base 2.
                                    string d = Data.Substring(k * 8, 8);
                                    d = Change_2Bit(d,k);
                                    Data_List.Add(Convert.ToUInt32(d, 2).ToString());
                                }
                            }

                            //データ変更
                            if (SendNo == "131" || SendNo == "132")
                            {
                                string Data = Change_3Byte(i, j, Com_Info[i, j].Para);

                                for (int k = 0; k < 3; k++)
                                {
                                    string d = Data.Substring(k * 8, 8);
                                    d = Change_2Bit(d, k);
                                    Data_List.Add( Convert.ToUInt32(d, 2).ToString());
                                }
                            }
                            else if (SendNo == "135" || SendNo == "160" || SendNo == "161" || SendNo == "162" || SendNo == "172" || SendNo == "173" || SendNo == "182" || SendNo == "183" || SendNo == "190")
                            {
                                Data_List.Add(str[1]);
                            }
                            else if (SendNo == "140" || SendNo == "163" || SendNo == "164" || SendNo == "175")
                            {
                                Data_List.Add(str[1]);
                                Data_List.Add(str[2]);
                            }
                            else if (SendNo == "200")
                            {
                                Data_List.Add(str[1]);
                                Data_List.Add(str[2]);
                                Data_List.Add(str[3]);
                                Data_List.Add(str[4]);
                                Data_List.Add(str[5]);
                            }
                            else if (SendNo == "195")
                            {
                                Data_List.Add(Get_Byte_Address(int.Parse(str[1]), 0).ToString());
                            }


                            // Every command except end is followed by the address of its Next_No
                            // node, or 0 when it has none; each address is also logged as
                            // "address,no".
                            if (Com_Info[i, j].Command_Name != "end")
                            {
                                //次のナンバー
                                if (!string.IsNullOrEmpty(Com_Info[i, j].Next_No))
                                {
                                    int ByteAdr = Get_Byte_Address(i, int.Parse(Com_Info[i, j].Next_No));
                                    Data_List.Add(ByteAdr.ToString());
                                    Jikko_Address_List.Add(ByteAdr.ToString() + "," + Com_Info[i, j].Next_No);
                                }
                                else
                                {
                                    Data_List.Add("0");
                                }
                            }

                            //else命令
                            if (Com_Info[i, j].Command_Name == "if")
                            {
                                if (!string.IsNullOrEmpty(Com_Info[i, j].Next_No2))
                                {
                                    int ByteAdr = Get_Byte_Address(i, int.Parse(Com_Info[i, j].Next_No2));
                                    Data_List.Add(ByteAdr.ToString());
                                    Jikko_Address_List.Add(ByteAdr.ToString() + "," + Com_Info[i, j].Next_No2);
                                }
                                else
                                {
                                    Data_List.Add("0");
                                }
                            }

                        }
                    }
                }


                // The 240 and 250 bytes are added after all addresses are computed;
                // Get_Byte_Address counts from slot (0,0) and never includes the leading 240.
                Data_List.Insert(0, "240");
                Data_List.Add("250");


                // This test always passes because the two framing bytes were just added.
                if (Data_List.Count != 0)
                {
                    textBox2.Clear();
                    foreach (string s in Data_List)
                    {
                        textBox2.Text += s + Environment.NewLine;
                    }
                }

                if (Jikko_Address_List.Count != 0)
                {
                    textBox4.Clear();
                    foreach (string Address in Jikko_Address_List)
                    {
                        textBox4.Text += Address + Environment.NewLine;
                    }
                }

                return Data_List;
            }
            catch
            {
                Data_List.Clear();
                return Data_List;
            }
        }

        //全データから変更したいNo番目のバイトアドレスを抜き出す
        private int Get_Byte_Address(int Rou, int No)
        {
            // Sums Get_Command_Byte over every named slot that comes before (Rou, No) in
            // routine-major, slot order. Example: if slot (0,0) takes 2 bytes and slot (0,1) takes
            // 3, slot (0,2) is at address 5. Addresses agree with the stream only if
            // Get_Command_Byte counts the same bytes Create_Data_List emits; a position beyond the
            // grid returns the total size.
            int ByteAddress = 0;
            for (int i = 0; i < Max_Routine; i++)
            {
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (i == Rou && j == No)
                    {
                        return ByteAddress;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(Com_Info[i, j].Command_Name))
                        {
                            ByteAddress = ByteAddress + Get_Command_Byte(Com_Info[i, j].Command_Name, Com_Info[i, j].Para);
                        }
                    }
                }
            }
            return ByteAddress;
        }

        private string Change_2Bit(String data, int No)
        {
            // "11111010" is 250, the value appended as the last byte of the data list, so a data
            // byte produced from these slices never equals it. Slice index 1 becomes "11110010"
            // (242) and any other slice "11011010" (218).
            if (data =="11111010")
            {
                if (No == 1)
                {
                    return ("11110010");
                }
                else
                {
                    return("11011010");
                }
            }

            return data;
        }


        //エラーメッセージをとる
        private string Get_Error_St()
        {
            // Returns "0" when routine 0 and every routine it calls pass Program_Check, or the
            // message for the first failing code.
            SubRoutineList.Clear();
            SubRoutineList.Add("0");

            string Get_St = "";

            // SubRoutineList grows while this loop runs, because Program_Check adds called
            // routines, and Count is reread each pass, so newly found routines are checked in the
            // same loop.
            for (int k = 0; k < SubRoutineList.Count; k++)   //調べたルーチンは残し、同じルーチンを二度調べない
            {
                Get_St = Program_Check(int.Parse(SubRoutineList[k]));
                if (Get_St == "-1")
                {
                    return "プログラムがきちんと結ばれておりません。プログラムを確認して下さい。";
                }
                else if (Get_St == "-2")
                {
                    return "プログラム開始命令がありません。プログラムを確認して下さい。";
                }
                else if (Get_St == "-3")
                {
                    return "繰り返し命令の位置関係が間違っております。プログラムを確認して下さい。";
                }
                else if (Get_St == "-4")
                {
                    return "プログラムを確認して下さい。";
                }
            }

            return Get_St;
        }

        //命令を送信データに変換
        private string Get_ComSendNo(string ComName, string para)
        {
            // Maps a command name and its first parameter to a code string. Example: light_led
            // with first parameter 1 gives "141", and a sound parameter above 4 gives "155". Any
            // unlisted name gives "200", and full_time with parameter 0 gives "-1", which tells
            // Create_Data_List to use the 4-byte packing.
            string[] Para = para.Split(',');
            string Get_No = Para[0];

            if (ComName == "start")
            {
                return("230");
            }
            else if (ComName == "end")
            {
                return("231");
            }
            else if (ComName == "full_time")
            {
                if (Get_No == "0")
                {
                    return("-1");
                }
                else if (Get_No == "1")
                {
                    return("131");
                }
                else
                {
                    return("132");
                }
            }
            else if (ComName == "full_conti")
            {
                if (Get_No == "0")
                {
                    return("135");
                }
                else
                {
                    return("136");
                }
            }
            else if (ComName == "light_led")
            {
                if (Get_No == "0")
                {
                    return("140");
                }
                else if (Get_No == "1")
                {
                    return("141");
                }
                else
                {
                    return("142");
                }
            }
            else if (ComName == "sound")
            {
                if (Get_No == "0")
                {
                    return("150");
                }
                else if (Get_No == "1")
                {
                    return("151");
                }
                else if (Get_No == "2")
                {
                    return("152");
                }
                else if (Get_No == "3")
                {
                    return("153");
                }
                else if (Get_No == "4")
                {
                    return("154");
                }
                else
                {
                    return("155");
                }
            }
            else if (ComName == "timer")
            {
                if (Get_No == "0")
                {
                    return("160");
                }
                else if (Get_No == "1")
                {
                    return("161");
                }
                else if (Get_No == "2")
                {
                    return("162");
                }
                else if (Get_No == "3")
                {
                    return("163");
                }
                else
                {
                    return("164");
                }
            }
            else if (ComName == "wait")
            {
                if (Get_No == "0")
                {
                    return("170");
                }
                else if (Get_No == "1")
                {
                    return("171");
                }
                else if (Get_No == "2")
                {
                    return("172");
                }
                else if (Get_No == "3")
                {
                    return("173");
                }
                else if (Get_No == "4")
                {
                    return("174");
                }
                else
                {
                    return("175");
                }
            }
            else if (ComName == "if")
            {
                if (Get_No == "0")
                {
                    return("180");
                }
                else if (Get_No == "1")
                {
                    return("181");
                }
                else if (Get_No == "2")
                {
                    return("182");
                }
                else
                {
                    return("183");
                }
            }
            else if (ComName == "loop")
            {
                if (Get_No == "0")
                {
                    return("190");
                }
                else
                {
                    return("191");
                }
            }
            else if (ComName == "routine")
            {
                return("195");
            }
            else
            {
                return("200");
            }

        }

        /// <summary>
        /// Builds a 32-character bit string: a 0 bit, three 6-bit values from Color_Data for
        /// parameters 1 to 3, parameter 4 as 7 bits, and six 0 bits. Parameter 4 must stay within 0
        /// to 127 for the length to stay 32. Example: "0,255,0,128,10" gives 63, 0, 18 and 10,
        /// which slice into the bytes 126, 2, 66 and 128.
        /// </summary>
        private string Change_4Byte(int RoutineNo, int No, string para)
        {
            var WriteData = "0";
            var Para = para.Split(',');
            for (var i = 0; i < 3; i++)
            {
                int writenum = Color_Data(int.Parse(Para[i + 1]));
                var Bytestr = Convert.ToString(writenum, 2);
                int Len = Bytestr.Length;
                // Left-pads to 6 bits; Color_Data caps at 63, so the value never needs more.
                for (var j = 0; j < 6 - Len; j++)
                {
                    Bytestr = "0" + Bytestr;
                }
                WriteData += Bytestr;
            }
            var Timestr = Convert.ToString(int.Parse(Para[4]), 2);
            int Timelen = Timestr.Length;
            for (var i = 0; i < 7 - Timelen; i++)
            {
                Timestr = "0" + Timestr;
            }
            WriteData += Timestr;
            WriteData +="000000";

            return WriteData;
        }


        /// <summary>
        /// Same layout as Change_4Byte but with parameter 4 in 5 bits and no padding, giving 24
        /// characters only when that value is within 0 to 31.
        /// </summary>
        private string Change_3Byte(int RoutineNo, int No, string para)//フル発光変換
        {
            var WriteData = "0";
            var Para = para.Split(',');
            for (var i = 0; i < 3; i++)
            {
                int writenum = Color_Data(int.Parse(Para[i + 1]));
                var Bytestr = Convert.ToString(writenum, 2);
                int Len = Bytestr.Length;
                for (var j = 0; j < 6 - Len; j++)
                {
                    Bytestr = "0" + Bytestr;
                }
                WriteData += Bytestr;
            }
            var Timestr = Convert.ToString(int.Parse(Para[4]), 2);
            int Timelen = Timestr.Length;
            for (var i = 0; i < 5 - Timelen; i++)
            {
                Timestr = "0" + Timestr;
            }
            WriteData += Timestr;
            
            return WriteData;
        }

       //数字から送信データ作成
        private int Color_Data(float No)
        {
            // Scales a 0 to 255 input so that the square of the scaled value, rounded up, gives
            // the level, capped at 63 to fit 6 bits. Example: 128 gives 4.18, squared 17.5, result
            // 18; 255 gives 8.33, squared 69.4, capped to 63; inputs above about 243 all give 63.
            var num = No * 100f / 255f / 12f;
            var a = (int)Math.Ceiling(Math.Pow(num, 2));
            if (a > 63)
            {
                return 63;
            }
            return a;

        }

        /// <summary>
        /// Sets the Jikko flags to start with the main routine and calls device.Execute; the
        /// controls and timer are re-enabled here only in the catch block.
        /// </summary>
        private void プログラム実行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!device.IsPresent())
                {
                    MessageBox.Show("ウェーブクロックが接続されておりません。", "エラー", MessageBoxButtons.OK);
                    return;
                }

                プログラム転送ToolStripMenuItem.Enabled = false;
                プログラム実行ToolStripMenuItem.Enabled = false;
                SendBtn.Enabled = false;
                Playbtn.Enabled = false;
                timer1.Enabled = false;

                Jikko_Flag = true;
                Jikko_MainRoutine_Flag = true;
                Jikko_Routine = "0";

                device.Execute();
            }



            catch
            {
                Jikko_Flag = false;
                プログラム転送ToolStripMenuItem.Enabled = true;
                プログラム実行ToolStripMenuItem.Enabled = true;
                SendBtn.Enabled = true;
                Playbtn.Enabled = true;
                timer1.Enabled = true;
                MessageBox.Show("プログラムの実行に失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }

        private void Fro_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when commands exist, Save_List differs from the copy saved
            // in the base folder, and MyConst.Change_Step is false; this handler does not rebuild
            // Save_List before the comparison.
            if (Get_Com_Count() > 0 && Check_SaveFile(Save_List) == false && MyConst.Change_Step==false)
            {
                DialogResult result = MessageBox.Show("画面を閉じるとプログラムは消去されます。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }

            // The timer is stopped after the prompt has been answered.
            timer1.Enabled = false;

        }

        private int Get_Com_Count()
        {

            // Counts named slots over all routines; the close, demo and load handlers treat zero
            // as nothing to lose.
            int cnt = 0;
            for (int i = 0; i < Max_Routine; i++)
            {
                for (int j = 0; j < Max_Command_No; j++)
                {
                    if (!string.IsNullOrEmpty(Com_Info[i, j].Command_Name))
                    {
                        cnt++;
                    }
                }
            }


            return cnt;

        }

        /// <summary>
        /// Asks for confirmation and clears the whole program only on Yes.
        /// </summary>
        private void プログラム全削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("プログラムを全て消去します。よろしいですか？", "情報", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)//はいを押したとき
            {
                Delete_Program();
            }
        }

        /// <summary>
        /// Empties every slot of every routine, releases the drawn images and any open parameter
        /// and combo controls, clears copy, undo and redo lists, then repaints with routine 0
        /// selected and the title reset.
        /// </summary>
        private void Delete_Program()
        {
            int i, j;



            for (i = 0; i < Max_Routine; i++)
            {
                for (j = 0; j < Max_Command_No; j++)
                {
                    Com_Info[i, j].Command_Name = null;
                    Com_Info[i, j].No = 0;
                    Com_Info[i, j].x = 0;
                    Com_Info[i, j].y = 0;
                    Com_Info[i, j].Next_No = null;
                    Com_Info[i, j].Next_No2 = null;
                    Com_Info[i, j].Before_No = null;
                    Com_Info[i, j].Para = null;
                }
            }

            Drop_Image_Dispose();

            // Delete_Compornent_No is tested before it is reset to -1 below, so open parameter
            // controls are disposed first.
            if (Delete_Compornent_No != -1)
            {
                Dispose_Parameter();
                Dispose_Combo();
            }

            Copy_List.Clear();
            Undo_List.Clear();
            Repair_List.Clear();

            Delete_Compornent_No = -1;
            Click_No.Clear();

            Re_Paint();

            Routine_Combo.SelectedIndex = 0;
            Access_Routine = 0;
            Access_Image_No = -1;

            this.Text = Form_Title;

        }

        private void ファイルへ保存toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save_List is rebuilt from the current program first, so the file always reflects the
            // grid at the time of saving.
            try
            {
                Create_Save_List();
                Save_File(Save_List);
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの保存に失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }

        private void Create_Save_List()
        {
            // Save_List layout: "OK" plus the shared program list, or just "NG"; nine report
            // fields; "ROUTINE", "SUB" and four sub titles; one line per slot for every routine;
            // then, only when OK, "SEND" and the encoded data list.
            Save_List.Clear();


            // An empty shared list means some routine failed Command_Connect.
            List<string> Share_List = Create_Share_List();
            if (Share_List.Count == 0)
            {
                Save_List.Add("NG");
            }
            else
            {
                Save_List.Add("OK");
                foreach (string s in Share_List)
                {
                    Save_List.Add(s);
                }
            }

            // Each report field is written as key=value from MyConst.
            Save_List.Add("reponen=" + MyConst.reponen);
            Save_List.Add("repokumi=" + MyConst.repokumi);
            Save_List.Add("repoban=" + MyConst.repoban);
            Save_List.Add("reponame=" + MyConst.reponame);
            Save_List.Add("repotitle=" + MyConst.repotitle);
            Save_List.Add("repokoso=" + MyConst.repokoso);
            Save_List.Add("reposiyou=" + MyConst.reposiyou);
            Save_List.Add("repokuhu=" + MyConst.repokuhu);
            Save_List.Add("repokanso=" + MyConst.repokanso);

            Save_List.Add("ROUTINE");
            Save_List.Add("SUB");

            // Exactly four sub titles are written, so MyConst.SubTitle needs at least four
            // entries.
            for (int i = 0; i < 4; i++)
            {
                Save_List.Add(MyConst.SubTitle[i]);
            }

            for (int i = 0; i < Max_Routine; i++)
            {
                for (int j = 0; j < Max_Command_No; j++)
                {
                    // Every slot gets a line so positions are kept; fields are hyphen-joined in
                    // the order No, name, x, y, Before_No, Next_No, Next_No2, Para, and an empty
                    // slot writes those fields with zeros and blanks as "0--0-0----".
                    if (string.IsNullOrEmpty(Com_Info[i, j].Command_Name))
                    {
                        Save_List.Add("0--0-0----");
                    }
                    else
                    {
                        string writedata = Com_Info[i, j].No + "-" + Com_Info[i, j].Command_Name + "-" + Com_Info[i, j].x + "-" + Com_Info[i, j].y + "-" + Com_Info[i, j].Before_No + "-" + Com_Info[i, j].Next_No + "-" + Com_Info[i, j].Next_No2 + "-" + Com_Info[i, j].Para;
                        Save_List.Add(writedata);
                    }
                }
            }

            //送信データ挿入
            if (Save_List[0] == "OK")
            {
                Save_List.Add("SEND");
                List<string> Send_List = Create_Data_List();
                foreach (string s in Send_List)
                {
                    Save_List.Add(s);
                }



            }
            
        }

        private void Save_File(List<string> DataList)
        {
            try
            {
                // The dialog only filters by extension; the chosen name is adjusted below.
                saveFileDialog1.Filter = "SF-17ファイル(*.sf17)|*.sf17";
                saveFileDialog1.FileName = "";

                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Names without "(フロー).sf17" get it by replacing ".sf17", so "a.sf17" becomes
                    // "a(フロー).sf17"; every occurrence of ".sf17" in the path is replaced.
                    if (saveFileDialog1.FileName.IndexOf("(フロー).sf17") == -1)
                    {
                        saveFileDialog1.FileName = saveFileDialog1.FileName.Replace(".sf17", "(フロー).sf17");
                    }

                    var data = DataList.ToArray();
                    var myfile = new File_Read_Write.File();


                    // The same lines are also written to savefile.sf17 in the base folder, which
                    // Check_SaveFile compares against when the form closes.
                    myfile.File_Save(data, saveFileDialog1.FileName);


                    //前回保存したものと比較する用
                    myfile.File_Save(data, MyFunction.Base_Folder_Name() + "savefile.sf17");


                    this.Text = Form_Title + saveFileDialog1.FileName;
                    // "20=0" is the marker the demo and load handlers look for as the last undo
                    // entry to decide that nothing changed since saving.
                    Undo_List.Add("20=0");
                    UndoList_Adjust();


                }
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの書き込みに失敗しました。", "エラー");
            }

        }

        //前回保存したファイルと違うかチェック
        private bool Check_SaveFile(List<string> savelist)
        {
            // Returns true only when the reference file exists and has the same line count and
            // identical lines, read with Encoding.Default; a missing file counts as different.
            if (!System.IO.File.Exists(MyFunction.Base_Folder_Name() + "savefile.sf17"))
            {
                return false;
            }
            else
            {
                var readfile = MyFunction.Base_Folder_Name() + "savefile.sf17";
                var Read_List = System.IO.File.ReadAllLines(readfile, Encoding.Default);
                if (Read_List.Length != savelist.Count)
                {
                    return false;
                }
                else
                {
                    for (int i = 0; i < Read_List.Length; i++)
                    {
                        if (Read_List[i] != savelist[i])
                        {
                            return false;
                        }
                    }

                    return true;
                }


            }
        }

        private void デモ１ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            try
            {
                // The unsaved-changes prompt appears only when commands exist and the last undo
                // entry is not the save marker; an empty undo list skips it.
                if (Get_Com_Count() > 0)
                {
                    if (Undo_List.Count > 0)
                    {
                        if (Undo_List[Undo_List.Count - 1] != "20=0")
                        {
                            DialogResult result = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }

                var file_Name = "";

                // The demo file is chosen by the clicked item's Name; any name other than the
                // first three loads demo4.
                var name = (sender as ToolStripMenuItem).Name;
                if (name == "デモ１ToolStripMenuItem")
                {
                    file_Name = Application.StartupPath + "\\Data\\Demo\\" + "fro\\demo1(フロー).sf17";
                }
                else if (name == "デモ２ToolStripMenuItem")
                {
                    file_Name = Application.StartupPath + "\\Data\\Demo\\" + "fro\\demo2(フロー).sf17";
                }
                else if (name == "デモ３ToolStripMenuItem")
                {
                    file_Name = Application.StartupPath + "\\Data\\Demo\\" + "fro\\demo3(フロー).sf17";
                }
                else
                {
                    file_Name = Application.StartupPath + "\\Data\\Demo\\" + "fro\\demo4(フロー).sf17";
                }



                // After loading, the undo and redo lists are cleared, so the prompt is not shown
                // again until the user edits.
                Read_File(file_Name);
                this.Text = Form_Title + file_Name;
                Undo_List.Clear();
                Repair_List.Clear();

            }

            catch (Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー");
            }

        }

        private void 保存ファイルの読み込みToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same unsaved-changes check as the demo handler.
                if (Get_Com_Count() > 0)
                {
                    if (Undo_List.Count > 0)
                    {
                        if (Undo_List[Undo_List.Count - 1] != "20=0")
                        {
                            DialogResult result = MessageBox.Show("プログラムが保存されておりません。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                }



                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "SF-17ファイル(*.sf17)|*.sf17";

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Path.GetExtension includes the dot and the comparison is case-sensitive, so
                    // only a lower-case ".sf17" extension is accepted.
                    if (Path.GetExtension(openFileDialog1.FileName) != ".sf17")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                    else
                    {
                        Read_File(openFileDialog1.FileName);
                        this.Text = Form_Title + openFileDialog1.FileName;
                        Undo_List.Clear();
                        Repair_List.Clear();
                    }

                }
            }

            catch
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }


    }
}
