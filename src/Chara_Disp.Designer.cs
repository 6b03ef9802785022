namespace SF17
{
    partial class Chara_Disp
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
            this.Chara_Panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // Chara_Panel
            // 
            this.Chara_Panel.AutoScroll = true;
            this.Chara_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chara_Panel.Location = new System.Drawing.Point(0, 0);
            this.Chara_Panel.Name = "Chara_Panel";
            this.Chara_Panel.Size = new System.Drawing.Size(500, 210);
            this.Chara_Panel.TabIndex = 0;
            // 
            // Chara_Disp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 210);
            this.Controls.Add(this.Chara_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Chara_Disp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "キャラクターの選択";
            this.Load += new System.EventHandler(this.Chara_Disp_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Chara_Panel;
    }
}
