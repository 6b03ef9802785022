/*
 * Main editing window of a flowchart-style program editor that also talks to a connected device.
 * The user drags command icons from a palette onto DropPanel, and each drop becomes a record in
 * the Com_Info table, indexed by routine and slot. A drop is optionally configured through a
 * parameter dialog, checked against a total byte budget and then logged in Undo_List. Pictures
 * exist only for the routine currently shown; Drop_Image_Dispose and Drop_Image_Create tear them
 * down and rebuild them from Com_Info. Incoming device bytes are turned into hex text and routed
 * by Jikko_Flag and GetProgram_Flag: they highlight the running command, collect read-back program
 * lines, or feed a value that timer1 shows. Fro_Load must run before any drawing, because it
 * creates the bitmap behind grfx.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace SF17
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Device whose events the constructor subscribes to; every connect, read and arrival or
        /// removal handled below goes through this instance.
        /// </summary>
        private AuroraDevice device;

        private Font objFont = new Font("ＭＳ Ｐゴシック", 10);
        /// <summary>
        /// Pen for the connection arrows between commands; Fro_Load gives it its arrow end cap, so
        /// arrows drawn before the load handler runs have no head.
        /// </summary>
        private Pen blackPen = new Pen(Color.Black, 3);

        /// <summary>
        /// Drawing surface over DropPanel.Image, created in Fro_Load; clearing it with the lavender
        /// colour erases all lines and highlights before they are repainted.
        /// </summary>
        private Graphics grfx;

        /// <summary>
        /// Slot index in Com_Info and Drop_Image that the current drop writes to, chosen by
        /// Get_Image_No or forced to 0 for the start command.
        /// </summary>
        private int Access_Image_No = 0;
        /// <summary>
        /// Row of Com_Info being edited and displayed; 0 is the main routine and 1 to Max_Routine-1
        /// are subroutines, matching the Routine_Combo entries added in Fro_Load.
        /// </summary>
        private int Access_Routine = 0;

        /// <summary>
        /// Index of the command currently selected for deletion or editing; -1 means nothing is
        /// selected, and DropPanel_DragDrop resets it to -1 after clearing the parameter and combo
        /// controls.
        /// </summary>
        private int Delete_Compornent_No = -1;

        /// <summary>
        /// Digits that follow "DragImage" in the palette picture's name, set on mouse down and read
        /// when the drop lands; "0" is treated as the start command and "10" as the subroutine
        /// command.
        /// </summary>
        private string Drag_No = "";

        private int startX;
        private int startY;

        private int endX;
        private int endY;

        /// <summary>
        /// Number of slots per routine; it caps the Drop_Image array, the second Com_Info dimension
        /// and the error text shown when Get_Image_No finds no free slot.
        /// </summary>
        private const int Max_Command_No = 60;
        /// <summary>
        /// Number of routines, so the main routine plus four subroutines, which is the first
        /// Com_Info dimension and the number of Routine_Combo entries.
        /// </summary>
        private const int Max_Routine = 5;

        //ドラッグ中かどうかのフラグ
        private bool isDraggable;

        //線描画中かどうかのフラグ
        private bool isLineStart;
        /// <summary>
        /// Separate start flag, presumably for a command's second outgoing connection, since
        /// Com_Info records carry both Next_No and Next_No2.
        /// </summary>
        private bool isLineStart2;
        private bool isLineEnd;

        //範囲選択の矩形を描画中かどうかのフラグ
        private bool tankei_isLineStart;
        /// <summary>
        /// End flag of the range-selection rectangle whose corners are kept in tankei_startX to
        /// tankei_endY.
        /// </summary>
        private bool tankei_isLineEnd;

        /// <summary>
        /// While false, Draw_Com_Line_Jikko is following a subroutine and only watches for its
        /// "end" command; while true, it highlights commands of the main routine.
        /// </summary>
        private bool Jikko_MainRoutine_Flag;

        //Jikko_Routine
        private string Jikko_Routine = "0";

        /// <summary>
        /// Prefix of the window caption; a dropped .sf17 file's path is appended to it.
        /// </summary>
        private string Form_Title = "ウェーブクロック制御ソフト :";

        private string[] Character_No = new string[4];

        private Point Dragpoint;

        /// <summary>
        /// True while the device is running a program; device_DataRecieved then treats packets as
        /// execution progress instead of measurement or read-back data.
        /// </summary>
        private bool Jikko_Flag = false;
        /// <summary>
        /// True while a program is being read back from the device, so received packets are
        /// appended to textBox5 instead of textBox3.
        /// </summary>
        private bool GetProgram_Flag = false;

        //配置コマンド一覧
        private List<string> Undo_List = new List<string>();
        private List<string> Repair_List = new List<string>();
        private List<string> SubRoutineList = new List<string>();

        /// <summary>
        /// Each entry has the form "address,slot", where the device address is in decimal text;
        /// Draw_Com_Line_Jikko matches reported addresses against the first field to find the
        /// command to highlight.
        /// </summary>
        private List<string> Jikko_Address_List = new List<string>();
        private List<string> Save_List = new List<string>();
        private List<string> Copy_List = new List<string>();
        /// <summary>
        /// Public so other forms can read or set it; Fro_Shown itself checks MyConst.Change_Step,
        /// not this field.
        /// </summary>
        public int Step_Mode = 0;
        public bool Change_Step = false;
        /// <summary>
        /// Size of a command picture as rebuilt by Drop_Image_Create, which is also the size of the
        /// red execution highlight box (with a 3-pixel margin).
        /// </summary>
        int graphic_width = 100;
        int graphic_height = 50;
        /// <summary>
        /// Commands clicked for multi-selection; cleared whenever the selection state is reset, as
        /// in Fro_Shown and after a drop.
        /// </summary>
        List<string> Click_No = new List<string>();

        private Bitmap bitmap;

        //配置コマンド、アイコンの定義
        private PictureBox[] Drop_Image = new PictureBox[Max_Command_No];
        /// <summary>
        /// Command records for every routine and slot; an empty or null Command_Name marks a free
        /// slot, which Drop_Image_Create and Get_Total_Byte_Count both skip.
        /// </summary>
        private Command_Info[,] Com_Info = new Command_Info[Max_Routine, Max_Command_No];
        private TrackBar[] Para_TrackBar = new TrackBar[4];
        private Label[] Para_Label = new Label[8];
        private TextBox[] Para_Edit = new TextBox[4];

        private Panel[] Color_Disp = new Panel[7];
        private ComboBox Command_Kind_Combo;
        private ComboBox Color_Combo;

        private Panel Color_Panel;

        private ComboBox[] Para_ClockCombo = new ComboBox[2];
        private PictureBox[] Para_Picture = new PictureBox[4];

        //描画制御
        private bool BackFlowBool = false;

        private Button OK_Button;

        int sX;
        int eX;
        int sY;
        int eY;

        //範囲選択の矩形
        int tankei_startX;
        int tankei_startY;
        int tankei_endX;
        int tankei_endY;

        int Copy_SubRoutine_No;

        /// <summary>
        /// Designer-managed container; the controls below are created by InitializeComponent.
        /// </summary>
        private IContainer components = null;

        private Panel panel10;
        private PictureBox DragImage9;
        private PictureBox DragImage11;
        private PictureBox DragImage10;
        private PictureBox DragImage8;
        private PictureBox DragImage1;
        private PictureBox DragImage7;
        private PictureBox DragImage5;
        private PictureBox DragImage6;
        private PictureBox DragImage4;
        private PictureBox DragImage3;
        private PictureBox DragImage2;
        private PictureBox DragImage0;
        private PictureBox Command_Panel;
        private Panel panel1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイル読み込みtoolStripMenuItem;
        private ToolStripMenuItem ファイルへ保存toolStripMenuItem;
        private ToolStripMenuItem プログラム全削除ToolStripMenuItem;
        private ToolStripMenuItem 表示ToolStripMenuItem;
        private ToolStripMenuItem 消費メモリの表示ToolStripMenuItem;
        private ToolStripMenuItem 送信データの表示ToolStripMenuItem;
        public ToolStripMenuItem プログラム転送ToolStripMenuItem;
        private ToolStripMenuItem プログラム実行ToolStripMenuItem;
        private ToolStripMenuItem レポート作成ToolStripMenuItem;
        private ToolStripMenuItem ヘルプToolStripMenuItem;
        private Panel panel11;
        private Label label5;
        private Label label1;
        private Label label4;
        private Label label2;
        private PictureBox DropPanel;
        private ComboBox Routine_Combo;
        private Label label8;
        private TextBox textBox3;
        private Label label9;
        private TextBox textBox2;
        private TextBox textBox1;
        private Label label3;
        /// <summary>
        /// Designer-created device component, distinct from the device field that the constructor
        /// creates and wires up.
        /// </summary>
        private AuroraDevice auroraDevice1;
        private Timer timer1;
        private Label label11;
        private TextBox textBox4;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 命令の削除ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 矢印を消すToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem コピーToolStripMenuItem;
        private ToolStripMenuItem 貼り付けToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 水平方向位置揃えToolStripMenuItem;
        private ToolStripMenuItem 左揃えToolStripMenuItem;
        private ToolStripMenuItem 中央揃えToolStripMenuItem;
        private ToolStripMenuItem 右揃えToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 均等揃えToolStripMenuItem1;
        private ToolStripMenuItem 垂直方向位置揃えToolStripMenuItem;
        private ToolStripMenuItem 上揃えToolStripMenuItem;
        private ToolStripMenuItem 中央揃えToolStripMenuItem1;
        private ToolStripMenuItem 下揃えToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 均等揃えToolStripMenuItem;
        private ToolStripMenuItem デモ読み込みToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem 保存ファイルの読み込みToolStripMenuItem;
        private ToolStripMenuItem 編集toolStripMenuItem;
        private ToolStripMenuItem デモ１ToolStripMenuItem;
        private ToolStripMenuItem デモ３ToolStripMenuItem;
        private ToolStripMenuItem デモ２ToolStripMenuItem;
        private ToolStripMenuItem デモ４ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem 送信済みデータの読み込みToolStripMenuItem;
        private ToolStripMenuItem 元に戻すToolStripMenuItem;
        private ToolStripMenuItem やり直すToolStripMenuItem;
        private Panel GetDataPanel;
        private Label label12;
        private Timer GetProgramTimer;
        private Label label13;
        private TextBox textBox5;
        private PictureBox Playbtn;
        private PictureBox SendBtn;
        private Panel SendPanel;
        private ProgressBar progressBar1;
        private Label label10;
        private ToolStripMenuItem コピーToolStripMenuItem1;
        private ToolStripMenuItem 貼り付けToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem STEP1アイコンで表示ToolStripMenuItem;
        private ToolStripMenuItem STEP3文字で表示ToolStripMenuItem;

        /// <summary>
        /// Builds the controls, then creates the device and attaches handlers so arrival, removal
        /// and received data drive the form's state.
        /// </summary>
        public Fro()
        {
            InitializeComponent();

            device = new AuroraDevice();

            device.DeviceArrived += new EventHandler(device_DeviceArrived);
            device.DeviceRemoved += new EventHandler(device_DeviceRemoved);
            device.DataRecieved += new DeviceDataEventHandler(device_DataRecieved);
            device.DataSend += new DeviceDataEventHandler(device_DataSend);
            device.TransferCompleted += new EventHandler(device_TransferCompleted);
            device.DeviceError += new DeviceErrorEventHandler(device_DeviceError);
            device.DeviceMessage += new DeviceMessageEventHandler(device_DeviceMessage);
            
        }

        /// <summary>
        /// On arrival the form connects, waits three seconds on the calling thread before starting
        /// reads, then re-enables the transfer and run controls and restarts the polling timer so
        /// keisoku resumes.
        /// </summary>
        private void device_DeviceArrived(object sender, EventArgs e)
        {
            device.Connect();
            label1.Text = "接続中";
            System.Threading.Thread.Sleep(3000);
            device.ReadStart();
            プログラム転送ToolStripMenuItem.Enabled = true;
            プログラム実行ToolStripMenuItem.Enabled = true;
            SendBtn.Enabled = true;
            Playbtn.Enabled = true;
            SendPanel.Visible = false;
            Jikko_Flag = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Converts the packet to uppercase hex without dashes; for example bytes 01 34 12 become
        /// "013412". Its meaning then depends on the Jikko_Flag and GetProgram_Flag mode flags.
        /// </summary>
        private void device_DataRecieved(object sender, DeviceDataEventArgs e)
        {
            byte[] data = e.data;

            // Each append below ends with a line break, so one stored value already gives two
            // Lines (the value and an empty line); clearing here keeps only the newest reading for
            // keisoku.
            if(textBox3.Lines.Length > 1)
            {
                textBox3.Text = "";
            }

            string Hex_Data = System.BitConverter.ToString(data).Replace("-", "");
            if (Jikko_Flag)
            {
                // While running, a second byte of 0x11 marks an address report; removing it leaves
                // the rest as the address, e.g. "001105" becomes "0005", which gives "5" and is
                // looked up in Jikko_Address_List.
                if (Hex_Data.Substring(2, 2) == "11")
                {
                    Hex_Data = Hex_Data.Remove(2, 2);
                    Draw_Com_Line_Jikko(Convert.ToInt32(Hex_Data, 16).ToString());
                }
                // Packet 00 FF FF ends execution: the run and transfer controls come back,
                // measurement polling restarts and the highlight is erased by clearing and
                // repainting the connection lines.
                if (Hex_Data == "00FFFF")
                {
                    プログラム転送ToolStripMenuItem.Enabled = true;
                    プログラム実行ToolStripMenuItem.Enabled = true;
                    SendBtn.Enabled = true;
                    Playbtn.Enabled = true;
                    Jikko_Flag = false;
                    timer1.Enabled = true;
                    grfx.Clear(Color.FromArgb(230, 230, 250));
                    Paint_Line();
                    DropPanel.Refresh();
                }
            }
            else
            {
                if(GetProgram_Flag)
                {
                    // Read-back packets drop their first two bytes (four hex characters) and each
                    // remaining payload becomes one line in textBox5.
                    Hex_Data = Hex_Data.Remove(0, 4);
                    textBox5.AppendText(Hex_Data + "\r\n");
                }
                else
                {
                    // Drops the first byte and swaps the next two, keeping only four characters;
                    // "013412AB" becomes "3412AB", then "1234".
                    Hex_Data = Hex_Data.Remove(0, 2);
                    Hex_Data = Hex_Data.Substring(2, 2) + Hex_Data.Substring(0, 2);
                    
                    textBox3.AppendText(Hex_Data + "\r\n");
                }
                
            }
        }

        /// <summary>
        /// Called on each timer1 tick; it shows the stored reading in label2 and does nothing while
        /// textBox3 is empty.
        /// </summary>
        private void keisoku()
        {
            if (textBox3.Lines.Length == 0)
            {
                return;
            }
            string kari = textBox3.Lines[0];
            // Removes characters 2 and 3 of the stored value, so "1234" leaves "12", which parses
            // as hex 0x12 and is shown as 18.
            kari = kari.Remove(2, 2);
            label2.Text = int.Parse(kari, System.Globalization.NumberStyles.HexNumber).ToString();
        }

        //実行した時身のコマンド表示
        private void Draw_Com_Line_Jikko(string AddressNo)
        {
            // Highlights only while the main routine is on screen, because the coordinates come
            // from Com_Info row Access_Routine and the pictures shown belong to that routine.
            if (Access_Routine != 0)
            {
                return;
            }
            if (AddressNo == "0")
            {
                return;
            }
            // Finds the first list entry whose address equals the reported one; unmatched
            // addresses change nothing on screen.
            for (int ai = 0; ai < Jikko_Address_List.Count; ai++)
            {
                string[] Add = Jikko_Address_List[ai].Split(',');
                string add = Add[0];
                string addNo = Add[1];
                if (AddressNo == add)
                {
                    // A "routine" command records, in Jikko_Routine, the routine number that
                    // MyFunction.CutData cuts from its parameter string; the following reports are
                    // then checked against that routine's row.
                    if (AddressNo != "0" && Com_Info[Access_Routine, int.Parse(addNo)].Command_Name == "routine")
                    {
                        Jikko_Routine = MyFunction.CutData(Com_Info[Access_Routine, int.Parse(addNo)].Para, 2, ',');
                    }
                    // In subroutine mode, reports are only checked for that routine's "end"
                    // command; when it is found the flag returns to main mode and the routine
                    // resets to "0" before any repaint.
                    if (Jikko_MainRoutine_Flag == false)
                    {
                        if (Com_Info[int.Parse(Jikko_Routine), int.Parse(addNo)].Command_Name == "end")
                        {
                            Jikko_MainRoutine_Flag = true;
                            Jikko_Routine = "0";
                            return;
                        }
                    }
                    else
                    {

                        // Erases the previous highlight before drawing the new one, so only one
                        // command is boxed at a time; the 50 ms pause keeps each box visible while
                        // packets arrive quickly.
                        grfx.Clear(Color.FromArgb(230, 230, 250));
                        Pen _Pen = new Pen(Color.Red, 5);

                        int x = Com_Info[Access_Routine, int.Parse(addNo)].x;
                        int y = Com_Info[Access_Routine, int.Parse(addNo)].y;
                        // Commands at x or y 0 or below get no box, but the lines are still
                        // repainted.
                        if (x > 0 && y > 0)
                        {
                            grfx.DrawRectangle(_Pen, x - 2, y - 2, graphic_width + 3, graphic_height + 3);
                            System.Threading.Thread.Sleep(50);
                        }
                        _Pen.Dispose();
                        // Once a subroutine call is highlighted, later reports belong to the
                        // subroutine until its "end", so the flag switches to subroutine mode.
                        if(AddressNo != "0" && Com_Info[Access_Routine, int.Parse(addNo)].Command_Name == "routine")
                        { 
                            Jikko_MainRoutine_Flag = false;
                        }
                    }
                    Paint_Line();
                    DropPanel.Refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// Stopping timer1 stops keisoku, so label2 keeps the last reading shown.
        /// </summary>
        private void device_DeviceRemoved(object sender, EventArgs e)
        {
            label1.Text = "接続されていません";
            timer1.Enabled = false;
        }

        private void device_DataSend(object sender, DeviceDataEventArgs e)
        {
        }

        private void device_TransferCompleted(object sender, EventArgs e)
        {
        }

        private void device_DeviceMessage(object sender, DeviceMessageEventArgs e)
        {
        }

        private void device_DeviceError(object sender, DeviceErrorEventArgs e)
        {
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            keisoku();
        }

        /// <summary>
        /// Must run before any drawing: it creates the bitmap behind grfx and the arrow cap used
        /// for connections, and fills the routine selector.
        /// </summary>
        private void Fro_Load(object sender, EventArgs e)
        {
            try
            {
                // The bitmap is as wide as the primary screen's working area, so lines can be
                // drawn across the whole panel even when it is scrolled or widened.
                DropPanel.Image = new Bitmap(Screen.PrimaryScreen.WorkingArea.Width, DropPanel.Height);
                grfx = Graphics.FromImage(DropPanel.Image);
                blackPen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4);   //矢印
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                DropPanel.AllowDrop = true;

                //サブルーチンコンボボックスに項目を追加
                for (int ai = 0; ai < Max_Routine; ai++)
                {
                    // Index 0 is labelled as the main routine and the rest as subroutines 1 to 4,
                    // so combo indexes line up with the first Com_Info index.
                    if (ai == 0)
                    {
                        Routine_Combo.Items.Add("メインルーチン");
                    }
                    else
                    {
                        Routine_Combo.Items.Add("サブルーチン " + ai.ToString());
                    }
                }

                Routine_Combo.SelectedIndex = 0;
                Access_Routine = 0;
            }
            catch (Exception)
            {
                MessageBox.Show("ファイルの読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sizes and centres the window, connects to a device that is already attached, and reloads
        /// the cached program when the display mode has just been switched.
        /// </summary>
        private void Fro_Shown(object sender, EventArgs e)
        {
            Delete_Compornent_No = -1;
            Click_No.Clear();

            //画面サイズに合わせてフォームの大きさと位置を決める
            int formWidth;
            // Integer division runs before the +0.5, so Floor just returns the quotient: a
            // 1920-pixel working area gives width 1440 and left 240, while 780 pixels or less uses
            // the full width at left 0.
            if (Screen.GetWorkingArea(this).Width > 780)
            {
                formWidth = (int)Math.Floor(Screen.GetWorkingArea(this).Width * 3 / 4 + 0.5);
                this.Left = (int)Math.Floor(Screen.GetWorkingArea(this).Width / 8 + 0.5);
            }
            else
            {
                formWidth = Screen.GetWorkingArea(this).Width;
                this.Left = 0;
            }
            int formHeight;
            if (Screen.GetWorkingArea(this).Height > 750)
            {
                formHeight = (int)Math.Floor(Screen.GetWorkingArea(this).Height * 3 / 4 + 0.5);
                this.Top = (int)Math.Floor(Screen.GetWorkingArea(this).Height / 8 + 0.5);
            }
            else
            {
                formHeight = Screen.GetWorkingArea(this).Height;
                this.Top = 0;
            }
            this.Width = formWidth;
            this.Height = formHeight;
            panel1.Focus();
            DropPanel.BackColor = Color.FromArgb(230, 230, 250);

            // A device plugged in before start raises no arrival event, so the connect and read
            // steps are repeated here, without the three-second wait.
            if (device.IsPresent())
            {
                label1.Text = "接続中";
                device.Connect();
                device.ReadStart();
                timer1.Enabled = true;
            }

            //表示切替時は一時ファイルから読み込む
            if (MyConst.Change_Step)
            {
                // The program was saved to cache.sf17 in the base folder before the display
                // switch; reading it restores the work, and clearing the flag stops later shows
                // from reloading it.
                string cacheFile = MyFunction.Base_Folder_Name() + "cache.sf17";
                Read_File(cacheFile);
                MyConst.Change_Step = false;
            }
        }

        private void DragImage0_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            //標準のカーソルを使用
            e.UseDefaultCursors = true;
        }

        /// <summary>
        /// Strips the nine characters of "DragImage" from the sender's name, so "DragImage10"
        /// yields "10"; Drag_No is updated on any button, but only a left press starts a drag.
        /// </summary>
        private void DragImage0_MouseDown(object sender, MouseEventArgs e)
        {
            Drag_No = ((PictureBox)sender).Name.Remove(0, 9);
            //左クリックされたとき
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pic = (PictureBox)sender;
                Bitmap bmp = (Bitmap)pic.Image;
                DataObject data = new DataObject(DataFormats.Bitmap, bmp);

                pic.DoDragDrop(data, DragDropEffects.All);
            }
        }

        /// <summary>
        /// Shared by DropPanel and every placed picture: a bitmap drag from the palette is accepted
        /// as a copy, and a file drag is accepted only if each listed path exists.
        /// </summary>
        private void DropPanel_DragEnter(object sender, DragEventArgs e)
        {
            //マウスカーソルがドロップ先のコントロール内に入ったときに発生する
            if (e.Data.GetDataPresent(DataFormats.Bitmap))
                e.Effect = DragDropEffects.Copy;
            else
            {
                string[] FileList =
                    (string[])e.Data.GetData(DataFormats.FileDrop);

                if (FileList == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                foreach (string file in FileList)
                {
                    if (!File.Exists(file))
                    {
                        //指定したファイルがない場合
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Handles two kinds of drop: a file list loads a saved program, otherwise the palette
        /// bitmap becomes a new command in the current routine's next free slot.
        /// </summary>
        private void DropPanel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //ファイル一覧取得
                string[] FileList =
                    (string[])e.Data.GetData(DataFormats.FileDrop);

                //ファイル読み込み
                if (FileList != null)
                {
                    if (FileList.Length > 1)
                    {
                        MessageBox.Show("複数のファイルは開けません。ドロップするファイルは１つにして下さい。",
                                "エラー");
                        return;
                    }
                    // The extension check is case-sensitive, so only ".sf17" exactly is accepted.
                    if (Path.GetExtension(FileList[0]) != ".sf17")
                    {
                        MessageBox.Show("指定したファイルを開くことが出来ません。ファイル名を確認して下さい。",
                              "エラー");
                        return;
                    }
                    Read_File(FileList[0]);
                    this.Text = Form_Title + FileList[0];
                    return;
                }

                //ドロップした位置を座標に書き込む
                Point KariPoint = new Point(e.X, e.Y);

                //ドロップを制限
                Access_Image_No = Get_Image_No(Access_Routine);
                // Get_Image_No returns -1 when the routine has no free slot among its
                // Max_Command_No slots.
                if (Access_Image_No == -1)
                {
                    MessageBox.Show("配置できる命令数は" + Max_Command_No.ToString() + "個までです。これ以上命令を追加できません。", "エラー", MessageBoxButtons.OK);
                    return;
                }

                //コマンドのnoを割り当て
                if (Drag_No == "0")
                {
                    // The start command always occupies slot 0, so a second start drop is rejected
                    // and the first one overrides the slot chosen by Get_Image_No.
                    if(Com_Info[Access_Routine,0].Command_Name == "start")
                    {
                        MessageBox.Show("スタート命令はすでに配置しております。" + Environment.NewLine + "プログラムを確認して下さい。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                    Access_Image_No = 0;
                }


                //サブルーチン命令の制限
                if(Drag_No == "10")
                {
                    // Subroutine call commands may be placed only in the main routine (row 0).
                    if(Access_Routine != 0)
                    {
                        MessageBox.Show("サブルーチン命令はメインルーチン以外には配置出来ません。", "警告", MessageBoxButtons.OK);
                        return;
                    }
                }

                Com_Info[Access_Routine, Access_Image_No].No = Access_Image_No;
                Com_Info[Access_Routine, Access_Image_No].Command_Name = Get_ComName(Drag_No);
                // e.X and e.Y are screen coordinates; PointToClient turns them into DropPanel
                // coordinates, which are stored in the record and used for the picture's location.
                Com_Info[Access_Routine, Access_Image_No].x = DropPanel.PointToClient(KariPoint).X;
                Com_Info[Access_Routine, Access_Image_No].y = DropPanel.PointToClient(KariPoint).Y;

                //PicrtureBoxを生成、プロパティを設定
                Drop_Image[Access_Image_No] = new PictureBox();
                // New drops size themselves to the dragged bitmap, while Drop_Image_Create later
                // rebuilds them at a fixed graphic_width by graphic_height.
                Drop_Image[Access_Image_No].SizeMode = PictureBoxSizeMode.AutoSize;
                Drop_Image[Access_Image_No].Location = new Point(DropPanel.PointToClient(KariPoint).X,
               DropPanel.PointToClient(KariPoint).Y);
                Drop_Image[Access_Image_No].Name = "Drop_Image" + Access_Image_No.ToString();
                Drop_Image[Access_Image_No].BackColor = Color.White;
                Drop_Image[Access_Image_No].Image = (Bitmap)(e.Data.GetData(DataFormats.Bitmap, false));
                Drop_Image[Access_Image_No].BringToFront();
                Drop_Image[Access_Image_No].ContextMenuStrip = contextMenuStrip1;
                Drop_Image[Access_Image_No].MouseDown += new MouseEventHandler(Drop_ImageMouseDown);
                Drop_Image[Access_Image_No].MouseMove += new MouseEventHandler(Drop_ImageMouseMove);
                Drop_Image[Access_Image_No].MouseUp += new MouseEventHandler(Drop_ImageMouseUp);
                Drop_Image[Access_Image_No].Click += new EventHandler(Drop_Image_Click);
                // Placed pictures also accept drops, so a command can be dropped onto an existing
                // icon; that case is handled by Drop_ImageDragDrop.
                Drop_Image[Access_Image_No].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                Drop_Image[Access_Image_No].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                Drop_Image[Access_Image_No].AllowDrop = true;

                //ピクチャーボックスをユーザーコントロールに貼り付け
                //まずPicuctureBoxの名前でコントロールを探す
                Control[] Ary_DropPanel = this.Controls.Find("DropPanel", true);
                //コントロールが見つかったら貼り付け
                if (Ary_DropPanel.Length != 0)
                {
                    Ary_DropPanel[0].Controls.Add(Drop_Image[Access_Image_No]);
                }

                //////////////////////////パラメーター設定フォーム表示/////////////////////////////
                if (Drag_No != "0" && Drag_No != "1")
                {
                    Fro_Para OPara = new Fro_Para();
                    OPara.Drop_Mode = int.Parse(Drag_No);
                    //Fromの位置調整
                    int scrollPos = panel1.VerticalScroll.Value;

                    OPara.Left = this.Left + Get_Fro_Para_x(panel1.Width, PointToClient(KariPoint).X, OPara.Width, scrollPos);
                    OPara.Top = this.Top + Get_Fro_Para_y(panel1.Height, PointToClient(KariPoint).Y, OPara.Height, scrollPos);

                    // The dialog is disposed before Para_Result is read, so the read relies on the
                    // property still answering after disposal.
                    DialogResult Para_Answer = OPara.ShowDialog();
                    OPara.Dispose();
                    if (Para_Answer == DialogResult.OK)
                    {
                        Com_Info[Access_Routine, Access_Image_No].Para = OPara.Para_Result;
                        Zukei_Output(Access_Image_No);
                    }
                    else
                    {
                        //キャンセルしたら配置しない
                        Drop_Image[Access_Image_No].Dispose();
                        Com_Info[Access_Routine, Access_Image_No] = new Command_Info();
                        return;
                    }
                }
                else
                {
                    // Commands without a dialog get six zero parameters, so later Split(',') calls
                    // on Para still find fields.
                    Com_Info[Access_Routine, Access_Image_No].Para = "0,0,0,0,0,0";
                    Zukei_Output(Access_Image_No);
                }
                //背景色反映させるため
                if (Drag_No == "2" || Drag_No == "3")
                {
                    Control[] controlArray = this.Controls.Find("Drop_Image" + Access_Image_No.ToString(), true);
                    if (controlArray.Length != 0)
                    {
                        string[] kari = Com_Info[Access_Routine, Access_Image_No].Para.Split(',');
                        if (Drag_No == "2")
                        {
                            // For Drag_No "2", fields 1 to 3 are RGB values; all zeros show as
                            // mid-grey instead of black, e.g. "x,255,0,0" gives a red background.
                            // Drop_Image_Create applies the same rules for the command names
                            // "full_time" and "full_conti".
                            if (kari[1] == "0" && kari[2] == "0" && kari[3] == "0")
                            {
                                controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                            }
                            else
                            {
                                controlArray[0].BackColor = Color.FromArgb(int.Parse(kari[1]), int.Parse(kari[2]), int.Parse(kari[3]));
                            }
                        }
                        else
                        {
                            // For Drag_No "3", field 0 equal to "1" forces grey; otherwise field 1
                            // is a colour name resolved by MyFunction.Get_ColorName.
                            if (kari[0] == "1")
                            {
                                controlArray[0].BackColor = Color.FromArgb(128, 128, 128);
                            }
                            else
                            {
                                controlArray[0].BackColor = MyFunction.Get_ColorName(kari[1]);
                            }
                        }
                    }
                }
                panel1.Focus();
                /////////////////////////////////////////////////////////////////////////////////
                if (Delete_Compornent_No != -1)
                {
                    Dispose_Parameter();
                    Dispose_Combo();
                    Delete_Compornent_No = -1;
                    Click_No.Clear();
                }

                //メモリ領域占拠状態チェック
                if (Get_Total_Byte_Count() > MyConst.MAX_Total_Byte_Count)
                {
                    MessageBox.Show("これ以上命令を追加できません。(バイト数オーバー)", "警告", MessageBoxButtons.OK);
                    // Rollback clears the new slot field by field, then removes every picture and
                    // rebuilds them from Com_Info; the null Command_Name makes Drop_Image_Create
                    // skip the refused command.
                    Drop_Image_Dispose();
                    Com_Info[Access_Routine, Access_Image_No].No = 0;
                    Com_Info[Access_Routine, Access_Image_No].Command_Name = null;
                    Com_Info[Access_Routine, Access_Image_No].x = 0;
                    Com_Info[Access_Routine, Access_Image_No].y = 0;
                    Com_Info[Access_Routine, Access_Image_No].Para = null;

                    Dispose_Combo();
                    Dispose_Parameter();
                    Drop_Image_Create();
                    Re_Paint();
                    return;
                }

                //配置変更リストに記入
                Undo_List.Add("1=" + Com_Info[Access_Routine, Access_Image_No].No.ToString()
                + "-" + Com_Info[Access_Routine, Access_Image_No].Command_Name
               + "-" + Com_Info[Access_Routine, Access_Image_No].x.ToString()
               + "-" + Com_Info[Access_Routine, Access_Image_No].y.ToString()
               + "-" + Com_Info[Access_Routine, Access_Image_No].Before_No
               + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No
               + "-" + Com_Info[Access_Routine, Access_Image_No].Next_No2
               + "-" + Com_Info[Access_Routine, Access_Image_No].Para);
                UndoList_Adjust();
            }
            catch (Exception)
            {
                MessageBox.Show("エラーが発生しました。" + Environment.NewLine + "ソフトを再起動するか再度インストールして下さい。", "警告", MessageBoxButtons.OK);
            }
        }

        //Drop_Image(command)の生成破棄等
        private void Drop_Image_Dispose()
        {
            for (int ai = 0; ai < Max_Command_No; ai++)
            {
                Control[] Comp = Controls.Find("Drop_Image" + ai.ToString(), true);
                if (Comp.Length != 0)
                {
                    Image before = ((PictureBox)Comp[0]).Image;
                    Comp[0].Dispose();
                    if (before != null) before.Dispose();   //命令の図形も破棄
                }
            }
        }

        /// <summary>
        /// Rebuilds pictures only for the routine in Access_Routine, skipping empty slots; the
        /// other routines exist only as Com_Info data until they are shown.
        /// </summary>
        private void Drop_Image_Create()
        {
            for (int ai = 0; ai < Max_Command_No; ai++)
            {
                if (string.IsNullOrEmpty(Com_Info[Access_Routine, ai].Command_Name))
                {
                    continue;
                }
                Drop_Image[ai] = new PictureBox();
                // Rebuilt pictures take the fixed command size and the stored coordinates, and
                // Zukei_Output(ai) is called for the slot before colouring and event wiring.
                Drop_Image[ai].Size = new Size(graphic_width, graphic_height);
                Drop_Image[ai].Location = new Point(Com_Info[Access_Routine, ai].x, Com_Info[Access_Routine, ai].y);
                Drop_Image[ai].Name = "Drop_Image" + ai.ToString();
                Drop_Image[ai].BackColor = Color.White;
                Zukei_Output(ai);
                Drop_Image[ai].BringToFront();

                //背景色反映させるため
                if (Com_Info[Access_Routine, ai].Command_Name == "full_time")
                {
                    string[] kari = Com_Info[Access_Routine, ai].Para.Split(',');
                    if (kari[1] == "0" && kari[2] == "0" && kari[3] == "0")
                    {
                        Drop_Image[ai].BackColor = Color.FromArgb(128, 128, 128);
                    }
                    else
                    {
                        Drop_Image[ai].BackColor = Color.FromArgb(int.Parse(kari[1]), int.Parse(kari[2]), int.Parse(kari[3]));
                    }
                }
                if (Com_Info[Access_Routine, ai].Command_Name == "full_conti")
                {
                    string[] kari = Com_Info[Access_Routine, ai].Para.Split(',');
                    if (kari[0] == "1")
                    {
                        Drop_Image[ai].BackColor = Color.FromArgb(128, 128, 128);
                    }
                    else
                    {
                        Drop_Image[ai].BackColor = MyFunction.Get_ColorName(kari[1]);
                    }
                }
                // The same handlers as in DropPanel_DragDrop are attached, so rebuilt pictures
                // behave like freshly dropped ones for selection, moving, context menu and
                // drop-on-icon.
                Drop_Image[ai].ContextMenuStrip = contextMenuStrip1;
                Drop_Image[ai].MouseDown += new MouseEventHandler(Drop_ImageMouseDown);
                Drop_Image[ai].MouseMove += new MouseEventHandler(Drop_ImageMouseMove);
                Drop_Image[ai].MouseUp += new MouseEventHandler(Drop_ImageMouseUp);
                Drop_Image[ai].Click += new EventHandler(Drop_Image_Click);
                Drop_Image[ai].DragEnter += new DragEventHandler(DropPanel_DragEnter);
                Drop_Image[ai].DragDrop += new DragEventHandler(Drop_ImageDragDrop);
                Drop_Image[ai].AllowDrop = true;

                //ピクチャーボックスをユーザーコントロールに貼り付け
                //まずPicuctureBoxの名前でコントロールを探す
                Control[] Ary_DropPanel = this.Controls.Find("DropPanel", true);
                //コントロールが見つかったら貼り付け
                if (Ary_DropPanel.Length != 0)
                {
                    Ary_DropPanel[0].Controls.Add(Drop_Image[ai]);
                }
            }
        }

        //メモリ領域占拠状態をチェック
        private int Get_Total_Byte_Count()
        {
            int kari = 0;
            for (int bi = 0; bi < Max_Routine; bi++)
            {
                for (int ai = 0; ai < Max_Command_No; ai++)
                {
                    if (!string.IsNullOrEmpty(Com_Info[bi, ai].Command_Name))
                    {
                        kari += Get_Command_Byte(Com_Info[bi, ai].Command_Name, Com_Info[bi, ai].Para);
                    }
                }
            }
            return kari;
        }
    }
}
