/*
 * Checks what the form takes from Settings.Default when it starts: the saved window place and the
 * video folder kept as MP4Folder. Ui.Answer and Ui.Call return the message texts the form showed,
 * in order, so the tests can check which prompt came first.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PSP_Video_Copy.Properties;
using Xunit;

namespace PSP_Video_Copy.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOpensWithIconAtSavedPlaceAndAsksForFolder()
        {
            // Set before opening, so the form has to read it at start.
            Settings.Default.MyLocation = new Point(120, 80);
            MainForm form = null;
            // Opening with no folder makes the form prompt for one.
            var said = Ui.Answer(() => form = Ui.Open(null));

            Assert.Equal("MPEG4ファイルの有るフォルダを選択してください。", said[0]);
            Assert.Equal(2, said.Count); // then the folder dialog, closed unanswered
            Assert.True(form.Visible);
            Assert.Equal(16, form.Icon.Width);
            Assert.Equal(new Point(120, 80), form.Location);
            form.Close();
        }

        [Fact]
        public void ChosenFolderAndPlaceComeBackAtNextStart()
        {
            string chosen = Ui.NewFolder();
            Ui.Make(chosen, "a.mp4");
            var form = Ui.Open(Ui.NewFolder());
            // フォルダ選択, its dialog cancelled, then the folder picked when it asks again
            var said = Ui.Call(form, "fldrButton_Click", null, null, chosen);
            Assert.Equal("MPEG4ファイルの有るフォルダを選択してください。", said[1]);
            Assert.Equal(Path.GetFileName(chosen), Ui.Get<ComboBox>(form, "mp4ComboBox").Items[0]);
            Assert.Equal(new[] { "a.mp4" }, Ui.Rows(Ui.Get<ListView>(form, "mp4ListView")));
            form.Location = new Point(200, 150);
            form.Close();

            // Reload discards in-memory values, so the asserts below pass only if closing saved
            // both the folder and the place.
            Settings.Default.Reload();
            form = Ui.Show(new MainForm());
            Assert.Equal(chosen, Ui.Get<string>(form, "MP4Folder"));
            Assert.Equal(new Point(200, 150), form.Location);
            form.Close();
        }
    }
}
