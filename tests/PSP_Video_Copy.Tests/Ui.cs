using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PSP_Video_Copy.Properties;

namespace PSP_Video_Copy.Tests
{
    /// <summary>
    /// Drives MainForm through its own handlers, as its events call them, and answers the modal
    /// dialogs that they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        /// <summary>Calls a handler as its event does; returns what the dialogs it opened said (see Answer).</summary>
        public static List<string> Call(object o, string handler, params string[] answers)
        {
            MethodInfo method = o.GetType().GetMethod(handler, Any);
            object args = Activator.CreateInstance(method.GetParameters()[1].ParameterType);
            return Answer(() => method.Invoke(o, new[] { null, args }), answers);
        }

        public static string NewFolder(string parent = null)
        {
            string folder = Path.Combine(parent ?? Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Makes each named file in folder: a small JPEG for a .jpg, else 1.5 MB of video.</summary>
        public static void Make(string folder, params string[] names)
        {
            foreach (string name in names)
            {
                string path = Path.Combine(folder, name);
                if (name.EndsWith(".jpg"))
                {
                    using (var image = new Bitmap(48, 36))
                    {
                        image.Save(path, ImageFormat.Jpeg);
                    }
                }
                else
                {
                    File.WriteAllBytes(path, new byte[3 << 19]);
                }
            }
        }

        public static string[] Files(string folder) => Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        public static string[] Rows(ListView list) => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n).ToArray();

        /// <summary>Ticks the rows of the named videos, as a click on their check boxes does.</summary>
        public static void Check(ListView list, params string[] names)
        {
            foreach (ListViewItem row in list.Items)
            {
                row.Checked = names.Contains(row.SubItems[1].Text);
            }
        }

        /// <summary>
        /// Runs act; each modal dialog that opens meanwhile takes the next answer (the last one
        /// repeats): in its text box, or as the folder of a folder dialog, and OK; it is closed when
        /// it has neither or the answer is null. Returns what each dialog said.
        /// </summary>
        public static List<string> Answer(Action act, params string[] answers)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    string answer = answers.Length == 0 ? null : answers[Math.Min(said.Count, answers.Length - 1)];
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
                    said.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                    TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                    var folders = dialog.GetType().GetField("owner", Any)?.GetValue(dialog) as FolderBrowserDialog;
                    if ((box != null || folders != null) && answer != null)
                    {
                        if (box != null)
                        {
                            box.Text = answer;
                        }
                        else
                        {
                            folders.SelectedPath = answer;
                        }
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                    else
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return said;
        }

        /// <summary>Starts MainForm as Program does, on a saved PC folder, and waits until it is shown.</summary>
        public static MainForm Open(string mp4Folder)
        {
            Settings.Default.MP4Folder = mp4Folder;
            return Show(new MainForm());
        }

        public static MainForm Show(MainForm form)
        {
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Plugs the PSP stand-in in: the folders PSP, MP_ROOT, MUSIC and VIDEO at "/", the only drive
    /// that Mono reports; Dispose removes those that it made, as "stubs/psp.sh out" does.
    /// </summary>
    sealed class Psp : IDisposable
    {
        public const string Video = "/VIDEO";
        readonly string[] made = new[] { "/PSP", "/MP_ROOT", "/MUSIC", Video }.Where(f => !Directory.Exists(f)).ToArray();

        public Psp()
        {
            foreach (string folder in made)
            {
                Directory.CreateDirectory(folder);
            }
        }

        public void Dispose()
        {
            foreach (string folder in made)
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
