/*
 * Drives MainForm's folder combo boxes through their add-subfolder entry, with Ui.Answer typing
 * each name into the dialog that the selection opens. A new name must create the folder under the
 * root and select it as root\name, with the root kept at index 0. An existing or empty name must
 * create nothing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PSP_Video_Copy.Tests
{
    public class SubfolderTests
    {
        [Fact]
        public void AddingSubfolderCreatesAndSelectsItKeepingTopFolderAndRefusesExistingName()
        {
            string pc = Ui.NewFolder(), top = Path.GetFileName(pc);
            Directory.CreateDirectory(Path.Combine(pc, "old"));
            var form = Ui.Open(pc);
            var combo = Ui.Get<ComboBox>(form, "mp4ComboBox");

            Assert.Single(Ui.Answer(() => combo.SelectedIndex = combo.Items.IndexOf("※サブフォルダの追加"), "new"));
            Assert.True(Directory.Exists(Path.Combine(pc, "new")));
            Assert.Equal(top + @"\new", combo.Text);
            Assert.Equal(top, combo.Items[0]);

            // For an existing name, the refusal message must be the last dialog, shown after the
            // input dialog.
            var said = Ui.Answer(() => combo.SelectedIndex = combo.Items.IndexOf("※サブフォルダの追加"), "old");
            Assert.Equal("同名のサブフォルダーが既に有ります。", said.Last());
            // An empty name opens only the input dialog and changes nothing.
            Assert.Single(Ui.Answer(() => combo.SelectedIndex = combo.Items.IndexOf("※サブフォルダの追加"), ""));
            Assert.Equal(new[] { "new", "old" }, Directory.GetDirectories(pc).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(top + @"\new", combo.Text);

            using (new Psp())
            {
                // Calling the tick handler directly lets the form find the device folders that
                // were just created.
                Ui.Call(form, "timer_Tick");
                var psp = Ui.Get<ComboBox>(form, "pspComboBox");
                Assert.Single(Ui.Answer(() => psp.SelectedIndex = psp.Items.IndexOf("※サブフォルダの追加"), "new"));
                Assert.True(Directory.Exists(Path.Combine(Psp.Video, "new")));
                Assert.Equal(@"VIDEO\new", psp.Text);
                Assert.Equal("VIDEO", psp.Items[0]);
            }
            form.Close();
        }
    }
}
