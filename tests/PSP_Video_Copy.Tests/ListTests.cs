/*
 * Drives the main form against real temporary folders: the Ui helpers make files, open the form on
 * a folder, and read back the list views. The PC list is filled when the form opens, but the Psp
 * list only changes when timer_Tick runs, so the tests call it by name instead of waiting.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace PSP_Video_Copy.Tests
{
    /// <summary>The PC list (list1_Reflesh) and the PSP list that the timer keeps (list2_Reflesh).</summary>
    public class ListTests
    {
        /// <summary>
        /// Returns the sorted name-column texts of rows that have an image; WinForms uses -1 for no
        /// image, so only videos with a same-named .jpg count.
        /// </summary>
        static string[] WithThumbnail(ListView list) =>
            list.Items.Cast<ListViewItem>().Where(r => r.ImageIndex >= 0).Select(r => r.SubItems[1].Text).OrderBy(n => n).ToArray();

        [Fact]
        public void PcListShowsVideosWithSizeAndThumbnailOfFolderOrSubfolder()
        {
            string pc = Ui.NewFolder(), sub = Ui.NewFolder(pc);
            Ui.Make(pc, "a.mp4", "a.jpg", "b.m4v", "c.mp4", "c.jpg", "notes.txt");
            Ui.Make(sub, "s.mp4");
            var form = Ui.Open(pc);
            var list = Ui.Get<ListView>(form, "mp4ListView");

            // Only the .mp4 and .m4v files appear; the .jpg and .txt files and the subfolder's
            // video are left out.
            Assert.Equal(new[] { "a.mp4", "b.m4v", "c.mp4" }, Ui.Rows(list));
            Assert.All(list.Items.Cast<ListViewItem>(), row => Assert.Equal("1.5 MB", row.SubItems[2].Text));
            Assert.Equal(new[] { "a.mp4", "c.mp4" }, WithThumbnail(list));

            var combo = Ui.Get<ComboBox>(form, "mp4ComboBox");
            // A subfolder's combo entry reads parent\child; picking it shows that folder's videos
            // alone.
            combo.SelectedIndex = combo.Items.IndexOf(Path.GetFileName(pc) + @"\" + Path.GetFileName(sub));
            Assert.Equal(new[] { "s.mp4" }, Ui.Rows(list));
            form.Close();
        }

        [Fact]
        public void TimerFindsPspListsVideoWithFreeSpaceAndEmptiesListWhenGone()
        {
            var form = Ui.Open(Ui.NewFolder());
            var list = Ui.Get<ListView>(form, "pspListView");
            using (new Psp())
            {
                Ui.Make(Psp.Video, "d.mp4", "d.jpg", "e.m4v");
                // Called by hand after the files are made, since nothing else refreshes the Psp
                // list here.
                Ui.Call(form, "timer_Tick");
                Assert.Equal(new[] { "d.mp4", "e.m4v" }, Ui.Rows(list));
                Assert.Equal(new[] { "d.mp4" }, WithThumbnail(list));
                Assert.Matches(new Regex(@"^[1-9]\d*\.\d MB$"), Ui.Get<RichTextBox>(form, "textBox1").Text);
            }
            // The Psp folder is gone after disposal, so this tick must empty the list and copying
            // must answer only with the not-connected message.
            Ui.Call(form, "timer_Tick");
            Assert.Empty(list.Items);
            Assert.Equal(new[] { "PSPが接続されていません。" }, Ui.Call(form, "copyButton_Click"));
            form.Close();
        }
    }
}
