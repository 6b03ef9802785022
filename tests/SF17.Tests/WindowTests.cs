using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SF17.Tests
{
    /// <summary>The windows that Menu and Fro open (Splush, DD, Word, Report, Sound, Setup, TimeAdjust, Chara_Disp, Dataview).</summary>
    public class WindowTests
    {
        /// <summary>A file in the program's temp folder (MyFunction.Base_Folder_Name()).</summary>
        static string Temp(string name) =>
            (string)typeof(Fro).Assembly.GetType("SF17.MyFunction").GetMethod("Base_Folder_Name").Invoke(null, null) + name;

        /// <summary>
        /// This is the newest open form of the type, or null when none is open; tests that expect
        /// no window rely on the null.
        /// </summary>
        static T Last<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        /// <summary>
        /// Single throws unless exactly one Menu is visible, so each call also checks that no
        /// second Menu was left showing.
        /// </summary>
        static Menu VisibleMenu() => Application.OpenForms.OfType<Menu>().Single(m => m.Visible);

        /// <summary>The last frame of a kind (240 program, 241 time, 242 alarm, 243 sound) the Wave Clock stand-in received.</summary>
        internal static byte[] Frame(byte kind)
        {
            var frames = (Dictionary<byte, byte[]>)typeof(AuroraDevice).GetField("frames", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // A kind that was never sent gives null, which is how an empty sound program is shown
            // to have sent nothing.
            return frames.TryGetValue(kind, out byte[] f) ? f : null;
        }

        /// <summary>Whether a pixel in rows top..bottom (every other one) of the page passes test.</summary>
        static bool Any(Bitmap page, int top, int bottom, Func<Color, bool> test)
        {
            // Only every other row and column is sampled, which cuts GetPixel calls by four.
            // bottom is exclusive.
            for (int y = top; y < bottom; y += 2)
                for (int x = 0; x < page.Width; x += 2)
                    if (test(page.GetPixel(x, y))) return true;
            return false;
        }

        /// <summary>Answers a Fro_Para dialog with command kind `index`.</summary>
        static Action<Form> Kind(int index) => d =>
        {
            Ui.Get<ComboBox>(d, "Command_Kind_Combo").SelectedIndex = index;
            Ui.Call(d, "OK_Button_Click", null, EventArgs.Empty);
        };

        /// <summary>
        /// Runs Program.Main; once its message loop runs, `act` gets the visible Menu.
        /// Returns whether the program then ended by itself (else it is stopped after 10 s).
        /// </summary>
        static bool RunProgram(Action<Menu> act)
        {
            bool ended = true;
            Exception error = null;
            // A Windows Forms timer ticks only while a message loop runs on this thread. Started
            // before Main, it first fires inside Main's loop, after the Menu exists.
            var start = new Timer { Interval = 200 };
            start.Tick += (s, e) =>
            {
                start.Stop();
                var watchdog = new Timer { Interval = 10000 };
                // This runs only if the program has not ended within 10 s. It marks the run as not
                // ended and stops Main's loop, so the test fails instead of hanging.
                watchdog.Tick += (s2, e2) => { watchdog.Stop(); ended = false; Application.ExitThread(); };
                watchdog.Start();
                // An exception thrown out of a Tick handler would not reach xUnit. It is kept, and
                // the loop is stopped so that Main returns and the exception can be thrown again
                // below.
                try { act(VisibleMenu()); }
                catch (Exception x) { error = x; Application.ExitThread(); }
            };
            start.Start();
            // Main is private and static, so it is called through reflection. It runs its own
            // message loop and returns only once that loop ends, either by the program itself or
            // through Application.ExitThread.
            typeof(Menu).Assembly.GetType("SF17.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // This is thrown after Main has returned, so a failed assertion inside act fails the
            // test on the test thread.
            if (error != null) throw error;
            return ended;
        }

        [Fact]
        public void The_program_starts_with_the_Menu_showing_its_pictures()
        {
            Ui.Run(() =>
            {
                Assert.True(RunProgram(menu =>
                {
                    Assert.NotNull(menu.BackgroundImage);
                    foreach (string name in new[] { "Menupicture1", "Menupicture2", "Menupicture3", "Menupicture4", "Menupicture6", "Menupicture7", "Menupicture8", "pictureBox1", "pictureBox8" })
                        Assert.NotNull(Ui.Get<PictureBox>(menu, name).Image);
                    menu.Close();
                }));
            });
        }

        [Fact]
        public void The_SF09_spare_folder_is_made_under_the_name_it_is_looked_for_by()
        {
            Ui.Run(() =>
            {
                typeof(Fro).Assembly.GetType("SF17.MyFunction").GetMethod("SF09_Folder_Create").Invoke(null, null);
                Assert.True(Directory.Exists(Temp("SF-09Temp")));
            });
        }

        [Fact]
        public void Each_window_opened_from_the_Menu_goes_back_to_a_new_Menu_when_closed()
        {
            Ui.Run(() =>
            {
                new Menu().Show();
                Ui.Pump(100);
                var windows = new[] { ("Menupicture4", typeof(Sound)), ("Menupicture6", typeof(Setup)), ("Menupicture7", typeof(TimeAdjust)), ("Menupicture1", typeof(DD)), ("Menupicture3", typeof(Word)) };
                foreach (var (picture, type) in windows)
                {
                    var menu = VisibleMenu();
                    Form opened = null;
                    int icons = 0;
                    string[] text = null;
                    Ui.OnDialog(f =>
                    {
                        opened = f;
                        // An empty program shows only its start and end icons, so 2 means nothing
                        // came from the cache.
                        if (f is DD) icons = Ui.Get<Panel>(f, "Icon_Panel").Controls.OfType<PictureBox>().Count();
                        if (f is Word) text = Ui.Get<TextBox>(f, "Program_Text").Lines;
                        f.Close();
                    });
                    // Every Menu picture shares one handler, and the sender decides which window
                    // opens.
                    Ui.Call(menu, "Menupicture1_Click", Ui.Get(menu, picture), EventArgs.Empty);
                    Assert.IsType(type, opened);
                    Assert.False(menu.Visible);
                    Assert.NotSame(menu, VisibleMenu());
                    // opened from the Menu, STEP1 and STEP3 show an empty program (start and end), not the cache
                    if (type == typeof(DD)) Assert.Equal(2, icons);
                    if (type == typeof(Word)) Assert.Equal(new[] { "スタート", "エンド" }, text);
                }
            });
        }

        [Fact]
        public void The_Menu_close_button_ends_the_program_also_after_a_window_went_back_to_the_Menu()
        {
            Ui.Run(() =>
            {
                bool ended = RunProgram(menu =>
                {
                    Ui.OnDialog(f => f.Close());
                    Ui.Call(menu, "Menupicture1_Click", Ui.Get(menu, "Menupicture4"), EventArgs.Empty);
                    var back = VisibleMenu();
                    Assert.NotSame(menu, back);
                    // The close button is wired through pictureBox6_Click with pictureBox8 as its
                    // sender. It is used on the second Menu, because the first one is hidden.
                    Ui.Click(back, "pictureBox6_Click", "pictureBox8");
                });
                Assert.True(ended);
                Assert.Empty(Application.OpenForms);
            });
        }

        /// <summary>start → LED → sound → end.</summary>
        static Fro Straight()
        {
            var fro = CanvasTests.Chart(2, 5);
            CanvasTests.Join(fro, 0, 2);
            CanvasTests.Join(fro, 2, 3);
            CanvasTests.Join(fro, 3, 1);
            return fro;
        }

        [Fact]
        public void A_program_switches_from_Fro_to_STEP3_text_and_to_STEP1_icons_whatever_the_cache_held()
        {
            Ui.Run(() =>
            {
                // start → loop → if (yes: sound, no: timer) → end of loop → end
                var fro = CanvasTests.Open();
                CanvasTests.Drop(fro, 0, 50, 10);
                CanvasTests.Drop(fro, 1, 50, 410);
                CanvasTests.Drop(fro, 9, 50, 90);
                CanvasTests.Drop(fro, 8, 50, 170);
                CanvasTests.Drop(fro, 5, 50, 250);
                CanvasTests.Drop(fro, 6, 250, 250);
                // Command kind 1 makes this second loop block the end of the loop.
                CanvasTests.Drop(fro, 9, 50, 330, Kind(1));
                CanvasTests.Join(fro, 0, 2);
                CanvasTests.Join(fro, 2, 3);
                CanvasTests.Join(fro, 3, 4);
                // second: true joins from the if block's other branch, the "no" side that leads to
                // the timer.
                CanvasTests.Join(fro, 3, 5, second: true);
                CanvasTests.Join(fro, 4, 6);
                CanvasTests.Join(fro, 5, 6);
                CanvasTests.Join(fro, 6, 1);
                // Both step items share one handler, and the sender chooses STEP3.
                Ui.Click(fro, "STEP1アイコンで表示ToolStripMenuItem_Click", "STEP3文字で表示ToolStripMenuItem");
                Ui.Pump();
                Assert.True(fro.IsDisposed);
                Assert.Empty(Application.OpenForms.OfType<Menu>());
                Assert.Equal(new[]
                {
                    "スタート",
                    "　繰り返し 1回",
                    "　　もし SW=ON？ ならば",
                    "　　　確認音１",
                    "　　そうでなければ",
                    "　　　動作停止1秒",
                    "　　ここまで",
                    "　繰返終了位置",
                    "エンド",
                }, Ui.Get<TextBox>(Last<Word>(), "Program_Text").Lines);
                Assert.False(MyConst.Change_Step);

                // a shorter program after the longer one in cache.sf17
                fro = Straight();
                Ui.Click(fro, "STEP1アイコンで表示ToolStripMenuItem_Click", "STEP1アイコンで表示ToolStripMenuItem");
                Ui.Pump();
                Assert.True(fro.IsDisposed);
                var icons = Ui.Get<Panel>(Last<DD>(), "Icon_Panel").Controls;
                // There are four pictures: start, LED, sound and end. Leftover icons from the
                // longer cached program would raise the count.
                Assert.Equal(4, icons.OfType<PictureBox>().Count());
                // Only the two command icons carry a label.
                Assert.Equal(new[] { "ﾌﾙｶﾗｰLED 0.25秒", "確認音１" }, icons.OfType<Label>().Select(l => l.Text));
                Assert.False(MyConst.Change_Step);
            });
        }

        [Fact]
        public void A_program_with_an_if_stays_out_of_STEP1_and_one_with_an_error_switches_nowhere()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Chart(8);     // start → if (both branches) → end
                CanvasTests.Join(fro, 0, 2);
                CanvasTests.Join(fro, 2, 1);
                // Both branches of the if lead to end, which is valid in the chart but cannot be
                // shown as STEP1 icons.
                CanvasTests.Join(fro, 2, 1, second: true);
                Ui.Answer(DialogResult.OK);
                Ui.Click(fro, "STEP1アイコンで表示ToolStripMenuItem_Click", "STEP1アイコンで表示ToolStripMenuItem");
                Ui.Pump();
                Assert.Equal(new[] { "アイコンステップで開くことが出来ません。" }, Ui.Messages);
                Assert.False(fro.IsDisposed);
                Assert.Null(Last<DD>());
                Assert.False(MyConst.Change_Step);

                Ui.Messages.Clear();
                var broken = CanvasTests.Chart(5);   // nothing joined
                // Two message boxes follow: the join error, then the refusal to switch.
                Ui.Answer(DialogResult.OK, 2);
                Ui.Click(broken, "STEP1アイコンで表示ToolStripMenuItem_Click", "STEP3文字で表示ToolStripMenuItem");
                Ui.Pump();
                Assert.Equal(new[] { "プログラムがきちんと結ばれておりません。プログラムを確認して下さい。", "プログラムが正しくないので他のステップで開くことが出来ません。" }, Ui.Messages);
                Assert.False(broken.IsDisposed);
                Assert.Null(Last<Word>());
            });
        }

        [Fact]
        public void A_report_shows_the_routine_pictures_and_fields_keeps_edits_and_prints_them()
        {
            Ui.Run(() =>
            {
                var fields = new[] { ("reponen", "NenBox"), ("repokumi", "KumiBox"), ("repoban", "BanBox"), ("reponame", "NameBox"), ("repotitle", "TitleBox"),
                                     ("repokoso", "KosoBox"), ("reposiyou", "SiyouBox"), ("repokuhu", "KuhuBox"), ("repokanso", "KansoBox") };
                foreach (var (field, _) in fields) typeof(MyConst).GetField(field).SetValue(null, field + "の内容");
                var fro = CanvasTests.Chart(5);
                CanvasTests.Join(fro, 0, 2);
                CanvasTests.Join(fro, 2, 1);
                Ui.Get<ComboBox>(fro, "Routine_Combo").SelectedIndex = 1;
                CanvasTests.Drop(fro, 0, 50, 10);
                // The routine picture has to include a block this far right.
                CanvasTests.Drop(fro, 5, 640, 100);   // near the right edge of the canvas
                Ui.Click(fro, "レポート作成ToolStripMenuItem_Click");
                Ui.Pump();

                // Routine 0 holds the first chart and routine 1 the blocks dropped after the
                // switch. No third routine has content, so no third picture is made.
                Assert.True(File.Exists(Temp("Report\\Routine0.jpg")) && File.Exists(Temp("Report\\Routine1.jpg")));
                Assert.False(File.Exists(Temp("Report\\Routine2.jpg")));
                var report = Last<Report>();
                Assert.Equal(2, Ui.Get<Panel>(report, "Picture_Panel").Controls.Count);
                foreach (var (field, box) in fields)
                {
                    var text = Ui.Get<TextBox>(report, box);
                    Assert.Equal(field + "の内容", text.Text);
                    text.Text = box + "に書いた";
                    // Editing a report box writes straight back to its MyConst field, with no save
                    // step.
                    Assert.Equal(box + "に書いた", typeof(MyConst).GetField(field).GetValue(null));
                }

                // the preview opens on the report's page; without a printer Mono says "No printers are installed." in it
                Form preview = null;
                Ui.OnDialog(f => preview = f);
                Ui.Answer(DialogResult.OK);
                var closer = new Timer { Interval = 1000 };
                // Print_Button_Click blocks in ShowDialog, so this timer keeps polling until the
                // preview exists and then closes it.
                closer.Tick += (s, e) => { if (preview == null) return; closer.Stop(); preview.Close(); };
                closer.Start();
                Ui.Click(report, "Print_Button_Click");
                Assert.Same(Ui.Get(report, "printDocument1"), Assert.IsType<PrintPreviewDialog>(preview).Document);

                // the page: the fields as text at the top, the routine pictures (canvas colour) below
                var page = new Bitmap(850, 1100);
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // PrintPage is called directly to draw onto a bitmap. Its bounds are in
                    // hundredths of an inch, so 850 × 1100 is an 8.5 × 11 inch page with 50
                    // margins.
                    Ui.Call(report, "printDocument1_PrintPage", Ui.Get(report, "printDocument1"),
                        new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null));
                }
                // Dark pixels near the top come from the field text.
                Assert.True(Any(page, 50, 80, c => c.R < 100));
                // This colour band is the canvas colour of the routine pictures.
                Assert.True(Any(page, 300, 1050, c => c.R > 200 && c.R < 240 && c.B > 240));
            });
        }

        [Fact]
        public void A_report_without_a_program_says_so_even_with_old_pictures_left()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Open();
                // a picture left from an earlier report
                Directory.CreateDirectory(Temp("Report"));
                // A stale JPEG in the Report folder must not count as a program.
                using (var jpg = File.Create(Temp("Report\\Routine0.jpg")))
                    new Bitmap(20, 20).Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
                Ui.Answer(DialogResult.OK);
                Ui.Click(fro, "レポート作成ToolStripMenuItem_Click");
                Assert.Equal(new[] { "プログラムがない為レポート作成出来ません。" }, Ui.Messages);
                Assert.Null(Last<Report>());
            });
        }

        [Fact]
        public void Clock_time_alarm_and_sound_program_reach_the_clock()
        {
            Ui.Run(() =>
            {
                // Three message boxes follow, one per send; the sound message is the third.
                Ui.Answer(DialogResult.OK, 3);
                var time = new TimeAdjust();
                time.Show();
                Ui.Click(time, "Send_Button_Click");
                byte[] t = Frame(241);
                Assert.Equal("時刻 " + $"{t[0]:D2}:{t[1]:D2}:{t[2]:D2}" + " を送信しました。", Ui.Messages[0]);
                // A frame sent just before midnight and read just after gives a negative
                // difference. For example, 23:59:59 against 00:00:01 gives -86398, and adding
                // 86400 makes it 2 s.
                double ago = (DateTime.Now.TimeOfDay - new TimeSpan(t[0], t[1], t[2])).TotalSeconds;   // it is the PC's time
                Assert.InRange(ago < 0 ? ago + 86400 : ago, 0, 5);

                var setup = new Setup();
                setup.Show();
                Ui.Get<ComboBox>(setup, "Hour_Combo").SelectedIndex = 7;
                Ui.Get<ComboBox>(setup, "Minute_Combo").SelectedIndex = 45;
                Ui.Click(setup, "Send_Button_Click");
                // The combo indices are sent as they are: index 7 becomes hour 7 and index 45
                // becomes minute 45.
                Assert.Equal(new byte[] { 7, 45 }, Frame(242));

                var sound = new Sound();
                sound.Show();
                var pitch = Ui.Get<ComboBox>(sound, "Pitch_Combo");
                var length = Ui.Get<ComboBox>(sound, "Length_Combo");
                foreach (var (p, l) in new[] { (2, 0), (8, 7), (4, 3) })
                {
                    pitch.SelectedIndex = p;
                    length.SelectedIndex = l;
                    Ui.Click(sound, "Add_Button_Click");
                }
                var list = Ui.Get<ListBox>(sound, "Sound_List");
                list.SelectedIndex = 1;
                Ui.Click(sound, "Delete_Button_Click");
                // Deleting index 1 removes the (8,7) note, so the two remaining notes keep their
                // order.
                Assert.Equal(new[] { "ミ  0.25秒", "ソ  1.00秒" }, list.Items.Cast<string>());
                Ui.Click(sound, "Send_Button_Click");
                // The first byte is the note count (2). Each note follows as its pitch index and
                // its length index plus one: (2,0) becomes 2,1 and (4,3) becomes 4,4.
                Assert.Equal(new byte[] { 2, 2, 1, 4, 4 }, Frame(243));
                Assert.Equal("音プログラムを送信しました。", Ui.Messages[2]);
            });
        }

        [Fact]
        public void An_empty_sound_program_sends_nothing_and_the_33rd_note_is_refused()
        {
            Ui.Run(() =>
            {
                var sound = new Sound();
                sound.Show();
                Ui.Answer(DialogResult.OK, 2);
                Ui.Click(sound, "Send_Button_Click");
                Assert.Null(Frame(243));
                for (int i = 0; i < 33; i++) Ui.Click(sound, "Add_Button_Click");
                Assert.Equal(new[] { "音プログラムが空なので送信しません。", "音符は32個までです。" }, Ui.Messages);
                Assert.Equal(32, Ui.Get<ListBox>(sound, "Sound_List").Items.Count);
                // delete with no note chosen does nothing
                Ui.Click(sound, "Delete_Button_Click");
                Assert.Equal(32, Ui.Get<ListBox>(sound, "Sound_List").Items.Count);
            });
        }

        [Fact]
        public void A_character_picked_in_Chara_Disp_ends_up_in_the_display_command()
        {
            Ui.Run(() =>
            {
                var fro = CanvasTests.Open();
                CanvasTests.Drop(fro, 11, 50, 90, d =>
                {
                    // Ui's timer does not tick again while it answers Fro_Para: a second timer answers the nested dialog
                    var pick = new Timer { Interval = 50 };
                    pick.Tick += (s, e) =>
                    {
                        var c = Last<Chara_Disp>();
                        if (c == null || !c.Visible) return;
                        pick.Stop();
                        // The nested Chara_Disp is answered by picking the picture named "123".
                        Ui.Call(c, "Chara_Picture_Click", Ui.Find<PictureBox>(c, "123"), EventArgs.Empty);
                    };
                    pick.Start();
                    Ui.Call(d, "Chara_Picture_Click", Ui.Find<PictureBox>(d, "Para_Picture1"), EventArgs.Empty);
                    Ui.Call(d, "OK_Button_Click", null, EventArgs.Empty);
                });
                Assert.Equal("display", Cmd.Of(fro, 0, 1).Command_Name);
                // Only the first slot (Para_Picture1) was picked, so 123 lands in the second field
                // while the other slots keep 121.
                Assert.Equal("0,121,123,121,121", string.Join(",", Cmd.Of(fro, 0, 1).Para.Split(',').Take(5)));
            });
        }

        [Fact]
        public void The_sent_data_view_shows_the_share_list()
        {
            Ui.Run(() =>
            {
                var fro = Straight();
                string[] lines = null;
                Ui.OnDialog(d => { lines = Ui.Get<TextBox>(d, "Data_TextBox").Lines; Ui.Click(d, "Close_Button_Click"); });
                Ui.Click(fro, "送信データの表示ToolStripMenuItem_Click");
                // The list is framed by START and END, with one line for each command in chart
                // order.
                Assert.Equal(new[] { "START", "2,0,0,0,0,1,0", "5,0,0,0,0,0,0", "END" }, lines);
            });
        }
    }
}
