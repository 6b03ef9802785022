/*
 * Edits and prints a report sheet. On load the text boxes are filled from the shared MyConst
 * report strings, and every edit is written back, so the values outlive the form. Up to five
 * Routine images from the Report folder are stacked in a panel. The print button opens
 * printPreviewDialog1, and printDocument1_PrintPage writes the heading and four captioned sections
 * top-down, then shares the remaining page height among the panel's images.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace SF17
{
    public partial class Report : Form
    {
        public int Print_Mode = 0;
        private Font objFont = new Font("ＭＳ Ｐゴシック", 10);

        public Report()
        {
            InitializeComponent();
        }

        private void Report_Load(object sender, EventArgs e)
        {
            NenBox.Text = MyConst.reponen;
            KumiBox.Text = MyConst.repokumi;
            BanBox.Text = MyConst.repoban;
            NameBox.Text = MyConst.reponame;
            TitleBox.Text = MyConst.repotitle;
            KosoBox.Text = MyConst.repokoso;
            SiyouBox.Text = MyConst.reposiyou;
            KuhuBox.Text = MyConst.repokuhu;
            KansoBox.Text = MyConst.repokanso;

            int y = 0;
            //ファイルをロックしないようにメモリに読み込む（次の作成時に削除されるため）
            for (int i = 0; i < 5; i++)
            {
                // Routine0 through Routine4 are checked in order. Missing files leave no gap,
                // because y only moves when an image is found.
                string jpgFile = MyFunction.Base_Folder_Name() + "Report\\Routine" + i + ".jpg";
                if (File.Exists(jpgFile))
                {
                    //Monoではjpgをそのまま表示できないのでBitmapに写す
                    Image image;
                    using (Image jpg = MyFunction.Image_Read(jpgFile))
                    {
                        // The Bitmap copy is what stays in the PictureBox once the using block
                        // disposes the loaded image.
                        image = new Bitmap(jpg);
                    }
                    PictureBox pic = new PictureBox();
                    pic.Image = image;
                    pic.SizeMode = PictureBoxSizeMode.AutoSize;
                    pic.Location = new Point(0, y);
                    Picture_Panel.Controls.Add(pic);
                    y += image.Height + 10;
                }
            }
        }

        #region 入力内容をMyConstに書き戻す
        /// <summary>
        /// A single handler serves all nine boxes and picks the MyConst field by which box raised
        /// the event.
        /// </summary>
        private void RepoBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == NenBox) MyConst.reponen = NenBox.Text;
            else if (sender == KumiBox) MyConst.repokumi = KumiBox.Text;
            else if (sender == BanBox) MyConst.repoban = BanBox.Text;
            else if (sender == NameBox) MyConst.reponame = NameBox.Text;
            else if (sender == TitleBox) MyConst.repotitle = TitleBox.Text;
            else if (sender == KosoBox) MyConst.repokoso = KosoBox.Text;
            else if (sender == SiyouBox) MyConst.reposiyou = SiyouBox.Text;
            else if (sender == KuhuBox) MyConst.repokuhu = KuhuBox.Text;
            else if (sender == KansoBox) MyConst.repokanso = KansoBox.Text;
        }
        #endregion

        private void Print_Button_Click(object sender, EventArgs e)
        {
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// 項目を上から書き、残りの場所にルーチンの図を縮小して並べる
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            float y = area.Top;

            // The heading is two lines: the title, then year, class, number and name.
            string head = TitleBox.Text + Environment.NewLine +
                NenBox.Text + "年　" + KumiBox.Text + "組　" + BanBox.Text + "番　氏名　" + NameBox.Text;
            // Print_Text returns the height it drew, so each block starts 10 pixels below the
            // previous one.
            y += Print_Text(e.Graphics, head, area, y) + 10;

            string[] caption = { "構想", "仕様", "工夫した点", "感想" };
            TextBox[] boxes = { KosoBox, SiyouBox, KuhuBox, KansoBox };
            for (int i = 0; i < 4; i++)
            {
                y += Print_Text(e.Graphics, "【" + caption[i] + "】" + Environment.NewLine + boxes[i].Text, area, y) + 10;
            }

            // The height left under the text is split evenly among the images. For example, bottom
            // 1000, y 600 and three images give h = 133.3 each.
            float h = (area.Bottom - y) / Picture_Panel.Controls.Count;
            foreach (PictureBox pic in Picture_Panel.Controls)
            {
                // The scale never exceeds 1 and fits both the page width and h minus 10. For an
                // 800x400 image, width 650 and h 133.3, this gives min(0.8125, 0.308) = 0.308, so
                // the image is drawn at about 246x123.
                float scale = Math.Min(1, Math.Min(area.Width / (float)pic.Image.Width, (h - 10) / pic.Image.Height));
                e.Graphics.DrawImage(pic.Image, area.Left, y, pic.Image.Width * scale, pic.Image.Height * scale);
                y += h;
            }
        }

        private float Print_Text(Graphics g, string str, Rectangle area, float y)
        {
            // Measuring with the area width makes the returned height include line wrapping, and
            // the same width is used to draw.
            SizeF size = g.MeasureString(str, objFont, area.Width);
            g.DrawString(str, objFont, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height));
            return size.Height;
        }
    }
}
