namespace PSP_Video_Copy
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.Button();
            this.moveButton = new System.Windows.Forms.Button();
            this.deltButton = new System.Windows.Forms.Button();
            this.playButton = new System.Windows.Forms.Button();
            this.fldrButton = new System.Windows.Forms.Button();
            this.mp4ListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.mp4ImageList = new System.Windows.Forms.ImageList(this.components);
            this.pspListView = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.pspImageList = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.mp4ComboBox = new System.Windows.Forms.ComboBox();
            this.pspComboBox = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.textBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.richTextBox4 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(133, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "MPEG4ビデオのフォルダ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(602, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "PSPのVIDEOフォルダ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(408, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "空き容量";
            // 
            // copyButton
            // 
            this.copyButton.BackColor = System.Drawing.Color.Transparent;
            this.copyButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.copyButton.ForeColor = System.Drawing.Color.Blue;
            this.copyButton.Location = new System.Drawing.Point(395, 144);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(81, 25);
            this.copyButton.TabIndex = 0;
            this.copyButton.TabStop = false;
            this.copyButton.Text = "コピー";
            this.copyButton.UseVisualStyleBackColor = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // moveButton
            // 
            this.moveButton.BackColor = System.Drawing.Color.Transparent;
            this.moveButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.moveButton.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.moveButton.Location = new System.Drawing.Point(395, 204);
            this.moveButton.Name = "moveButton";
            this.moveButton.Size = new System.Drawing.Size(81, 25);
            this.moveButton.TabIndex = 1;
            this.moveButton.TabStop = false;
            this.moveButton.Text = "移 動";
            this.moveButton.UseVisualStyleBackColor = false;
            this.moveButton.Click += new System.EventHandler(this.moveButton_Click);
            // 
            // deltButton
            // 
            this.deltButton.BackColor = System.Drawing.Color.Transparent;
            this.deltButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.deltButton.ForeColor = System.Drawing.Color.Red;
            this.deltButton.Location = new System.Drawing.Point(395, 264);
            this.deltButton.Name = "deltButton";
            this.deltButton.Size = new System.Drawing.Size(81, 25);
            this.deltButton.TabIndex = 2;
            this.deltButton.TabStop = false;
            this.deltButton.Text = "削 除";
            this.deltButton.UseVisualStyleBackColor = false;
            this.deltButton.Click += new System.EventHandler(this.deltButton_Click);
            // 
            // playButton
            // 
            this.playButton.BackColor = System.Drawing.Color.Transparent;
            this.playButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.playButton.ForeColor = System.Drawing.Color.DarkOrchid;
            this.playButton.Location = new System.Drawing.Point(395, 324);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(81, 25);
            this.playButton.TabIndex = 3;
            this.playButton.TabStop = false;
            this.playButton.Text = "再 生";
            this.playButton.UseVisualStyleBackColor = false;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // fldrButton
            // 
            this.fldrButton.BackColor = System.Drawing.Color.Transparent;
            this.fldrButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.fldrButton.Location = new System.Drawing.Point(395, 384);
            this.fldrButton.Name = "fldrButton";
            this.fldrButton.Size = new System.Drawing.Size(81, 25);
            this.fldrButton.TabIndex = 4;
            this.fldrButton.TabStop = false;
            this.fldrButton.Text = "フォルダ選択";
            this.fldrButton.UseVisualStyleBackColor = false;
            this.fldrButton.Click += new System.EventHandler(this.fldrButton_Click);
            // 
            // mp4ListView
            // 
            this.mp4ListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mp4ListView.CheckBoxes = true;
            this.mp4ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.mp4ListView.FullRowSelect = true;
            this.mp4ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mp4ListView.Location = new System.Drawing.Point(11, 65);
            this.mp4ListView.Name = "mp4ListView";
            this.mp4ListView.Size = new System.Drawing.Size(375, 370);
            this.mp4ListView.SmallImageList = this.mp4ImageList;
            this.mp4ListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mp4ListView.TabIndex = 13;
            this.mp4ListView.TabStop = false;
            this.mp4ListView.UseCompatibleStateImageBehavior = false;
            this.mp4ListView.View = System.Windows.Forms.View.Details;
            this.mp4ListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            this.mp4ListView.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.mp4ListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 50;
            // 
            // mp4ImageList
            // 
            this.mp4ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.mp4ImageList.ImageSize = new System.Drawing.Size(48, 36);
            this.mp4ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pspListView
            // 
            this.pspListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pspListView.CheckBoxes = true;
            this.pspListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.pspListView.FullRowSelect = true;
            this.pspListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.pspListView.Location = new System.Drawing.Point(484, 65);
            this.pspListView.Name = "pspListView";
            this.pspListView.Size = new System.Drawing.Size(375, 370);
            this.pspListView.SmallImageList = this.pspImageList;
            this.pspListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.pspListView.TabIndex = 14;
            this.pspListView.TabStop = false;
            this.pspListView.UseCompatibleStateImageBehavior = false;
            this.pspListView.View = System.Windows.Forms.View.Details;
            this.pspListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView2_ItemChecked);
            this.pspListView.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            this.pspListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView2_ItemCheck);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 75;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 224;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 59;
            // 
            // pspImageList
            // 
            this.pspImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.pspImageList.ImageSize = new System.Drawing.Size(48, 36);
            this.pspImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // mp4ComboBox
            // 
            this.mp4ComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mp4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mp4ComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mp4ComboBox.FormattingEnabled = true;
            this.mp4ComboBox.Location = new System.Drawing.Point(11, 32);
            this.mp4ComboBox.Name = "mp4ComboBox";
            this.mp4ComboBox.Size = new System.Drawing.Size(375, 20);
            this.mp4ComboBox.TabIndex = 15;
            this.mp4ComboBox.TabStop = false;
            this.mp4ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.mp4ComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // pspComboBox
            // 
            this.pspComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pspComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pspComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.pspComboBox.FormattingEnabled = true;
            this.pspComboBox.Location = new System.Drawing.Point(484, 32);
            this.pspComboBox.Name = "pspComboBox";
            this.pspComboBox.Size = new System.Drawing.Size(375, 20);
            this.pspComboBox.TabIndex = 16;
            this.pspComboBox.TabStop = false;
            this.pspComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.pspComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.Location = new System.Drawing.Point(9, 60);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(380, 381);
            this.richTextBox1.TabIndex = 17;
            this.richTextBox1.Text = "";
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox2.Location = new System.Drawing.Point(482, 60);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(380, 381);
            this.richTextBox2.TabIndex = 17;
            this.richTextBox2.Text = "";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(395, 86);
            this.textBox1.Multiline = false;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.textBox1.Size = new System.Drawing.Size(81, 20);
            this.textBox1.TabIndex = 17;
            this.textBox1.Text = "";
            // 
            // richTextBox3
            // 
            this.richTextBox3.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox3.Location = new System.Drawing.Point(9, 31);
            this.richTextBox3.Multiline = false;
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox3.Size = new System.Drawing.Size(380, 21);
            this.richTextBox3.TabIndex = 17;
            this.richTextBox3.Text = "";
            // 
            // richTextBox4
            // 
            this.richTextBox4.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox4.Location = new System.Drawing.Point(482, 31);
            this.richTextBox4.Multiline = false;
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.ReadOnly = true;
            this.richTextBox4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox4.Size = new System.Drawing.Size(380, 20);
            this.richTextBox4.TabIndex = 17;
            this.richTextBox4.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 452);
            this.Controls.Add(this.mp4ComboBox);
            this.Controls.Add(this.mp4ListView);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pspComboBox);
            this.Controls.Add(this.pspListView);
            this.Controls.Add(this.fldrButton);
            this.Controls.Add(this.playButton);
            this.Controls.Add(this.deltButton);
            this.Controls.Add(this.moveButton);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox3);
            this.Controls.Add(this.richTextBox4);
            this.Controls.Add(this.textBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::PSP_Video_Copy.Properties.Settings.Default, "MyLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = global::PSP_Video_Copy.Properties.Settings.Default.MyLocation;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "PSP Video Copy";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MainForm_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button moveButton;
        private System.Windows.Forms.Button deltButton;
        private System.Windows.Forms.Button playButton;
        private System.Windows.Forms.Button fldrButton;
        private System.Windows.Forms.ListView mp4ListView;
        private System.Windows.Forms.ListView pspListView;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ComboBox mp4ComboBox;
        private System.Windows.Forms.ComboBox pspComboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.RichTextBox textBox1;
        private System.Windows.Forms.ImageList mp4ImageList;
        private System.Windows.Forms.ImageList pspImageList;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.RichTextBox richTextBox4;
    }
}
