namespace SF17
{
    partial class Sound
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
            this.Sound_List = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Pitch_Combo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Length_Combo = new System.Windows.Forms.ComboBox();
            this.Add_Button = new System.Windows.Forms.Button();
            this.Delete_Button = new System.Windows.Forms.Button();
            this.Send_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "音プログラム（音符は32個まで）";
            // 
            // Sound_List
            // 
            this.Sound_List.ItemHeight = 12;
            this.Sound_List.Location = new System.Drawing.Point(20, 35);
            this.Sound_List.Name = "Sound_List";
            this.Sound_List.Size = new System.Drawing.Size(160, 268);
            this.Sound_List.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "音の高さ";
            // 
            // Pitch_Combo
            // 
            this.Pitch_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Pitch_Combo.Location = new System.Drawing.Point(200, 52);
            this.Pitch_Combo.Name = "Pitch_Combo";
            this.Pitch_Combo.Size = new System.Drawing.Size(90, 20);
            this.Pitch_Combo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "音の長さ";
            // 
            // Length_Combo
            // 
            this.Length_Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Length_Combo.Location = new System.Drawing.Point(200, 102);
            this.Length_Combo.Name = "Length_Combo";
            this.Length_Combo.Size = new System.Drawing.Size(90, 20);
            this.Length_Combo.TabIndex = 5;
            // 
            // Add_Button
            // 
            this.Add_Button.Location = new System.Drawing.Point(200, 140);
            this.Add_Button.Name = "Add_Button";
            this.Add_Button.Size = new System.Drawing.Size(90, 28);
            this.Add_Button.TabIndex = 6;
            this.Add_Button.Text = "追加";
            this.Add_Button.UseVisualStyleBackColor = true;
            this.Add_Button.Click += new System.EventHandler(this.Add_Button_Click);
            // 
            // Delete_Button
            // 
            this.Delete_Button.Location = new System.Drawing.Point(200, 175);
            this.Delete_Button.Name = "Delete_Button";
            this.Delete_Button.Size = new System.Drawing.Size(90, 28);
            this.Delete_Button.TabIndex = 7;
            this.Delete_Button.Text = "削除";
            this.Delete_Button.UseVisualStyleBackColor = true;
            this.Delete_Button.Click += new System.EventHandler(this.Delete_Button_Click);
            // 
            // Send_Button
            // 
            this.Send_Button.Location = new System.Drawing.Point(200, 270);
            this.Send_Button.Name = "Send_Button";
            this.Send_Button.Size = new System.Drawing.Size(90, 30);
            this.Send_Button.TabIndex = 8;
            this.Send_Button.Text = "送信";
            this.Send_Button.UseVisualStyleBackColor = true;
            this.Send_Button.Click += new System.EventHandler(this.Send_Button_Click);
            // 
            // Sound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 320);
            this.Controls.Add(this.Send_Button);
            this.Controls.Add(this.Delete_Button);
            this.Controls.Add(this.Add_Button);
            this.Controls.Add(this.Length_Combo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Pitch_Combo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Sound_List);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Sound";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音プログラム";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Sound_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox Sound_List;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox Pitch_Combo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox Length_Combo;
        private System.Windows.Forms.Button Add_Button;
        private System.Windows.Forms.Button Delete_Button;
        private System.Windows.Forms.Button Send_Button;
    }
}
