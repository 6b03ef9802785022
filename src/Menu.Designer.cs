namespace SF17
{
    partial class Menu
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
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Menu));
            this.Menupicture1 = new System.Windows.Forms.PictureBox();
            this.Menupicture2 = new System.Windows.Forms.PictureBox();
            this.Menupicture3 = new System.Windows.Forms.PictureBox();
            this.Menupicture4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Menupicture6 = new System.Windows.Forms.PictureBox();
            this.Menupicture7 = new System.Windows.Forms.PictureBox();
            this.Menupicture8 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // Menupicture1
            // 
            this.Menupicture1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture1.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture1.Image")));
            this.Menupicture1.Location = new System.Drawing.Point(40, 193);
            this.Menupicture1.Name = "Menupicture1";
            this.Menupicture1.Size = new System.Drawing.Size(80, 150);
            this.Menupicture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture1.TabIndex = 0;
            this.Menupicture1.TabStop = false;
            this.Menupicture1.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture2
            // 
            this.Menupicture2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture2.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture2.Image")));
            this.Menupicture2.Location = new System.Drawing.Point(166, 193);
            this.Menupicture2.Name = "Menupicture2";
            this.Menupicture2.Size = new System.Drawing.Size(80, 150);
            this.Menupicture2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture2.TabIndex = 1;
            this.Menupicture2.TabStop = false;
            this.Menupicture2.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture3
            // 
            this.Menupicture3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture3.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture3.Image")));
            this.Menupicture3.Location = new System.Drawing.Point(290, 193);
            this.Menupicture3.Name = "Menupicture3";
            this.Menupicture3.Size = new System.Drawing.Size(80, 150);
            this.Menupicture3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture3.TabIndex = 2;
            this.Menupicture3.TabStop = false;
            this.Menupicture3.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture4
            // 
            this.Menupicture4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture4.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture4.Image")));
            this.Menupicture4.Location = new System.Drawing.Point(416, 193);
            this.Menupicture4.Name = "Menupicture4";
            this.Menupicture4.Size = new System.Drawing.Size(80, 150);
            this.Menupicture4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture4.TabIndex = 3;
            this.Menupicture4.TabStop = false;
            this.Menupicture4.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(682, 381);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 71);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // Menupicture6
            // 
            this.Menupicture6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture6.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture6.Image")));
            this.Menupicture6.Location = new System.Drawing.Point(38, 400);
            this.Menupicture6.Name = "Menupicture6";
            this.Menupicture6.Size = new System.Drawing.Size(100, 71);
            this.Menupicture6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture6.TabIndex = 6;
            this.Menupicture6.TabStop = false;
            this.Menupicture6.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture7
            // 
            this.Menupicture7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture7.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture7.Image")));
            this.Menupicture7.Location = new System.Drawing.Point(144, 400);
            this.Menupicture7.Name = "Menupicture7";
            this.Menupicture7.Size = new System.Drawing.Size(100, 71);
            this.Menupicture7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture7.TabIndex = 7;
            this.Menupicture7.TabStop = false;
            this.Menupicture7.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // Menupicture8
            // 
            this.Menupicture8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Menupicture8.Image = ((System.Drawing.Image)(resources.GetObject("Menupicture8.Image")));
            this.Menupicture8.Location = new System.Drawing.Point(250, 400);
            this.Menupicture8.Name = "Menupicture8";
            this.Menupicture8.Size = new System.Drawing.Size(100, 71);
            this.Menupicture8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Menupicture8.TabIndex = 8;
            this.Menupicture8.TabStop = false;
            this.Menupicture8.Click += new System.EventHandler(this.Menupicture1_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(456, 12);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(50, 35);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 22;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(440, 461);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 20);
            this.label1.TabIndex = 23;
            this.label1.Text = "ver 1.6";
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(528, 494);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.Menupicture8);
            this.Controls.Add(this.Menupicture7);
            this.Controls.Add(this.Menupicture6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Menupicture4);
            this.Controls.Add(this.Menupicture3);
            this.Controls.Add(this.Menupicture2);
            this.Controls.Add(this.Menupicture1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.Load += new System.EventHandler(this.Menu_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Menu_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Menupicture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox Menupicture1;
        private System.Windows.Forms.PictureBox Menupicture2;
        private System.Windows.Forms.PictureBox Menupicture3;
        private System.Windows.Forms.PictureBox Menupicture4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox Menupicture6;
        private System.Windows.Forms.PictureBox Menupicture7;
        private System.Windows.Forms.PictureBox Menupicture8;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label1;
    }
}
