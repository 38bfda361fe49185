/*
 * Runs copy, move and delete between a temporary PC folder and the Psp fixture's video folder,
 * then checks the files on disk and the list rows after each click. Each action uses the checked
 * rows of the list that was checked last. So every test acts from the PC list first and then from
 * the Psp list. A video takes its same-named .jpg thumbnail along; unchecked files stay where they
 * are.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PSP_Video_Copy.Tests
{
    /// <summary>Copy (copyButton), move (moveButton) and delete (deltButton), on the side used last.</summary>
    public class TransferTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own empty PC folder.
        /// </summary>
        readonly string pc = Ui.NewFolder();

        /// <summary>Starts on the PC folder holding pcFiles; the timer finds the PSP holding pspFiles.</summary>
        MainForm Start(string[] pcFiles, params string[] pspFiles)
        {
            // The files are made before the form opens so its first listing sees them. The tick
            // then fills the Psp list, so Start must run inside a Psp scope.
            Ui.Make(pc, pcFiles);
            Ui.Make(Psp.Video, pspFiles);
            var form = Ui.Open(pc);
            Ui.Call(form, "timer_Tick");
            return form;
        }

        [Fact]
        public void CopyTakesCheckedVideosWithThumbnailsBothWays()
        {
            using (new Psp())
            {
                var form = Start(new[] { "a.mp4", "a.jpg", "b.m4v", "b.jpg", "c.mp4" }, "d.mp4", "d.jpg");

                Ui.Check(Ui.Get<ListView>(form, "mp4ListView"), "a.mp4", "b.m4v");
                Assert.Empty(Ui.Call(form, "copyButton_Click"));
                Assert.Equal(new[] { "a.jpg", "a.mp4", "b.jpg", "b.m4v", "d.jpg", "d.mp4" }, Ui.Files(Psp.Video));
                Assert.Equal(new[] { "a.mp4", "b.m4v", "d.mp4" }, Ui.Rows(Ui.Get<ListView>(form, "pspListView")));

                // Checking the Psp list makes it the source, so this copy goes to the PC. The Psp
                // keeps all six of its files.
                Ui.Check(Ui.Get<ListView>(form, "pspListView"), "d.mp4");
                Assert.Empty(Ui.Call(form, "copyButton_Click"));
                Assert.Equal(new[] { "a.jpg", "a.mp4", "b.jpg", "b.m4v", "c.mp4", "d.jpg", "d.mp4" }, Ui.Files(pc));
                Assert.Equal(6, Ui.Files(Psp.Video).Length);
                form.Close();
            }
        }

        [Fact]
        public void CopyThatDoesNotFitCopiesNothing()
        {
            using (new Psp())
            {
                using (var big = File.Create(Path.Combine(pc, "big.mp4")))
                {
                    // The file is one byte over the free space, so a.mp4 plus this file can never
                    // fit. The whole copy is refused, not just the big file.
                    big.SetLength(new DriveInfo(Psp.Video).AvailableFreeSpace + 1); // sparse
                }
                var form = Start(new[] { "a.mp4" });

                Ui.Check(Ui.Get<ListView>(form, "mp4ListView"), "a.mp4", "big.mp4");
                var said = Ui.Call(form, "copyButton_Click");
                Assert.StartsWith("空き容量が不足しています。", Assert.Single(said));
                Assert.Empty(Ui.Files(Psp.Video));
                form.Close();
            }
        }

        [Fact]
        public void MoveTakesVideosToPspAndBackRefusingNameOnPc()
        {
            using (new Psp())
            {
                var form = Start(new[] { "a.mp4", "a.jpg", "b.m4v", "e.mp4" }, "d.mp4", "d.jpg", "e.mp4");

                Ui.Check(Ui.Get<ListView>(form, "mp4ListView"), "a.mp4", "b.m4v");
                Assert.Empty(Ui.Call(form, "moveButton_Click"));
                Assert.Equal(new[] { "e.mp4" }, Ui.Files(pc));
                Assert.Equal(new[] { "a.jpg", "a.mp4", "b.m4v", "d.jpg", "d.mp4", "e.mp4" }, Ui.Files(Psp.Video));

                // Only e.mp4 is refused, because that name is already on the PC. d.mp4 moves with
                // d.jpg, and e.mp4 stays on the Psp.
                Ui.Check(Ui.Get<ListView>(form, "pspListView"), "d.mp4", "e.mp4");
                var said = Ui.Call(form, "moveButton_Click");
                Assert.Equal(new[] { "e.mp4 と同名のファイルが有ります。" }, said);
                Assert.Equal(new[] { "d.jpg", "d.mp4", "e.mp4" }, Ui.Files(pc));
                Assert.Equal(new[] { "a.jpg", "a.mp4", "b.m4v", "e.mp4" }, Ui.Files(Psp.Video));
                Assert.Equal(new[] { "d.mp4", "e.mp4" }, Ui.Rows(Ui.Get<ListView>(form, "mp4ListView")));
                form.Close();
            }
        }

        [Fact]
        public void DeleteRemovesCheckedVideosWithThumbnailsOnEachSide()
        {
            using (new Psp())
            {
                var form = Start(new[] { "a.mp4", "a.jpg", "b.m4v", "c.mp4" }, "d.mp4", "d.jpg", "f.mp4");

                Ui.Check(Ui.Get<ListView>(form, "mp4ListView"), "a.mp4", "b.m4v");
                Assert.Empty(Ui.Call(form, "deltButton_Click"));
                Assert.Equal(new[] { "c.mp4" }, Ui.Files(pc));
                Assert.Equal(new[] { "c.mp4" }, Ui.Rows(Ui.Get<ListView>(form, "mp4ListView")));

                Ui.Check(Ui.Get<ListView>(form, "pspListView"), "d.mp4");
                // Deleting from the Psp side leaves the PC files untouched; f.mp4 was not checked.
                Assert.Empty(Ui.Call(form, "deltButton_Click"));
                Assert.Equal(new[] { "f.mp4" }, Ui.Files(Psp.Video));
                Assert.Equal(new[] { "c.mp4" }, Ui.Files(pc));
                form.Close();
            }
        }
    }
}
