/*
 * Builds the editing controls for one command's parameters on Command_Panel, and handles drawing
 * and range selection on the flowchart canvas. Create_Parameter reads the command at
 * Com_Info[Access_Routine, No], splits its comma-separated Para string, and creates labels, track
 * bars, text boxes, combo boxes, colour panels or picture boxes to suit its Command_Name and the
 * entry chosen in Command_Kind_Combo. Each track bar and its text box hold each other in Tag, so
 * the Scroll and Leave handlers at the end of the file can find the partner control and keep the
 * two in step. The canvas part redraws arrows from each command's Next_No and Next_No2 into grfx,
 * and uses the tankei_* fields during a left-button drag to collect the commands that lie fully
 * inside the dragged rectangle into Click_No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HidSharp;
namespace SF17
{
    public partial class Fro : Form
    {
        /// <summary>
        /// Slot layout used throughout: Para_Label[0..3] are the row captions and Para_Label[4..7]
        /// the unit labels of the same rows (index i pairs with i + 4). Para_TrackBar[i] and
        /// Para_Edit[i] form row i. Rows sit 45 pixels apart, starting from a caption at y = 408, a
        /// text box at y = 405 and a slider at y = 425. Which slots are created depends on the
        /// command, so other code must not assume every slot exists.
        /// </summary>
        private void Create_Parameter(int No) // パラメータの作成
        {
            // Para[1], Para[2] and so on hold the stored values read below. Each int.Parse on them
            // throws FormatException if a field is not a whole number, and indexing throws
            // IndexOutOfRangeException if the string has too few fields.
            string[] Para = Com_Info[Access_Routine, No].Para.Split(',');
            // Individual RGB colour plus a lighting time, laid out as three colour rows followed
            // by a time row built in the same loop.
            if (Com_Info[Access_Routine, No].Command_Name == "full_time") // 個別RGB
            {
                for (int i = 0; i < 4; i++) // 変更可能点が4つ
                {
                    // The array is rebuilt on every pass, but only the entry for the current row
                    // is read.
                    string[] Label_Name = { "Red　（赤）:", "Green（緑）:", "Blue （青）:", "点灯時間：" };
                    this.Para_Label[i] = new Label();           // パラメーターラベルを作成
                    this.Para_Label[i].Name = "Para_Label" + i; // 名前を決定
                    this.Para_Label[i].BackColor = Color.White; // 背景色を決定
                    this.Para_Label[i].Visible = true;          // パネルを表示する
                    this.Para_Label[i].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[i].Text = Label_Name[i];
                    // Colour rows 0 to 2 sit at y = 408, 453 and 498. The time row is placed
                    // lower, at 566, leaving space for the colour preview panel at y = 535.
                    if (i < 3)
                    {
                        this.Para_Label[i].Location = new System.Drawing.Point(3, 408 + (i * 45));
                    }
                    else
                    {
                        this.Para_Label[i].Location = new System.Drawing.Point(3, 566);
                        // For kind 1 or 2 the time row is still created and filled in, but only
                        // hidden. Slot 3 therefore always holds a control with a value, and only
                        // its visibility depends on the kind.
                        if (Command_Kind_Combo.SelectedIndex == 1 || Command_Kind_Combo.SelectedIndex == 2)
                        { this.Para_Label[i].Visible = false; }
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i]);
                    this.Para_Label[i + 4] = new Label();                // パラメーターラベルを作成
                    this.Para_Label[i + 4].Name = "Para_Label" + ( i + 4); // 名前を決定
                    this.Para_Label[i + 4].BackColor = Color.White;      // 背景色を決定
                    this.Para_Label[i + 4].Visible = true;               // パネルを表示する
                    this.Para_Label[i + 4].Size = new System.Drawing.Size(15, 12);
                    // Colour rows get an empty unit label. The time row shows seconds.
                    if (i < 3)
                    {
                        this.Para_Label[i + 4].Location = new System.Drawing.Point(119, 408 + (i * 45));
                        this.Para_Label[i + 4].Text = "";
                    }
                    else
                    {
                        this.Para_Label[i + 4].Location = new System.Drawing.Point(119, 566);
                        this.Para_Label[i + 4].Text = "秒";
                        if (Command_Kind_Combo.SelectedIndex == 1 || Command_Kind_Combo.SelectedIndex == 2)
                        { this.Para_Label[i + 4].Visible = false; }
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i + 4]);
                    this.Para_TrackBar[i] = new TrackBar();                // パラメータートラックバーを作成
                    this.Para_TrackBar[i].AutoSize = false;
                    this.Para_TrackBar[i].Size = new System.Drawing.Size(148, 20);
                    this.Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[i].BackColor = Color.White;      // 背景色を決定
                    this.Para_TrackBar[i].Name = "Para_TrackBar" + i;  // パネル名を決定
                    this.Para_TrackBar[i].BringToFront();             // パネルを1番手前に持ってくる
                    this.Para_TrackBar[i].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                    this.Para_TrackBar[i].SmallChange = 1;             // 小さく移動したときは移動量を1とする
                    this.Para_TrackBar[i].LargeChange = 3;
                    this.Para_TrackBar[i].Visible = true;              // 表示する
                    // The time slider counts quarter seconds from 1 to 127, which is 0.25 to 31.75
                    // seconds. The colour sliders cover the full 0 to 255 channel range.
                    if (i == 3)
                    {
                        this.Para_TrackBar[i].Location = new System.Drawing.Point(5, 583);
                        this.Para_TrackBar[i].Maximum = 127;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 1;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 5;           // 目盛りの表示間隔を決定
                        this.Para_TrackBar[i].Scroll += new System.EventHandler(this.trackBar_Scroll_TIME);
                        if (Command_Kind_Combo.SelectedIndex == 1 || Command_Kind_Combo.SelectedIndex == 2)
                        { this.Para_TrackBar[i].Visible = false; }
                    }
                    else
                    {
                        // Each colour slider is tinted with a pale version of its own channel, so
                        // the three rows can be told apart.
                        if (i == 0)
                        {
                            // 背景色を赤色
                            this.Para_TrackBar[i].BackColor = Color.FromArgb(255, 192, 192);    
                        }
                        else if (i == 1)
                        {
                            // 背景色を緑色
                            this.Para_TrackBar[i].BackColor = Color.FromArgb(192, 255, 192);
                        }
                        else
                        {
                            // 背景色を青色
                            this.Para_TrackBar[i].BackColor = Color.FromArgb(192, 192, 255);
                        }
                        this.Para_TrackBar[i].Location = new System.Drawing.Point(5, 425 + (i * 45));
                        this.Para_TrackBar[i].Maximum = 255;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 0;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 10;           // 目盛りの表示間隔を決定
                        this.Para_TrackBar[i].Scroll += new System.EventHandler(this.trackBar_Scroll_RGB);
                    }
                    this.Command_Panel.Controls.Add(this.Para_TrackBar[i]);
                    this.Para_Edit[i] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[i].Name = "Para_Edit" + i;         // 名前を決定
                    this.Para_Edit[i].Visible = true;                 // パネルを表示する
                    this.Para_Edit[i].Size = new System.Drawing.Size(35, 20);
                    // The two-way link is made in two steps: the text box points to its slider
                    // here, and the slider points back only after the text box exists. The Scroll
                    // handlers test that the slider's Tag is a TextBox before using it.
                    this.Para_Edit[i].Tag = Para_TrackBar[i];           // トラックバーへの参照を記憶する
                    // The colour boxes use the RGB Leave handler, which also refreshes the preview
                    // panel. The time box uses the shared TIME handler.
                    if (i < 3)
                    {
                        this.Para_Edit[i].Location = new System.Drawing.Point(83, 405 + (i * 45));
                        this.Para_Edit[i].Leave += new EventHandler(this.ParaEdit_Leave_RGB);
                    }
                    else
                    {
                        this.Para_Edit[i].Location = new System.Drawing.Point(83, 563);
                        this.Para_Edit[i].Leave += new EventHandler(this.ParaEdit_Leave_TIME);
                        if (Command_Kind_Combo.SelectedIndex == 1 || Command_Kind_Combo.SelectedIndex == 2)
                        { this.Para_Edit[i].Visible = false; }
                    }
                    this.Command_Panel.Controls.Add(this.Para_Edit[i]);
                    this.Para_TrackBar[i].Tag = Para_Edit[i];           // テキストボックスへの参照を記憶する
                    // The stored first field (as returned by CutData for index 1) is compared with
                    // the chosen kind. When kind 0 is chosen but the stored field is not "0", the
                    // time row starts at its default of 1, shown as "0.25". The colour rows take
                    // their stored values on both paths.
                    if (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "0" && Command_Kind_Combo.SelectedIndex == 0)
                    {
                        if (i == 3)
                        {
                            this.Para_TrackBar[i].Value = 1;                    // スクロールバーの値を決定
                            this.Para_Edit[i].Text = "0.25";                // テキストボックスの値を決定
                        }
                        else
                        {
                            // TrackBar.Value throws ArgumentOutOfRangeException if the stored
                            // number is outside the slider's Minimum..Maximum, here 0 to 255.
                            this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                            this.Para_Edit[i].Text = Para[i + 1];                 // テキストボックスの値を決定
                        }
                    }
                    else  // （個別の色を編集時）
                    {
                        if (i == 3)
                        {
                            // The stored time must lie between 1 and 127 to fit the slider.
                            this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                            // The text box shows seconds, which is the stored count times 0.25.
                            // For example, a stored "6" shows "1.5".
                            this.Para_Edit[i].Text = (int.Parse(Para[i + 1]) * 0.25).ToString();                 // テキストボックスの値を決定
                        }
                        else
                        {
                            this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                            this.Para_Edit[i].Text = Para[i + 1];                 // テキストボックスの値を決定
                        }
                    }
                }
                // 色選択用ｺﾝﾎﾞﾎﾞｯｸｽの作成
                this.Color_Combo = new System.Windows.Forms.ComboBox();
                // Preset colour picker. Its eight items, in order, are red, green, blue, yellow,
                // purple, light blue, white and off, and Color_Combo_Changed relies on that order.
                this.Color_Combo.Size = new System.Drawing.Size(50, 20);
                this.Color_Combo.Location = new System.Drawing.Point(100, 381);
                this.Color_Combo.Name = "Color_Combo";
                // 選択肢の追加
                this.Color_Combo.Items.Add("赤色");
                this.Color_Combo.Items.Add("緑色");
                this.Color_Combo.Items.Add("青色");
                this.Color_Combo.Items.Add("黄色");
                this.Color_Combo.Items.Add("紫色");
                this.Color_Combo.Items.Add("水色");
                this.Color_Combo.Items.Add("白色");
                this.Color_Combo.Items.Add("消灯");
                // 選択肢のindexの初期値
                this.Color_Combo.SelectedIndex = -1;
                // The handler is attached only after the initial selection is set, so building the
                // combo does not push preset values into the sliders.
                this.Color_Combo.SelectedIndexChanged += new System.EventHandler(Color_Combo_Changed);
                this.Command_Panel.Controls.Add(this.Color_Combo);
                // 色を表示するPanelの作成
                this.Color_Panel = new System.Windows.Forms.Panel();
                // The preview panel sits between the blue row and the time row and shows the
                // colour the three sliders currently make.
                this.Color_Panel.Size = new System.Drawing.Size(30, 30);
                this.Color_Panel.Location = new System.Drawing.Point(119, 535);
                this.Color_Panel.Name = "Color_Panel";
                // Color.FromArgb throws ArgumentException if any stored channel is outside 0 to
                // 255.
                this.Color_Panel.BackColor = Color.FromArgb(int.Parse(Para[1]), int.Parse(Para[2]), int.Parse(Para[3]));
                this.Command_Panel.Controls.Add(this.Color_Panel);
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "full_conti") // 全体連続
            {
                // Kind 1 gets no parameter controls for a whole-strip sequence.
                if (Command_Kind_Combo.SelectedIndex == 1)
                { return; }
                int LocX = 0;
                int LocY = 0;
                // Seven clickable colour swatches in two rows, four and then three, spaced 36
                // pixels apart. Swatch 0 is at (9, 410), swatch 3 at (117, 410), and swatch 4
                // starts the second row back at (9, 437).
                for (int i = 0; i < 7; i++)
                { // 変更可能点が7つ
                    if (i<4)
                    {
                        LocX = 9 + 36 * i;
                        LocY = 410;
                    }
                    else
                    {
                        LocX = 9 + 36 * (i-4);
                        LocY = 437;
                    }
                    this.Color_Disp[i] = new Panel();       // 対象色パネルを作成
                    this.Color_Disp[i].Size = new System.Drawing.Size(30, 25);
                    this.Color_Disp[i].Location = new System.Drawing.Point(LocX, LocY);
                    // Each swatch's colour comes from MyFunction.Get_ColorName, given the swatch
                    // index as a string from "0" to "6".
                    this.Color_Disp[i].BackColor = MyFunction.Get_ColorName(i.ToString());
                    this.Color_Disp[i].Name = "Color_Disp" + i;
                    this.Color_Disp[i].BorderStyle = BorderStyle.FixedSingle;
                    // Clicking a swatch copies its colour to Color_Panel (see Color_Disp_Click),
                    // so the panel holds the current choice.
                    this.Color_Disp[i].Click += new System.EventHandler(this.Color_Disp_Click);
                    this.Command_Panel.Controls.Add(this.Color_Disp[i]);
                }
                this.Color_Panel = new System.Windows.Forms.Panel();
                this.Color_Panel.Size = new System.Drawing.Size(30, 30);
                this.Color_Panel.Location = new System.Drawing.Point(119, 535);
                this.Color_Panel.Name = "Color_Panel";
                // The panel starts with the colour that Get_ColorName returns for the stored value
                // in Para[1].
                this.Color_Panel.BackColor = MyFunction.Get_ColorName(Para[1]);
                this.Command_Panel.Controls.Add(this.Color_Panel);

                // Only the caption slot 0 is created here. No slider or text box exists for this
                // command.
                this.Para_Label[0] = new Label();
                this.Para_Label[0].Size = new System.Drawing.Size(60, 12);
                this.Para_Label[0].Location = new System.Drawing.Point( 80, 505);
                this.Para_Label[0].Name = "Para_Label0";
                this.Para_Label[0].BackColor = Color.White;
                this.Para_Label[0].Text = "選択中の色";
                this.Command_Panel.Controls.Add(this.Para_Label[0]);
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "light_led") // 明るさ
            {
                // Brightness and time rows are built only for kinds other than 1 and 2.
                if (Command_Kind_Combo.SelectedIndex == 1 || Command_Kind_Combo.SelectedIndex == 2)
                { return; }
                // Row 0 is brightness as a percentage and row 1 is the lighting time in quarter
                // seconds, the same scale as the RGB command's time row.
                for (int i = 0; i < 2; i++)
                { // 変更可能点が２つ
                    string[] Label_Name = { "明るさ\u3000：", "点灯時間：" };
                    this.Para_Label[i] = new Label();// パラメーターラベルを作成
                    this.Para_Label[i].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[i].Location = new System.Drawing.Point(3, 408 + (i * 45));
                    this.Para_Label[i].Name = "Para_Label" + i; // 名前を決定
                    this.Para_Label[i].BackColor = Color.White; // 背景色を決定
                    // Both branches assign the same array entry, so the caption comes from
                    // Label_Name[i] in either case.
                    if (i == 0)
                    {
                        this.Para_Label[i].Text = Label_Name[i];
                    } else
                    {
                        this.Para_Label[i].Text = Label_Name[i];
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i]);
                    this.Para_Label[i+4] = new Label();               // パラメーターラベルを作成
                    this.Para_Label[i + 4].Name = "Para_Label" + (i+4); // 名前を決定
                    this.Para_Label[i + 4].BackColor = Color.White;      // 背景色を決定
                    this.Para_Label[i + 4].Visible = true;               // パネルを表示する
                    this.Para_Label[i + 4].Size = new System.Drawing.Size(12, 12);
                    this.Para_Label[i + 4].Location = new System.Drawing.Point(119, 408 + (i * 45));
                    if (i == 0)
                    {
                        this.Para_Label[i + 4].Text = "％";
                    } else
                    {
                        this.Para_Label[i + 4].Text = "秒";
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i + 4]);
                    this.Para_TrackBar[i] = new TrackBar();                // パラメータートラックバーを作成
                    this.Para_TrackBar[i].AutoSize = false;
                    this.Para_TrackBar[i].Size = new System.Drawing.Size(148, 20);
                    this.Para_TrackBar[i].Location = new System.Drawing.Point(5, 425 + (i * 45));
                    this.Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[i].BackColor = Color.White;      // 背景色を決定
                    this.Para_TrackBar[i].Name = "Para_TrackBar" + i;  // パネル名を決定
                    this.Para_TrackBar[i].BringToFront();             // パネルを1番手前に持ってくる
                    this.Para_TrackBar[i].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                    // Time row: 1 to 127 quarter seconds, with the TIME handlers. Brightness row:
                    // 0 to 100 percent, with the ETC handlers, which copy the value as it is.
                    if (i == 1)
                    {
                        this.Para_TrackBar[i].Maximum = 127;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 1;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 5;           // 目盛りの表示間隔を決定
                        this.Para_TrackBar[i].Scroll += new System.EventHandler(this.trackBar_Scroll_TIME);
                    } else
                    {
                        this.Para_TrackBar[i].Maximum = 100;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 0;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 10;           // 目盛りの表示間隔を決定
                        this.Para_TrackBar[i].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    }
                    this.Command_Panel.Controls.Add(this.Para_TrackBar[i]);
                    this.Para_Edit[i] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[i].Name = "Para_Edit" + i;         // 名前を決定
                    this.Para_Edit[i].Visible = true;                 // パネルを表示する
                    this.Para_Edit[i].Size = new System.Drawing.Size(35, 20);
                    this.Para_Edit[i].Tag = Para_TrackBar[i];           // トラックバーへの参照を記憶する
                    this.Para_Edit[i].Location = new System.Drawing.Point(83, 405 + (i * 45));
                    if (i == 0)
                    {
                        this.Para_Edit[i].Leave += new EventHandler(this.ParaEdit_Leave_ETC);
                    } else
                    {
                        this.Para_Edit[i].Leave += new EventHandler(this.ParaEdit_Leave_TIME);
                    }
                    this.Command_Panel.Controls.Add(this.Para_Edit[i]);
                    this.Para_TrackBar[i].Tag = Para_Edit[i];           // テキストボックスへの参照を記憶する
                    // Same rule as the RGB command: when kind 0 is chosen but the stored first
                    // field is not "0", the rows start at their defaults of 100 percent and 0.25
                    // seconds. Otherwise the stored values are used.
                    if (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "0" && Command_Kind_Combo.SelectedIndex == 0)
                    {
                        if (i == 1)
                        {
                            this.Para_TrackBar[i].Value = 1;                    // スクロールバーの値を決定
                            this.Para_Edit[i].Text = "0.25";                // テキストボックスの値を決定
                        }
                        else
                        {
                            this.Para_TrackBar[i].Value = 100;                    // スクロールバーの値を決定
                            this.Para_Edit[i].Text = (100).ToString();                // テキストボックスの値を決定
                        }
                    }
                    else  // （個別の色を編集時）
                    {
                        // Para[1] must fit 0 to 100 for brightness, and Para[2] must fit 1 to 127
                        // for time.
                        this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                        if (i == 1)
                        {
                            // Quarter-second count shown as seconds. For example, Para[2] = "4"
                            // shows "1".
                            this.Para_Edit[i].Text = (int.Parse(Para[2])*0.25).ToString();                 // テキストボックスの値を決定
                        }
                        else
                        {
                            this.Para_Edit[i].Text = Para[1];                 // テキストボックスの値を決定
                        }
                    }

                }
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "timer") // 時間制御
            {
                // Row 0, the stop time, is always built. Row 1, brightness, is built only when the
                // kind is not 0, 1 or 2.
                for (int i = 0; i < 2; i++)
                { // 変更可能点が２つ
                    if (i == 1)
                    {
                        // This return leaves the whole method, not just the loop. That is fine
                        // only because row 1 is the last step for this command, and row 0 has
                        // already been filled in on the previous pass.
                        if ((Command_Kind_Combo.SelectedIndex == 0 || Command_Kind_Combo.SelectedIndex == 1) 
                            || Command_Kind_Combo.SelectedIndex == 2)
                        { return; }
                    }
                    this.Para_Label[i] = new Label();// パラメーターラベルを作成
                    this.Para_Label[i].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[i].Location = new System.Drawing.Point(3, 408 + (i * 45));
                    this.Para_Label[i].Name = "Para_Label" + i; // 名前を決定
                    this.Para_Label[i].BackColor = Color.White; // 背景色を決定
                    if (i == 0)
                    {
                        this.Para_Label[i].Text = "停止時間：";
                    } else
                    {
                        this.Para_Label[i].Text = "明るさ\u3000：";
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i]);
                    this.Para_Label[i + 4] = new Label();               // パラメーターラベルを作成
                    this.Para_Label[i + 4].Name = "Para_Label" + (i + 4); // 名前を決定
                    this.Para_Label[i + 4].BackColor = Color.White;      // 背景色を決定
                    this.Para_Label[i + 4].Visible = true;               // パネルを表示する
                    this.Para_Label[i + 4].Size = new System.Drawing.Size(12, 12);
                    this.Para_Label[i + 4].Location = new System.Drawing.Point(119, 408 + (i * 45));
                    if (i == 0)
                    {
                        this.Para_Label[i + 4].Text = "秒";
                    } else
                    {
                        this.Para_Label[i + 4].Text = "";
                    }
                    this.Command_Panel.Controls.Add(this.Para_Label[i + 4]);
                    this.Para_TrackBar[i] = new TrackBar();                // パラメータートラックバーを作成
                    this.Para_TrackBar[i].AutoSize = false;
                    this.Para_TrackBar[i].Size = new System.Drawing.Size(148, 20);
                    this.Para_TrackBar[i].Location = new System.Drawing.Point(5, 425 + (i * 45));
                    this.Para_TrackBar[i].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[i].BackColor = Color.White;      // 背景色を決定
                    this.Para_TrackBar[i].Name = "Para_TrackBar" + i;  // パネル名を決定
                    this.Para_TrackBar[i].BringToFront();             // パネルを1番手前に持ってくる
                    this.Para_TrackBar[i].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                    // The stop time is a whole count from 1 to 255, shown in the text box as it
                    // is, next to the seconds label. Brightness runs from 1 to 100.
                    if (i == 0)
                    {
                        this.Para_TrackBar[i].Maximum = 255;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 1;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 3;           // 目盛りの表示間隔を決定
                    }
                    else
                    {
                        this.Para_TrackBar[i].Maximum = 100;             // 移動幅の最大値を決定
                        this.Para_TrackBar[i].Minimum = 1;               // 移動幅の最小値を決定
                        this.Para_TrackBar[i].TickFrequency = 10;           // 目盛りの表示間隔を決定
                    }
                    // Both rows use the ETC handlers, which copy the slider value to the text box
                    // with no scaling.
                    this.Para_TrackBar[i].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    this.Command_Panel.Controls.Add(this.Para_TrackBar[i]);
                    this.Para_Edit[i] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[i].Name = "Para_Edit" + i;         // 名前を決定
                    this.Para_Edit[i].Visible = true;                 // パネルを表示する
                    this.Para_Edit[i].Size = new System.Drawing.Size(35, 20);
                    this.Para_Edit[i].Tag = Para_TrackBar[i];           // トラックバーへの参照を記憶する
                    this.Para_Edit[i].Location = new System.Drawing.Point(83, 405 + (i * 45));
                    this.Para_Edit[i].Leave += new EventHandler(this.ParaEdit_Leave_ETC);
                    this.Command_Panel.Controls.Add(this.Para_Edit[i]);
                    this.Para_TrackBar[i].Tag = Para_Edit[i];           // テキストボックスへの参照を記憶する
                    // This is true only for kind 3 or 4 when the stored first field does not match
                    // that kind. In that case the stop time still comes from Para[1], and
                    // brightness starts at 50. For kinds 0 to 2 it is false, so the single row
                    // uses the stored value.
                    if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "3" && Command_Kind_Combo.SelectedIndex == 3)
                        || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "4" && Command_Kind_Combo.SelectedIndex == 4))
                    {
                        if (i == 0)
                        {
                            this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                            this.Para_Edit[i].Text = Para[i + 1];                 // テキストボックスの値を決定
                        } else
                        {
                            this.Para_TrackBar[i].Value = 50;                    // スクロールバーの値を決定
                            this.Para_Edit[i].Text = (50).ToString();                // テキストボックスの値を決定
                        }
                    }
                    else
                    {
                        // Stored values must fit the slider ranges: 1 to 255 for Para[1] and 1 to
                        // 100 for Para[2].
                        this.Para_TrackBar[i].Value = int.Parse(Para[i + 1]); // スクロールバーの値を決定
                        this.Para_Edit[i].Text = Para[i + 1];                 // テキストボックスの値を決定
                    }
                }
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "wait") // 外部待機
            {
                // Controls exist only for kinds 2, 3 and 5. Every other kind returns with nothing
                // built.
                if (Command_Kind_Combo.SelectedIndex != 2 && Command_Kind_Combo.SelectedIndex != 3 && Command_Kind_Combo.SelectedIndex != 5)
                { return; }
                // Kinds 2 and 3 get a single brightness slider from 1 to 100. Kind 5 instead gets
                // an hour and minute picker.
                if (Command_Kind_Combo.SelectedIndex == 2 || Command_Kind_Combo.SelectedIndex == 3)
                {
                    this.Para_Label[0] = new Label();// パラメーターラベルを作成
                    this.Para_Label[0].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[0].Location = new System.Drawing.Point(3, 408);
                    this.Para_Label[0].Name = "Para_Label0"; // 名前を決定
                    this.Para_Label[0].BackColor = Color.White; // 背景色を決定
                    this.Para_Label[0].Text = "明るさ\u3000：";
                    this.Command_Panel.Controls.Add(this.Para_Label[0]);
                    this.Para_Label[4] = new Label();               // パラメーターラベルを作成
                    this.Para_Label[4].Name = "Para_Label4"; // 名前を決定
                    this.Para_Label[4].BackColor = Color.White;      // 背景色を決定
                    this.Para_Label[4].Visible = true;               // パネルを表示する
                    this.Para_Label[4].Size = new System.Drawing.Size(12, 12);
                    this.Para_Label[4].Location = new System.Drawing.Point(119, 408);
                    this.Para_Label[4].Text = "";
                    this.Command_Panel.Controls.Add(this.Para_Label[4]);
                    this.Para_TrackBar[0] = new TrackBar();                // パラメータートラックバーを作成
                    this.Para_TrackBar[0].AutoSize = false;
                    this.Para_TrackBar[0].Size = new System.Drawing.Size(148, 20);
                    this.Para_TrackBar[0].Location = new System.Drawing.Point(5, 425);
                    this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[0].BackColor = Color.White;      // 背景色を決定
                    this.Para_TrackBar[0].Name = "Para_TrackBar0";  // パネル名を決定
                    this.Para_TrackBar[0].BringToFront();             // パネルを1番手前に持ってくる
                    this.Para_TrackBar[0].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                    this.Para_TrackBar[0].Maximum = 100;             // 移動幅の最大値を決定
                    this.Para_TrackBar[0].Minimum = 1;               // 移動幅の最小値を決定
                    this.Para_TrackBar[0].TickFrequency = 3;           // 目盛りの表示間隔を決定
                    this.Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    this.Command_Panel.Controls.Add(this.Para_TrackBar[0]);
                    this.Para_Edit[0] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[0].Name = "Para_Edit0";         // 名前を決定
                    this.Para_Edit[0].Visible = true;                 // パネルを表示する
                    this.Para_Edit[0].Size = new System.Drawing.Size(35, 20);
                    this.Para_Edit[0].Tag = Para_TrackBar[0];           // トラックバーへの参照を記憶する
                    this.Para_Edit[0].Location = new System.Drawing.Point(83, 405);
                    this.Para_Edit[0].Leave += new EventHandler(this.ParaEdit_Leave_ETC);
                    this.Command_Panel.Controls.Add(this.Para_Edit[0]);
                    this.Para_TrackBar[0].Tag = Para_Edit[0];           // テキストボックスへの参照を記憶する
                } else
                {
                    // The caption is spaced so that the hour and minute combos below line up under
                    // its two unit characters.
                    this.Para_Label[0] = new Label();// パラメーターラベルを作成
                    this.Para_Label[0].Size = new System.Drawing.Size(90, 12);
                    this.Para_Label[0].Location = new System.Drawing.Point(23, 408);
                    this.Para_Label[0].Name = "Para_Label0"; // 名前を決定
                    this.Para_Label[0].BackColor = Color.White; // 背景色を決定
                    this.Para_Label[0].Text = "　　時　　　　分";
                    this.Command_Panel.Controls.Add(this.Para_Label[0]);
                    this.Para_ClockCombo[0] = new ComboBox();               // 選択肢ﾎﾞｯｸｽを作成
                    this.Para_ClockCombo[0].Size = new System.Drawing.Size(40, 20);
                    this.Para_ClockCombo[0].Location = new System.Drawing.Point(25, 428);
                    this.Para_ClockCombo[0].Name = "Para_ClockCombo0";
                    // Hours are listed as "00" to "23", so an item's index equals its hour value.
                    // Minutes below work the same way, from "00" to "59".
                    for (int j = 0; j < 24; j++)
                    {
                        this.Para_ClockCombo[0].Items.Add((j).ToString("D2"));
                    }
                    // 選択肢のindexの初期値
                    this.Para_ClockCombo[0].SelectedIndex = 12;
                    // DropDownList limits the combo to the listed items, so the selected index is
                    // always a valid hour or minute.
                    this.Para_ClockCombo[0].DropDownStyle = ComboBoxStyle.DropDownList;
                    this.Command_Panel.Controls.Add(this.Para_ClockCombo[0]);
                    this.Para_ClockCombo[1] = new ComboBox();               // 選択肢ﾎﾞｯｸｽを作成
                    this.Para_ClockCombo[1].Size = new System.Drawing.Size(40, 20);
                    this.Para_ClockCombo[1].Location = new System.Drawing.Point(70, 428);
                    this.Para_ClockCombo[1].Name = "Para_ClockCombo1";
                    for (int j = 0; j < 60; j++)
                    {
                        this.Para_ClockCombo[1].Items.Add((j).ToString("D2"));
                    }
                    // 選択肢のindexの初期値
                    this.Para_ClockCombo[1].SelectedIndex = 0;
                    this.Para_ClockCombo[1].DropDownStyle = ComboBoxStyle.DropDownList;
                    this.Command_Panel.Controls.Add(this.Para_ClockCombo[1]);
                }
                // For kind 2 or 3, when the stored first field does not match the chosen kind,
                // brightness starts at 50. When it is kind 5, this test is false and the next test
                // is tried.
                if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "2" && Command_Kind_Combo.SelectedIndex == 2)
                    || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "3" && Command_Kind_Combo.SelectedIndex == 3))
                {
                    this.Para_TrackBar[0].Value = 50;                    // スクロールバーの値を決定
                    this.Para_Edit[0].Text = (50).ToString();                // テキストボックスの値を決定
                } else if (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "5" && Command_Kind_Combo.SelectedIndex == 5) {
                    this.Para_ClockCombo[0].SelectedIndex = 12;                    // 時の値を決定
                    this.Para_ClockCombo[1].SelectedIndex = 0;                // 分の値を決定
                } else
                {
                    if (Command_Kind_Combo.SelectedIndex == 2 || Command_Kind_Combo.SelectedIndex == 3)
                    {
                        // Here the stored kind matches, so brightness is read from Para[1].
                        this.Para_TrackBar[0].Value = int.Parse(Para[1]); // スクロールバーの値を決定
                        this.Para_Edit[0].Text = Para[1];                 // テキストボックスの値を決定
                    } else
                    {
                        // The stored hour and minute are used directly as list indexes.
                        // SelectedIndex throws ArgumentOutOfRangeException if Para[1] is outside 0
                        // to 23 or Para[2] is outside 0 to 59.
                        this.Para_ClockCombo[0].SelectedIndex = int.Parse(Para[1]); // 時の値を決定
                        this.Para_ClockCombo[1].SelectedIndex = int.Parse(Para[2]);                 // 分の値を決定
                    }
                }
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "if") // if文
            {
                // Only kinds 2 and 3 have a parameter here: a brightness threshold from 1 to 100.
                // Every other kind builds nothing.
                if (Command_Kind_Combo.SelectedIndex == 2 || Command_Kind_Combo.SelectedIndex == 3)
                {
                    this.Para_Label[0] = new Label();// パラメーターラベルを作成
                    this.Para_Label[0].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[0].Location = new System.Drawing.Point(3, 408);
                    this.Para_Label[0].Name = "Para_Label0"; // 名前を決定
                    this.Para_Label[0].BackColor = Color.White; // 背景色を決定
                    this.Para_Label[0].Text = "明るさ\u3000：";
                    this.Command_Panel.Controls.Add(this.Para_Label[0]);
                    this.Para_Label[4] = new Label();               // パラメーターラベルを作成
                    this.Para_Label[4].Name = "Para_Label4"; // 名前を決定
                    this.Para_Label[4].BackColor = Color.White;      // 背景色を決定
                    this.Para_Label[4].Visible = true;               // パネルを表示する
                    this.Para_Label[4].Size = new System.Drawing.Size(12, 12);
                    this.Para_Label[4].Location = new System.Drawing.Point(119, 408);
                    this.Para_Label[4].Text = "";
                    this.Command_Panel.Controls.Add(this.Para_Label[4]);
                    this.Para_TrackBar[0] = new TrackBar();                // パラメータートラックバーを作成
                    this.Para_TrackBar[0].AutoSize = false;
                    this.Para_TrackBar[0].Size = new System.Drawing.Size(148, 20);
                    this.Para_TrackBar[0].Location = new System.Drawing.Point(5, 425);
                    this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                    this.Para_TrackBar[0].BackColor = Color.White;      // 背景色を決定
                    this.Para_TrackBar[0].Name = "Para_TrackBar0";  // パネル名を決定
                    this.Para_TrackBar[0].BringToFront();             // パネルを1番手前に持ってくる
                    this.Para_TrackBar[0].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                    this.Para_TrackBar[0].Maximum = 100;             // 移動幅の最大値を決定
                    this.Para_TrackBar[0].Minimum = 1;               // 移動幅の最小値を決定
                    this.Para_TrackBar[0].TickFrequency = 3;           // 目盛りの表示間隔を決定
                    this.Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                    this.Command_Panel.Controls.Add(this.Para_TrackBar[0]);
                    this.Para_Edit[0] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[0].Name = "Para_Edit0";         // 名前を決定
                    this.Para_Edit[0].Visible = true;                 // パネルを表示する
                    this.Para_Edit[0].Size = new System.Drawing.Size(35, 20);
                    this.Para_Edit[0].Tag = Para_TrackBar[0];           // トラックバーへの参照を記憶する
                    this.Para_Edit[0].Location = new System.Drawing.Point(83, 405);
                    this.Para_Edit[0].Leave += new EventHandler(this.ParaEdit_Leave_ETC);
                    this.Command_Panel.Controls.Add(this.Para_Edit[0]);
                    this.Para_TrackBar[0].Tag = Para_Edit[0];           // テキストボックスへの参照を記憶する
                    // Same rule as the wait command: when the stored first field does not match
                    // the chosen kind, the slider starts at 50. Otherwise it takes Para[1].
                    if ((MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "2" && Command_Kind_Combo.SelectedIndex == 2)
                        || (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "3" && Command_Kind_Combo.SelectedIndex == 3))
                    {
                        this.Para_TrackBar[0].Value = 50;                    // スクロールバーの値を決定
                        this.Para_Edit[0].Text = (50).ToString();                // テキストボックスの値を決定
                    }
                    else
                    {
                        this.Para_TrackBar[0].Value = int.Parse(Para[1]); // スクロールバーの値を決定
                        this.Para_Edit[0].Text = Para[1];                 // テキストボックスの値を決定
                    }
                }
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "loop" || Com_Info[Access_Routine, No].Command_Name == "routine") // ループ
            {
                // A loop of kind 1 has no parameter. A routine command always shows its controls.
                if (Com_Info[Access_Routine, No].Command_Name == "loop" && Command_Kind_Combo.SelectedIndex == 1)
                { return; }
                this.Para_Label[0] = new Label();// パラメーターラベルを作成
                this.Para_Label[0].Size = new System.Drawing.Size(60, 12);
                this.Para_Label[0].Location = new System.Drawing.Point(3, 408);
                this.Para_Label[0].Name = "Para_Label0"; // 名前を決定
                this.Para_Label[0].BackColor = Color.White; // 背景色を決定
                // The loop and routine commands share one slider row, which is a repeat count for
                // a loop and a subroutine number for a routine.
                if (Com_Info[Access_Routine, No].Command_Name == "loop")
                {
                    this.Para_Label[0].Text = "繰返回数：";
                } else
                {
                    this.Para_Label[0].Text = "サブルーチン：";
                }
                this.Command_Panel.Controls.Add(this.Para_Label[0]);
                this.Para_Label[4] = new Label();               // パラメーターラベルを作成
                this.Para_Label[4].Name = "Para_Label4"; // 名前を決定
                this.Para_Label[4].BackColor = Color.White;      // 背景色を決定
                this.Para_Label[4].Visible = true;               // パネルを表示する
                this.Para_Label[4].Size = new System.Drawing.Size(12, 12);
                this.Para_Label[4].Location = new System.Drawing.Point(119, 408);
                if (Com_Info[Access_Routine, No].Command_Name == "loop")
                {
                    this.Para_Label[4].Text = "回";
                }
                else
                {
                    this.Para_Label[4].Text = "";
                }
                this.Command_Panel.Controls.Add(this.Para_Label[4]);
                this.Para_TrackBar[0] = new TrackBar();                // パラメータートラックバーを作成
                this.Para_TrackBar[0].AutoSize = false;
                this.Para_TrackBar[0].Size = new System.Drawing.Size(148, 20);
                this.Para_TrackBar[0].Location = new System.Drawing.Point(5, 425);
                this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                this.Para_TrackBar[0].BackColor = Color.White;      // 背景色を決定
                this.Para_TrackBar[0].Name = "Para_TrackBar0";  // パネル名を決定
                this.Para_TrackBar[0].Tag = Para_Label[0];       // ラベルへの参照を記憶する
                this.Para_TrackBar[0].BringToFront();             // パネルを1番手前に持ってくる
                this.Para_TrackBar[0].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                // Loop counts run from 1 to 255. Subroutine numbers run from 1 to Max_Routine - 1,
                // with a tick on every number.
                if (Com_Info[Access_Routine, No].Command_Name == "loop")
                {
                    this.Para_TrackBar[0].Maximum = 255;             // 移動幅の最大値を決定
                    this.Para_TrackBar[0].Minimum = 1;               // 移動幅の最小値を決定
                    this.Para_TrackBar[0].TickFrequency = 3;           // 目盛りの表示間隔を決定
                }
                else
                {
                    this.Para_TrackBar[0].Maximum = Max_Routine - 1;             // 移動幅の最大値を決定
                    this.Para_TrackBar[0].Minimum = 1;               // 移動幅の最小値を決定
                    this.Para_TrackBar[0].TickFrequency = 1;           // 目盛りの表示間隔を決定
                }
                // The ETC scroll handler also refreshes the subroutine name in Para_Edit[2] when
                // the current command is a routine.
                this.Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_ETC);
                this.Command_Panel.Controls.Add(this.Para_TrackBar[0]);
                this.Para_Edit[0] = new TextBox();                  // テキストボックスを作成
                this.Para_Edit[0].Name = "Para_Edit0";         // 名前を決定
                this.Para_Edit[0].Visible = true;                 // パネルを表示する
                this.Para_Edit[0].Size = new System.Drawing.Size(35, 20);
                this.Para_Edit[0].Tag = Para_TrackBar[0];           // トラックバーへの参照を記憶する
                this.Para_Edit[0].Location = new System.Drawing.Point(83, 405);
                this.Para_Edit[0].Leave += new EventHandler(this.ParaEdit_Leave_ETC);
                this.Command_Panel.Controls.Add(this.Para_Edit[0]);
                this.Para_TrackBar[0].Tag = Para_Edit[0];           // テキストボックスへの参照を記憶する
                if (Com_Info[Access_Routine, No].Command_Name == "loop")
                {
                    // For a loop of kind 0 whose stored first field is not "0", the count starts
                    // at 1. Otherwise the stored count in Para[1] is used.
                    if (MyFunction.CutData(Com_Info[Access_Routine, No].Para, 1, ',') != "0" && Command_Kind_Combo.SelectedIndex == 0)
                    { // 初期導入時
                        this.Para_TrackBar[0].Value = 1;                    // スクロールバーの値を決定
                        this.Para_Edit[0].Text = (1).ToString();                // テキストボックスの値を決定
                    }
                    else
                    {
                        this.Para_TrackBar[0].Value = int.Parse(Para[1]); // スクロールバーの値を決定
                        this.Para_Edit[0].Text = Para[1];                 // テキストボックスの値を決定
                    }
                } else
                {
                    // A routine always takes its stored subroutine number, which must lie between
                    // 1 and Max_Routine - 1.
                    this.Para_TrackBar[0].Value = int.Parse(Para[1]);
                    this.Para_Edit[0].Text = Para[1];
                }
                // The name box shows the title of the selected subroutine. It has no Tag and no
                // Leave handler, so it is kept in step only by trackBar_Scroll_ETC.
                if (Com_Info[Access_Routine, No].Command_Name == "routine")
                {
                    this.Para_Label[2] = new Label();
                    this.Para_Label[2].Size = new System.Drawing.Size(60, 12);
                    this.Para_Label[2].Location = new System.Drawing.Point(3, 498);
                    this.Para_Label[2].Name = "Para_Label2";
                    this.Para_Label[2].BackColor = Color.White;
                    this.Para_Label[2].Text = "サブルーチン名";
                    this.Command_Panel.Controls.Add(this.Para_Label[2]);
                    this.Para_Edit[2] = new TextBox();                  // テキストボックスを作成
                    this.Para_Edit[2].Name = "Para_Edit2";         // 名前を決定
                    this.Para_Edit[2].Visible = true;                 // パネルを表示する
                    this.Para_Edit[2].Size = new System.Drawing.Size(148, 20);
                    this.Para_Edit[2].Location = new System.Drawing.Point(5, 515);
                    // The input method editor (IME) is switched on so a Japanese title can be
                    // typed.
                    this.Para_Edit[2].ImeMode = ImeMode.On;
                    // Subroutine numbers start at 1 and MyConst.SubTitle starts at 0, so number n
                    // shows SubTitle[n - 1]. For example, the number 3 shows SubTitle[2].
                    this.Para_Edit[2].Text = MyConst.SubTitle[int.Parse(MyFunction.CutData(Com_Info[Access_Routine, No].Para, 2, ','))-1];
                    this.Command_Panel.Controls.Add(this.Para_Edit[2]);
                }
            }
            else if (Com_Info[Access_Routine, No].Command_Name == "display") // 画像表示
            {
                // Four character picture boxes in a row at x = 4, 44, 84 and 124, each 30 pixels
                // wide with a 10-pixel gap.
                int[] LocX = { 4, 44, 84, 124 };
                for (int i = 0; i < 4; i++)
                {
                    this.Para_Picture[i] = new PictureBox();
                    this.Para_Picture[i].Size = new System.Drawing.Size(30, 30);
                    this.Para_Picture[i].Location = new System.Drawing.Point(LocX[i], 453);
                    this.Para_Picture[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    // The name ends in the slot digit, which Chara_Picture_Click recovers to know
                    // which Character_No entry to update.
                    this.Para_Picture[i].Name = "Para_Picture"+i;
                    this.Para_Picture[i].BringToFront();
                    this.Para_Picture[i].Click += new System.EventHandler(this.Chara_Picture_Click);
                    this.Command_Panel.Controls.Add(this.Para_Picture[i]);
                }
                this.Para_Label[0] = new Label();
                this.Para_Label[0].Size = new System.Drawing.Size(60, 12);
                this.Para_Label[0].Location = new System.Drawing.Point(3, 508);
                this.Para_Label[0].Name = "Para_Label0";
                this.Para_Label[0].BackColor = Color.White;
                this.Para_Label[0].Text = "表示時間：";
                this.Command_Panel.Controls.Add(this.Para_Label[0]);
                this.Para_Label[4] = new Label();               // パラメーターラベルを作成
                this.Para_Label[4].Name = "Para_Label4"; // 名前を決定
                this.Para_Label[4].BackColor = Color.White;      // 背景色を決定
                this.Para_Label[4].Visible = true;               // パネルを表示する
                this.Para_Label[4].Size = new System.Drawing.Size(12, 12);
                this.Para_Label[4].Location = new System.Drawing.Point(119, 508);
                this.Para_Label[4].Text = "秒";
                this.Command_Panel.Controls.Add(this.Para_Label[4]);
                this.Para_TrackBar[0] = new TrackBar();                // パラメータートラックバーを作成
                this.Para_TrackBar[0].AutoSize = false;
                this.Para_TrackBar[0].Size = new System.Drawing.Size(148, 20);
                this.Para_TrackBar[0].Location = new System.Drawing.Point(5, 525);
                this.Para_TrackBar[0].TickStyle = System.Windows.Forms.TickStyle.None;
                this.Para_TrackBar[0].BackColor = Color.White;      // 背景色を決定
                this.Para_TrackBar[0].Name = "Para_TrackBar0";  // パネル名を決定
                this.Para_TrackBar[0].BringToFront();             // パネルを1番手前に持ってくる
                this.Para_TrackBar[0].LargeChange = 1;             // 大きく移動したときは移動量を1とする
                this.Para_TrackBar[0].Maximum = 120;             // 移動幅の最大値を決定
                this.Para_TrackBar[0].Minimum = 1;               // 移動幅の最小値を決定
                this.Para_TrackBar[0].TickFrequency = 3;           // 目盛りの表示間隔を決定
                // The display time uses its own Scroll and Leave handlers, because its slider
                // counts half seconds from 1 to 120, which is 0.5 to 60 seconds.
                this.Para_TrackBar[0].Scroll += new System.EventHandler(this.trackBar_Scroll_Disp);
                this.Command_Panel.Controls.Add(this.Para_TrackBar[0]);
                this.Para_Edit[0] = new TextBox();                  // テキストボックスを作成
                this.Para_Edit[0].Name = "Para_Edit0";         // 名前を決定
                this.Para_Edit[0].Visible = true;                 // パネルを表示する
                this.Para_Edit[0].Size = new System.Drawing.Size(35, 20);
                this.Para_Edit[0].Tag = Para_TrackBar[0];           // トラックバーへの参照を記憶する
                this.Para_Edit[0].Location = new System.Drawing.Point(83, 505);
                this.Para_Edit[0].Leave += new EventHandler(this.ParaEdit_Leave_Disp);
                this.Command_Panel.Controls.Add(this.Para_Edit[0]);
                this.Para_TrackBar[0].Tag = Para_Edit[0];           // テキストボックスへの参照を記憶する
                // Para[1] to Para[4] are character IDs. Each is loaded from Img\character\<ID>.jpg
                // under the application folder and also kept in Character_No, so the ID can be
                // saved later.
                for (int i = 0; i < 4; i++)
                {
                    this.Para_Picture[i].Image = MyFunction.Image_Read(Application.StartupPath + @"\Img\character\"+ Para[1+i] + ".jpg");
                    this.Character_No[i] = Para[1 + i];
                }
                // Para[5] holds the display time in half seconds and must fit 1 to 120.
                this.Para_TrackBar[0].Value = int.Parse(Para[5]);
                // For example, a stored "10" shows "5" seconds.
                this.Para_Edit[0].Text = ((int.Parse(Para[5]) * 0.5)).ToString();
            }
        }

        //キャンバスを消して、矢印を描き直す
        private void Re_Paint()
        {
            // Wipes everything drawn on grfx with the canvas background colour before the arrows
            // are redrawn, so links that were removed do not leave old lines behind.
            grfx.Clear(Color.FromArgb(230, 230, 250));
            Paint_Line();
            // Refresh raises the Paint event, so any drag line or selection rectangle from
            // DropPanel_Paint is drawn again on top.
            DropPanel.Refresh();
        }

        //表示中のルーチンの矢印（Next_No：下中央から、Next_No2：ifの右中央から）を描く
        private void Paint_Line()
        {
            // Every command slot of the routine shown is scanned. Empty slots, those with no
            // Command_Name, are skipped.
            for (int i = 0; i < Max_Command_No; i++)
            {
                if (string.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name))
                {
                    continue;
                }
                int x = Com_Info[Access_Routine, i].x;
                int y = Com_Info[Access_Routine, i].y;
                // The arrow runs from the bottom centre of this command's box to the top centre of
                // the next one. For example, with a box at (100, 50) that is 60 by 40, it starts
                // at (130, 90). Next_No must parse to a valid slot index.
                if (!string.IsNullOrEmpty(Com_Info[Access_Routine, i].Next_No))
                {
                    int Next = int.Parse(Com_Info[Access_Routine, i].Next_No);
                    grfx.DrawLine(blackPen, x + graphic_width / 2, y + graphic_height,
                        Com_Info[Access_Routine, Next].x + graphic_width / 2, Com_Info[Access_Routine, Next].y);
                }
                // Only an if command has a second branch. Its arrow leaves from the middle of the
                // box's right edge and also ends at the top centre of its target.
                if (Com_Info[Access_Routine, i].Command_Name == "if" && !string.IsNullOrEmpty(Com_Info[Access_Routine, i].Next_No2))
                {
                    int Next = int.Parse(Com_Info[Access_Routine, i].Next_No2);
                    grfx.DrawLine(blackPen, x + graphic_width, y + graphic_height / 2,
                        Com_Info[Access_Routine, Next].x + graphic_width / 2, Com_Info[Access_Routine, Next].y);
                }
            }
        }

        //引いている途中の線と、範囲選択の四角形を描く
        private void DropPanel_Paint(object sender, PaintEventArgs e)
        {
            // Drawn on the Paint event's Graphics rather than on grfx, so these shapes last only
            // until the next repaint and are never added to the saved arrows.
            if ((isLineStart || isLineStart2) && isLineEnd)
            {
                e.Graphics.DrawLine(blackPen, startX, startY, endX, endY);
            }
            // sX and sY are always the top-left corner and eX and eY the bottom-right, so the
            // width and height passed here are never negative.
            if (tankei_isLineStart && tankei_isLineEnd)
            {
                e.Graphics.DrawRectangle(Pens.Black, sX, sY, eX - sX, eY - sY);
            }
        }

        //何もない所でのドラッグで範囲選択
        private void DropPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a selection. The start point is kept until MouseUp.
            if (e.Button == MouseButtons.Left)
            {
                tankei_isLineStart = true;
                tankei_startX = e.X;
                tankei_startY = e.Y;
            }
        }

        /// <summary>
        /// Movement without a pressed left button does nothing. During a drag, each move updates
        /// the rectangle and repaints it.
        /// </summary>
        private void DropPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (tankei_isLineStart)
            {
                tankei_isLineEnd = true;
                tankei_endX = e.X;
                tankei_endY = e.Y;
                // Min and Max sort the corners, so dragging up or to the left also works. For
                // example, a start at (200, 150) with the mouse at (120, 180) gives sX = 120, eX =
                // 200, sY = 150 and eY = 180.
                sX = Math.Min(tankei_startX, tankei_endX);
                eX = Math.Max(tankei_startX, tankei_endX);
                sY = Math.Min(tankei_startY, tankei_endY);
                eY = Math.Max(tankei_startY, tankei_endY);
                DropPanel.Refresh();
            }
        }

        //四角形の中にある命令を選択する（クリックだけなら選択なし）
        private void DropPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // A MouseUp with no matching left-button MouseDown, such as one from another button,
            // is ignored.
            if (!tankei_isLineStart)
            {
                return;
            }
            // The old selection is cleared even for a plain click with no movement, so clicking
            // empty canvas leaves nothing selected.
            Click_No.Clear();
            if (tankei_isLineEnd)
            {
                for (int i = 0; i < Max_Command_No; i++)
                {
                    // A command is selected only if its whole box, from x to x + graphic_width and
                    // from y to y + graphic_height, lies inside the rectangle. Boxes that only
                    // partly overlap are left out. Slot indexes are stored as strings.
                    if (!string.IsNullOrEmpty(Com_Info[Access_Routine, i].Command_Name)
                        && Com_Info[Access_Routine, i].x >= sX && Com_Info[Access_Routine, i].x + graphic_width <= eX
                        && Com_Info[Access_Routine, i].y >= sY && Com_Info[Access_Routine, i].y + graphic_height <= eY)
                    {
                        Click_No.Add(i.ToString());
                    }
                }
            }
            // Both flags are reset so the next MouseMove does not go on drawing a rectangle, and
            // Refresh removes the one that was shown.
            tankei_isLineStart = false;
            tankei_isLineEnd = false;
            DropPanel.Refresh();
        }

        //新しい操作を記録したら、やり直しの履歴は使えなくなる
        private void UndoList_Adjust()
        {
            // Emptying Repair_List means no redo step is left after a new action is recorded.
            Repair_List.Clear();
        }

        //カンマ区切りの Before_No に No が含まれているか
        private bool Check_Before_No(string Before_No, string No)
        {
            // Matches whole comma-separated items only, so "1" is not found in "12,13" but "12" is
            // found in "1,12". Before_No must not be null.
            return Array.IndexOf(Before_No.Split(','), No) != -1;
        }

        #region パラメータ欄のイベント（Fro_Para と同じ処理）
        /// <summary>
        /// This and the next four handlers pass the event on to Fro_Para's methods of the same
        /// name, so the controls built here behave like those in that form.
        /// </summary>
        private void ParaEdit_Leave_TIME(object sender, EventArgs e)
        {
            Fro_Para.ParaEdit_Leave_TIME(sender, e);
        }

        private void ParaEdit_Leave_Disp(object sender, EventArgs e)
        {
            Fro_Para.ParaEdit_Leave_Disp(sender, e);
        }

        private void ParaEdit_Leave_ETC(object sender, EventArgs e)
        {
            Fro_Para.ParaEdit_Leave_ETC(sender, e);
        }

        private void trackBar_Scroll_TIME(object sender, EventArgs e)
        {
            Fro_Para.trackBar_Scroll_TIME(sender, e);
        }

        private void trackBar_Scroll_Disp(object sender, EventArgs e)
        {
            Fro_Para.trackBar_Scroll_Disp(sender, e);
        }

        /// <summary>
        /// Keeps a colour text box and its slider in step when the box loses focus, then refreshes
        /// the preview colour.
        /// </summary>
        private void ParaEdit_Leave_RGB(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text makes int.Parse throw, and the catch below puts back the
                // slider's current value.
                int RGB = int.Parse((sender as TextBox).Text);

                // Out-of-range input, such as "300" or "-5", is replaced by the slider's value.
                // Valid input is written to the slider. Setting Value in code does not raise
                // Scroll, which is why the preview is recomputed below.
                if (RGB > 255 || RGB < 0)
                {
                    (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
                }
                else
                {
                    ((TrackBar)((TextBox)sender).Tag).Value = RGB;
                }
            }
            catch
            {
                (sender as TextBox).Text = ((TrackBar)((TextBox)sender).Tag).Value + "";
            }
            // The preview always uses all three sliders, so rows 0 to 2 must exist, as they do
            // only for the RGB command.
            Color_Panel.BackColor = Color.FromArgb(Para_TrackBar[0].Value, Para_TrackBar[1].Value, Para_TrackBar[2].Value);
        }

        /// <summary>
        /// Copies the slider value into its linked text box as it is, then recolours the preview
        /// from the three colour sliders.
        /// </summary>
        private void trackBar_Scroll_RGB(object sender, EventArgs e)
        {
            if (!(((TrackBar)sender).Tag is TextBox))   // Mono はハンドル作成時（Tag 設定前）にも Scroll を起こす
            {
                return;
            }
            ((TextBox)((TrackBar)sender).Tag).Text = (sender as TrackBar).Value + "";

            Color_Panel.BackColor = Color.FromArgb(Para_TrackBar[0].Value, Para_TrackBar[1].Value, Para_TrackBar[2].Value);
        }

        /// <summary>
        /// Copies the slider value into the linked text box as it is, for the brightness, count,
        /// number and stop-time rows.
        /// </summary>
        private void trackBar_Scroll_ETC(object sender, EventArgs e)
        {
            if (!(((TrackBar)sender).Tag is TextBox))   // Mono はハンドル作成時（Tag 設定前）にも Scroll を起こす
            {
                return;
            }
            ((TextBox)((TrackBar)sender).Tag).Text = (sender as TrackBar).Value + "";

            // Access_Image_No is taken to be the command whose controls are shown. For a routine,
            // the title box follows the slider, so moving it to 4 shows SubTitle[3].
            if (Com_Info[Access_Routine, Access_Image_No].Command_Name == "routine")   // サブルーチン番号に応じたタイトルを表示
            {
                this.Para_Edit[2].Text = MyConst.SubTitle[(sender as TrackBar).Value - 1];
            }
        }

        /// <summary>
        /// Turns a preset colour choice into full-on or full-off slider values.
        /// </summary>
        private void Color_Combo_Changed(object sender, EventArgs e)
        {
            int Color_Index = Color_Combo.SelectedIndex;    // 色の選択番号
            // Each flag says whether the chosen preset uses that channel at full strength. For
            // example, index 3 (yellow) turns on red and green, index 5 (light blue) turns on
            // green and blue, and index 7 (off) or -1 turns on none, which gives black.
            bool[] Color_On = {
                Color_Index == 0 || Color_Index == 3 || Color_Index == 4 || Color_Index == 6,   // 色に赤を含む
                Color_Index == 1 || Color_Index == 3 || Color_Index == 5 || Color_Index == 6,   // 色に緑を含む
                Color_Index == 2 || Color_Index == 4 || Color_Index == 5 || Color_Index == 6 }; // 色に青を含む

            for (int i = 0; i < 3; i++)
            {
                // Setting Value in code does not raise Scroll, so the Scroll handler is called by
                // hand to update each text box and the preview.
                Para_TrackBar[i].Value = Color_On[i] ? 255 : 0;
                trackBar_Scroll_RGB(Para_TrackBar[i], e);
            }
        }

        /// <summary>
        /// The sender is one of the Color_Disp swatches, and its colour becomes the current choice
        /// shown in Color_Panel.
        /// </summary>
        private void Color_Disp_Click(object sender, EventArgs e)
        {
            Color_Panel.BackColor = (sender as Panel).BackColor;
        }

        /// <summary>
        /// Opens the character picker for the clicked picture box and, if the user confirms, swaps
        /// the image and records the new ID.
        /// </summary>
        private void Chara_Picture_Click(object sender, EventArgs e)
        {
            // "Para_Picture" is 12 characters long, so removing them leaves the slot digit. For
            // example, "Para_Picture2" gives "2".
            string No = ((PictureBox)sender).Name.Remove(0, 12);

            Chara_Disp Select_Form = new Chara_Disp();

            // Centres the dialog over this form, rounding half-pixel offsets up. For example, with
            // Left 100, form width 801 and dialog width 300, Left becomes 100 + 251 = 351.
            Select_Form.Left = this.Left + (int)Math.Floor((this.Width - Select_Form.Width) / 2.0 + 0.5);

            Select_Form.Top = this.Top + (int)Math.Floor((this.Height - Select_Form.Height) / 2.0 + 0.5);

            // Only an OK result changes anything. The old image is disposed before it is replaced,
            // and the new one is read from the same Img\character folder using the returned ID.
            if (Select_Form.ShowDialog() == DialogResult.OK)
            {
                ((PictureBox)sender).Image.Dispose();
                ((PictureBox)sender).Image = MyFunction.Image_Read(Application.StartupPath + "\\Img\\character\\" + Select_Form.CharaNo_Result + ".jpg");

                // Character_No keeps the IDs in step with the pictures, so the chosen IDs, not the
                // images, are what can be saved.
                Character_No[int.Parse(No)] = Select_Form.CharaNo_Result;
            }
            // The dialog is disposed once its result has been read, whether it returned OK or not.
            Select_Form.Dispose();
        }
        #endregion
    }
}
