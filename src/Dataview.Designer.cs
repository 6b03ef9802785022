namespace SF17
{
    partial class Dataview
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
            this.Data_TextBox = new System.Windows.Forms.TextBox();
            this.Close_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Data_TextBox
            // 
            this.Data_TextBox.Location = new System.Drawing.Point(12, 12);
            this.Data_TextBox.Multiline = true;
            this.Data_TextBox.Name = "Data_TextBox";
            this.Data_TextBox.ReadOnly = true;
            this.Data_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Data_TextBox.Size = new System.Drawing.Size(300, 380);
            this.Data_TextBox.TabIndex = 1;
            this.Data_TextBox.WordWrap = false;
            // 
            // Close_Button
            // 
            this.Close_Button.Location = new System.Drawing.Point(212, 400);
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.Size = new System.Drawing.Size(100, 28);
            this.Close_Button.TabIndex = 0;
            this.Close_Button.Text = "閉じる";
            this.Close_Button.UseVisualStyleBackColor = true;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Dataview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 440);
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Data_TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dataview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "送信データの表示";
            this.Load += new System.EventHandler(this.Dataview_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Data_TextBox;
        private System.Windows.Forms.Button Close_Button;
    }
}
