namespace SF17
{
    partial class DD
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
            this.Icon_Panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // Icon_Panel
            // 
            this.Icon_Panel.AutoScroll = true;
            this.Icon_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.Icon_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Icon_Panel.Location = new System.Drawing.Point(0, 0);
            this.Icon_Panel.Name = "Icon_Panel";
            this.Icon_Panel.Size = new System.Drawing.Size(784, 561);
            this.Icon_Panel.TabIndex = 0;
            // 
            // DD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.Icon_Panel);
            this.Name = "DD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP1　アイコンで表示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DD_FormClosed);
            this.Shown += new System.EventHandler(this.DD_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Icon_Panel;
    }
}
