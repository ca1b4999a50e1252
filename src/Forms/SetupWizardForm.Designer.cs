namespace BrateTro.WinLaunch.Forms
{
    partial class SetupWizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupWizardForm));
            this.treeView = new System.Windows.Forms.TreeView();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.computerListView = new System.Windows.Forms.ListView();
            this.iconColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.computerLargeImageList = new System.Windows.Forms.ImageList(this.components);
            this.computerSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.computerPanel = new System.Windows.Forms.Panel();
            this.computerListViewComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.winLaunchPanel = new System.Windows.Forms.Panel();
            this.winLaunchListViewComboBox = new System.Windows.Forms.ComboBox();
            this.winLaunchListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.winLaunchLargeImageList = new System.Windows.Forms.ImageList(this.components);
            this.winLaunchSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonSetupControl = new global::BrateTro.WinLaunch.Controls.ButtonSetupControl();
            this.label2 = new System.Windows.Forms.Label();
            this.winLaunchListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setButtonIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doneButton = new System.Windows.Forms.Button();
            this.copyFolderButton = new System.Windows.Forms.Button();
            this.userFolderButton = new System.Windows.Forms.Button();
            this.copyShortcutsButton = new System.Windows.Forms.Button();
            this.shortcutCopyHintTextBox = new System.Windows.Forms.TextBox();
            this.folderUseHintTextBox = new System.Windows.Forms.TextBox();
            this.folderCopyHintTextBox = new System.Windows.Forms.TextBox();
            this.computerPanel.SuspendLayout();
            this.winLaunchPanel.SuspendLayout();
            this.winLaunchListViewContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.treeImageList;
            this.treeView.Location = new System.Drawing.Point(3, 24);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(440, 345);
            this.treeView.TabIndex = 0;
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeExpand);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "folder.png");
            this.treeImageList.Images.SetKeyName(1, "folder_go.png");
            // 
            // computerListView
            // 
            this.computerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.iconColumnHeader});
            this.computerListView.LargeImageList = this.computerLargeImageList;
            this.computerListView.Location = new System.Drawing.Point(3, 375);
            this.computerListView.Name = "computerListView";
            this.computerListView.Size = new System.Drawing.Size(440, 362);
            this.computerListView.SmallImageList = this.computerSmallImageList;
            this.computerListView.TabIndex = 1;
            this.computerListView.UseCompatibleStateImageBehavior = false;
            this.computerListView.View = System.Windows.Forms.View.List;
            // 
            // iconColumnHeader
            // 
            this.iconColumnHeader.Text = "File";
            this.iconColumnHeader.Width = 433;
            // 
            // computerLargeImageList
            // 
            this.computerLargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.computerLargeImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.computerLargeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // computerSmallImageList
            // 
            this.computerSmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.computerSmallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.computerSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // computerPanel
            // 
            this.computerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.computerPanel.Controls.Add(this.computerListViewComboBox);
            this.computerPanel.Controls.Add(this.label1);
            this.computerPanel.Controls.Add(this.treeView);
            this.computerPanel.Controls.Add(this.computerListView);
            this.computerPanel.Location = new System.Drawing.Point(12, 12);
            this.computerPanel.Name = "computerPanel";
            this.computerPanel.Size = new System.Drawing.Size(446, 740);
            this.computerPanel.TabIndex = 2;
            // 
            // computerListViewComboBox
            // 
            this.computerListViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.computerListViewComboBox.FormattingEnabled = true;
            this.computerListViewComboBox.Location = new System.Drawing.Point(351, 3);
            this.computerListViewComboBox.Name = "computerListViewComboBox";
            this.computerListViewComboBox.Size = new System.Drawing.Size(92, 21);
            this.computerListViewComboBox.TabIndex = 3;
            this.computerListViewComboBox.SelectedIndexChanged += new System.EventHandler(this.ComputerListViewComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Current Programs and Files on Computer";
            // 
            // winLaunchPanel
            // 
            this.winLaunchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.winLaunchPanel.Controls.Add(this.winLaunchListViewComboBox);
            this.winLaunchPanel.Controls.Add(this.winLaunchListView);
            this.winLaunchPanel.Controls.Add(this.buttonSetupControl);
            this.winLaunchPanel.Controls.Add(this.label2);
            this.winLaunchPanel.Location = new System.Drawing.Point(545, 12);
            this.winLaunchPanel.Name = "winLaunchPanel";
            this.winLaunchPanel.Size = new System.Drawing.Size(461, 740);
            this.winLaunchPanel.TabIndex = 3;
            // 
            // winLaunchListViewComboBox
            // 
            this.winLaunchListViewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.winLaunchListViewComboBox.FormattingEnabled = true;
            this.winLaunchListViewComboBox.Location = new System.Drawing.Point(361, 3);
            this.winLaunchListViewComboBox.Name = "winLaunchListViewComboBox";
            this.winLaunchListViewComboBox.Size = new System.Drawing.Size(92, 21);
            this.winLaunchListViewComboBox.TabIndex = 6;
            this.winLaunchListViewComboBox.SelectedIndexChanged += new System.EventHandler(this.winLaunchListViewComboBox_SelectedIndexChanged);
            // 
            // winLaunchListView
            // 
            this.winLaunchListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.winLaunchListView.LabelEdit = true;
            this.winLaunchListView.LargeImageList = this.winLaunchLargeImageList;
            this.winLaunchListView.Location = new System.Drawing.Point(6, 375);
            this.winLaunchListView.Name = "winLaunchListView";
            this.winLaunchListView.Size = new System.Drawing.Size(450, 362);
            this.winLaunchListView.SmallImageList = this.winLaunchSmallImageList;
            this.winLaunchListView.TabIndex = 5;
            this.winLaunchListView.UseCompatibleStateImageBehavior = false;
            this.winLaunchListView.View = System.Windows.Forms.View.List;
            this.winLaunchListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.WinLaunchListView_AfterLabelEdit);
            this.winLaunchListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WinLaunchListView_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File";
            this.columnHeader1.Width = 443;
            // 
            // winLaunchLargeImageList
            // 
            this.winLaunchLargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.winLaunchLargeImageList.ImageSize = new System.Drawing.Size(32, 32);
            this.winLaunchLargeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // winLaunchSmallImageList
            // 
            this.winLaunchSmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.winLaunchSmallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.winLaunchSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonSetupControl
            // 
            this.buttonSetupControl.Location = new System.Drawing.Point(6, 24);
            this.buttonSetupControl.Name = "buttonSetupControl";
            this.buttonSetupControl.SelectedIndex = -1;
            this.buttonSetupControl.Size = new System.Drawing.Size(450, 345);
            this.buttonSetupControl.TabIndex = 4;
            this.buttonSetupControl.ButtonSelected += new System.EventHandler<global::BrateTro.WinLaunch.Controls.ButtonSelectedEventArgs>(this.ButtonSetupControl_ButtonSelected);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(151, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "WinLaunch Shortcuts";
            // 
            // winLaunchListViewContextMenuStrip
            // 
            this.winLaunchListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setButtonIconToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.winLaunchListViewContextMenuStrip.Name = "winLaunchListViewContextMenuStrip";
            this.winLaunchListViewContextMenuStrip.Size = new System.Drawing.Size(150, 70);
            // 
            // setButtonIconToolStripMenuItem
            // 
            this.setButtonIconToolStripMenuItem.Image = global::BrateTro.WinLaunch.Properties.Resources.page_copy;
            this.setButtonIconToolStripMenuItem.Name = "setButtonIconToolStripMenuItem";
            this.setButtonIconToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.setButtonIconToolStripMenuItem.Text = "Set Button Icon";
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = global::BrateTro.WinLaunch.Properties.Resources.table_edit;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::BrateTro.WinLaunch.Properties.Resources.cross;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // doneButton
            // 
            this.doneButton.Image = global::BrateTro.WinLaunch.Properties.Resources.tick;
            this.doneButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.doneButton.Location = new System.Drawing.Point(464, 760);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(74, 31);
            this.doneButton.TabIndex = 7;
            this.doneButton.Text = "Done";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.DoneButton_Click);
            // 
            // copyFolderButton
            // 
            this.copyFolderButton.Image = global::BrateTro.WinLaunch.Properties.Resources.resultset_next;
            this.copyFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyFolderButton.Location = new System.Drawing.Point(464, 176);
            this.copyFolderButton.Name = "copyFolderButton";
            this.copyFolderButton.Size = new System.Drawing.Size(74, 31);
            this.copyFolderButton.TabIndex = 6;
            this.copyFolderButton.Text = "Copy";
            this.copyFolderButton.UseVisualStyleBackColor = true;
            this.copyFolderButton.Click += new System.EventHandler(this.CopyFolderButton_Click);
            // 
            // userFolderButton
            // 
            this.userFolderButton.Image = global::BrateTro.WinLaunch.Properties.Resources.resultset_next;
            this.userFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.userFolderButton.Location = new System.Drawing.Point(464, 59);
            this.userFolderButton.Name = "userFolderButton";
            this.userFolderButton.Size = new System.Drawing.Size(74, 31);
            this.userFolderButton.TabIndex = 5;
            this.userFolderButton.Text = "Use";
            this.userFolderButton.UseVisualStyleBackColor = true;
            this.userFolderButton.Click += new System.EventHandler(this.UserFolderButton_Click);
            // 
            // copyShortcutsButton
            // 
            this.copyShortcutsButton.Image = global::BrateTro.WinLaunch.Properties.Resources.resultset_next;
            this.copyShortcutsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.copyShortcutsButton.Location = new System.Drawing.Point(464, 467);
            this.copyShortcutsButton.Name = "copyShortcutsButton";
            this.copyShortcutsButton.Size = new System.Drawing.Size(74, 31);
            this.copyShortcutsButton.TabIndex = 4;
            this.copyShortcutsButton.Text = "Copy";
            this.copyShortcutsButton.UseVisualStyleBackColor = true;
            this.copyShortcutsButton.Click += new System.EventHandler(this.CopyShortcutsButton_Click);
            // 
            // shortcutCopyHintTextBox
            // 
            this.shortcutCopyHintTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.shortcutCopyHintTextBox.Location = new System.Drawing.Point(465, 504);
            this.shortcutCopyHintTextBox.Multiline = true;
            this.shortcutCopyHintTextBox.Name = "shortcutCopyHintTextBox";
            this.shortcutCopyHintTextBox.ReadOnly = true;
            this.shortcutCopyHintTextBox.Size = new System.Drawing.Size(74, 102);
            this.shortcutCopyHintTextBox.TabIndex = 8;
            this.shortcutCopyHintTextBox.Text = "Copy shortcuts for the selected files to the specified WinLaunch Shortcut folder.";
            // 
            // folderUseHintTextBox
            // 
            this.folderUseHintTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.folderUseHintTextBox.Location = new System.Drawing.Point(465, 96);
            this.folderUseHintTextBox.Multiline = true;
            this.folderUseHintTextBox.Name = "folderUseHintTextBox";
            this.folderUseHintTextBox.ReadOnly = true;
            this.folderUseHintTextBox.Size = new System.Drawing.Size(73, 65);
            this.folderUseHintTextBox.TabIndex = 9;
            this.folderUseHintTextBox.Text = "Use the selected folder as a WinLaunch Shortcut folder.";
            // 
            // folderCopyHintTextBox
            // 
            this.folderCopyHintTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.folderCopyHintTextBox.Location = new System.Drawing.Point(466, 213);
            this.folderCopyHintTextBox.Multiline = true;
            this.folderCopyHintTextBox.Name = "folderCopyHintTextBox";
            this.folderCopyHintTextBox.ReadOnly = true;
            this.folderCopyHintTextBox.Size = new System.Drawing.Size(73, 65);
            this.folderCopyHintTextBox.TabIndex = 10;
            this.folderCopyHintTextBox.Text = "Copy a folder of the same name as a WinLaunch Shortcut folder.";
            // 
            // SetupWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 803);
            this.Controls.Add(this.folderCopyHintTextBox);
            this.Controls.Add(this.folderUseHintTextBox);
            this.Controls.Add(this.shortcutCopyHintTextBox);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.copyFolderButton);
            this.Controls.Add(this.userFolderButton);
            this.Controls.Add(this.copyShortcutsButton);
            this.Controls.Add(this.winLaunchPanel);
            this.Controls.Add(this.computerPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 600);
            this.Name = "SetupWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Setup Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupWizardForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetupWizardForm_FormClosed);
            this.Load += new System.EventHandler(this.SetupWizardForm_Load);
            this.computerPanel.ResumeLayout(false);
            this.computerPanel.PerformLayout();
            this.winLaunchPanel.ResumeLayout(false);
            this.winLaunchPanel.PerformLayout();
            this.winLaunchListViewContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ListView computerListView;
        private System.Windows.Forms.Panel computerPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel winLaunchPanel;
        private System.Windows.Forms.Label label2;
        private global::BrateTro.WinLaunch.Controls.ButtonSetupControl buttonSetupControl;
        private System.Windows.Forms.ImageList computerSmallImageList;
        private System.Windows.Forms.ColumnHeader iconColumnHeader;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.ImageList winLaunchSmallImageList;
        private System.Windows.Forms.ListView winLaunchListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button copyShortcutsButton;
        private System.Windows.Forms.Button userFolderButton;
        private System.Windows.Forms.Button copyFolderButton;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.ComboBox computerListViewComboBox;
        private System.Windows.Forms.ImageList computerLargeImageList;
        private System.Windows.Forms.ImageList winLaunchLargeImageList;
        private System.Windows.Forms.ComboBox winLaunchListViewComboBox;
        private System.Windows.Forms.ContextMenuStrip winLaunchListViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setButtonIconToolStripMenuItem;
        private System.Windows.Forms.TextBox shortcutCopyHintTextBox;
        private System.Windows.Forms.TextBox folderUseHintTextBox;
        private System.Windows.Forms.TextBox folderCopyHintTextBox;
    }
}
