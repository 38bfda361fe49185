using System;
using System.Collections.Generic;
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

        public static void Set(object o, string field, object value) => o.GetType().GetField(field, Any).SetValue(o, value);

        public static void Call(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty });

        public static string NewFolder(string parent = null)
        {
            string folder = Path.Combine(parent ?? Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Runs act; each modal dialog that opens meanwhile gets answer in its text box and OK, or
        /// is closed when it has none. Returns what each dialog said.
        /// </summary>
        public static List<string> Answer(Action act, string answer = null)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
                    said.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                    TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                    if (box != null && answer != null)
                    {
                        box.Text = answer;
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
}
