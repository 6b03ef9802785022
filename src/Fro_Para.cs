/*
 * Builds and runs a borderless, draggable parameter dialog for one command. The caller sets
 * Drop_Mode, shows the form, and after an OK result reads Para_Result as a comma-separated string.
 * When the form is shown, Create_Combo fills the command-kind list for that mode. Selecting a kind
 * makes Dispose_Control remove the previous input controls by name, and Create_Parameter then
 * builds new ones on top of the background picture box. Each text box is linked to its trackbar
 * through the Tag properties of both, so the Leave, Scroll and ValueChanged handlers can check and
 * mirror values between the pair without other shared state. OK_Button_Click reads the controls
 * back, mostly by name through Controls.Find, writes the kind index followed by the parameters
 * padded with zeros, and sets DialogResult to close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SF17
{
    /// <summary>
    /// パラメータ入力フォーム
    /// </summary>
    public partial class Fro_Para : Form
    {
        /// <summary>ルーチンの最大数</summary>
        const int Max_Routine = 5;

        /// <summary>パラメータ入力結果</summary>
        public string Para_Result = "";

        /// <summary>コマンドモード</summary>
        public int Drop_Mode;

        /// <summary>トラックバーの複数選択配列</summary>
        private TrackBar[] Para_TrackBar = new TrackBar[4];

        /// <summary>ラベルの複数選択配列</summary>
        private Label[] Para_Label = new Label[8];

        /// <summary>入力フィールドの複数選択配列</summary>
        private TextBox[] Para_Edit = new TextBox[4];

        /// <summary>色ディスプレイの複数選択配列</summary>
        private Panel[] Color_Disp = new Panel[7];

        /// <summary>キャラクター番号の複数選択配列</summary>
        private string[] Character_No = new string[4];

        /// <summary>コマンド種類の選択コンボボックス</summary>
        private ComboBox Command_Kind_Combo;

        /// <summary>色選択コンボボックス</summary>
        private ComboBox Color_Combo;

        /// <summary>選択色のディスプレイ</summary>
        private Panel Color_Panel;

        /// <summary>決定ボタン</summary>
        Button OK_Button;

        /// <summary>時刻選択コンボボックスの複数配列</summary>
        private ComboBox[] Para_ClockCombo = new ComboBox[2];

        /// <summary>マウス位置の保存フィールド</summary>
        Point mousePoint;	
		
        /// <summary>キャラクタ画像表示配列</summary>
        private PictureBox[] Para_Picture = new PictureBox[4];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Fro_Para()
        {
            // Only the designer layout is built here. The parameter controls depend on Drop_Mode,
            // which the caller assigns after construction, so they are created later in the Shown
            // handler.
            InitializeComponent();
        }

        /// <summary>
        /// フォーム表示イベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Fro_Para_Shown(object sender, EventArgs e)
        {
            // pictureBox1 uses AutoSize, so its width follows the background image. With no border
            // on the form, setting Width makes the form exactly as wide as the picture.
            this.Width = pictureBox1.Width;     // パラメータフレームの幅を設定

            // Building the controls here rather than in the constructor means Drop_Mode has
            // already been assigned by whoever opened the form. Create_Combo sets SelectedIndex,
            // which runs Command_Kind_Combo_Changed and builds the first parameter set before this
            // call returns.
            Create_Combo(Drop_Mode);          // 制御コンボの作成
            // Cleared on every showing, so a result from an earlier use of the same instance
            // cannot be read back unless OK is pressed again.
            Para_Result = "";                 // パラメータ入力結果を初期化
        }

        /// <summary>
        /// 制御コンボ作成
        /// </summary>
        /// <param name="No">コマンドモード</param>
        private void Create_Combo(int No)
        {
            // Modes 2 to 11 each get a fixed list of command kinds. Create_Parameter branches on
            // the list index, not the text, and OK_Button_Click writes that same index as the
            // first field of Para_Result. Any other mode leaves the list empty.
            this.Command_Kind_Combo = new ComboBox();
            Command_Kind_Combo.Size = new Size(150, 20);
            Command_Kind_Combo.Location = new Point(9, 6);
            Command_Kind_Combo.Name = "Command_Kind_Combo";
            Command_Kind_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            // Kind indexes are positional. In mode 2, index 0 is solid lighting, while 1 and 2 are
            // the two fades, which Create_Parameter handles by hiding the time row.
            if (No == 2)
            {
                Command_Kind_Combo.Items.Add("フルカラーLED点灯");
                Command_Kind_Combo.Items.Add("フェードイン");
                Command_Kind_Combo.Items.Add("フェードアウト");
            }
            else if (No == 3)
            {
                Command_Kind_Combo.Items.Add("フルカラーLED点灯(連続)");
                Command_Kind_Combo.Items.Add("フルカラーLED消灯");
            }
            else if (No == 4)
            {
                Command_Kind_Combo.Items.Add("バックライト点灯");
                Command_Kind_Combo.Items.Add("バックライト点灯(連続)");
                Command_Kind_Combo.Items.Add("バックライト消灯");
            }
            else if (No == 5)
            {
                Command_Kind_Combo.Items.Add("確認音１を鳴らす");
                Command_Kind_Combo.Items.Add("確認音２を鳴らす");
                Command_Kind_Combo.Items.Add("確認音３を鳴らす");
                Command_Kind_Combo.Items.Add("音プログラム再生");
            }
            else if (No == 6)
            {
                // Kinds 0 to 2 take only a stop time. Kinds 3 and 4 also get a brightness
                // threshold in Create_Parameter.
                Command_Kind_Combo.Items.Add("動作停止(時間)");
                Command_Kind_Combo.Items.Add("動作停止(時間or音センサ)");
                Command_Kind_Combo.Items.Add("動作停止(時間orSWセンサ)");
                Command_Kind_Combo.Items.Add("動作停止(時間or明るくなる)");
                Command_Kind_Combo.Items.Add("動作停止(時間or暗くなる)");
            }
            else if (No == 7)
            {
                // Only kinds 2 and 3 (brightness) and kind 5 (set time, shown as two clock combos)
                // get parameter controls. The other kinds build nothing.
                Command_Kind_Combo.Items.Add("音入力があるまで停止");
                Command_Kind_Combo.Items.Add("SWが押されるまで停止");
                Command_Kind_Combo.Items.Add("明るくなるまで停止");
                Command_Kind_Combo.Items.Add("暗くなるまで停止");
                Command_Kind_Combo.Items.Add("アラーム時刻になるまで停止");
                Command_Kind_Combo.Items.Add("設定時刻になるまで停止");
            }
            else if (No == 8)
            {
                // Kinds 2 and 3 get a brightness slider. The two switch kinds have no inputs.
                Command_Kind_Combo.Items.Add("SWがONなら");
                Command_Kind_Combo.Items.Add("SWがOFFなら");
                Command_Kind_Combo.Items.Add("設定値より明るければ");
                Command_Kind_Combo.Items.Add("設定値より暗ければ");
            }
            else if (No == 9)
            {
                // Kind 1, the end of a loop, has no count input.
                Command_Kind_Combo.Items.Add("繰り返し開始");
                Command_Kind_Combo.Items.Add("繰り返し終了");
            }
            else if (No == 10)
            {
                // This mode has a single kind. Its parameters are a subroutine number and an
                // editable title.
                Command_Kind_Combo.Items.Add("サブルーチン");
            }
            else if (No == 11)
            {
                Command_Kind_Combo.Items.Add("キャラクター表示");
            }

            // The handler is attached before SelectedIndex is set two lines below, so that
            // assignment raises SelectedIndexChanged and builds the controls for kind 0. In the
            // reverse order the dialog would stay empty until the user picked a kind.
            this.Command_Kind_Combo.SelectedIndexChanged += new System.EventHandler(Command_Kind_Combo_Changed);
            // Controls are parented to pictureBox1, not to the form. That is why every lookup
            // elsewhere uses Controls.Find with searching of child controls turned on.
            this.pictureBox1.Controls.Add(this.Command_Kind_Combo);
            // This assumes the list has items, that is, Drop_Mode is one of the modes listed
            // above, because index 0 cannot be selected in an empty list.
            Command_Kind_Combo.SelectedIndex = 0;

            // The OK button is created after the first parameter set and placed at the bottom of
            // the 169×297 panel. Dispose_Control does not search for its name, so it survives
            // every change of kind.
            this.OK_Button = new Button();
            OK_Button.Size = new Size(141, 23);
            OK_Button.Location = new Point(14, 261);
            OK_Button.Text = "OK";
            OK_Button.Name = "OK_Button";
            OK_Button.BackColor = System.Drawing.SystemColors.Control;
            // As AcceptButton, it lets Enter run OK_Button_Click from anywhere in the form.
            AcceptButton = OK_Button;
            OK_Button.Click += new EventHandler(OK_Button_Click);
            this.pictureBox1.Controls.Add(this.OK_Button);
        }

        /// <summary>
        /// パラメータ作成
        /// </summary>
        /// <param name="C_No">コマンドモード</param>
        /// <param name="Kind_No">コマンド種類のインデックス番号</param>
        private void Create_Parameter(int C_No, int Kind_No)
        {
            // Each mode branch gives its controls fixed names (Para_LabelN, Para_EditN,
            // Para_TrackBarN and so on), because Dispose_Control and OK_Button_Click find them
            // only by those names. Any new control must use a name those methods search for. In
            // mode 2 the four rows are Red, Green, Blue and lighting time, at indexes 0 to 3.
            if (C_No == 2)
            {   // LED制御の場合

                // Each pass builds one row: a caption label at index i, a unit label at i + 4, a
                // text box and a trackbar, all sharing index i. OK_Button_Click reads the
                // trackbars in this same row order.
                for (int i = 0; i < 4; i++)
                {
                    string[] Label_Name = { "Red　（赤）:", "Green（緑）:", "Blue （青）:", "点灯時間：" };
                    this.Para_Label[i] = new Label();
                    Para_Label[i].Name = "Para_Label" + i;
                    Para_Label[i].BackColor = Color.White;
                    Para_Label[i].Visible = true;
                    Para_Label[i].Size = new Size(60, 12);
                    Para_Label[i].Text = Label_Name[i];

                    if (i < 3)
                    {
                        // Rows are 45 pixels apart. For Blue (i = 2) the label sits at y = 145,
                        // its text box at 142 and its trackbar at 162.
                        Para_Label[i].Location = new Point(3, 55 + i * 45);
                    }
                    else
                    {
                        // The time row is placed on its own, below the colour preview panel, which
                        // spans y = 182 to 212.
                        Para_Label[i].Location = new Point(3, 218);

                        // Fades use a fixed time, so the whole time row is created but hidden.
                        // OK_Button_Click still finds the hidden trackbar by name and writes its
                        // value.
                        if (Kind_No == 1 || Kind_No == 2)  // フェードイン、フェードアウト
                        {
                            Para_Label[i].Visible = false;
                        }
                    }

                    this.pictureBox1.Controls.Add(this.Para_Label[i]);

                    this.Para_Label[i + 4] = new Label();
                    this.Para_Label[i + 4].Name = "Para_Label" + (i + 4);
                    this.Para_Label[i + 4].BackColor = Color.White;
                    this.Para_Label[i + 4].Visible = true;
                    this.Para_Label[i + 4].Size = new Size(15, 12);

                    if (i < 3)
                    {
                        Para_Label[i + 4].Location = new Point(119, 55 + i * 45);
                        // The RGB rows have an empty unit label. It is still created so that index
                        // i + 4 exists for every row and Dispose_Control finds it.
                        Para_Label[i + 4].Text = "";
                    }
                    else
                    {
                        Para_Label[i + 4].Location = new Point(119, 218);
                        Para_Label[i + 4].Text = "秒";

                        if (Kind_No == 1 || Kind_No == 2)  // フェードイン、フェードアウト
                        {
                            Para_Label[i + 4].Visible = false;
                        }
                    }

                    this.pictureBox1.Controls.Add(this.Para_Label[i + 4]);

                    this.Para_Edit[i] = new TextBox();
                    this.Para_Edit[i].Name = "Para_Edit" + i;
                    this.Para_Edit[i].Visible = true;
                    this.Para_Edit[i].Size = new Size(35, 20);

                    if (i < 3)
                    {
                        Para_Edit[i].Location = new Point(83, 52 + i * 45);
                        // The text starts at 0 to match the trackbar, whose default Value of 0
                        // lies inside the 0 to 255 range set below.
                        Para_Edit[i].Text = "0";
                        Para_Edit[i].Leave += new EventHandler(ParaEdit_Leave_RGB);
                    }
                    else
                    {
                        Para_Edit[i].Location = new Point(83, 215);
                        // "0.25" corresponds to trackbar Value 1, the minimum. The displayed time
                        // is always Value × 0.25 seconds.
                        Para_Edit[i].Text = "0.25";
                        // ParaEdit_Leave_TIME is static and reaches its trackbar only through Tag,
                        // which is set at the end of this iteration, before the user can leave the
                        // box.
                        Para_Edit[i].Leave += new EventHandler(ParaEdit_Leave_TIME);

                        if (Kind_No == 1 || Kind_No == 2)  // フェードイン、フェードアウト
                        {
                            Para_Edit[i].Visible = false;
                        }
                    }
                    Para_Edit[i].TextChanged += new EventHandler(Para_Edit_TextChanged);

                    this.pictureBox1.Controls.Add(this.Para_Edit[i]);

                    this.Para_TrackBar[i] = new TrackBar();
                    Para_TrackBar[i].AutoSize = false;
                    Para_TrackBar[i].Size = new Size(148, 20);
                    Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[i].BackColor = Color.White;
                    Para_TrackBar[i].Name = "Para_TrackBar" + i;
                    // The trackbar's Tag is set to its text box before any Value is assigned, so
                    // the ValueChanged handler can already update the text box during the
                    // programmatic Value = 4 below.
                    Para_TrackBar[i].Tag = Para_Edit[i];
                    Para_TrackBar[i].BringToFront();
                    Para_TrackBar[i].LargeChange = 1;
                    Para_TrackBar[i].SmallChange = 1;
                    Para_TrackBar[i].LargeChange = 3;
                    Para_TrackBar[i].Visible = true;

                    if (i == 3) // 点灯時間
                    {
                        Para_TrackBar[i].Location = new Point(5, 235);
                        // The range 1 to 127 in 0.25-second steps gives 0.25 to 31.75 seconds.
                        // ParaEdit_Leave_TIME enforces the same 1 to 127 bound.
                        Para_TrackBar[i].Maximum = 127;
                        Para_TrackBar[i].Minimum = 1;
                        Para_TrackBar[i].TickFrequency = 5;
                        Para_TrackBar[i].ValueChanged += new EventHandler(trackBar_Scroll_TIME);

                        if (Kind_No == 1 || Kind_No == 2)  // フェードイン、フェードアウト
                        {
                            // Assigning 4 raises ValueChanged, and trackBar_Scroll_TIME writes 4 ×
                            // 0.25 = 1 into the hidden text box. Fades therefore always report a
                            // time value of 4.
                            Para_TrackBar[i].Value = 4;
                            Para_TrackBar[i].Visible = false;
                        }
                    }
                    else
                    {
                        // Each tinted background shows which colour channel the slider controls.
                        if (i == 0)         // Redの場合
                            Para_TrackBar[i].BackColor = Color.FromArgb(255, 192, 192);
                        else if (i == 1)    // Greenの場合
                            Para_TrackBar[i].BackColor = Color.FromArgb(192, 255, 192);
                        else                 // Blueの場合
                            Para_TrackBar[i].BackColor = Color.FromArgb(192, 192, 255);

                        Para_TrackBar[i].Location = new Point(5, 72 + i * 45);
                        Para_TrackBar[i].Maximum = 255;
                        Para_TrackBar[i].Minimum = 0;
                        Para_TrackBar[i].TickFrequency = 10;
                        // ValueChanged is used instead of Scroll so that changes made in code by
                        // Color_Combo_Changed also update the text box and the colour preview.
                        Para_TrackBar[i].ValueChanged += new EventHandler(trackBar_Scroll_RGB);
                    }

                    this.pictureBox1.Controls.Add(this.Para_TrackBar[i]);

                    // This completes the two-way link: text box Tag points to the trackbar here,
                    // and trackbar Tag points to the text box above.
                    Para_Edit[i].Tag = Para_TrackBar[i];
                }

                // Preset colours: choosing one sets the three sliders through Color_Combo_Changed.
                // The item order matters because that handler tests indexes; for example, 3
                // (yellow) turns on red and green.
                this.Color_Combo = new ComboBox();
                Color_Combo.Size = new Size(50, 20);
                Color_Combo.Location = new Point(110, 30);
                Color_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                Color_Combo.Name = "Color_Combo";
                Color_Combo.Items.Add("赤色");
                Color_Combo.Items.Add("緑色");
                Color_Combo.Items.Add("青色");
                Color_Combo.Items.Add("黄色");
                Color_Combo.Items.Add("紫色");
                Color_Combo.Items.Add("水色");
                Color_Combo.Items.Add("白色");
                Color_Combo.Items.Add("消灯");
                // No preset is selected at first, and the handler is attached only afterwards, so
                // building the form does not overwrite the slider values.
                Color_Combo.SelectedIndex = -1;
                Color_Combo.SelectedIndexChanged += new EventHandler(Color_Combo_Changed);
                this.pictureBox1.Controls.Add(this.Color_Combo);

                // Shows the mix of the three channels. trackBar_Scroll_RGB and ParaEdit_Leave_RGB
                // refresh it from Para_TrackBar[0..2].
                this.Color_Panel = new Panel();
                Color_Panel.Size = new Size(30, 30);
                Color_Panel.Location = new Point(119, 182);
                Color_Panel.Name = "Color_Panel";
                Color_Panel.BackColor = System.Drawing.Color.Gray;
                Color_Panel.BorderStyle = BorderStyle.FixedSingle;
                this.pictureBox1.Controls.Add(this.Color_Panel);
            }
            else if (C_No == 3)
            {   // 色を表示コマンドの場合

                // Kind 1 turns the LED off, so nothing is created. OK_Button_Click then finds no
                // trackbars and adds only padding zeros.
                if (Kind_No == 1)   // 消灯コマンドならパラメータなし
                {
                    return;
                }

                int x_pos = 0;  // X座標
                int y_pos = 0;  // Y座標

                // Seven swatches in two rows: indexes 0 to 3 on the top row and 4 to 6 below, each
                // column 36 pixels apart. For Color_No = 5 the column is 1, so x = 14 + 36 = 50
                // and y = 77.
                for (int Color_No = 0; Color_No < 7; Color_No++)
                {
                    if (Color_No < 4)   // 上段の4色
                    {
                        x_pos = 14 + 36 * Color_No;
                        y_pos = 50;
                    }
                    else
                    {
                        x_pos = 14 + 36 * (Color_No - 4);
                        y_pos = 77;
                    }

                    this.Color_Disp[Color_No] = new Panel();
                    Color_Disp[Color_No].Size = new Size(30, 25);
                    Color_Disp[Color_No].Location = new Point(x_pos, y_pos);
                    // Each swatch colour comes from MyFunction.Get_ColorName, keyed by the index
                    // as a string. Clicking a swatch copies its colour to Color_Panel.
                    Color_Disp[Color_No].BackColor = MyFunction.Get_ColorName(Color_No.ToString());
                    Color_Disp[Color_No].Name = "Color_Disp" + Color_No;
                    Color_Disp[Color_No].Click += new EventHandler(Color_Disp_Click);
                    Color_Disp[Color_No].BorderStyle = BorderStyle.FixedSingle; // 枠線囲み
                    this.pictureBox1.Controls.Add(this.Color_Disp[Color_No]);
                }

                // Unlike mode 2, this panel holds the chosen value itself: when OK is pressed,
                // Get_ColorNo maps its BackColor back to a number. It starts red, so pressing OK
                // without clicking a swatch yields colour 0.
                this.Color_Panel = new Panel();
                Color_Panel.Size = new Size(30, 30);
                Color_Panel.Location = new Point(119, 177);
                Color_Panel.Name = "Color_Panel";
                Color_Panel.BackColor = System.Drawing.Color.Red;
                Color_Panel.BorderStyle = BorderStyle.FixedSingle;
                this.pictureBox1.Controls.Add(this.Color_Panel);

                // A single caption label. It reuses index 0 so Dispose_Control removes it along
                // with the other labels.
                this.Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(80, 147);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "選択中の色";
                this.pictureBox1.Controls.Add(this.Para_Label[0]);
            }
            else if (C_No == 4)
            {   // バックライトの場合

                // Only kind 0 has inputs: brightness in row 0 and lighting time in row 1.
                if (Kind_No == 1 || Kind_No == 2) return;  // 連続モード、消灯ならパラメータなし

                // Rows are 45 pixels apart as in mode 2 but start higher: y = 50 for labels, 47
                // for text boxes and 67 for trackbars.
                for (int i = 0; i < 2; i++)
                {
                    string[] Label_Name = { "明るさ　：", "点灯時間：" };
                    this.Para_Label[i] = new Label();
                    Para_Label[i].Size = new Size(60, 12);
                    Para_Label[i].Location = new Point(3, 50 + i * 45);
                    Para_Label[i].Name = "Para_Label" + i;
                    Para_Label[i].BackColor = Color.White;
                    Para_Label[i].Text = Label_Name[i];
                    this.pictureBox1.Controls.Add(this.Para_Label[i]);

                    this.Para_Label[i + 4] = new Label();
                    this.Para_Label[i + 4].Name = "Para_Label" + (i + 4);
                    this.Para_Label[i + 4].BackColor = Color.White;
                    this.Para_Label[i + 4].Visible = true;
                    this.Para_Label[i + 4].Size = new Size(25, 12);
                    Para_Label[i + 4].Location = new Point(119, 50 + i * 45);

                    if (i == 0) Para_Label[i + 4].Text = "％";
                    else Para_Label[i + 4].Text = "秒";

                    this.pictureBox1.Controls.Add(this.Para_Label[i + 4]);

                    this.Para_TrackBar[i] = new TrackBar();
                    Para_TrackBar[i].AutoSize = false;
                    Para_TrackBar[i].Size = new Size(148, 20);
                    Para_TrackBar[i].Location = new Point(5, 67 + i * 45);
                    Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    Para_TrackBar[i].BackColor = Color.White;
                    Para_TrackBar[i].Name = "Para_TrackBar" + i;
                    Para_TrackBar[i].BringToFront();
                    Para_TrackBar[i].LargeChange = 1;

                    if (i == 1)  // 点灯時間
                    {
                        // This uses the same 1 to 127 quarter-second scale as the mode 2 time row,
                        // so ParaEdit_Leave_TIME and trackBar_Scroll_TIME are shared.
                        Para_TrackBar[i].Maximum = 127;
                        Para_TrackBar[i].Minimum = 1;
                        Para_TrackBar[i].TickFrequency = 5;
                        Para_TrackBar[i].ValueChanged += new EventHandler(trackBar_Scroll_TIME);
                    }
                    else
                    {
                        Para_TrackBar[i].Maximum = 100;
                        Para_TrackBar[i].Minimum = 1;
                        // Value is set to 100 before ValueChanged is attached, so no handler runs
                        // now. The text box is given the matching "100" separately.
                        Para_TrackBar[i].Value = 100;
                        Para_TrackBar[i].TickFrequency = 10;
                        Para_TrackBar[i].ValueChanged += new EventHandler(trackBar_Scroll_ETC);
                    }

                    this.pictureBox1.Controls.Add(this.Para_TrackBar[i]);

                    this.Para_Edit[i] = new TextBox();
                    this.Para_Edit[i].Name = "Para_Edit" + i;
                    this.Para_Edit[i].Visible = true;
                    this.Para_Edit[i].Size = new Size(35, 20);
                    Para_Edit[i].Tag = Para_TrackBar[i];
                    Para_Edit[i].Location = new Point(83, 47 + i * 45);

                    if (i == 0)
                    {
                        // Brightness is in percent. ParaEdit_Leave_ETC checks it against the
                        // trackbar's own 1 to 100 range.
                        Para_Edit[i].Text = "100";
                        Para_Edit[i].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    }
                    else
                    {
                        Para_Edit[i].Text = "0.25";
                        Para_Edit[i].Leave += new EventHandler(ParaEdit_Leave_TIME);
                    }

                    this.pictureBox1.Controls.Add(this.Para_Edit[i]);

                    // In this mode the trackbar is added to pictureBox1 before its text box
                    // exists, so until this line its Tag is null. This is why the time and other
                    // scroll handlers check the Tag type before using it.
                    Para_TrackBar[i].Tag = Para_Edit[i];

                }
            }
            else if (C_No == 6)
            {   // 動作停止の場合

                // Row 0 is the stop time on a 1 to 255 scale. Row 1 is a brightness threshold from
                // 1 to 100, built only for kinds 3 and 4.
                for (int i = 0; i < 2; i++)
                {
                    // The return leaves the whole method, not just the loop. Nothing follows the
                    // loop in this branch, so no later steps are skipped.
                    if ((i == 1) && (Kind_No == 0 || Kind_No == 1 || Kind_No == 2)) return;  // 明るさ以外ならパラメータ一つ

                    this.Para_Label[i] = new Label();
                    Para_Label[i].Size = new Size(60, 12);
                    Para_Label[i].Location = new Point(3, 50 + i * 45);
                    Para_Label[i].Name = "Para_Label" + i;
                    Para_Label[i].BackColor = Color.White;

                    if (i == 0) Para_Label[i].Text = "停止時間：";
                    else Para_Label[i].Text = "明るさ　：";

                    this.pictureBox1.Controls.Add(this.Para_Label[i]);

                    this.Para_Label[i + 4] = new Label();
                    this.Para_Label[i + 4].Name = "Para_Label" + (i + 4);
                    this.Para_Label[i + 4].BackColor = Color.White;
                    this.Para_Label[i + 4].Visible = true;
                    this.Para_Label[i + 4].Size = new Size(25, 12);
                    Para_Label[i + 4].Location = new Point(119, 50 + i * 45);

                    if (i == 0) Para_Label[i + 4].Text = "秒";

                    else Para_Label[i + 4].Text = "";

                    this.pictureBox1.Controls.Add(this.Para_Label[i + 4]);

                    this.Para_TrackBar[i] = new TrackBar();
                    this.Para_TrackBar[i].AutoSize = false;
                    this.Para_TrackBar[i].Size = new Size(148, 20);
                    this.Para_TrackBar[i].Location = new Point(5, 67 + i * 45);
                    this.Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[i].BackColor = Color.White;
                    this.Para_TrackBar[i].Name = "Para_TrackBar" + i;
                    this.Para_TrackBar[i].BringToFront();
                    this.Para_TrackBar[i].LargeChange = 1;

                    if (i == 0)
                    {
                        // Stop time here is whole units of 1 to 255 with default 1, unlike the
                        // quarter-second scale of modes 2 and 4. It is wired to Scroll, so
                        // dragging the thumb updates the text box.
                        this.Para_TrackBar[i].Maximum = 255;
                        this.Para_TrackBar[i].Minimum = 1;
                        this.Para_TrackBar[i].TickFrequency = 3;
                        this.Para_TrackBar[i].Value = 1;
                        this.Para_TrackBar[i].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    }
                    else
                    {
                        this.Para_TrackBar[i].Maximum = 100;
                        this.Para_TrackBar[i].Minimum = 1;
                        this.Para_TrackBar[i].Value = 50;
                        this.Para_TrackBar[i].TickFrequency = 10;
                        this.Para_TrackBar[i].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    }

                    this.pictureBox1.Controls.Add(this.Para_TrackBar[i]);

                    this.Para_Edit[i] = new TextBox();
                    this.Para_Edit[i].Name = "Para_Edit" + i;
                    this.Para_Edit[i].Visible = true;
                    this.Para_Edit[i].Size = new Size(35, 20);
                    this.Para_Edit[i].Tag = Para_TrackBar[i];
                    this.Para_Edit[i].Location = new Point(83, 47 + i * 45);

                    if (i == 0) this.Para_Edit[i].Text = "1";
                    else this.Para_Edit[i].Text = "50";

                    // Both rows share ParaEdit_Leave_ETC, which checks against each trackbar's own
                    // Minimum and Maximum, so one handler serves both ranges.
                    this.Para_Edit[i].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    this.pictureBox1.Controls.Add(this.Para_Edit[i]);

                    Para_TrackBar[i].Tag = Para_Edit[i];
                }
            }
            else if (C_No == 7)
            {   // 条件停止の場合

                // Kind 5 builds clock combos instead of a trackbar, and OK_Button_Click reads
                // those by a separate path.
                if (!(Kind_No == 2 || Kind_No == 3 || Kind_No == 5)) return;  // 明るさ、設定時刻以外はパラメータなし


                // A brightness threshold from 1 to 100 with default 50. It uses the name
                // Para_TrackBar0, so OK_Button_Click reads it as the first parameter.
                if (Kind_No == 2 || Kind_No == 3)      // 明るさの場合
                {
                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Location = new Point(3, 50);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = Color.White;
                    Para_Label[0].Text = "明るさ　：";
                    this.pictureBox1.Controls.Add(this.Para_Label[0]);

                    this.Para_Label[4] = new Label();
                    this.Para_Label[4].Name = "Para_Label4";
                    this.Para_Label[4].BackColor = Color.White;
                    this.Para_Label[4].Visible = true;
                    this.Para_Label[4].Size = new Size(25, 12);
                    Para_Label[4].Location = new Point(119, 50);
                    Para_Label[4].Text = "";
                    this.pictureBox1.Controls.Add(this.Para_Label[4]);

                    this.Para_TrackBar[0] = new TrackBar();
                    this.Para_TrackBar[0].AutoSize = false;
                    this.Para_TrackBar[0].Size = new Size(148, 20);
                    this.Para_TrackBar[0].Location = new Point(5, 67);
                    this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[0].BackColor = Color.White;
                    this.Para_TrackBar[0].Name = "Para_TrackBar0";
                    this.Para_TrackBar[0].BringToFront();
                    this.Para_TrackBar[0].LargeChange = 1;

                    if (Kind_No >= 2 && Kind_No <= 5)     // 明るさ
                    {
                        this.Para_TrackBar[0].Maximum = 100;
                        this.Para_TrackBar[0].Minimum = 1;
                        this.Para_TrackBar[0].Value = 50;
                        this.Para_TrackBar[0].TickFrequency = 3;
                        // The value written by OK is the raw slider value, 1 to 100.
                        this.Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    }


                    this.pictureBox1.Controls.Add(this.Para_TrackBar[0]);

                    this.Para_Edit[0] = new TextBox();
                    this.Para_Edit[0].Name = "Para_Edit0";
                    this.Para_Edit[0].Visible = true;
                    this.Para_Edit[0].Size = new Size(35, 20);
                    this.Para_Edit[0].Tag = Para_TrackBar[0];
                    this.Para_Edit[0].Location = new Point(83, 47);

                    if (Kind_No >= 2 && Kind_No <= 5) this.Para_Edit[0].Text = "50";

                    this.Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    this.pictureBox1.Controls.Add(this.Para_Edit[0]);

                    Para_TrackBar[0].Tag = Para_Edit[0];
                }
                else
                {
                    // 設定時刻
                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(90, 12);
                    Para_Label[0].Location = new Point(43, 50);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = Color.White;
                    Para_Label[0].Text = "　　時　　　　分";
                    this.pictureBox1.Controls.Add(this.Para_Label[0]);

                    // The items are "00" to "23", so SelectedIndex equals the hour, and
                    // OK_Button_Click writes the index directly. The default index 12 means 12:00.
                    this.Para_ClockCombo[0] = new ComboBox();
                    this.Para_ClockCombo[0].Size = new Size(40, 20);
                    this.Para_ClockCombo[0].Location = new Point(45, 70);
                    this.Para_ClockCombo[0].Name = "Para_ClockCombo0";
                    for (int i = 0; i < 24; i++) Para_ClockCombo[0].Items.Add(i.ToString("D2"));
                    this.Para_ClockCombo[0].SelectedIndex = 12;
                    this.Para_ClockCombo[0].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.pictureBox1.Controls.Add(this.Para_ClockCombo[0]);

                    this.Para_ClockCombo[1] = new ComboBox();
                    this.Para_ClockCombo[1].Size = new Size(40, 20);
                    this.Para_ClockCombo[1].Location = new Point(90, 70);
                    this.Para_ClockCombo[1].Name = "Para_ClockCombo1";
                    // Minutes "00" to "59" likewise map one-to-one onto SelectedIndex.
                    for (int i = 0; i < 60; i++) Para_ClockCombo[1].Items.Add(i.ToString("D2"));
                    this.Para_ClockCombo[1].SelectedIndex = 0;
                    this.Para_ClockCombo[1].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.pictureBox1.Controls.Add(this.Para_ClockCombo[1]);
                }
            }
            else if(C_No == 8)
            {   // もし〜なら
                // Kinds 0 and 1 test the switch and need no input, so only the brightness kinds
                // create controls. No early return is needed because the branch ends here.
                if (Kind_No == 2 || Kind_No == 3)      // 明るさの場合
                {
                    Para_Label[0] = new Label();
                    Para_Label[0].Size = new Size(60, 12);
                    Para_Label[0].Location = new Point(3, 50);
                    Para_Label[0].Name = "Para_Label0";
                    Para_Label[0].BackColor = Color.White;
                    Para_Label[0].Text = "明るさ　：";
                    this.pictureBox1.Controls.Add(this.Para_Label[0]);

                    this.Para_Label[4] = new Label();
                    this.Para_Label[4].Name = "Para_Label4";
                    this.Para_Label[4].BackColor = Color.White;
                    this.Para_Label[4].Visible = true;
                    this.Para_Label[4].Size = new Size(25, 12);
                    Para_Label[4].Location = new Point(119, 50);
                    Para_Label[4].Text = "";
                    this.pictureBox1.Controls.Add(this.Para_Label[4]);

                    this.Para_TrackBar[0] = new TrackBar();
                    this.Para_TrackBar[0].AutoSize = false;
                    this.Para_TrackBar[0].Size = new Size(148, 20);
                    this.Para_TrackBar[0].Location = new Point(5, 67);
                    this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[0].BackColor = Color.White;
                    this.Para_TrackBar[0].Name = "Para_TrackBar0";
                    this.Para_TrackBar[0].BringToFront();
                    this.Para_TrackBar[0].LargeChange = 1;

                    if (Kind_No >= 2 && Kind_No <= 5)     // 明るさ
                    {
                        this.Para_TrackBar[0].Maximum = 100;
                        this.Para_TrackBar[0].Minimum = 1;
                        this.Para_TrackBar[0].Value = 50;
                        this.Para_TrackBar[0].TickFrequency = 3;
                        this.Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                    }

                    this.pictureBox1.Controls.Add(this.Para_TrackBar[0]);

                    this.Para_Edit[0] = new TextBox();
                    this.Para_Edit[0].Name = "Para_Edit0";
                    this.Para_Edit[0].Visible = true;
                    this.Para_Edit[0].Size = new Size(35, 20);
                    this.Para_Edit[0].Tag = Para_TrackBar[0];
                    this.Para_Edit[0].Location = new Point(83, 47);

                    if (Kind_No >= 2 && Kind_No <= 5) this.Para_Edit[0].Text = "50";

                    this.Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                    this.pictureBox1.Controls.Add(this.Para_Edit[0]);

                    Para_TrackBar[0].Tag = Para_Edit[0];
                }
            }
            else if (C_No == 9 || C_No == 10)
            {   // 繰り返しの場合

                // Mode 9 kind 0 takes a repeat count from 1 to 255. Mode 10 takes a subroutine
                // number from 1 to Max_Routine − 1.
                if (C_No == 9 && Kind_No == 1) return;       // 繰り返し終了にはパラメータなし

                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(80, 12);
                Para_Label[0].Location = new Point(3, 50);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;

                if (C_No == 9) Para_Label[0].Text = "繰返回数：";
                else Para_Label[0].Text = "サブルーチン：";

                this.pictureBox1.Controls.Add(this.Para_Label[0]);

                this.Para_Label[4] = new Label();
                this.Para_Label[4].Name = "Para_Label4";
                this.Para_Label[4].BackColor = Color.White;
                this.Para_Label[4].Visible = true;
                this.Para_Label[4].Size = new Size(25, 12);
                Para_Label[4].Location = new Point(119, 50);

                if (C_No == 9) Para_Label[4].Text = "回";

                else Para_Label[4].Text = "";

                this.pictureBox1.Controls.Add(this.Para_Label[4]);

                this.Para_TrackBar[0] = new TrackBar();
                this.Para_TrackBar[0].AutoSize = false;
                this.Para_TrackBar[0].Size = new Size(148, 20);
                this.Para_TrackBar[0].Location = new Point(5, 67);
                this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                this.Para_TrackBar[0].BackColor = Color.White;
                this.Para_TrackBar[0].Name = "Para_TrackBar0";
                this.Para_TrackBar[0].BringToFront();
                this.Para_TrackBar[0].LargeChange = 1;

                if (C_No == 9)
                {
                    this.Para_TrackBar[0].Maximum = 255;
                    this.Para_TrackBar[0].Minimum = 1;
                    this.Para_TrackBar[0].TickFrequency = 3;
                }
                else
                {
                    // With Max_Routine = 5 this gives 1 to 4. Because Minimum is raised to 1, the
                    // trackbar's Value becomes 1, matching the text box's "1".
                    this.Para_TrackBar[0].Maximum = Max_Routine - 1;
                    this.Para_TrackBar[0].Minimum = 1;
                    this.Para_TrackBar[0].TickFrequency = 1;
                }

                // In mode 10, trackBar_Scroll_ETC also replaces the title in Para_Edit2 with the
                // MyConst.SubTitle entry for the chosen number.
                this.Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_ETC);
                this.pictureBox1.Controls.Add(this.Para_TrackBar[0]);

                this.Para_Edit[0] = new TextBox();
                this.Para_Edit[0].Name = "Para_Edit0";
                this.Para_Edit[0].Visible = true;
                this.Para_Edit[0].Size = new Size(35, 20);
                this.Para_Edit[0].Tag = Para_TrackBar[0];
                this.Para_Edit[0].Location = new Point(83, 47);
                this.Para_Edit[0].Text = "1";
                this.Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_ETC);
                this.pictureBox1.Controls.Add(this.Para_Edit[0]);

                Para_TrackBar[0].Tag = Para_Edit[0];

                // The title box uses index 2 so that Dispose_Control removes it with the other
                // text boxes. OK_Button_Click writes its text back into MyConst.SubTitle[Value −
                // 1].
                if (C_No == 10)  // サブルーチンのタイトル入力ボックスを追加
                {
                    Para_Label[2] = new Label();
                    Para_Label[2].Size = new Size(80, 12);
                    Para_Label[2].Location = new Point(3, 140);
                    Para_Label[2].Name = "Para_Label2";
                    Para_Label[2].BackColor = Color.White;
                    Para_Label[2].Text = "サブルーチン名";
                    this.pictureBox1.Controls.Add(this.Para_Label[2]);

                    this.Para_Edit[2] = new TextBox();
                    this.Para_Edit[2].Name = "Para_Edit2";
                    this.Para_Edit[2].Visible = true;
                    this.Para_Edit[2].Size = new Size(148, 20);
                    this.Para_Edit[2].Location = new Point(5, 157);
                    this.Para_Edit[2].ImeMode = System.Windows.Forms.ImeMode.On;
                    // Index 0 matches the trackbar's starting value of 1.
                    this.Para_Edit[2].Text = MyConst.SubTitle[0];

                    this.pictureBox1.Controls.Add(this.Para_Edit[2]);
                }
            }
            else if (C_No == 11)
            {   // キャラクタ表示の場合

                // Four character slots sit in one row at y = 95, 40 pixels apart.
                int[] x_position = { 4, 44, 84, 124 };

                for (int i = 0; i < 4; i++)
                {
                    this.Para_Picture[i] = new PictureBox();
                    Para_Picture[i].Size = new Size(30, 30);
                    Para_Picture[i].Location = new Point(x_position[i], 95);
                    Para_Picture[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    Para_Picture[i].Name = "Para_Picture" + i;
                    // Every slot starts with the same default character. The image and the
                    // Character_No entry two lines below are set together, so the picture shown
                    // and the number that OK reports agree.
                    Para_Picture[i].Image = MyFunction.Image_Read(Application.StartupPath + "\\Img\\character\\121.jpg");
                    Para_Picture[i].BringToFront();
                    // Clicking a slot opens the character chooser. The slot number is recovered
                    // from the control's name.
                    Para_Picture[i].Click += new EventHandler(Chara_Picture_Click);
                    this.pictureBox1.Controls.Add(this.Para_Picture[i]);
                    Character_No[i] = "121";
                }

                Para_Label[0] = new Label();
                Para_Label[0].Size = new Size(60, 12);
                Para_Label[0].Location = new Point(3, 150);
                Para_Label[0].Name = "Para_Label0";
                Para_Label[0].BackColor = Color.White;
                Para_Label[0].Text = "表示時間：";
                this.pictureBox1.Controls.Add(this.Para_Label[0]);

                this.Para_Label[4] = new Label();
                this.Para_Label[4].Name = "Para_Label4";
                this.Para_Label[4].BackColor = Color.White;
                this.Para_Label[4].Visible = true;
                this.Para_Label[4].Size = new Size(12, 12);
                Para_Label[4].Location = new Point(119, 150);
                Para_Label[4].Text = "秒";
                this.pictureBox1.Controls.Add(this.Para_Label[4]);

                this.Para_TrackBar[0] = new TrackBar();
                this.Para_TrackBar[0].AutoSize = false;
                this.Para_TrackBar[0].Size = new Size(148, 20);
                this.Para_TrackBar[0].Location = new Point(5, 167);
                this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                this.Para_TrackBar[0].BackColor = Color.White;
                this.Para_TrackBar[0].Name = "Para_TrackBar0";
                this.Para_TrackBar[0].BringToFront();
                this.Para_TrackBar[0].LargeChange = 1;
                // Display time runs from 1 to 120 in half-second steps, that is 0.5 to 60 seconds.
                // Value 1 matches the initial "0.5" text.
                this.Para_TrackBar[0].Maximum = 120;
                this.Para_TrackBar[0].Minimum = 1;
                this.Para_TrackBar[0].TickFrequency = 3;
                this.Para_TrackBar[0].Value = 1;
                this.Para_TrackBar[0].Scroll += new EventHandler(trackBar_Scroll_Disp);
                this.pictureBox1.Controls.Add(this.Para_TrackBar[0]);

                this.Para_Edit[0] = new TextBox();
                this.Para_Edit[0].Name = "Para_Edit0";
                this.Para_Edit[0].Visible = true;
                this.Para_Edit[0].Size = new Size(35, 20);
                this.Para_Edit[0].Tag = Para_TrackBar[0];
                this.Para_Edit[0].Location = new Point(83, 147);
                // ParaEdit_Leave_Disp converts typed text back with a factor of 2; for example,
                // "3.5" becomes Value 7.
                this.Para_Edit[0].Text = "0.5";
                this.Para_Edit[0].Leave += new EventHandler(ParaEdit_Leave_Disp);
                this.pictureBox1.Controls.Add(this.Para_Edit[0]);

                Para_TrackBar[0].Tag = Para_Edit[0];
            }
        }

        /// <summary>
        /// 表示色コンボボックスイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Color_Combo_Changed(object sender, EventArgs e)
        {
            // 現在のRGB値を一旦消灯にする
            for (int i = 0; i < 3; i++)
            {
                // All three channels are set to zero first, so a preset never keeps a channel from
                // the previous colour. Switching from white (6) to red (0), for example, leaves
                // green and blue at 0. Index 7 sets nothing further, so it ends with every channel
                // off.
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar" + i.ToString(), true);

                // Find returns an empty array when the bar does not exist, so the loop does
                // nothing if the sliders are absent.
                if (Ary_Control.Length != 0)
                {
                    ((TrackBar)Ary_Control[0]).Value = 0;
                }
            }

            int Color_Index = Color_Combo.SelectedIndex;    // 色の選択番号

            // Each Value assignment raises ValueChanged, so trackBar_Scroll_RGB updates the
            // matching text box and the preview. Yellow (3), for example, ends with the bars at
            // 255, 255 and 0.
            if (Color_Index == 0 || Color_Index == 3 || Color_Index == 4 || Color_Index == 6)   // 色に赤を含む
            {
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar0", true);

                if (Ary_Control.Length != 0)
                {
                    ((TrackBar)Ary_Control[0]).Value = 255;     // 赤の初期値は255
                }
            }

            if (Color_Index == 1 || Color_Index == 3 || Color_Index == 5 || Color_Index == 6)   // 色に緑を含む
            {
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar1", true);

                if (Ary_Control.Length != 0)
                {
                    ((TrackBar)Ary_Control[0]).Value = 255;     // 緑の初期値は255
                }
            }

            if (Color_Index == 2 || Color_Index == 4 || Color_Index == 5 || Color_Index == 6)   // 色に青を含む
            {
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar2", true);

                if (Ary_Control.Length != 0)
                {
                    ((TrackBar)Ary_Control[0]).Value = 255;     // 青の初期値は255
                }
            }
        }

        /// <summary>
        /// コマンドコンボボックスイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Command_Kind_Combo_Changed(object sender, EventArgs e)
        {
            // The old controls must be removed first. The new ones reuse the same names, and a
            // leftover control could be returned by Controls.Find, so OK would read values from a
            // previous kind.
            Dispose_Control();         // コントロール破棄

            // Drop_Mode is read from the field here, so it must stay unchanged while the form is
            // open.
            Create_Parameter(Drop_Mode, Command_Kind_Combo.SelectedIndex);
        }

        /// <summary>
        /// コントロール破棄
        /// </summary>
        private void Dispose_Control()
        {
            // Searches for every name Create_Parameter can produce: labels 0–7, swatches 0–6, text
            // boxes and trackbars 0–3, the colour panel and colour combo, pictures 0–3 and clock
            // combos 0–1. Names that the current mode did not create just return empty arrays.
            // Disposing a control also removes it from pictureBox1.
            for (int i = 0; i < 8; i++)
            {
                Control[] Ary_Control = this.Controls.Find("Para_Label" + i, true);

                if (Ary_Control.Length != 0)
                {
                    // Only the first match is disposed, which relies on at most one control with
                    // each name existing at a time.
                    Ary_Control[0].Dispose();
                }
            }

            for (int i = 0; i < 7; i++)
            {
                Control[] Ary_Control = this.Controls.Find("Color_Disp" + i, true);

                if (Ary_Control.Length != 0)
                {
                    Ary_Control[0].Dispose();
                }
            }
            for (int i = 0; i < 4; i++)
            {
                Control[] Ary_Control = this.Controls.Find("Para_Edit" + i, true);

                if (Ary_Control.Length != 0)
                {
                    Ary_Control[0].Dispose();
                }
                Ary_Control = this.Controls.Find("Para_TrackBar" + i, true);

                if (Ary_Control.Length != 0)
                {
                    Ary_Control[0].Dispose();
                }
            }
            // Command_Kind_Combo and OK_Button are not searched for, so they survive each change
            // of kind.
            Control[] Ary_Color_Panel = this.Controls.Find("Color_Panel", true);

            if (Ary_Color_Panel.Length != 0)
            {
                Ary_Color_Panel[0].Dispose();
            }

            Control[] Ary_Color_Combo = this.Controls.Find("Color_Combo", true);

            if (Ary_Color_Combo.Length != 0)
            {
                Ary_Color_Combo[0].Dispose();
            }

            for (int i = 0; i < 4; i++)
            {
                Control[] Ary_Control = this.Controls.Find("Para_Picture" + i, true);

                if (Ary_Control.Length != 0)
                {
                    Ary_Control[0].Dispose();
                }
            }

            for (int i = 0; i < 2; i++)
            {
                Control[] Ary_Control = this.Controls.Find("Para_ClockCombo" + i, true);

                if (Ary_Control.Length != 0)
                {
                    Ary_Control[0].Dispose();
                }
            }
        }

        /// <summary>
        /// 値変更イベント(時間)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        internal static void ParaEdit_Leave_TIME(object sender, EventArgs e)
        {
            // Accepts only multiples of 0.25 seconds between 0.25 and 31.75. The text is
            // multiplied by 100, and the result must be a whole number divisible by 25. For "1.5",
            // 150 / 25 = 6, so the trackbar becomes 6. For "0.3", 30 is not a multiple of 25, so
            // the box is reset to the trackbar's current time. Text that fails to parse is reset
            // the same way in the catch.
            try
            {
                // The method is static: it works only through sender and its Tag, so it serves any
                // text box paired with a quarter-second trackbar.
                double Time = double.Parse((sender as TextBox).Text) * 100;

                if (Math.Floor(Time) == Time)
                {
                    if (Time % 25 == 0)
                    {
                        int Time_int = (int)(Time / 25);

                        // The upper bound 127 matches the trackbar Maximum in modes 2 and 4, so
                        // assigning Value stays inside the trackbar's range.
                        if (Time_int > 127 || Time_int < 1)
                        {
                            (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.25 + "";
                        }
                        else
                        {
                            ((TrackBar)((TextBox)sender).Tag).Value = Time_int;
                        }
                    }
                    else
                    {
                        (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.25 + "";
                    }
                }
                else
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.25 + "";
                }
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.25 + "";
            }
        }

        /// <summary>
        /// 表示間隔の入力変更ハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        internal static void ParaEdit_Leave_Disp(object sender, EventArgs e)
        {
            // A half-second version for the mode 11 display time. The text is multiplied by 10,
            // and the result must be a whole multiple of 5. For "2.5", 25 / 5 = 5, so the trackbar
            // becomes 5. Other input is reset to Value × 0.5.
            try
            {
                double Time = double.Parse((sender as TextBox).Text) * 10;

                if (Math.Floor(Time) == Time)
                {
                    if (Time % 5 == 0)
                    {
                        int Time_int = (int)(Time / 5);

                        if (Time_int > 127 || Time_int < 1)
                        {
                            (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.5 + "";
                        }
                        else
                        {
                            ((TrackBar)((TextBox)sender).Tag).Value = Time_int;
                        }
                    }
                    else
                    {
                        (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.5 + "";
                    }
                }
                else
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.5 + "";
                }
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.5 + "";
            }
        }

        /// <summary>
        /// RGBフィールドの入力変更ハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void ParaEdit_Leave_RGB(object sender, EventArgs e)
        {
            // Whole numbers from 0 to 255 are written to the paired trackbar, whose ValueChanged
            // handler rewrites the box and the preview. Any other text, including "12.5", which
            // int.Parse rejects, restores the trackbar's value. The preview is recomputed in both
            // paths.
            try
            {
                int RGB = int.Parse((sender as TextBox).Text);

                if (RGB > 255 || RGB < 0)
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
                }
                else
                {
                    ((TrackBar)((TextBox)sender).Tag).Value = RGB;
                }

                // The colour is rebuilt from all three channel bars, so editing one channel keeps
                // the other two.
                Color_Panel.BackColor = Color.FromArgb(Para_TrackBar[0].Value, Para_TrackBar[1].Value, Para_TrackBar[2].Value);
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
                Color_Panel.BackColor = Color.FromArgb(Para_TrackBar[0].Value, Para_TrackBar[1].Value, Para_TrackBar[2].Value);
            }
        }

        /// <summary>
        /// 値変更イベント(その他)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        internal static void ParaEdit_Leave_ETC(object sender, EventArgs e)
        {
            // The bounds come from the paired trackbar itself. One handler therefore checks
            // brightness (1–100), stop time and repeat count (1–255) and subroutine number (1–4).
            // For a repeat count, "300" exceeds 255, so the box reverts to the current Value.
            try
            {
                int Time = int.Parse((sender as TextBox).Text);

                if (Time > ((TrackBar)((TextBox)sender).Tag).Maximum || Time < ((TrackBar)((TextBox)sender).Tag).Minimum)
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
                }
                else
                {
                    ((TrackBar)((TextBox)sender).Tag).Value = Time;
                }
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
            }
        }

        /// <summary>
        /// 値変更イベント(間隔)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void ParaEdit_Leave_Kankaku(object sender, EventArgs e)
        {
            try
            {
                double Time = double.Parse((sender as TextBox).Text) * 100;

                if (Math.Floor(Time) == Time)
                {
                    if (Time % 10 == 0)
                    {
                        int Time_int = (int)(Time / 10);

                        if (Time_int > 255 || Time_int < 1)
                        {
                            (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.1 + "";
                        }
                        else
                        {
                            ((TrackBar)((TextBox)sender).Tag).Value = Time_int;
                        }
                    }
                }
                else
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.1 + "";
                }
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value * 0.1 + "";
            }
        }

        /// <summary>
        /// キャラ画像選択フォーム
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Chara_Picture_Click(object sender, EventArgs e)
        {
            // Removing the 12 characters of "Para_Picture" leaves the slot digit; for example,
            // "Para_Picture2" gives "2". That digit is used both to find the control again and to
            // index Character_No.
            string No = ((PictureBox)sender).Name.Remove(0, 12);

            Chara_Disp Select_Form = new Chara_Disp();

            // Centres the chooser over this form, rounding halves up. With this form 169 wide and
            // a chooser 300 wide, (169 − 300) / 2 + 0.5 = −65, so the chooser starts 65 pixels
            // left of this form.
            Select_Form.Left = this.Left + (int)Math.Floor((this.Width - Select_Form.Width) / 2.0 + 0.5);

            Select_Form.Top = this.Top + (int)Math.Floor((this.Height - Select_Form.Height) / 2.0 + 0.5);

            // Changes apply only when the chooser returns OK. Otherwise the slot keeps its
            // previous image and number.
            if (Select_Form.ShowDialog() == DialogResult.OK)
            {
                Control[] Ary_Control = this.Controls.Find("Para_Picture" + No, true);

                // The old image is disposed before it is replaced, releasing its resources. The
                // new file name is the chosen character number plus ".jpg".
                if (Ary_Control.Length != 0)
                {
                    ((PictureBox)Ary_Control[0]).Image.Dispose();
                    ((PictureBox)Ary_Control[0]).Image = MyFunction.Image_Read(Application.StartupPath + "\\Img\\character\\" + Select_Form.CharaNo_Result + ".jpg");
                }

                // Character_No is what OK_Button_Click reports, so it is updated together with the
                // picture.
                Character_No[int.Parse(No)] = Select_Form.CharaNo_Result;
            }
            // The chooser is disposed here because ShowDialog does not dispose a form when it
            // closes.
            Select_Form.Dispose();
        }

        /// <summary>
        /// バーのスクロールイベント(RGB)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void trackBar_Scroll_RGB(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = (sender as TrackBar).Value + "";

            // The colour is recomputed from all three bars, not only the sender, because the
            // preview shows their combination; for example, 255, 0, 255 shows magenta.
            Color_Panel.BackColor = Color.FromArgb(Para_TrackBar[0].Value, Para_TrackBar[1].Value, Para_TrackBar[2].Value);
        }

        /// <summary>
        /// バーのスクロールイベント(その他)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void trackBar_Scroll_ETC(object sender, EventArgs e)
        {
            if (!(((TrackBar)sender).Tag is TextBox))   // Mono はハンドル作成時（Tag 設定前）にも Scroll を起こす
            {
                return;
            }
            ((TextBox)((TrackBar)sender).Tag).Text = (sender as TrackBar).Value + "";

            // Only mode 10 has Para_Edit[2] as a title box. Value − 1 turns the subroutine number,
            // which starts at 1, into a SubTitle index, so number 3 shows SubTitle[2].
            if (Drop_Mode == 10)	// サブルーチン番号に応じたタイトルを表示
            {
                this.Para_Edit[2].Text = MyConst.SubTitle[(sender as TrackBar).Value - 1];
            }
        }

        /// <summary>
        /// バーのスクロールイベント(時間)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        internal static void trackBar_Scroll_TIME(object sender, EventArgs e)
        {
            // Shared by modes 2 and 4 and static like the Leave handlers. It displays Value ×
            // 0.25; for example, 6 shows "1.5".
            if (!(((TrackBar)sender).Tag is TextBox))   // Mono はハンドル作成時（Tag 設定前）にも Scroll を起こす
            {
                return;
            }
            ((TextBox)((TrackBar)sender).Tag).Text = ((sender as TrackBar).Value * 0.25) + "";
        }

        /// <summary>
        /// バーのスクロールイベント(間隔)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void trackBar_Scroll_Kankaku(object sender, EventArgs e)
        {
            ((TextBox)((TrackBar)sender).Tag).Text = ((sender as TrackBar).Value * 0.1) + "";
        }

        /// <summary>
        /// バーのスクロールイベント(表示時間)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        internal static void trackBar_Scroll_Disp(object sender, EventArgs e)
        {
            // The half-second scale for mode 11: Value 7 displays "3.5".
            if (!(((TrackBar)sender).Tag is TextBox))   // Mono はハンドル作成時（Tag 設定前）にも Scroll を起こす
            {
                return;
            }
            ((TextBox)((TrackBar)sender).Tag).Text = ((sender as TrackBar).Value * 0.5) + "";
        }

        /// <summary>
        /// パラメータの値変更ハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Para_Edit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 色ディスプレイクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Color_Disp_Click(object sender, EventArgs e)
        {
            // The swatch colour becomes the selection held by Color_Panel, which Get_ColorNo later
            // reads.
            Color_Panel.BackColor = (sender as Panel).BackColor;
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // In mode 10, the edited title is stored back into MyConst.SubTitle at the selected
            // number's index before the result is built; for example, number 2 writes SubTitle[1].
            if (Drop_Mode == 10)   // サブルーチンのタイトル入力値を取得
            {
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar0", true);

                if (Ary_Control.Length != 0)
                {
                    Control[] Ary_Control1 = this.Controls.Find("Para_Edit2", true);

                    if (Ary_Control1.Length != 0)
                    {
                        MyConst.SubTitle[((TrackBar)Ary_Control[0]).Value - 1] = Ary_Control1[0].Text;
                    }
                }
            }

            // Get_Para_Count gives how many parameter fields this command uses. That count decides
            // how many trackbars or clock combos are read and how many zeros pad the result.
            MyFunction myFunction = new MyFunction();
            int Parameter_Count = myFunction.Get_Para_Count(Drop_Mode, Command_Kind_Combo.SelectedIndex);
            // The kind index is the first field for every mode.
            Para_Result = Command_Kind_Combo.SelectedIndex + "";

            // The colour result comes from Get_ColorNo as a single field.
            if (Drop_Mode == 3 && Command_Kind_Combo.SelectedIndex == 0)    // フルカラー表示のみ
            {
                Para_Result += "," + Get_ColorNo();
            }
            else if (Drop_Mode == 11)
            {   //　キャラ表示の場合

                // キャラ番号
                for (int i = 0; i < 4; i++)
                {
                    // Mode 11 writes the four character numbers, then the display time. The time
                    // is the raw trackbar value in half-second units, so 3.5 seconds is written as
                    // 7.
                    Para_Result += "," + Character_No[i];
                }

                // 表示時間
                Control[] Ary_Control = this.Controls.Find("Para_TrackBar0", true);
                if (Ary_Control.Length != 0)
                {
                    Para_Result += "," + ((TrackBar)Ary_Control[0]).Value;
                }
            }
            else
            {
                // The clock combos add their indexes, which equal the hour and minute, so 07:30 is
                // written as ",7,30".
                if (Drop_Mode == 7 && Command_Kind_Combo.SelectedIndex == 5)
                {   // 設定時刻の場合
                    for (int i = 0; i < Parameter_Count; i++)
                    {
                        Control[] Ary_Control = this.Controls.Find("Para_ClockCombo" + i, true);

                        if (Ary_Control.Length != 0)
                        {
                            Para_Result += "," + ((ComboBox)Ary_Control[0]).SelectedIndex;
                        }
                    }
                }
                else
                {
                    // Trackbars are read in index order up to the count, and their raw values are
                    // written: a 1.5-second time in mode 4 appears as 6. The hidden fade time row
                    // in mode 2 is still read.
                    for (int i = 0; i < Parameter_Count; i++)
                    {   // 該当パラメータをサーチ
                        Control[] Ary_Control = this.Controls.Find("Para_TrackBar" + i, true);

                        if (Ary_Control.Length != 0)
                        {
                            Para_Result += "," + ((TrackBar)Ary_Control[0]).Value;
                        }
                    }
                }
            }

            // パラメータが５個に満たなければ残りをゼロで埋める
            for (int i = 0; i < 5 - Parameter_Count; i++)
            {
                // Pads the result to five parameters after the kind. If the count were 2 for mode
                // 4 kind 0 with 100 % and 1 second, the result would be "0,100,4,0,0,0". A count
                // of 5 or more adds nothing.
                Para_Result += ",0";
            }

            // Setting DialogResult on a modal form closes it, which raises FormClosing and runs
            // Dispose_Control. Para_Result is already complete by then.
            DialogResult = DialogResult.OK;    // 結果を作ってから閉じる
        }

        /// <summary>
        /// 色パネルの状態から現在の値を返す
        /// </summary>
        /// <returns>LEDの色(文字)</returns>
        private string Get_ColorNo()
        {
            // Maps the colour panel back to a number in Color_Combo's order: red 0, lime 1, blue
            // 2, yellow 3, fuchsia 4, aqua 5. Any other colour, including white, gives 6. If the
            // panel does not exist, 0 is returned.
            Control[] Ary_Control = this.Controls.Find("Color_Panel", true);

            if (Ary_Control.Length != 0)
            {
                if (Ary_Control[0].BackColor == Color.Red)        // "赤色"
                {
                    return "0";
                }
                else if (Ary_Control[0].BackColor == Color.Lime)  // "緑色"
                {
                    return "1";
                }
                else if (Ary_Control[0].BackColor == Color.Blue)  // "青色"
                {
                    return "2";
                }
                else if (Ary_Control[0].BackColor == Color.Yellow)// "黄色"
                {
                    return "3";
                }
                else if (Ary_Control[0].BackColor == Color.Fuchsia)// "紫色"
                {
                    return "4";
                }
                else if (Ary_Control[0].BackColor == Color.Aqua)   // "水色"
                {
                    return "5";
                }
                else       // "白色"
                {
                    return "6";
                }
            }
            else
            {
                return "0";
            }
        }

        /// <summary>
        /// パネルのマウスダウンイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            //押されているボタンが左ボタンかを調べる
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The press point is in pictureBox1 coordinates. The picture sits at 0,0 of a
                // borderless form, so these are also form coordinates. Presses on the parameter
                // controls go to those controls instead, so dragging works only on the bare
                // background.
                this.mousePoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// パネルのマウスムーブイベント
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving the form by the cursor's offset from the press point keeps that point under
            // the cursor. Pressing at (10, 10) and moving to (15, 12) shifts the form 5 right and
            // 2 down, after which the cursor is again at (10, 10) in the picture.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //フォームのロケーションを移動する
                this.Left += (e.X - this.mousePoint.X);
                this.Top += (e.Y - this.mousePoint.Y);
            }
        }

        /// <summary>
        /// パラメータフォームの破棄
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void Fro_Para_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes the parameter controls built at run time when the form closes. Para_Result
            // is a plain string field, so the caller can still read it afterwards.
            Dispose_Control();         // コントロール破棄
        }
    }
}
