namespace SF17
{
    partial class Report
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                foreach (System.Windows.Forms.PictureBox pic in Picture_Panel.Controls)
                {
                    pic.Image.Dispose();    //ルーチンの図
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.NenBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.KumiBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BanBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TitleBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.KosoBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SiyouBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.KuhuBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.KansoBox = new System.Windows.Forms.TextBox();
            this.Picture_Panel = new System.Windows.Forms.Panel();
            this.Print_Button = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "年";
            // 
            // NenBox
            // 
            this.NenBox.Location = new System.Drawing.Point(35, 12);
            this.NenBox.Name = "NenBox";
            this.NenBox.Size = new System.Drawing.Size(40, 19);
            this.NenBox.TabIndex = 1;
            this.NenBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "組";
            // 
            // KumiBox
            // 
            this.KumiBox.Location = new System.Drawing.Point(108, 12);
            this.KumiBox.Name = "KumiBox";
            this.KumiBox.Size = new System.Drawing.Size(40, 19);
            this.KumiBox.TabIndex = 3;
            this.KumiBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "番";
            // 
            // BanBox
            // 
            this.BanBox.Location = new System.Drawing.Point(181, 12);
            this.BanBox.Name = "BanBox";
            this.BanBox.Size = new System.Drawing.Size(40, 19);
            this.BanBox.TabIndex = 5;
            this.BanBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "氏名";
            // 
            // NameBox
            // 
            this.NameBox.Location = new System.Drawing.Point(266, 12);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new System.Drawing.Size(150, 19);
            this.NameBox.TabIndex = 7;
            this.NameBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "タイトル";
            // 
            // TitleBox
            // 
            this.TitleBox.Location = new System.Drawing.Point(66, 42);
            this.TitleBox.Name = "TitleBox";
            this.TitleBox.Size = new System.Drawing.Size(350, 19);
            this.TitleBox.TabIndex = 9;
            this.TitleBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "構想";
            // 
            // KosoBox
            // 
            this.KosoBox.Location = new System.Drawing.Point(14, 90);
            this.KosoBox.Multiline = true;
            this.KosoBox.Name = "KosoBox";
            this.KosoBox.Size = new System.Drawing.Size(402, 90);
            this.KosoBox.TabIndex = 11;
            this.KosoBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "仕様";
            // 
            // SiyouBox
            // 
            this.SiyouBox.Location = new System.Drawing.Point(14, 205);
            this.SiyouBox.Multiline = true;
            this.SiyouBox.Name = "SiyouBox";
            this.SiyouBox.Size = new System.Drawing.Size(402, 90);
            this.SiyouBox.TabIndex = 13;
            this.SiyouBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 305);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "工夫した点";
            // 
            // KuhuBox
            // 
            this.KuhuBox.Location = new System.Drawing.Point(14, 320);
            this.KuhuBox.Multiline = true;
            this.KuhuBox.Name = "KuhuBox";
            this.KuhuBox.Size = new System.Drawing.Size(402, 90);
            this.KuhuBox.TabIndex = 15;
            this.KuhuBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 420);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "感想";
            // 
            // KansoBox
            // 
            this.KansoBox.Location = new System.Drawing.Point(14, 435);
            this.KansoBox.Multiline = true;
            this.KansoBox.Name = "KansoBox";
            this.KansoBox.Size = new System.Drawing.Size(402, 90);
            this.KansoBox.TabIndex = 17;
            this.KansoBox.TextChanged += new System.EventHandler(this.RepoBox_TextChanged);
            // 
            // Picture_Panel
            // 
            this.Picture_Panel.AutoScroll = true;
            this.Picture_Panel.BackColor = System.Drawing.Color.White;
            this.Picture_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Picture_Panel.Location = new System.Drawing.Point(430, 12);
            this.Picture_Panel.Name = "Picture_Panel";
            this.Picture_Panel.Size = new System.Drawing.Size(342, 513);
            this.Picture_Panel.TabIndex = 18;
            // 
            // Print_Button
            // 
            this.Print_Button.Location = new System.Drawing.Point(672, 535);
            this.Print_Button.Name = "Print_Button";
            this.Print_Button.Size = new System.Drawing.Size(100, 25);
            this.Print_Button.TabIndex = 19;
            this.Print_Button.Text = "印刷";
            this.Print_Button.UseVisualStyleBackColor = true;
            this.Print_Button.Click += new System.EventHandler(this.Print_Button_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(600, 700);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 571);
            this.Controls.Add(this.Print_Button);
            this.Controls.Add(this.Picture_Panel);
            this.Controls.Add(this.KansoBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.KuhuBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.SiyouBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.KosoBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TitleBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.NameBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BanBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.KumiBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NenBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Report";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "レポート作成";
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox NenBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox KumiBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox BanBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TitleBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox KosoBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox SiyouBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox KuhuBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox KansoBox;
        private System.Windows.Forms.Panel Picture_Panel;
        private System.Windows.Forms.Button Print_Button;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
