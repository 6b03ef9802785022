namespace SF17
{
    public partial class Fro : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fro));
            this.panel10 = new System.Windows.Forms.Panel();
            this.Routine_Combo = new System.Windows.Forms.ComboBox();
            this.DragImage9 = new System.Windows.Forms.PictureBox();
            this.DragImage11 = new System.Windows.Forms.PictureBox();
            this.DragImage10 = new System.Windows.Forms.PictureBox();
            this.DragImage8 = new System.Windows.Forms.PictureBox();
            this.DragImage1 = new System.Windows.Forms.PictureBox();
            this.DragImage7 = new System.Windows.Forms.PictureBox();
            this.DragImage5 = new System.Windows.Forms.PictureBox();
            this.DragImage6 = new System.Windows.Forms.PictureBox();
            this.DragImage4 = new System.Windows.Forms.PictureBox();
            this.DragImage3 = new System.Windows.Forms.PictureBox();
            this.DragImage2 = new System.Windows.Forms.PictureBox();
            this.DragImage0 = new System.Windows.Forms.PictureBox();
            this.Command_Panel = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.SendPanel = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.GetDataPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DropPanel = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイル読み込みtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ読み込みToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ１ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ２ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ３ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デモ４ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.保存ファイルの読み込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.送信済みデータの読み込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルへ保存toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.元に戻すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.やり直すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム全削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.消費メモリの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.送信データの表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.STEP1アイコンで表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.STEP3文字で表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム転送ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プログラム実行ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.レポート作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel11 = new System.Windows.Forms.Panel();
            this.Playbtn = new System.Windows.Forms.PictureBox();
            this.SendBtn = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.命令の削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.矢印を消すToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.貼り付けToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.水平方向位置揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中央揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.均等揃えToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直方向位置揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中央揃えToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.下揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.均等揃えToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GetProgramTimer = new System.Windows.Forms.Timer(this.components);
            this.auroraDevice1 = new AuroraDevice(this.components);
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).BeginInit();
            this.panel1.SuspendLayout();
            this.SendPanel.SuspendLayout();
            this.GetDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Playbtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendBtn)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel10.AutoScroll = true;
            this.panel10.Controls.Add(this.Routine_Combo);
            this.panel10.Controls.Add(this.DragImage9);
            this.panel10.Controls.Add(this.DragImage11);
            this.panel10.Controls.Add(this.DragImage10);
            this.panel10.Controls.Add(this.DragImage8);
            this.panel10.Controls.Add(this.DragImage1);
            this.panel10.Controls.Add(this.DragImage7);
            this.panel10.Controls.Add(this.DragImage5);
            this.panel10.Controls.Add(this.DragImage6);
            this.panel10.Controls.Add(this.DragImage4);
            this.panel10.Controls.Add(this.DragImage3);
            this.panel10.Controls.Add(this.DragImage2);
            this.panel10.Controls.Add(this.DragImage0);
            this.panel10.Controls.Add(this.Command_Panel);
            this.panel10.Location = new System.Drawing.Point(0, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(178, 606);
            this.panel10.TabIndex = 41;
            // 
            // Routine_Combo
            // 
            this.Routine_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Routine_Combo.FormattingEnabled = true;
            this.Routine_Combo.Location = new System.Drawing.Point(13, 22);
            this.Routine_Combo.Name = "Routine_Combo";
            this.Routine_Combo.Size = new System.Drawing.Size(133, 20);
            this.Routine_Combo.TabIndex = 63;
            this.Routine_Combo.SelectedIndexChanged += new System.EventHandler(this.Routine_Combo_SelectedIndexChanged);
            // 
            // DragImage9
            // 
            this.DragImage9.Image = ((System.Drawing.Image)(resources.GetObject("DragImage9.Image")));
            this.DragImage9.Location = new System.Drawing.Point(10, 282);
            this.DragImage9.Name = "DragImage9";
            this.DragImage9.Size = new System.Drawing.Size(65, 40);
            this.DragImage9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage9.TabIndex = 61;
            this.DragImage9.TabStop = false;
            this.DragImage9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage9.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage11
            // 
            this.DragImage11.Image = ((System.Drawing.Image)(resources.GetObject("DragImage11.Image")));
            this.DragImage11.Location = new System.Drawing.Point(81, 156);
            this.DragImage11.Name = "DragImage11";
            this.DragImage11.Size = new System.Drawing.Size(65, 40);
            this.DragImage11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage11.TabIndex = 54;
            this.DragImage11.TabStop = false;
            this.DragImage11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage11.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage10
            // 
            this.DragImage10.Image = ((System.Drawing.Image)(resources.GetObject("DragImage10.Image")));
            this.DragImage10.Location = new System.Drawing.Point(81, 282);
            this.DragImage10.Name = "DragImage10";
            this.DragImage10.Size = new System.Drawing.Size(65, 40);
            this.DragImage10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage10.TabIndex = 52;
            this.DragImage10.TabStop = false;
            this.DragImage10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage10.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage8
            // 
            this.DragImage8.Image = ((System.Drawing.Image)(resources.GetObject("DragImage8.Image")));
            this.DragImage8.Location = new System.Drawing.Point(10, 240);
            this.DragImage8.Name = "DragImage8";
            this.DragImage8.Size = new System.Drawing.Size(65, 40);
            this.DragImage8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage8.TabIndex = 50;
            this.DragImage8.TabStop = false;
            this.DragImage8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage8.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage1
            // 
            this.DragImage1.Image = ((System.Drawing.Image)(resources.GetObject("DragImage1.Image")));
            this.DragImage1.Location = new System.Drawing.Point(81, 72);
            this.DragImage1.Name = "DragImage1";
            this.DragImage1.Size = new System.Drawing.Size(65, 40);
            this.DragImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage1.TabIndex = 49;
            this.DragImage1.TabStop = false;
            this.DragImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage7
            // 
            this.DragImage7.Image = ((System.Drawing.Image)(resources.GetObject("DragImage7.Image")));
            this.DragImage7.Location = new System.Drawing.Point(81, 240);
            this.DragImage7.Name = "DragImage7";
            this.DragImage7.Size = new System.Drawing.Size(65, 40);
            this.DragImage7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage7.TabIndex = 47;
            this.DragImage7.TabStop = false;
            this.DragImage7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage7.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage5
            // 
            this.DragImage5.Image = ((System.Drawing.Image)(resources.GetObject("DragImage5.Image")));
            this.DragImage5.Location = new System.Drawing.Point(81, 198);
            this.DragImage5.Name = "DragImage5";
            this.DragImage5.Size = new System.Drawing.Size(65, 40);
            this.DragImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage5.TabIndex = 45;
            this.DragImage5.TabStop = false;
            this.DragImage5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage5.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage6
            // 
            this.DragImage6.Image = ((System.Drawing.Image)(resources.GetObject("DragImage6.Image")));
            this.DragImage6.Location = new System.Drawing.Point(10, 198);
            this.DragImage6.Name = "DragImage6";
            this.DragImage6.Size = new System.Drawing.Size(65, 40);
            this.DragImage6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage6.TabIndex = 48;
            this.DragImage6.TabStop = false;
            this.DragImage6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage6.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage4
            // 
            this.DragImage4.Image = ((System.Drawing.Image)(resources.GetObject("DragImage4.Image")));
            this.DragImage4.Location = new System.Drawing.Point(10, 156);
            this.DragImage4.Name = "DragImage4";
            this.DragImage4.Size = new System.Drawing.Size(65, 40);
            this.DragImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage4.TabIndex = 46;
            this.DragImage4.TabStop = false;
            this.DragImage4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage4.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage3
            // 
            this.DragImage3.Image = ((System.Drawing.Image)(resources.GetObject("DragImage3.Image")));
            this.DragImage3.Location = new System.Drawing.Point(81, 114);
            this.DragImage3.Name = "DragImage3";
            this.DragImage3.Size = new System.Drawing.Size(65, 40);
            this.DragImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage3.TabIndex = 44;
            this.DragImage3.TabStop = false;
            this.DragImage3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage3.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage2
            // 
            this.DragImage2.Image = ((System.Drawing.Image)(resources.GetObject("DragImage2.Image")));
            this.DragImage2.Location = new System.Drawing.Point(10, 114);
            this.DragImage2.Name = "DragImage2";
            this.DragImage2.Size = new System.Drawing.Size(65, 40);
            this.DragImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage2.TabIndex = 43;
            this.DragImage2.TabStop = false;
            this.DragImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage2.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // DragImage0
            // 
            this.DragImage0.Image = ((System.Drawing.Image)(resources.GetObject("DragImage0.Image")));
            this.DragImage0.Location = new System.Drawing.Point(10, 72);
            this.DragImage0.Name = "DragImage0";
            this.DragImage0.Size = new System.Drawing.Size(65, 40);
            this.DragImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DragImage0.TabIndex = 42;
            this.DragImage0.TabStop = false;
            this.DragImage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragImage0_MouseDown);
            this.DragImage0.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.DragImage0_GiveFeedback);
            // 
            // Command_Panel
            // 
            this.Command_Panel.Image = ((System.Drawing.Image)(resources.GetObject("Command_Panel.Image")));
            this.Command_Panel.Location = new System.Drawing.Point(0, 0);
            this.Command_Panel.Name = "Command_Panel";
            this.Command_Panel.Size = new System.Drawing.Size(158, 647);
            this.Command_Panel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Command_Panel.TabIndex = 41;
            this.Command_Panel.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.SendPanel);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.GetDataPanel);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.DropPanel);
            this.panel1.Location = new System.Drawing.Point(179, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(719, 568);
            this.panel1.TabIndex = 42;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(352, 59);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(145, 135);
            this.textBox1.TabIndex = 55;
            this.textBox1.Visible = false;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(624, 139);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(48, 213);
            this.textBox5.TabIndex = 68;
            this.textBox5.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(624, 69);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(48, 64);
            this.textBox4.TabIndex = 66;
            this.textBox4.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(570, 69);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(48, 213);
            this.textBox3.TabIndex = 64;
            this.textBox3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(506, 69);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(48, 213);
            this.textBox2.TabIndex = 62;
            this.textBox2.Visible = false;
            // 
            // SendPanel
            // 
            this.SendPanel.BackColor = System.Drawing.Color.Moccasin;
            this.SendPanel.Controls.Add(this.progressBar1);
            this.SendPanel.Controls.Add(this.label10);
            this.SendPanel.Location = new System.Drawing.Point(178, 354);
            this.SendPanel.Name = "SendPanel";
            this.SendPanel.Size = new System.Drawing.Size(221, 75);
            this.SendPanel.TabIndex = 71;
            this.SendPanel.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 45);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(198, 23);
            this.progressBar1.TabIndex = 50;
            this.progressBar1.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(34, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(156, 27);
            this.label10.TabIndex = 0;
            this.label10.Text = "データ転送中";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(436, 959);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 12);
            this.label13.TabIndex = 69;
            this.label13.Text = "プログラム取得";
            this.label13.Visible = false;
            // 
            // GetDataPanel
            // 
            this.GetDataPanel.BackColor = System.Drawing.Color.Yellow;
            this.GetDataPanel.Controls.Add(this.label12);
            this.GetDataPanel.Location = new System.Drawing.Point(219, 200);
            this.GetDataPanel.Name = "GetDataPanel";
            this.GetDataPanel.Size = new System.Drawing.Size(183, 54);
            this.GetDataPanel.TabIndex = 53;
            this.GetDataPanel.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("MS UI Gothic", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(14, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(156, 27);
            this.label12.TabIndex = 0;
            this.label12.Text = "データ取得中";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(555, 959);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 67;
            this.label11.Text = "赤枠表示用";
            this.label11.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(356, 959);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 65;
            this.label8.Text = "受信データ";
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 959);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 63;
            this.label9.Text = "送信データ";
            this.label9.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(282, 777);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "各ステップ共通データ";
            this.label3.Visible = false;
            // 
            // DropPanel
            // 
            this.DropPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DropPanel.BackColor = System.Drawing.Color.White;
            this.DropPanel.Location = new System.Drawing.Point(0, 0);
            this.DropPanel.Name = "DropPanel";
            this.DropPanel.Size = new System.Drawing.Size(714, 3100);
            this.DropPanel.TabIndex = 2;
            this.DropPanel.TabStop = false;
            this.DropPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseMove);
            this.DropPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragDrop);
            this.DropPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseDown);
            this.DropPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DropPanel_Paint);
            this.DropPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DropPanel_MouseUp);
            this.DropPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropPanel_DragEnter);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイル読み込みtoolStripMenuItem,
            this.ファイルへ保存toolStripMenuItem,
            this.編集toolStripMenuItem,
            this.プログラム全削除ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.プログラム転送ToolStripMenuItem,
            this.プログラム実行ToolStripMenuItem,
            this.レポート作成ToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(898, 26);
            this.menuStrip1.TabIndex = 43;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイル読み込みtoolStripMenuItem
            // 
            this.ファイル読み込みtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デモ読み込みToolStripMenuItem1,
            this.toolStripMenuItem6,
            this.保存ファイルの読み込みToolStripMenuItem,
            this.toolStripMenuItem7,
            this.送信済みデータの読み込みToolStripMenuItem});
            this.ファイル読み込みtoolStripMenuItem.Name = "ファイル読み込みtoolStripMenuItem";
            this.ファイル読み込みtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.ファイル読み込みtoolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.ファイル読み込みtoolStripMenuItem.Text = "　読み込み　";
            // 
            // デモ読み込みToolStripMenuItem1
            // 
            this.デモ読み込みToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.デモ１ToolStripMenuItem,
            this.デモ２ToolStripMenuItem,
            this.デモ３ToolStripMenuItem,
            this.デモ４ToolStripMenuItem});
            this.デモ読み込みToolStripMenuItem1.Name = "デモ読み込みToolStripMenuItem1";
            this.デモ読み込みToolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.デモ読み込みToolStripMenuItem1.Text = "デモ読み込み";
            // 
            // デモ１ToolStripMenuItem
            // 
            this.デモ１ToolStripMenuItem.Name = "デモ１ToolStripMenuItem";
            this.デモ１ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.デモ１ToolStripMenuItem.Text = "デモ１";
            this.デモ１ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ２ToolStripMenuItem
            // 
            this.デモ２ToolStripMenuItem.Name = "デモ２ToolStripMenuItem";
            this.デモ２ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.デモ２ToolStripMenuItem.Text = "デモ２";
            this.デモ２ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ３ToolStripMenuItem
            // 
            this.デモ３ToolStripMenuItem.Name = "デモ３ToolStripMenuItem";
            this.デモ３ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.デモ３ToolStripMenuItem.Text = "デモ３";
            this.デモ３ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // デモ４ToolStripMenuItem
            // 
            this.デモ４ToolStripMenuItem.Name = "デモ４ToolStripMenuItem";
            this.デモ４ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.デモ４ToolStripMenuItem.Text = "デモ４";
            this.デモ４ToolStripMenuItem.Click += new System.EventHandler(this.デモ１ToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(217, 6);
            // 
            // 保存ファイルの読み込みToolStripMenuItem
            // 
            this.保存ファイルの読み込みToolStripMenuItem.Name = "保存ファイルの読み込みToolStripMenuItem";
            this.保存ファイルの読み込みToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.保存ファイルの読み込みToolStripMenuItem.Text = "保存ファイルの読み込み";
            this.保存ファイルの読み込みToolStripMenuItem.Click += new System.EventHandler(this.保存ファイルの読み込みToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(217, 6);
            // 
            // 送信済みデータの読み込みToolStripMenuItem
            // 
            this.送信済みデータの読み込みToolStripMenuItem.Name = "送信済みデータの読み込みToolStripMenuItem";
            this.送信済みデータの読み込みToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.送信済みデータの読み込みToolStripMenuItem.Text = "送信済みデータの読み込み";
            this.送信済みデータの読み込みToolStripMenuItem.Click += new System.EventHandler(this.送信済みデータの読み込みToolStripMenuItem_Click);
            // 
            // ファイルへ保存toolStripMenuItem
            // 
            this.ファイルへ保存toolStripMenuItem.Name = "ファイルへ保存toolStripMenuItem";
            this.ファイルへ保存toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ファイルへ保存toolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.ファイルへ保存toolStripMenuItem.Text = "ファイルへ保存";
            this.ファイルへ保存toolStripMenuItem.Click += new System.EventHandler(this.ファイルへ保存toolStripMenuItem_Click);
            // 
            // 編集toolStripMenuItem
            // 
            this.編集toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.元に戻すToolStripMenuItem,
            this.やり直すToolStripMenuItem,
            this.コピーToolStripMenuItem1,
            this.貼り付けToolStripMenuItem1});
            this.編集toolStripMenuItem.Name = "編集toolStripMenuItem";
            this.編集toolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.編集toolStripMenuItem.Text = "　　編集　　";
            // 
            // 元に戻すToolStripMenuItem
            // 
            this.元に戻すToolStripMenuItem.Name = "元に戻すToolStripMenuItem";
            this.元に戻すToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.元に戻すToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.元に戻すToolStripMenuItem.Text = "元に戻す";
            this.元に戻すToolStripMenuItem.Click += new System.EventHandler(this.元に戻すToolStripMenuItem_Click);
            // 
            // やり直すToolStripMenuItem
            // 
            this.やり直すToolStripMenuItem.Name = "やり直すToolStripMenuItem";
            this.やり直すToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.やり直すToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.やり直すToolStripMenuItem.Text = "やり直す";
            this.やり直すToolStripMenuItem.Click += new System.EventHandler(this.やり直すToolStripMenuItem_Click);
            // 
            // コピーToolStripMenuItem1
            // 
            this.コピーToolStripMenuItem1.Name = "コピーToolStripMenuItem1";
            this.コピーToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.コピーToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.コピーToolStripMenuItem1.Text = "コピー";
            this.コピーToolStripMenuItem1.Visible = false;
            this.コピーToolStripMenuItem1.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem1
            // 
            this.貼り付けToolStripMenuItem1.Name = "貼り付けToolStripMenuItem1";
            this.貼り付けToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.貼り付けToolStripMenuItem1.Size = new System.Drawing.Size(171, 22);
            this.貼り付けToolStripMenuItem1.Text = "貼り付け";
            this.貼り付けToolStripMenuItem1.Visible = false;
            this.貼り付けToolStripMenuItem1.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // プログラム全削除ToolStripMenuItem
            // 
            this.プログラム全削除ToolStripMenuItem.Name = "プログラム全削除ToolStripMenuItem";
            this.プログラム全削除ToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.プログラム全削除ToolStripMenuItem.Text = "全削除";
            this.プログラム全削除ToolStripMenuItem.Click += new System.EventHandler(this.プログラム全削除ToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.消費メモリの表示ToolStripMenuItem,
            this.送信データの表示ToolStripMenuItem,
            this.toolStripMenuItem8,
            this.STEP1アイコンで表示ToolStripMenuItem,
            this.STEP3文字で表示ToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.表示ToolStripMenuItem.Text = "　　表示　　";
            // 
            // 消費メモリの表示ToolStripMenuItem
            // 
            this.消費メモリの表示ToolStripMenuItem.Name = "消費メモリの表示ToolStripMenuItem";
            this.消費メモリの表示ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.消費メモリの表示ToolStripMenuItem.Text = "消費メモリの表示";
            this.消費メモリの表示ToolStripMenuItem.Click += new System.EventHandler(this.消費メモリの表示ToolStripMenuItem_Click);
            // 
            // 送信データの表示ToolStripMenuItem
            // 
            this.送信データの表示ToolStripMenuItem.Name = "送信データの表示ToolStripMenuItem";
            this.送信データの表示ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.送信データの表示ToolStripMenuItem.Text = "送信データの表示";
            this.送信データの表示ToolStripMenuItem.Click += new System.EventHandler(this.送信データの表示ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(198, 6);
            // 
            // STEP1アイコンで表示ToolStripMenuItem
            // 
            this.STEP1アイコンで表示ToolStripMenuItem.Name = "STEP1アイコンで表示ToolStripMenuItem";
            this.STEP1アイコンで表示ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.STEP1アイコンで表示ToolStripMenuItem.Text = "STEP1 アイコンで表示";
            this.STEP1アイコンで表示ToolStripMenuItem.Click += new System.EventHandler(this.STEP1アイコンで表示ToolStripMenuItem_Click);
            // 
            // STEP3文字で表示ToolStripMenuItem
            // 
            this.STEP3文字で表示ToolStripMenuItem.Name = "STEP3文字で表示ToolStripMenuItem";
            this.STEP3文字で表示ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.STEP3文字で表示ToolStripMenuItem.Text = "STEP3 文字で表示";
            this.STEP3文字で表示ToolStripMenuItem.Click += new System.EventHandler(this.STEP1アイコンで表示ToolStripMenuItem_Click);
            // 
            // プログラム転送ToolStripMenuItem
            // 
            this.プログラム転送ToolStripMenuItem.Name = "プログラム転送ToolStripMenuItem";
            this.プログラム転送ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.プログラム転送ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.プログラム転送ToolStripMenuItem.Text = "　転送(F6)　";
            this.プログラム転送ToolStripMenuItem.Click += new System.EventHandler(this.プログラム転送ToolStripMenuItem_Click);
            // 
            // プログラム実行ToolStripMenuItem
            // 
            this.プログラム実行ToolStripMenuItem.Name = "プログラム実行ToolStripMenuItem";
            this.プログラム実行ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.プログラム実行ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.プログラム実行ToolStripMenuItem.Text = "　実行(F7)　";
            this.プログラム実行ToolStripMenuItem.Click += new System.EventHandler(this.プログラム実行ToolStripMenuItem_Click);
            // 
            // レポート作成ToolStripMenuItem
            // 
            this.レポート作成ToolStripMenuItem.Name = "レポート作成ToolStripMenuItem";
            this.レポート作成ToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.レポート作成ToolStripMenuItem.Text = "レポート作成";
            this.レポート作成ToolStripMenuItem.Click += new System.EventHandler(this.レポート作成ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(80, 22);
            this.ヘルプToolStripMenuItem.Text = "　ヘルプ　";
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.Playbtn);
            this.panel11.Controls.Add(this.SendBtn);
            this.panel11.Controls.Add(this.label5);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.label4);
            this.panel11.Controls.Add(this.label2);
            this.panel11.Location = new System.Drawing.Point(179, 29);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(719, 35);
            this.panel11.TabIndex = 44;
            // 
            // Playbtn
            // 
            this.Playbtn.Image = ((System.Drawing.Image)(resources.GetObject("Playbtn.Image")));
            this.Playbtn.Location = new System.Drawing.Point(93, 1);
            this.Playbtn.Name = "Playbtn";
            this.Playbtn.Size = new System.Drawing.Size(55, 33);
            this.Playbtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Playbtn.TabIndex = 44;
            this.Playbtn.TabStop = false;
            this.Playbtn.Click += new System.EventHandler(this.Playbtn_Click);
            // 
            // SendBtn
            // 
            this.SendBtn.Image = ((System.Drawing.Image)(resources.GetObject("SendBtn.Image")));
            this.SendBtn.Location = new System.Drawing.Point(25, 1);
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.Size = new System.Drawing.Size(55, 33);
            this.SendBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SendBtn.TabIndex = 43;
            this.SendBtn.TabStop = false;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(285, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "接続の状態：";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(372, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "接続されていません";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(181, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "明るさ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(231, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "00";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.命令の削除ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.矢印を消すToolStripMenuItem,
            this.toolStripMenuItem2,
            this.コピーToolStripMenuItem,
            this.貼り付けToolStripMenuItem,
            this.toolStripMenuItem3,
            this.水平方向位置揃えToolStripMenuItem,
            this.垂直方向位置揃えToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 154);
            // 
            // 命令の削除ToolStripMenuItem
            // 
            this.命令の削除ToolStripMenuItem.Name = "命令の削除ToolStripMenuItem";
            this.命令の削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.命令の削除ToolStripMenuItem.Text = "命令の削除";
            this.命令の削除ToolStripMenuItem.Click += new System.EventHandler(this.命令の削除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // 矢印を消すToolStripMenuItem
            // 
            this.矢印を消すToolStripMenuItem.Name = "矢印を消すToolStripMenuItem";
            this.矢印を消すToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.矢印を消すToolStripMenuItem.Text = "矢印を消す";
            this.矢印を消すToolStripMenuItem.Click += new System.EventHandler(this.矢印を消すToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 6);
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 貼り付けToolStripMenuItem
            // 
            this.貼り付けToolStripMenuItem.Name = "貼り付けToolStripMenuItem";
            this.貼り付けToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.貼り付けToolStripMenuItem.Text = "貼り付け";
            this.貼り付けToolStripMenuItem.Click += new System.EventHandler(this.貼り付けToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(169, 6);
            // 
            // 水平方向位置揃えToolStripMenuItem
            // 
            this.水平方向位置揃えToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.左揃えToolStripMenuItem,
            this.中央揃えToolStripMenuItem,
            this.右揃えToolStripMenuItem,
            this.toolStripMenuItem5,
            this.均等揃えToolStripMenuItem1});
            this.水平方向位置揃えToolStripMenuItem.Name = "水平方向位置揃えToolStripMenuItem";
            this.水平方向位置揃えToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.水平方向位置揃えToolStripMenuItem.Text = "水平方向位置揃え";
            // 
            // 左揃えToolStripMenuItem
            // 
            this.左揃えToolStripMenuItem.Name = "左揃えToolStripMenuItem";
            this.左揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左揃えToolStripMenuItem.Text = "左揃え";
            this.左揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 中央揃えToolStripMenuItem
            // 
            this.中央揃えToolStripMenuItem.Name = "中央揃えToolStripMenuItem";
            this.中央揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.中央揃えToolStripMenuItem.Text = "中央揃え";
            this.中央揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 右揃えToolStripMenuItem
            // 
            this.右揃えToolStripMenuItem.Name = "右揃えToolStripMenuItem";
            this.右揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右揃えToolStripMenuItem.Text = "右揃え";
            this.右揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(121, 6);
            // 
            // 均等揃えToolStripMenuItem1
            // 
            this.均等揃えToolStripMenuItem1.Name = "均等揃えToolStripMenuItem1";
            this.均等揃えToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.均等揃えToolStripMenuItem1.Text = "均等揃え";
            this.均等揃えToolStripMenuItem1.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 垂直方向位置揃えToolStripMenuItem
            // 
            this.垂直方向位置揃えToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上揃えToolStripMenuItem,
            this.中央揃えToolStripMenuItem1,
            this.下揃えToolStripMenuItem,
            this.toolStripMenuItem4,
            this.均等揃えToolStripMenuItem});
            this.垂直方向位置揃えToolStripMenuItem.Name = "垂直方向位置揃えToolStripMenuItem";
            this.垂直方向位置揃えToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.垂直方向位置揃えToolStripMenuItem.Text = "垂直方向位置揃え";
            // 
            // 上揃えToolStripMenuItem
            // 
            this.上揃えToolStripMenuItem.Name = "上揃えToolStripMenuItem";
            this.上揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.上揃えToolStripMenuItem.Text = "上揃え";
            this.上揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 中央揃えToolStripMenuItem1
            // 
            this.中央揃えToolStripMenuItem1.Name = "中央揃えToolStripMenuItem1";
            this.中央揃えToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.中央揃えToolStripMenuItem1.Text = "中央揃え";
            this.中央揃えToolStripMenuItem1.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // 下揃えToolStripMenuItem
            // 
            this.下揃えToolStripMenuItem.Name = "下揃えToolStripMenuItem";
            this.下揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下揃えToolStripMenuItem.Text = "下揃え";
            this.下揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 6);
            // 
            // 均等揃えToolStripMenuItem
            // 
            this.均等揃えToolStripMenuItem.Name = "均等揃えToolStripMenuItem";
            this.均等揃えToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.均等揃えToolStripMenuItem.Text = "均等揃え";
            this.均等揃えToolStripMenuItem.Click += new System.EventHandler(this.左揃えToolStripMenuItem_Click);
            // 
            // GetProgramTimer
            // 
            this.GetProgramTimer.Interval = 5000;
            this.GetProgramTimer.Tick += new System.EventHandler(this.GetProgramTimer_Tick);
            // 
            // Fro
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 635);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel10);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fro";
            this.Text = "SF-17 ウェーブクロック制御ソフト :";
            this.Load += new System.EventHandler(this.Fro_Load);
            this.Shown += new System.EventHandler(this.Fro_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fro_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fro_FormClosed);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fro_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fro_FormClosing);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DragImage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Command_Panel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.SendPanel.ResumeLayout(false);
            this.SendPanel.PerformLayout();
            this.GetDataPanel.ResumeLayout(false);
            this.GetDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropPanel)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Playbtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendBtn)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
