namespace SF17
{
    partial class Setup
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
            this.label1 = new System.Windows.Forms.Label();
            this.Hour_Combo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Minute_Combo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Send_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "アラーム時刻（アラーム時刻になるまで停止）";
            // 
            // Hour_Combo
            // 
            this.Hour_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Hour_Combo.Location = new System.Drawing.Point(40, 50);
            this.Hour_Combo.Name = "Hour_Combo";
            this.Hour_Combo.Size = new System.Drawing.Size(50, 20);
            this.Hour_Combo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(95, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "時";
            // 
            // Minute_Combo
            // 
            this.Minute_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Minute_Combo.Location = new System.Drawing.Point(130, 50);
            this.Minute_Combo.Name = "Minute_Combo";
            this.Minute_Combo.Size = new System.Drawing.Size(50, 20);
            this.Minute_Combo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(185, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "分";
            // 
            // Send_Button
            // 
            this.Send_Button.Location = new System.Drawing.Point(80, 90);
            this.Send_Button.Name = "Send_Button";
            this.Send_Button.Size = new System.Drawing.Size(120, 30);
            this.Send_Button.TabIndex = 5;
            this.Send_Button.Text = "送信";
            this.Send_Button.UseVisualStyleBackColor = true;
            this.Send_Button.Click += new System.EventHandler(this.Send_Button_Click);
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 140);
            this.Controls.Add(this.Send_Button);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Minute_Combo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Hour_Combo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setup_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Hour_Combo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Minute_Combo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Send_Button;
    }
}
