/*
 * Shows every .jpg in the character image folder as a grid of clickable thumbnails and reports
 * which one was picked. The load handler sorts the paths, places each image with its file name
 * underneath, and wires every picture to one click handler. That handler copies the picture's Name
 * into CharaNo_Result and sets DialogResult to OK, which closes a form opened with ShowDialog so
 * the caller can read the result.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SF17
{
    public partial class Chara_Disp : Form
    {
        public string CharaNo_Result;     // 選ばれたキャラ番号(ファイル名から .jpg を除いたもの)

        public Chara_Disp()
        {
            InitializeComponent();
        }

        #region Img\character\ のキャラ画像を番号付きで並べる
        private void Chara_Disp_Load(object sender, EventArgs e)
        {
            string[] Files = Directory.GetFiles(Application.StartupPath + "\\Img\\character\\", "*.jpg");
            // Array.Sort compares the paths as strings, so "10.jpg" comes before "2.jpg" unless
            // names are zero-padded.
            Array.Sort(Files);

            for (int i = 0; i < Files.Length; i++)
            {
                string No = Path.GetFileNameWithoutExtension(Files[i]);
                // Six thumbnails per row, stepping 80 pixels across and 95 down: index 7 lands at
                // x = 10 + 1*80 = 90 and y = 10 + 1*95 = 105.
                int x = 10 + (i % 6) * 80;
                int y = 10 + (i / 6) * 95;

                PictureBox Chara_Picture = new PictureBox();
                // The Name carries the file name, so the click handler can return it directly from
                // the sender.
                Chara_Picture.Name = No;
                Chara_Picture.Image = MyFunction.Image_Read(Files[i]);
                Chara_Picture.SizeMode = PictureBoxSizeMode.Zoom;
                Chara_Picture.BorderStyle = BorderStyle.FixedSingle;
                Chara_Picture.Location = new Point(x, y);
                Chara_Picture.Size = new Size(70, 70);
                Chara_Picture.Cursor = Cursors.Hand;
                Chara_Picture.Click += new EventHandler(Chara_Picture_Click);
                Chara_Panel.Controls.Add(Chara_Picture);

                Label Chara_Label = new Label();
                Chara_Label.Text = No;
                Chara_Label.TextAlign = ContentAlignment.MiddleCenter;
                // The label sits 2 pixels under the 70-pixel picture and still fits inside the
                // 95-pixel row step.
                Chara_Label.Location = new Point(x, y + 72);
                Chara_Label.Size = new Size(70, 15);
                Chara_Panel.Controls.Add(Chara_Label);
            }
        }
        #endregion

        #region クリックしたキャラを返す
        private void Chara_Picture_Click(object sender, EventArgs e)
        {
            CharaNo_Result = ((PictureBox)sender).Name;
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
