/*
 * Runs a two-pane window for moving MPEG-4 videos between a folder on the PC and the VIDEO folder
 * of a connected PSP, each pane a checkable list of .mp4/.m4v files shown with same-named JPEG
 * thumbnails. The PC folder comes from user settings or a folder dialog and is saved again on
 * close, while the device folder is found by a one-second timer that scans drives for the PSP
 * folder layout and resets when the drive disappears. Each combo box holds the root folder, its
 * subfolders and a final entry that creates a new subfolder; its text, joined to the parent of the
 * root, names the folder its list shows. Clicking or checking in a list records it as the active
 * side in iSlctdLst, and the copy, move, delete and play buttons act from that side towards the
 * other, pausing the timer while they run and rebuilding the lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;
using FileOperation;

namespace PSP_Video_Copy
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Caption for every message box: the executable's file name without its extension.
        /// </summary>
        string Title = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);

        /// <summary>
        /// MP4Folder is the PC-side root folder, restored from settings and saved on close; it is
        /// null after a cancelled folder dialog. PSPFolder is the device's VIDEO folder, e.g.
        /// "E:\VIDEO"; null means no device is known, and the timer keeps scanning until it is set.
        /// </summary>
        string MP4Folder; string PSPFolder;
        public MainForm()
        {
            InitializeComponent();
            // Centres the free-space figure that list2_Reflesh writes into this read-only box.
            textBox1.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Only the path is read here; MainForm_Shown checks that it exists and fills the pane.
            MP4Folder = PSP_Video_Copy.Properties.Settings.Default.MP4Folder;
            toolTip.SetToolTip(mp4ComboBox, "サブフォルダーの選択もできます。");
            toolTip.SetToolTip(pspComboBox, "サブフォルダーの選択もできます。");
            toolTip.SetToolTip(fldrButton, "PSP用ビデオのフォルダーを変更します。");
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The folder is saved even when it is null, in which case the next start finds no
            // folder and prompts again.
            PSP_Video_Copy.Properties.Settings.Default.MP4Folder = MP4Folder;
            PSP_Video_Copy.Properties.Settings.Default.Save();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // A missing or unset folder gets one prompt and one folder dialog; if that is
            // cancelled too, the second test fails and the pane stays empty.
            if (!Directory.Exists(MP4Folder))
            {
                MessageBox.Show("MPEG4ファイルの有るフォルダを選択してください。", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                folder_Select();
            }
            if (Directory.Exists(MP4Folder))
            {
                string fldr = Path.GetFileName(MP4Folder);
                mp4ComboBox.Items.Add(fldr);
                mp4ComboBox.Text = fldr;
                // combo1_Text holds the last good entry so that cancelling the add-subfolder entry
                // can restore it.
                combo1_Text = fldr;
                // The list is filled here while the combo still holds only the root entry.
                list1_Reflesh();
                List<string> L = new List<string>(Directory.GetDirectories(MP4Folder));
                L.ForEach(xfd => { mp4ComboBox.Items.Add(fldr +@"\"+ Path.GetFileName(xfd)); });
                // The add-subfolder entry is added last, so it sits below every real folder.
                mp4ComboBox.Items.Add("※サブフォルダの追加");
                // If this changes the selection, comboBox1_SelectedIndexChanged runs, focuses the
                // list and refreshes it again.
                mp4ComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fired every 1000 ms by the designer-enabled timer; the buttons switch it off while they
        /// work, so the device folder is neither detected nor dropped during a transfer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Scan branch: runs only while no device is known.
            if (PSPFolder == null)
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                // Cleared on every scan, so repeated ticks without a device do not pile up
                // entries.
                pspComboBox.Items.Clear();
                foreach (DriveInfo drive in drives)
                {
                    String path;
                    try
                    {
                        path = drive.Name; //取得確認用
                    }
                    catch (Exception)
                    {
                        path = null;//取得失敗
                    }
                    // A drive counts as a PSP only when its root has all four folders PSP,
                    // MP_ROOT, MUSIC and VIDEO; e.g. "E:\" with them gives PSPFolder "E:\VIDEO".
                    // With several such drives the last one enumerated wins.
                    if (Directory.Exists(path + "PSP")
                            && Directory.Exists(path + "MP_ROOT")
                            && Directory.Exists(path + "MUSIC")
                            && Directory.Exists(path + "VIDEO"))
                    {
                        PSPFolder = path + @"VIDEO";
                    }
                }
                // While no drive matched, PSPFolder is null, GetFileName returns null and the
                // combo stays empty until a later tick.
                string fldr = Path.GetFileName(PSPFolder);
                if (fldr != null)
                {
                    pspComboBox.Items.Add(fldr);
                    pspComboBox.Text = fldr;
                    combo2_Text = fldr;
                    // The list is filled before the subfolder entries exist, while the combo text
                    // is "VIDEO".
                    list2_Reflesh();
                    List<string> L = new List<string>(Directory.GetDirectories(PSPFolder));
                    // Device entries start with "VIDEO\", matching the fixed folder name, and are
                    // joined to the drive root by the buttons and list2_Reflesh.
                    L.ForEach(xfd => { pspComboBox.Items.Add(@"VIDEO\" + Path.GetFileName(xfd)); });
                    // Unlike the PC side, the index is set before the add-subfolder entry is
                    // added.
                    pspComboBox.SelectedIndex = 0;
                    pspComboBox.Items.Add("※サブフォルダの追加");
                }
            }
            else
            {
                // Known device: once its VIDEO folder is gone, e.g. after unplugging, the pane is
                // cleared and the next tick scans again.
                if (!Directory.Exists(PSPFolder))
                {
                    PSPFolder = null;
                    pspListView.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Owner-draw handler shared by both combo boxes; index -1 means there is no item to draw,
        /// so it returns at once.
        /// </summary>
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            // Paints the selected or normal background for this item before the text.
            e.DrawBackground();

            ComboBox cmb = (ComboBox)sender;
            string txt = (e.Index > -1) ? cmb.Items[e.Index].ToString() : cmb.Text;

            // The font copy and brush are disposed at the end of every draw, since this runs for
            // each item on each paint.
            Font fnt = new Font(cmb.Font.FontFamily, cmb.Font.Size, cmb.Font.Style);
            Brush brh = new SolidBrush(e.ForeColor);

            float x = 0;
            // The vertical offset centres the text in the item height, raised by 2 pixels; e.g. a
            // 20-pixel item with 12-pixel text gives (20 - 12) / 2 - 2 = 2.
            var y = (e.Bounds.Height - e.Graphics.MeasureString(txt, fnt).Height) / 2 - 2;

            StringFormat sf = new StringFormat();
            // The ComboBoxEdit state marks the closed box face: its text is centred by drawing
            // from half the width with centre alignment, while drop-down rows stay left aligned.
            if (e.State.ToString().Contains("ComboBoxEdit"))
            {
                sf.Alignment = StringAlignment.Center;
                x = e.Bounds.Width / 2;
            }
            else
            {
                sf.Alignment = StringAlignment.Near; 
            }
            
            e.Graphics.DrawString(txt, fnt, brh, e.Bounds.X + x, e.Bounds.Y + y, sf);

            e.DrawFocusRectangle();
            fnt.Dispose();
            brh.Dispose();
        }

        /// <summary>
        /// Last entry shown in the PC combo, put back when adding a subfolder is cancelled or the
        /// name already exists.
        /// </summary>
        string combo1_Text; // Track the combobox previous value

        /// <summary>
        /// Handles both ordinary folder changes and the add-subfolder entry; each path that does
        /// not return ends by recording the entry, focusing the list and refilling it.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mp4ComboBox.Text == "※サブフォルダの追加")
            {
                // InputBox returns an empty string on cancel or empty input.
                string subfolder = Interaction.InputBox("\"" + Path.GetFileName(MP4Folder) +
                                     "\" フォルダーの下に、\n\nサブフォルダが作れます。\n\n" +
                                     "サブフォルダ名を記入してください。", "");
                string fldr = Path.GetFileName(MP4Folder) + @"\";
                // An empty name gives MP4Folder plus a backslash, which exists, so a cancel lands
                // in the else branch with no message.
                if (!Directory.Exists(MP4Folder + "\\" +subfolder))
                {
                    try
                    {
                        Directory.CreateDirectory(MP4Folder + @"\" + subfolder);
                    }
                    catch (Exception ex)
                    {
                        // A name the file system rejects shows the exception text and returns,
                        // leaving the list as it was.
                        MessageBox.Show(ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // After creating the folder the list is rebuilt, the top-level entry first.
                    mp4ComboBox.Items.Clear();
                    mp4ComboBox.Items.Add(Path.GetFileName(MP4Folder));
                    List<string> L = new List<string>(Directory.GetDirectories(MP4Folder));
                    L.ForEach(xfd => { mp4ComboBox.Items.Add(fldr + Path.GetFileName(xfd));});
                    // Setting the index here re-enters this handler with an ordinary entry, which
                    // refreshes the list before the loop below picks the new folder.
                    mp4ComboBox.SelectedIndex = 0;
                    mp4ComboBox.Items.Add("※サブフォルダの追加");
                    // Finds the new "root\name" entry and selects it, re-entering the handler
                    // again so the list shows the just-created folder.
                    for (int i = 0; i < mp4ComboBox.Items.Count; i++)
                    {
                        if (mp4ComboBox.Items[i].ToString() == fldr + subfolder)
                        {
                            mp4ComboBox.SelectedIndex = i;
                        }
                    }
                }
                else
                {
                    // Existing or empty name: the previous entry text is put back.
                    mp4ComboBox.Text = combo1_Text;
                    if (subfolder != "")
                    {
                        MessageBox.Show("同名のサブフォルダーが既に有ります。", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            // On the add-subfolder path this runs after the nested calls, so combo1_Text ends on
            // the entry finally shown.
            combo1_Text = mp4ComboBox.Text;
            mp4ListView.Select();
            list1_Reflesh();
        }

        /// <summary>
        /// Device-side counterpart of combo1_Text.
        /// </summary>
        string combo2_Text; // Track the combobox previous value

        /// <summary>
        /// Same flow as comboBox1_SelectedIndexChanged, for subfolders under PSPFolder.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (pspComboBox.Text == "※サブフォルダの追加")
            {
                string subfolder = Interaction.InputBox("\"" + Path.GetFileName(PSPFolder) +
                                     "\" フォルダーの下に、\n\nサブフォルダが作れます。\n\n" +
                                     "サブフォルダ名を記入してください。", "");
                // Path.GetFileName(PSPFolder) is "VIDEO", so this prefix matches the entries the
                // timer adds.
                string fldr = Path.GetFileName(PSPFolder)+@"\";
                if (!Directory.Exists(PSPFolder + "\\" + subfolder))
                {
                    try
                    {
                        Directory.CreateDirectory(PSPFolder + "\\" + subfolder);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    pspComboBox.Items.Clear();
                    pspComboBox.Items.Add(Path.GetFileName(PSPFolder));
                    List<string> L = new List<string>(Directory.GetDirectories(PSPFolder));
                    L.ForEach(xfd => { pspComboBox.Items.Add(fldr + Path.GetFileName(xfd)); });
                    pspComboBox.SelectedIndex = 0;
                    pspComboBox.Items.Add("※サブフォルダの追加");
                    for (int i = 0; i < pspComboBox.Items.Count; i++)
                    {
                        if (pspComboBox.Items[i].ToString() == fldr +subfolder)
                        {
                            pspComboBox.SelectedIndex = i;
                        }
                    }
                }
                else
                {
                    pspComboBox.Text = combo2_Text;
                    if (subfolder != "")
                    {
                        MessageBox.Show("同名のサブフォルダーが既に有ります。", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            combo2_Text = pspComboBox.Text;
            pspListView.Select();
            list2_Reflesh();
        }

        /// <summary>
        /// Which list the buttons act on: 1 for the PC list, 2 for the device list; while it is
        /// still 0, copy, move, delete and play touch no files and only pause and restart the
        /// timer.
        /// </summary>
        int iSlctdLst;
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            iSlctdLst = 1;
            // Selecting in the PC list makes it active and unchecks every device row.
            for (int i = 0; i < pspListView.Items.Count; i++)
            {
                if (pspListView.Items[i].Checked)
                {
                    pspListView.Items[i].Checked = false;
                }
            }
        }

        /// <summary>
        /// Checking a box also makes this list active, without unchecking the other list.
        /// </summary>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            iSlctdLst = 1;
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            iSlctdLst = 2;
            for (int i = 0; i < mp4ListView.Items.Count; i++)
            {
                if (mp4ListView.Items[i].Checked)
                {
                    mp4ListView.Items[i].Checked = false;
                }
            }
        }

        private void listView2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            iSlctdLst = 2;
        }

        /// <summary>
        /// Repaints every row so checked rows use the system highlight colours and look selected;
        /// Application.DoEvents lets the change show at once.
        /// </summary>
        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            for (int i = 0; i < mp4ListView.Items.Count; i++)
            {
                if (mp4ListView.Items[i].Checked)
                {
                    mp4ListView.Items[i].BackColor = Color.FromKnownColor(KnownColor.Highlight);
                    mp4ListView.Items[i].ForeColor = Color.FromKnownColor(KnownColor.HighlightText);
                }
                else
                {
                    mp4ListView.Items[i].BackColor = Color.FromKnownColor(KnownColor.Window);
                    mp4ListView.Items[i].ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                }
            }
            Application.DoEvents();
        }

        private void listView2_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            for (int i = 0; i < pspListView.Items.Count; i++)
            {
                if (pspListView.Items[i].Checked)
                {
                    pspListView.Items[i].BackColor = Color.FromKnownColor(KnownColor.Highlight);
                    pspListView.Items[i].ForeColor = Color.FromKnownColor(KnownColor.HighlightText);
                }
                else
                {
                    pspListView.Items[i].BackColor = Color.FromKnownColor(KnownColor.Window);
                    pspListView.Items[i].ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Copies from the active list to the other one; both directions need a connected device.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            if (!PSP_Check())
            {
                return;
            }

            // Timer off while files are copied, so a tick cannot reset PSPFolder or rebuild the
            // device combo midway; each later return turns it back on.
            timer.Enabled = false;
            string fl;
            string jp;
            string moto = Path.GetDirectoryName(MP4Folder)+@"\"+mp4ComboBox.Text;
            string Saki = Path.GetPathRoot(PSPFolder) + pspComboBox.Text;
            ListViewItem item = new ListViewItem();
            FileOperation.clsFileOperation fo = new FileOperation.clsFileOperation();
            if (iSlctdLst == 1)
            {
                // Selected rows are turned into checked rows, so the action covers both
                // highlighted and ticked files.
                for (int i = 0; i < mp4ListView.Items.Count; i++)
                {
                    if (mp4ListView.Items[i].Selected)
                    {
                        mp4ListView.Items[i].Checked = true;
                        mp4ListView.Items[i].Selected = false;
                    }
                }
                // Space check before any copy: a running total of each checked video plus its
                // same-name .jpg is compared with the device's free space.
                DriveInfo drive = new DriveInfo(PSPFolder);
                long fr_Size = drive.AvailableFreeSpace;
                long pl_Size = 0;
                for (int i = 0; i < mp4ListView.CheckedItems.Count; i++)
                {
                    item = mp4ListView.CheckedItems[i];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    pl_Size += new FileInfo(moto + "\\" + fl).Length;
                    if (File.Exists(moto + "\\" + jp))
                    {
                        pl_Size += new FileInfo(moto + "\\" + jp).Length;
                    }
                    // At the first file that pushes the total over, e.g. 1000 MB free and files of
                    // 600, 300 and 200 MB (totals 600, 900, 1100), the third and all later rows
                    // are unchecked and the method returns without copying; earlier rows stay
                    // checked for the next press.
                    if (fr_Size < pl_Size)
                    {
                        MessageBox.Show("空き容量が不足しています。" + fl + " 以降はコピーできません。"
                                        , Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        try
                        {
                            // Unchecking CheckedItems[i] shifts the next checked row into index i,
                            // so the loop clears the tail until indexing past the end throws,
                            // which the empty catch absorbs.
                            while (mp4ListView.CheckedItems[i].Checked)
                            {
                                mp4ListView.CheckedItems[i].Selected = false;
                                mp4ListView.CheckedItems[i].Checked = false;
                            }
                        }
                        catch { }
                        timer.Enabled = true;
                        return;
                    }
                }
                // Each pass takes the first checked row and unchecks it below, so the loop ends
                // once every row is handled, whatever the copy's result.
                while (0 < mp4ListView.CheckedItems.Count)
                {
                    item = mp4ListView.CheckedItems[0];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    // Passes the window handle, the source file, the target folder and FO_COPY
                    // with no flags to clsFileOperation.Execute.
                    fo.Execute(this.Handle, moto + "\\" + fl, Saki, clsFileOperation.FO_COPY, 0);
                    // The thumbnail follows only when the source and the copied video both exist
                    // and the .jpg exists, so a cancelled or failed copy leaves it behind; a
                    // failing .jpg copy is ignored.
                    if (File.Exists(moto + "\\" + fl) & File.Exists(Saki + "\\" + fl) & File.Exists(moto + "\\" + jp))
                    {
                        try
                        {
                            File.Copy(moto + "\\" + jp, Saki + "\\" + jp, true); //コピー（上書き）する
                        }
                        catch { }
                    }
                    // Finds the row by file name among the current checked items and unchecks it.
                    for (int j = 0; j < mp4ListView.CheckedItems.Count; j++)
                    {
                        if (mp4ListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                        {
                            mp4ListView.CheckedItems[j].Checked = false;
                            break;
                        }
                    }
                    // The device list is refreshed after each file so its rows and free space
                    // follow the progress.
                    list2_Reflesh();

                }
                list1_Reflesh();
            }
            else if (iSlctdLst == 2)
            {
                // Device-to-PC branch: no space check, and the .jpg copy here is not wrapped in a
                // try.
                for (int i = 0; i < pspListView.Items.Count; i++)
                {
                    if (pspListView.Items[i].Selected)
                    {
                        pspListView.Items[i].Checked = true;
                        pspListView.Items[i].Selected = false;
                    }
                }
                while (0 < pspListView.CheckedItems.Count)
                {
                    item = pspListView.CheckedItems[0];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    fo.Execute(this.Handle, Saki + "\\" + fl, moto, clsFileOperation.FO_COPY, 0);
                    if (File.Exists(Saki + "\\" + fl) & File.Exists(moto + "\\" + fl) & File.Exists(Saki + "\\" + jp))
                    {
                        File.Copy(Saki + "\\" + jp, moto + "\\" + jp, true); //コピー（上書き）する
                    }
                    for (int j = 0; j < pspListView.CheckedItems.Count; j++)
                    {
                        if (pspListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                        {
                            pspListView.CheckedItems[j].Checked = false;
                            break;
                        }
                    }
                    list1_Reflesh();
                }
                list2_Reflesh();
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// Moves from the active list to the other; same selection, space check and loop as
        /// copyButton_Click, with FO_MOVE.
        /// </summary>
        private void moveButton_Click(object sender, EventArgs e)
        {
            if (!PSP_Check())
            {
                return;
            }

            timer.Enabled = false;
            string fl;
            string jp;
            string moto = Path.GetDirectoryName(MP4Folder) + @"\" + mp4ComboBox.Text;
            string Saki = Path.GetPathRoot(PSPFolder) + pspComboBox.Text;
            ListViewItem item = new ListViewItem();
            FileOperation.clsFileOperation fo = new FileOperation.clsFileOperation();
            if (iSlctdLst == 1)
            {
                for (int i = 0; i < mp4ListView.Items.Count; i++)
                {
                    if (mp4ListView.Items[i].Selected)
                    {
                        mp4ListView.Items[i].Checked = true;
                        mp4ListView.Items[i].Selected = false;
                    }
                }
                DriveInfo drive = new DriveInfo(PSPFolder);
                long fr_Size = drive.AvailableFreeSpace;
                long pl_Size = 0;
                for (int i = 0; i < mp4ListView.CheckedItems.Count; i++)
                {
                    item = mp4ListView.CheckedItems[i];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    pl_Size += new FileInfo(moto + "\\" + fl).Length;
                    if (File.Exists(moto + "\\" + jp))
                    {
                        pl_Size += new FileInfo(moto + "\\" + jp).Length;
                    }
                    if (fr_Size < pl_Size)
                    {
                    MessageBox.Show("空き容量が不足しています。" + fl + " 以降はコピーできません。"
                                        , Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        try
                        {
                            while (mp4ListView.CheckedItems[i].Checked)
                            {
                                mp4ListView.CheckedItems[i].Selected = false;
                                mp4ListView.CheckedItems[i].Checked = false;
                            }
                        }
                        catch{}
                        timer.Enabled = true;
                        return;
                    }
                }
                while (0 < mp4ListView.CheckedItems.Count)
                {
                    item = mp4ListView.CheckedItems[0];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    fo.Execute(this.Handle, moto + "\\" + fl, Saki, clsFileOperation.FO_MOVE, 0); //元ファイルの削除はOSに任せる
                    // Here success means the source video is gone and the target exists; then the
                    // .jpg is copied, the row's image is disposed and the source .jpg deleted,
                    // ignoring a failed delete.
                    if (!File.Exists(moto + "\\" + fl) & File.Exists(Saki + "\\" + fl) & File.Exists(moto + "\\" + jp))
                    {
                        File.Copy(moto + "\\" + jp, Saki + "\\" + jp, true); //コピー（上書き）する
                        mp4ImageList.Images[item.ImageIndex].Dispose();
                        try
                        {
                            File.Delete(moto + "\\" + jp);
                        }
                        catch { }
                    }
                    for (int j = 0; j < mp4ListView.CheckedItems.Count; j++)
                    {
                        if (mp4ListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                        {
                            mp4ListView.CheckedItems[j].Checked = false;
                            break;
                        }
                    }
                    list2_Reflesh();

                }
                list1_Reflesh();
            }
            else if (iSlctdLst == 2)
            {
                for (int i = 0; i < pspListView.Items.Count; i++)
                {
                    if (pspListView.Items[i].Selected)
                    {
                        pspListView.Items[i].Checked = true;
                        pspListView.Items[i].Selected = false;
                    }
                }
                while (0 < pspListView.CheckedItems.Count)
                {
                    item = pspListView.CheckedItems[0];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    // A file of the same name already in the PC folder is reported and skipped,
                    // but the row is still unchecked below so the loop goes on.
                    if (File.Exists(moto + "\\" + fl))
                    {
                        MessageBox.Show(fl + " と同名のファイルが有ります。", Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        fo.Execute(this.Handle, Saki + "\\" + fl, moto, clsFileOperation.FO_MOVE, 0); //元ファイルの削除はOSに任せる
                        // Same thumbnail rule as the other direction; here File.Delete is not in a
                        // try.
                        if (!File.Exists(Saki + "\\" + fl) & File.Exists(moto + "\\" + fl) & File.Exists(Saki + "\\" + jp))
                        {
                            File.Copy(Saki + "\\" + jp, moto + "\\" + jp, true); //コピー（上書き）する
                            pspImageList.Images[item.ImageIndex].Dispose();
                            File.Delete(Saki + "\\" + jp);
                        }
                    }
                    for (int j = 0; j < pspListView.CheckedItems.Count; j++)
                    {
                        if (pspListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                        {
                            pspListView.CheckedItems[j].Checked = false;
                            break;
                        }
                    }
                    list1_Reflesh();
                }
                list2_Reflesh();
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// Deletes the checked and selected files of the active list; only the device side calls
        /// PSP_Check.
        /// </summary>
        private void deltButton_Click(object sender, EventArgs e)
        {
            timer.Enabled = false;
            string fl;
            string jp;
            string moto = Path.GetDirectoryName(MP4Folder) + @"\" + mp4ComboBox.Text;
            string Saki = Path.GetPathRoot(PSPFolder) + pspComboBox.Text;
            ListViewItem item = new ListViewItem();
            FileOperation.clsFileOperation fo = new FileOperation.clsFileOperation();
            if (iSlctdLst == 1)
            {
                for (int i = 0; i < mp4ListView.Items.Count; i++)
                {
                    if (mp4ListView.Items[i].Selected)
                    {
                        mp4ListView.Items[i].Checked = true;
                        mp4ListView.Items[i].Selected = false;
                    }
                }
                while (0 < mp4ListView.CheckedItems.Count)
                {
                    item = mp4ListView.CheckedItems[0];
                    fl = item.SubItems[1].Text;
                    jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                    // Rows whose file has already vanished are only unchecked.
                    if (File.Exists(moto + "\\" + fl))
                    {
                        // The video goes to the recycle bin after the shell asks; its thumbnail
                        // follows without asking.
                        fo.Execute(this.Handle, moto + "\\" + fl, "", clsFileOperation.FO_DELETE, clsFileOperation.FOF_ALLOWUNDO);
                        // The thumbnail goes only if the video is gone, that is, the deletion was
                        // not declined at the shell's prompt.
                        if (!File.Exists(moto + "\\" + fl) & File.Exists(moto + "\\" + jp))
                        {
                            mp4ImageList.Images[item.ImageIndex].Dispose();
                            try
                            {
                                fo.Execute(this.Handle, moto + "\\" + jp, "", clsFileOperation.FO_DELETE, clsFileOperation.FOF_ALLOWUNDO | clsFileOperation.FOF_NOCONFIRMATION);
                            }
                            catch { }
                        }
                    }
                    for (int j = 0; j < mp4ListView.CheckedItems.Count; j++)
                    {
                        if (mp4ListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                        {
                            mp4ListView.CheckedItems[j].Checked = false;
                            break;
                        }
                    }
                }
                list1_Reflesh();
            }
            else if (iSlctdLst == 2)
            {
                if (PSP_Check())
                {
                    for (int i = 0; i < pspListView.Items.Count; i++)
                    {
                        if (pspListView.Items[i].Selected)
                        {
                            pspListView.Items[i].Checked = true;
                            pspListView.Items[i].Selected = false;
                        }
                    }
                    while (0 < pspListView.CheckedItems.Count)
                    {
                        item = pspListView.CheckedItems[0];
                        fl = item.SubItems[1].Text;
                        jp = Path.GetFileNameWithoutExtension(fl) + ".jpg";
                        if (File.Exists(Saki + "\\" + fl))
                        {
                            // Flags 0 here, without FOF_ALLOWUNDO as used on the PC side.
                            fo.Execute(this.Handle, Saki + "\\" + fl, "", clsFileOperation.FO_DELETE, 0);//捨てる
                            if (!File.Exists(Saki + "\\" + fl) & File.Exists(Saki + "\\" + jp))
                            {
                                // The thumbnail is deleted without a prompt once its video is
                                // gone.
                                pspImageList.Images[item.ImageIndex].Dispose();
                                try
                                { fo.Execute(this.Handle, Saki + "\\" + jp, "", clsFileOperation.FO_DELETE, clsFileOperation.FOF_NOCONFIRMATION); }
                                catch { }
                            }
                        }
                        for (int j = 0; j < pspListView.CheckedItems.Count; j++)
                        {
                            if (pspListView.CheckedItems[j].SubItems[1].Text == item.SubItems[1].Text)
                            {
                                pspListView.CheckedItems[j].Checked = false;
                                break;
                            }
                        }
                    }
                }
                list2_Reflesh();
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// Opens the first selected row of the active list through Process.Start, which runs the
        /// program associated with the file; checked rows are ignored and a missing file opens
        /// nothing.
        /// </summary>
        private void playButton_Click(object sender, EventArgs e)
        {
            timer.Enabled = false;
            string filePath;
            string moto = Path.GetDirectoryName(MP4Folder) + @"\" + mp4ComboBox.Text;
            string Saki = Path.GetPathRoot(PSPFolder) + pspComboBox.Text;
            ListViewItem item = new ListViewItem();
            if (iSlctdLst == 1)
            {
                for (int i = 0; i < mp4ListView.Items.Count; i++)
                {
                    if (mp4ListView.Items[i].Selected)
                    {
                        item = mp4ListView.Items[i];
                        filePath = @"\" + item.SubItems[1].Text;
                        if (!File.Exists(moto + filePath))
                        {
                            break;
                        }
                        Process.Start(moto + filePath);
                        break;
                    }
                }
                // Focus returns to the list.
                mp4ListView.Select();
            }
            else if (iSlctdLst == 2)
            {
                if (PSP_Check())
                {
                    pspListView.Select();
                    for (int i = 0; i < pspListView.Items.Count; i++)
                    {
                        if (pspListView.Items[i].Selected)
                        {
                            item = pspListView.Items[i];
                            filePath = @"\" + item.SubItems[1].Text;
                            if (!File.Exists(Saki + filePath))
                            {
                                break;
                            }
                            Process.Start(Saki + filePath);
                            break;
                        }
                    }
                }
                pspListView.Select();
            }
            timer.Enabled = true;
        }

        /// <summary>
        /// Lets the user change the PC root folder and rebuilds its combo box and list.
        /// </summary>
        private void fldrButton_Click(object sender, EventArgs e)
        {
            timer.Enabled = false;
            // A cancelled dialog sets MP4Folder to null, and the test below then prompts once
            // more.
            folder_Select();
            mp4ComboBox.Items.Clear();
            // Asks once more before the combo box is filled, so a folder picked then is listed too.
            if (!Directory.Exists(MP4Folder))
            {
                MessageBox.Show("MPEG4ファイルの有るフォルダを選択してください。", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                folder_Select();
            }
            if (Directory.Exists(MP4Folder))
            {
                string fldr = Path.GetFileName(MP4Folder);
                mp4ComboBox.Items.Add(fldr);
                mp4ComboBox.Text = fldr;
                combo1_Text = fldr;
                list1_Reflesh();
                List<string> L = new List<string>(Directory.GetDirectories(MP4Folder));
                L.ForEach(xfd => { mp4ComboBox.Items.Add(fldr + @"\" + Path.GetFileName(xfd)); });
                mp4ComboBox.Items.Add("※サブフォルダの追加");
                mp4ComboBox.SelectedIndex = 0;
            }
            // Refreshes again at the end; when MP4Folder is null this returns at once.
            list1_Reflesh();
            timer.Enabled = true;
        }

        /// <summary>
        /// Shows the folder dialog starting in a Videos folder and stores the pick in MP4Folder, or
        /// null on cancel.
        /// </summary>
        private void folder_Select()
        {
            folderBrowserDialog.Description = "PSP用ビデオファイルの有るフォルダを選択してください。";
            string ss = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)) + @"\Videos";
            if (!Directory.Exists(ss))
            {
                ss = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\My Videos";
            }
            folderBrowserDialog.SelectedPath = ss;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                MP4Folder = folderBrowserDialog.SelectedPath;
            }
            else
            {
                MP4Folder = null;
            }
        }

        /// <summary>
        /// Returns true when a device folder is known, scanning once on demand; otherwise shows a
        /// not-connected message and returns false.
        /// </summary>
        private bool PSP_Check()
        {
            if (PSPFolder == null)
            {
                // The timer's scan finds the device and fills the device combo box and list, which
                // the actions take their target from.
                timer_Tick(this, EventArgs.Empty);
            }

            if (PSPFolder == null)
            {
                MessageBox.Show("PSPが接続されていません。", Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Rebuilds the PC list from the folder named by the combo text: clears rows and
        /// thumbnails, adds one row per video file, attaches a same-name JPEG as its icon, then
        /// sizes the columns.
        /// </summary>
        private void list1_Reflesh()
        {
            if (MP4Folder == null)
            {
                return;
            }
            mp4ListView.Items.Clear();
            // Images are cleared with the rows, since image indexes count from zero on each
            // rebuild.
            mp4ImageList.Images.Clear();
            int i = 0;
            int im = 0;
            string[] fileNames = Directory.GetFiles(Path.GetDirectoryName(MP4Folder) + @"\" + mp4ComboBox.Text);

            foreach (string filePath in fileNames)
            {
                FileInfo f = new FileInfo(filePath);

                // The extension is lowercased first, so ".MP4" and ".M4V" files are listed too.
                if (System.Text.RegularExpressions.Regex.IsMatch(f.Extension.ToLower(), "(.mp4|.m4v)"))
                {
                    // Three columns: empty text beside the icon, the file name the actions read
                    // from SubItems[1], and the size in MiB to one decimal, e.g. 157286400 /
                    // 1048576 gives "150.0 MB".
                    string[] subItems = 
                    {   "",
                        f.Name,
                        string.Format("{0:F1}",f.Length / (1024.0 * 1024)) + " MB",       //小数点1桁 
                    };
                    mp4ListView.Items.Add(new ListViewItem(subItems));
                    string ck1 = Path.GetFileNameWithoutExtension(filePath);
                    // Searches the whole folder listing for a file with the same base name and a
                    // JPEG extension; the first hit becomes the row's thumbnail.
                    foreach (string jpg1 in fileNames)
                    {
                        string ck2 = Path.GetFileNameWithoutExtension(jpg1);
                        string ck3 = Path.GetExtension(jpg1).ToLower();
                        if (ck2 == ck1)
                        {
                            if (ck3 == ".jpg" | ck3 == ".jpe" | ck3 == ".jpeg" | ck3 == ".jfif")
                            {
                                // The JPEG is read into memory, so no open file keeps move and
                                // delete from removing it.
                                mp4ImageList.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(jpg1))));
                                // i counts video rows and im counts thumbnails; they differ
                                // because videos without a JPEG get no image.
                                mp4ListView.Items[i].ImageIndex = im++;
                                break;
                            }
                        }
                    }
                    i += 1;
                }
            }
            // Width -1 fits columns 0 and 2 to their content; column 1 takes what remains of the
            // list width after the scroll bar, e.g. 375 - 50 - 60 - 17 = 248 pixels.
            mp4ListView.Columns[0].Width = -1;
            mp4ListView.Columns[2].Width = -1;
            mp4ListView.Columns[1].Width = mp4ListView.Width 
                                           - mp4ListView.Columns[0].Width
                                           - mp4ListView.Columns[2].Width
                                           - SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// Device counterpart of list1_Reflesh that also shows the drive's free space.
        /// </summary>
        private void list2_Reflesh()
        {
            if (PSPFolder == null)
            {
                return;
            }
            pspListView.Items.Clear();
            pspImageList.Images.Clear();
            int i = 0;
            int im = 0;
            // GetDirectoryName("E:\VIDEO") is "E:\", so with combo "VIDEO\Anime" this reads
            // "E:\VIDEO\Anime".
            string[] fileNames = Directory.GetFiles(Path.GetDirectoryName(PSPFolder) + pspComboBox.Text);

            foreach (string filePath in fileNames)
            {
                FileInfo f = new FileInfo(filePath);

                if (System.Text.RegularExpressions.Regex.IsMatch(f.Extension.ToLower(), "(.mp4|.m4v)"))
                {
                    string[] subItems = 
                    {   "",
                        f.Name,
                        string.Format("{0:F1}",f.Length / (1024.0 * 1024)) + " MB"       //小数点1桁 
                    };
                    pspListView.Items.Add(new ListViewItem(subItems));
                    string ck1 = Path.GetFileNameWithoutExtension(filePath);
                    foreach (string jpg1 in fileNames)
                    {
                        string ck2 = Path.GetFileNameWithoutExtension(jpg1);
                        string ck3 = Path.GetExtension(jpg1).ToLower();

                        if (ck2 == ck1)
                        {
                            if (ck3 == ".jpg" | ck3 == ".jpe" | ck3 == ".jpeg" | ck3 == ".jfif")
                            {
                                pspImageList.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(jpg1))));
                                pspListView.Items[i].ImageIndex = im++;
                                break;
                            }
                        }
                    }
                    i += 1;
                }
            }
            pspListView.Columns[0].Width = -1;
            pspListView.Columns[2].Width = -1;
            pspListView.Columns[1].Width = pspListView.Width 
                                           - pspListView.Columns[0].Width
                                           - pspListView.Columns[2].Width
                                           - SystemInformation.VerticalScrollBarWidth;
            // Free space of the device drive in MiB, e.g. 1073741824 bytes shows "1024.0 MB".
            DriveInfo drive = new DriveInfo(PSPFolder);
            textBox1.Text = string.Format("{0:F1}",drive.AvailableFreeSpace / (1024.0 * 1024)) + " MB";
        }

        /// <summary>
        /// The help button opens a PDF named after the product in the program folder; any failure
        /// to open it shows an error message.
        /// </summary>
        private void MainForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "\\" + Application.ProductName + ".pdf");
            }
            catch
            {
                MessageBox.Show("Acrobatファイルが開けません。", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
