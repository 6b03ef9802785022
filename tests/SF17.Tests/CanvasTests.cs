using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SF17.Tests
{
    /// <summary>The flowchart canvas (arrows, selection, align, delete, copy, undo/redo, routines).</summary>
    public class CanvasTests
    {
        /// <summary>
        /// The form must be shown and given time to pump messages before its handlers are called
        /// directly.
        /// </summary>
        internal static Fro Open()
        {
            var fro = new Fro();
            fro.Show();
            Ui.Pump(100);
            return fro;
        }

        /// <summary>Drops palette item `kind` at canvas point (x, y); items 2–11 answer Fro_Para with its defaults.</summary>
        internal static void Drop(Fro fro, int kind, int x, int y, System.Action<Form> dialog = null)
        {
            // The dropped palette item is chosen through Drag_No, as a string; the bitmap below
            // only gives the drop data a Bitmap format.
            Ui.Set(fro, "Drag_No", kind.ToString());
            var panel = Ui.Get<PictureBox>(fro, "DropPanel");
            // DragEventArgs carries screen coordinates, so the canvas point is converted first.
            Point p = panel.PointToScreen(new Point(x, y));
            // Start (0) and end (1) open no dialog. For the rest, the handler must be queued
            // before the drop, since the dialog opens while DropPanel_DragDrop is still running.
            if (kind >= 2)
                Ui.OnDialog(dialog ?? (d => Ui.Call(d, "OK_Button_Click", null, System.EventArgs.Empty)));
            var data = new DataObject(DataFormats.Bitmap, new Bitmap(100, 50));
            Ui.Call(fro, "DropPanel_DragDrop", panel, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Copy));
        }

        static PictureBox Image(Fro fro, int n) => ((PictureBox[])Ui.Get(fro, "Drop_Image"))[n];

        static void Mouse(Fro fro, string handler, object sender, int x, int y, MouseButtons b = MouseButtons.Left) =>
            Ui.Call(fro, handler, sender, new MouseEventArgs(b, 1, x, y, 0));

        /// <summary>Drags a line from command `from`'s bottom handle (or the if's right handle) onto command `to`.</summary>
        internal static void Join(Fro fro, int from, int to, bool second = false)
        {
            // Both commands are looked up in the routine currently on the canvas.
            Cmd a = Cmd.Of(fro, Ui.Get<int>(fro, "Access_Routine"), from), b = Cmd.Of(fro, Ui.Get<int>(fro, "Access_Routine"), to);
            var pic = Image(fro, from);
            // In a 100×50 command image, (95,25) is the middle of the right edge and (50,45) the
            // bottom centre.
            if (second) Mouse(fro, "Drop_ImageMouseDown", pic, 95, 25);
            else Mouse(fro, "Drop_ImageMouseDown", pic, 50, 45);
            // Mouse positions are relative to the source image, so the target's centre is shifted
            // by the source's origin: from (50,10) to (50,100) this is (50,115).
            Mouse(fro, "Drop_ImageMouseMove", pic, b.x + 50 - a.x, b.y + 25 - a.y);
            Mouse(fro, "Drop_ImageMouseUp", pic, b.x + 50 - a.x, b.y + 25 - a.y);
        }

        /// <summary>Drags a selection rectangle on the empty canvas.</summary>
        internal static void Select(Fro fro, int x1, int y1, int x2, int y2)
        {
            var panel = Ui.Get<PictureBox>(fro, "DropPanel");
            Mouse(fro, "DropPanel_MouseDown", panel, x1, y1);
            Mouse(fro, "DropPanel_MouseMove", panel, x2, y2);
            Mouse(fro, "DropPanel_MouseUp", panel, x2, y2);
        }

        static Color Pixel(Fro fro, int x, int y) => ((Bitmap)Ui.Get<PictureBox>(fro, "DropPanel").Image).GetPixel(x, y);

        /// <summary>
        /// Any pixel below 80 in all three channels counts as part of an arrow, so slightly blended
        /// edges still match.
        /// </summary>
        static bool IsLine(Color c) => c.R < 80 && c.G < 80 && c.B < 80;

        /// <summary>start(0) at (50,10), end(1) at (50,330), kinds 2.. placed one under another from (50,90).</summary>
        internal static Fro Chart(params int[] kinds)
        {
            var fro = Open();
            Drop(fro, 0, 50, 10);
            // End is dropped before the listed kinds, so it is always command 1 and they start at
            // 2. Chart(5, 6) puts sound at y 90, timer at y 170 and end at y 250.
            Drop(fro, 1, 50, 90 + 80 * kinds.Length);
            for (int i = 0; i < kinds.Length; i++) Drop(fro, kinds[i], 50, 90 + 80 * i);
            return fro;
        }

        [Fact]
        public void Joining_commands_sets_links_and_draws_arrows_including_both_branches_of_an_if()
        {
            Ui.Run(() =>
            {
                var fro = Open();
                Drop(fro, 0, 50, 10);      // 0 start
                Drop(fro, 8, 50, 100);     // 1 if
                Drop(fro, 5, 50, 200);     // 2 sound (yes)
                Drop(fro, 6, 250, 200);    // 3 timer (no)
                Drop(fro, 1, 50, 300);     // 4 end
                Join(fro, 0, 1);
                Join(fro, 1, 2);
                Join(fro, 1, 3, second: true);
                Join(fro, 2, 4);
                Join(fro, 3, 4);

                Assert.Equal("1", Cmd.Of(fro, 0, 0).Next_No);
                Assert.Equal("2", Cmd.Of(fro, 0, 1).Next_No);
                Assert.Equal("3", Cmd.Of(fro, 0, 1).Next_No2);
                Assert.Equal("2,3", Cmd.Of(fro, 0, 4).Before_No);
                // The start's bottom is at (100,60) and the if's top at (100,100).
                Assert.True(IsLine(Pixel(fro, 100, 80)));       // start -> if, below start
                Assert.True(IsLine(Pixel(fro, 100, 170)));      // if -> sound
                Assert.False(IsLine(Pixel(fro, 400, 80)));      // nothing elsewhere
                // the if's second arrow leaves its right middle (150,125) towards the timer's top (300,200)
                Assert.True(IsLine(Pixel(fro, 225, 162)) || IsLine(Pixel(fro, 225, 163)));

                // joining the same pair again does not repeat it in Before_No
                Join(fro, 2, 4);
                // Joining again moves 2 to the end of the list instead of adding it twice, so
                // "2,3" becomes "3,2".
                Assert.Equal("3,2", Cmd.Of(fro, 0, 4).Before_No);
                // a line that ends on the empty canvas or on a start joins nothing
                Join(fro, 3, 0);
                // The timer's link to end stays, because a start cannot be a target.
                Assert.Equal("4", Cmd.Of(fro, 0, 3).Next_No);
            });
        }

        [Fact]
        public void Moving_a_command_moves_its_arrows_and_undo_redo_put_it_back_and_again()
        {
            Ui.Run(() =>
            {
                var fro = Chart(5);     // start, end(1), sound(2)
                Join(fro, 0, 2);
                var pic = Image(fro, 2);
                Mouse(fro, "Drop_ImageMouseDown", pic, 20, 20);
                // The image is dragged 200 pixels right, so x goes from 50 to 250.
                Mouse(fro, "Drop_ImageMouseMove", pic, 220, 20);
                Mouse(fro, "Drop_ImageMouseUp", pic, 220, 20);
                Assert.Equal(250, Cmd.Of(fro, 0, 2).x);
                // the arrow now runs from start (100,60) to the sound's top (300,90)
                Assert.True(IsLine(Pixel(fro, 200, 75)));
                // This pixel lies on the old straight path from (100,60) to (100,90).
                Assert.False(IsLine(Pixel(fro, 100, 85)));

                Ui.Click(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal(50, Cmd.Of(fro, 0, 2).x);
                Assert.True(IsLine(Pixel(fro, 100, 85)));
                Ui.Click(fro, "やり直すToolStripMenuItem_Click");
                Assert.Equal(250, Cmd.Of(fro, 0, 2).x);
            });
        }

        [Fact]
        public void Rectangle_selects_the_commands_inside_it_and_the_align_menus_act_on_them()
        {
            Ui.Run(() =>
            {
                var fro = Open();
                Drop(fro, 5, 40, 10);
                Drop(fro, 5, 90, 100);
                Drop(fro, 5, 60, 300);
                Drop(fro, 5, 500, 500);   // outside the rectangle
                // The corners are given in reverse order; the test expects the same selection as
                // from (20,5) to (300,400).
                Select(fro, 300, 400, 20, 5);    // dragged from bottom right to top left
                Assert.Equal(new[] { "1", "2", "3" }, Ui.Get<System.Collections.Generic.List<string>>(fro, "Click_No"));

                // Both align items share one handler, and the sender decides which alignment runs.
                Ui.Click(fro, "左揃えToolStripMenuItem_Click", "左揃えToolStripMenuItem");
                Assert.All(new[] { 1, 2, 3 }, n => Assert.Equal(40, Cmd.Of(fro, 0, n).x));
                Assert.Equal(500, Cmd.Of(fro, 0, 4).x);

                Select(fro, 20, 5, 300, 400);
                Ui.Click(fro, "左揃えToolStripMenuItem_Click", "均等揃えToolStripMenuItem");
                // Even spacing keeps the outer y values 10 and 300 and puts the middle one at (10
                // + 300) / 2 = 155.
                Assert.Equal(new[] { 10, 155, 300 }, new[] { Cmd.Of(fro, 0, 1).y, Cmd.Of(fro, 0, 2).y, Cmd.Of(fro, 0, 3).y });

                // a plain click on the canvas selects nothing
                var panel = Ui.Get<PictureBox>(fro, "DropPanel");
                // A down and up at the same point, with no move, clears the selection.
                Mouse(fro, "DropPanel_MouseDown", panel, 20, 5);
                Mouse(fro, "DropPanel_MouseUp", panel, 20, 5);
                Assert.Empty(Ui.Get<System.Collections.Generic.List<string>>(fro, "Click_No"));
            });
        }

        [Fact]
        public void Deleting_commands_and_arrows_unlinks_them_and_undo_redo_restore_each_step()
        {
            Ui.Run(() =>
            {
                var fro = Chart(5, 6);   // start0, end1, sound2 (y90), timer3 (y170)
                Join(fro, 0, 2);
                Join(fro, 2, 3);
                Join(fro, 3, 1);

                // The rectangle encloses only the timer, which spans (50,170) to (150,220).
                Select(fro, 30, 160, 160, 230);   // the timer
                Ui.Click(fro, "矢印を消すToolStripMenuItem_Click");
                // Removing the arrow leaves Next_No null but the target's Before_No as an empty
                // string.
                Assert.Null(Cmd.Of(fro, 0, 3).Next_No);
                Assert.Equal("", Cmd.Of(fro, 0, 1).Before_No);

                Select(fro, 30, 80, 160, 150);    // the sound
                // The deleted command's slot is cleared but not reused, and the links into and out
                // of it are removed.
                Ui.Click(fro, "命令の削除ToolStripMenuItem_Click");
                Assert.Null(Cmd.Of(fro, 0, 2).Command_Name);
                Assert.Null(Cmd.Of(fro, 0, 0).Next_No);
                Assert.Equal("", Cmd.Of(fro, 0, 3).Before_No);

                // Each undo reverts one edit, latest first: the delete, then the arrow removal.
                Ui.Click(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal("sound", Cmd.Of(fro, 0, 2).Command_Name);
                Assert.Equal("2", Cmd.Of(fro, 0, 0).Next_No);
                Ui.Click(fro, "元に戻すToolStripMenuItem_Click");
                Assert.Equal("1", Cmd.Of(fro, 0, 3).Next_No);
                Ui.Click(fro, "やり直すToolStripMenuItem_Click");
                // After a redo the link may be null or empty, so either one passes.
                Assert.True(string.IsNullOrEmpty(Cmd.Of(fro, 0, 3).Next_No));
                Ui.Click(fro, "やり直すToolStripMenuItem_Click");
                Assert.True(string.IsNullOrEmpty(Cmd.Of(fro, 0, 2).Command_Name));

                // a new edit after an undo leaves nothing to redo
                Ui.Click(fro, "元に戻すToolStripMenuItem_Click");
                // This new edit after an undo empties the redo list, so the next redo changes
                // nothing.
                Join(fro, 3, 1);
                Ui.Click(fro, "やり直すToolStripMenuItem_Click");
                Assert.Equal("sound", Cmd.Of(fro, 0, 2).Command_Name);
            });
        }

        [Fact]
        public void Copy_and_paste_a_selection_keeps_its_inner_arrow_and_can_be_pasted_again_and_undone()
        {
            Ui.Run(() =>
            {
                var fro = Chart(5, 6);
                Join(fro, 2, 3);
                Select(fro, 30, 80, 160, 230);
                Ui.Click(fro, "コピーToolStripMenuItem_Click");
                // The copies get the next free numbers, 4 and 5, and the inner arrow 2→3 becomes
                // 4→5.
                Ui.Click(fro, "貼り付けToolStripMenuItem_Click");
                Assert.Equal("sound", Cmd.Of(fro, 0, 4).Command_Name);
                Assert.Equal("timer", Cmd.Of(fro, 0, 5).Command_Name);
                Assert.Equal("5", Cmd.Of(fro, 0, 4).Next_No);
                // The copy lands at x 150 while the originals stay at 50.
                Assert.Equal(150, Cmd.Of(fro, 0, 4).x);

                // clicking elsewhere does not change what was copied
                Mouse(fro, "Drop_ImageMouseDown", Image(fro, 0), 20, 20);
                Mouse(fro, "Drop_ImageMouseUp", Image(fro, 0), 20, 20);
                Ui.Click(fro, "貼り付けToolStripMenuItem_Click");
                Assert.Equal("sound", Cmd.Of(fro, 0, 6).Command_Name);
                Assert.Equal("timer", Cmd.Of(fro, 0, 7).Command_Name);

                Ui.Click(fro, "元に戻すToolStripMenuItem_Click");
                // One undo removes the whole paste.
                Assert.Null(Cmd.Of(fro, 0, 6).Command_Name);
                Ui.Click(fro, "やり直すToolStripMenuItem_Click");
                Assert.Equal("7", Cmd.Of(fro, 0, 6).Next_No);
            });
        }

        [Fact]
        public void Switching_the_routine_shows_that_routines_commands_only()
        {
            Ui.Run(() =>
            {
                var fro = Chart(5);
                var combo = Ui.Get<ComboBox>(fro, "Routine_Combo");
                var panel = Ui.Get<PictureBox>(fro, "DropPanel");
                // Changing the combo switches Access_Routine; routine 2 starts with an empty
                // canvas.
                combo.SelectedIndex = 2;
                Assert.Equal(2, Ui.Get<int>(fro, "Access_Routine"));
                Assert.Empty(panel.Controls);
                Drop(fro, 0, 50, 10);
                Assert.Equal("start", Cmd.Of(fro, 2, 0).Command_Name);
                combo.SelectedIndex = 0;
                // Routine 0 shows its own start, end and sound only, not the start just dropped in
                // routine 2.
                Assert.Equal(3, panel.Controls.Count);
            });
        }
    }
}
