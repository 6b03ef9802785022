namespace SF17
{
    partial class Word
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
            this.Program_Text = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Program_Text
            // 
            this.Program_Text.BackColor = System.Drawing.Color.White;
            this.Program_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Program_Text.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Program_Text.Location = new System.Drawing.Point(0, 0);
            this.Program_Text.Multiline = true;
            this.Program_Text.Name = "Program_Text";
            this.Program_Text.ReadOnly = true;
            this.Program_Text.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Program_Text.Size = new System.Drawing.Size(584, 561);
            this.Program_Text.TabIndex = 0;
            this.Program_Text.WordWrap = false;
            // 
            // Word
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.Program_Text);
            this.Name = "Word";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP3　文字で表示";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Word_FormClosed);
            this.Shown += new System.EventHandler(this.Word_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Program_Text;
    }
}
