using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SF17.Tests
{
    /// <summary>Transfer to the Wave Clock (stand-in), read it back, run it.</summary>
    public class DeviceTests
    {
        [Fact]
        public void A_transferred_program_reads_back_with_the_same_commands_and_links_laid_out_anew()
        {
            Ui.Run(() =>
            {
                var fro = FileTests.Program_With_If_And_Sub();
                var sent = FileTests.Share_List(fro);
                Ui.Click(fro, "SendBtn_Click");
                string[] lines = Ui.Get<TextBox>(fro, "textBox2").Lines;
                Assert.Equal(lines.Skip(1).TakeWhile(l => l != "250").Select(byte.Parse), WindowTests.Frame(240));
                Assert.True(Ui.Get<PictureBox>(fro, "SendBtn").Enabled);

                Ui.Answer(DialogResult.Yes);   // the program on screen is replaced
                Ui.Click(fro, "送信済みデータの読み込みToolStripMenuItem_Click");
                Assert.True(Ui.Get<Panel>(fro, "GetDataPanel").Visible);
                Ui.Pump(6000);                 // GetProgramTimer
                Assert.False(Ui.Get<Panel>(fro, "GetDataPanel").Visible);
                Assert.Equal(sent, FileTests.Share_List(fro));
                Cmd led = Cmd.Of(fro, 0, 2), timer = Cmd.Of(fro, 0, 5);   // the else branch is read last
                Assert.Equal(("full_time", 50, 170), (led.Command_Name, led.x, led.y));
                Assert.Equal(("timer", 200, 170), (timer.Command_Name, timer.x, timer.y));
                Assert.Equal("sound", Cmd.Of(fro, 1, 1).Command_Name);
            });
        }

        [Fact]
        public void Reading_back_a_clock_that_holds_no_program_says_so_and_closes_the_panel()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Open();
                Ui.Answer(DialogResult.OK);
                Ui.Click(fro, "送信済みデータの読み込みToolStripMenuItem_Click");
                Ui.Pump(6000);                 // GetProgramTimer
                Assert.Equal(new[] { "転送済みデータの読み込みに失敗しました。" }, Ui.Messages);
                Assert.False(Ui.Get<Panel>(fro, "GetDataPanel").Visible);
                Assert.True(Ui.Get<Timer>(fro, "timer1").Enabled);
            });
        }

        [Fact]
        public void Sub_routines_that_call_each_other_are_checked_once_each()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Chart(10);   // start → routine (sub 1) → end
                CanvasTests.Join(fro, 0, 2);
                CanvasTests.Join(fro, 2, 1);
                // as read from a file: sub 1 calls sub 2, and sub 2 calls sub 1
                for (int r = 1; r <= 2; r++)
                {
                    Cmd.Put(fro, r, 0, "start", 50, 10, "0,0,0,0,0,0", next: "1");
                    Cmd.Put(fro, r, 1, "routine", 50, 90, "0," + (3 - r) + ",0,0,0,0", next: "2", before: "0");
                    Cmd.Put(fro, r, 2, "end", 50, 170, "0,0,0,0,0,0", before: "1");
                }
                Assert.Equal("0", Ui.Call(fro, "Get_Error_St"));
            });
        }

        [Fact]
        public void Running_a_program_outlines_each_command_in_red_and_then_enables_the_buttons()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Chart(5, 6);
                CanvasTests.Join(fro, 0, 2);
                CanvasTests.Join(fro, 2, 3);
                CanvasTests.Join(fro, 3, 1);
                Ui.Click(fro, "SendBtn_Click");

                var outlined = new List<int>();
                var canvas = (Bitmap)Ui.Get<PictureBox>(fro, "DropPanel").Image;
                Ui.Get<AuroraDevice>(fro, "device").DataRecieved += (s, e) =>
                {
                    if (e.data[1] == 0x11) Assert.False(Ui.Get<PictureBox>(fro, "Playbtn").Enabled);   // until the end (0xFF) comes
                    for (int n = 1; n < 4; n++)
                    {
                        Color c = canvas.GetPixel(Cmd.Of(fro, 0, n).x - 2, Cmd.Of(fro, 0, n).y + 20);
                        if (c.R > 200 && c.G < 50 && !outlined.Contains(n)) outlined.Add(n);
                    }
                };
                Ui.Click(fro, "Playbtn_Click");
                Assert.Equal(new[] { 2, 3, 1 }, outlined);   // sound, timer, end in program order
                Assert.True(Ui.Get<PictureBox>(fro, "Playbtn").Enabled);
                Assert.NotEqual(255, canvas.GetPixel(Cmd.Of(fro, 0, 1).x - 2, Cmd.Of(fro, 0, 1).y + 20).R);

                // a failure while the clock runs it is told, and the buttons come back
                Ui.Get<AuroraDevice>(fro, "device").DataRecieved += (s, e) => throw new System.IO.IOException();
                Ui.Answer(DialogResult.OK);
                Ui.Click(fro, "Playbtn_Click");
                Assert.Equal(new[] { "プログラムの実行に失敗しました。" }, Ui.Messages);
                Assert.True(Ui.Get<PictureBox>(fro, "Playbtn").Enabled);
            });
        }

        [Fact]
        public void Transfer_of_a_program_with_an_error_shows_its_message_and_sends_nothing()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Chart(5);      // nothing joined
                Ui.Answer(DialogResult.OK);
                Ui.Click(fro, "プログラム転送ToolStripMenuItem_Click");
                Assert.Equal(new[] { "プログラムがきちんと結ばれておりません。プログラムを確認して下さい。" }, Ui.Messages);
                Assert.Equal("", Ui.Get<TextBox>(fro, "textBox2").Text);
            });
        }
    }
}
