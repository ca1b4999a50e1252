/*
 * Lets the user browse folders on the computer and turn them into launcher menus. A folder tree
 * and file list sit on the left, and a ButtonSetupControl with a shortcut-only file list for the
 * selected menu's folder sits on the right. The middle buttons do three things: add a menu for a
 * tree folder, create a same-named folder under Folders.LanucherShortcutsFolder and add a menu for
 * it, or create shortcuts for the selected files in the selected menu's folder. The tree is read a
 * few levels deep on Load, and deeper on the first expansion of a level-1 node. Layout
 * measurements are taken from the designer layout once, before any resize. _madeChanges decides
 * the DialogResult when the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Exceptions;
using BrateTro.WinLaunch.Properties;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Forms
{
    public partial class SetupWizardForm : Form
    {
        private readonly BarForm _barForm;
        /// <summary>
        /// Set by menu saves, renames and deletes; read only in FormClosing to choose OK or Cancel.
        /// </summary>
        private bool _madeChanges;

        /// <summary>
        /// Margins, gaps and ratios measured from the designer layout by InitResizeVars and reused
        /// by every Resize so the layout keeps its proportions.
        /// </summary>
        private int _topBorder;
        private int _bottomBorder;
        private int _leftBorder;
        private int _rightBorder;
        private int _middleGap;
        private int _controllGap;
        private double _topContolPercent;
        private double _bottomContolPercent;
        private double _leftPanelWidthPercent;
        private double _rightPanelWidthPercent;
        private int _leftPanelInteriorRigthtBorder;
        private int _rightPanelInteriorRigthtBorder;
        private int _panelInteriorBottomBorder;
        private int _buttonLeftGap;
        private int _copyShortcutsButtonTopGap;
        private int _doneButtonTopGap;

        /// <summary>
        /// Depth limit for the initial scan: roots are level 0 and get children (1) and
        /// grandchildren (2), while the grandchildren are created without their own children.
        /// </summary>
        private const int InitLoadLevel = 1;
        /// <summary>
        /// Recursion depth shared by TraverseDirectory calls; it is reset to -1 before each root so
        /// the root runs at level 0, and each call restores it on return.
        /// </summary>
        private int _currentLevel;

        /// <summary>
        /// The order matters. Controls must exist before InitResizeVars measures them. The
        /// measuring must also finish before Resize is hooked and the saved size is applied, so the
        /// ratios come from the designer layout and not from the restored window.
        /// </summary>
        public SetupWizardForm(BarForm barForm)
        {
            _barForm = barForm;
            InitializeComponent();
            InitResizeVars();
            // Setting the selected view raises SelectedIndexChanged, whose handler applies the
            // view and saves the config.
            InitViewSelectors();
            Resize += SetupWizardForm_Resize;
            LauncherConfig.Instance().SetupWizardWindowPositionAndSize.Apply(this);
            deleteToolStripMenuItem.Click += DeleteToolStripMenuItem_Click;
            renameToolStripMenuItem.Click += RenameToolStripMenuItem_Click;
            setButtonIconToolStripMenuItem.Click += SetButtonIconToolStripMenuItem_Click;
        }

        /// <summary>
        /// Fills both combo boxes with every View value, then selects the saved views. If the saved
        /// value cannot be selected and setting it throws, List is selected instead.
        /// </summary>
        private void InitViewSelectors()
        {
            foreach (View v in Enum.GetValues(typeof (View)))
            {
                computerListViewComboBox.Items.Add(v);
                winLaunchListViewComboBox.Items.Add(v);
            }
            try
            {
                computerListViewComboBox.SelectedItem = (View) LauncherConfig.Instance().SetupWizardComputerView;
            }
            catch
            {
                computerListViewComboBox.SelectedItem = View.List;
            }
            try
            {
                winLaunchListViewComboBox.SelectedItem = (View) LauncherConfig.Instance().SetupWizardWinLaunchView;
            }
            catch
            {
                winLaunchListViewComboBox.SelectedItem = View.List;
            }
        }

        /// <summary>
        /// Each value is a distance between designer positions. With the designer sizes,
        /// _controllGap is 375 - 24 - 345 = 6 and _topContolPercent is 345/740, about 0.466.
        /// </summary>
        private void InitResizeVars()
        {
            _topBorder = computerPanel.Top;
            _bottomBorder = Height - computerPanel.Top - computerPanel.Height;
            _leftBorder = computerPanel.Left;
            _rightBorder = Width - winLaunchPanel.Left - winLaunchPanel.Width;
            _middleGap = winLaunchPanel.Left - computerPanel.Left - computerPanel.Width;
            _controllGap = computerListView.Top - treeView.Top - treeView.Height;
            _topContolPercent = (double) treeView.Height/computerPanel.Height;
            _bottomContolPercent = (double) computerListView.Height/computerPanel.Height;
            _leftPanelWidthPercent = (double) computerPanel.Width/Width;
            _rightPanelWidthPercent = (double) winLaunchPanel.Width/Width;
            _leftPanelInteriorRigthtBorder = computerPanel.Width - treeView.Left - treeView.Width;
            _rightPanelInteriorRigthtBorder = winLaunchPanel.Width - buttonSetupControl.Left - buttonSetupControl.Width;
            _panelInteriorBottomBorder = computerPanel.Height - computerListView.Top - computerListView.Height;
            _buttonLeftGap = userFolderButton.Left - computerPanel.Left - computerPanel.Width;
            _copyShortcutsButtonTopGap = copyShortcutsButton.Top - computerListView.Top - computerPanel.Top;
            _doneButtonTopGap = Height - doneButton.Top;
        }

        /// <summary>
        /// Lays the controls out again from the current form size. Panel widths follow the stored
        /// width ratios, and the middle button column follows the left panel's right edge. Each
        /// upper control takes a fixed share of the panel height, and the lower list gets the rest.
        /// </summary>
        private void SetupWizardForm_Resize(object sender, EventArgs e)
        {
            SuspendLayout();

            // The panel keeps its top and its measured bottom margin, so its height changes by
            // exactly as much as the form's height.
            computerPanel.Height = Height - computerPanel.Top - _bottomBorder;
            computerPanel.Width = (int) (Width*_leftPanelWidthPercent);
            winLaunchPanel.Left = computerPanel.Left + computerPanel.Width + _middleGap;
            winLaunchPanel.Height = computerPanel.Height;
            winLaunchPanel.Width = Width - winLaunchPanel.Left - _rightBorder;

            userFolderButton.Left = computerPanel.Left + computerPanel.Width + _buttonLeftGap;
            copyFolderButton.Left = computerPanel.Left + computerPanel.Width + _buttonLeftGap;
            copyShortcutsButton.Left = computerPanel.Left + computerPanel.Width + _buttonLeftGap;
            doneButton.Left = computerPanel.Left + computerPanel.Width + _buttonLeftGap;

            treeView.Width = computerPanel.Width - treeView.Left - _leftPanelInteriorRigthtBorder;
            computerListView.Width = treeView.Width;
            buttonSetupControl.Width = winLaunchPanel.Width - buttonSetupControl.Left - _rightPanelInteriorRigthtBorder;
            winLaunchListView.Width = buttonSetupControl.Width;

            // Example: for a panel height of 900, the tree gets (int)(900 * 345/740) = 419. The
            // list top is then 24 + 419 + 6 = 449, and its height is 900 - 449 - 3 = 448.
            treeView.Height = (int) (computerPanel.Height*_topContolPercent);
            buttonSetupControl.Height = treeView.Height;
            computerListView.Top = treeView.Top + treeView.Height + _controllGap;
            winLaunchListView.Top = computerListView.Top;
            computerListView.Height = computerPanel.Height - computerListView.Top - _panelInteriorBottomBorder;
            winLaunchListView.Height = computerListView.Height;

            computerListViewComboBox.Left = computerPanel.Width - computerListViewComboBox.Width - _leftPanelInteriorRigthtBorder;
            winLaunchListViewComboBox.Left = winLaunchPanel.Width - winLaunchListViewComboBox.Width - _rightPanelInteriorRigthtBorder;

            // Keeps the copy-shortcuts button at a fixed offset from the top of the lower list, so
            // it stays level with that list.
            copyShortcutsButton.Top = computerListView.Top + computerPanel.Top + _copyShortcutsButtonTopGap;
            doneButton.Top = Height - _doneButtonTopGap;

            // Each hint box sits 4 pixels below its button.
            folderUseHintTextBox.Left = userFolderButton.Left;
            folderUseHintTextBox.Top = userFolderButton.Top + userFolderButton.Height + 4;
            folderCopyHintTextBox.Left = copyFolderButton.Left;
            folderCopyHintTextBox.Top = copyFolderButton.Top + copyFolderButton.Height + 4;
            shortcutCopyHintTextBox.Left = copyShortcutsButton.Left;
            shortcutCopyHintTextBox.Top = copyShortcutsButton.Top + copyShortcutsButton.Height + 4;

            ResumeLayout();
        }

        /// <summary>
        /// Builds the tree roots from fixed and special folders, then adds each drive root and any
        /// Program Files folders on it. Each root is scanned InitLoadLevel levels deep.
        /// </summary>
        private void SetupWizardForm_Load(object sender, EventArgs e)
        {
            var list = new List<string>();
            list.Add(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs");
            list.Add(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
            list.Add(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            list.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            list.Add(Environment.GetFolderPath(Environment.SpecialFolder.Recent));
            foreach (string drive in Environment.GetLogicalDrives())
            {
                string checkPath = drive;
                if (Directory.Exists(checkPath)) list.Add(checkPath);
                checkPath = string.Format(@"{0}Program Files", drive);
                if (Directory.Exists(checkPath)) list.Add(checkPath);
                checkPath = string.Format(@"{0}Program Files (x86)", drive);
                if (Directory.Exists(checkPath)) list.Add(checkPath);
            }
            // A special folder this system lacks is an empty or missing path, which
            // TraverseDirectory cannot read, so only existing folders become roots.
            list.RemoveAll(path => !Directory.Exists(path));
            // Sorted with the default string comparer, so roots appear in path order. Duplicate
            // paths are not removed.
            list.Sort();
            foreach (string path in list)
            {
                // Resetting here makes each root start at level 0 whatever the previous scan left
                // behind.
                _currentLevel = -1;
                treeView.Nodes.Add(TraverseDirectory(path, true, InitLoadLevel, null));
            }
            buttonSetupControl.SelectButton(0);
            // Hooked only after the first button is selected, so that initial selection does not
            // pass through the save handler or mark a change.
            buttonSetupControl.ButtonSetupChanged += ButtonSetupControl_ButtonSetupChanged;
        }

        /// <summary>
        /// Copies the control's whole menu list into the config and saves it at once, so every edit
        /// to the buttons is stored before the form closes.
        /// </summary>
        private void ButtonSetupControl_ButtonSetupChanged(object sender, EventArgs e)
        {
            LauncherConfig.Instance().Menus = buttonSetupControl.MenuList;
            LauncherConfig.Save();
            _madeChanges = true;
        }

        /// <summary>
        /// Builds or extends the node for a folder, recursing into subfolders while _currentLevel
        /// is at most maxDepth. With existingTreeNode set, children are added to that node and no
        /// new node is made. Only UnauthorizedAccessException is caught, so an unreadable folder
        /// keeps no children and any other exception reaches the caller.
        /// </summary>
        private TreeNode TraverseDirectory(string path, bool topLevel, int maxDepth, TreeNode existingTreeNode)
        {
            _currentLevel++;
            TreeNode treeNode = existingTreeNode;
            if (existingTreeNode == null)
            {
                // Roots show their full path, and other nodes show the name Utils.FileName takes
                // from the path.
                treeNode = new TreeNode(topLevel ? path : Utils.FileName(path, Path.DirectorySeparatorChar));
                treeNode.Tag = new SetupWizardTreeNodeInfo
                {
                    Directory = path,
                    NodeLevel = _currentLevel,
                    NodeLoaded = false
                };
                treeNode.ImageIndex = 0;
                // Index 1 is the second treeImageList image, shown while the node is selected.
                treeNode.SelectedImageIndex = 1;
            }
            // Nodes one level past maxDepth are still created, but their folders are not read.
            if (_currentLevel <= maxDepth)
            {
                string[] childFolders = null;
                try
                {
                    childFolders = Directory.GetDirectories(path);
                }
                catch (UnauthorizedAccessException)
                {
                }
                if (childFolders != null)
                {
                    foreach (string childFolder in childFolders)
                        treeNode.Nodes.Add(TraverseDirectory(childFolder, false, maxDepth, null));
                }
            }
            _currentLevel--;
            return treeNode;
        }

        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode treeNode = treeView.SelectedNode;
            if (treeNode == null) return;
            FillFileList(computerListView, computerLargeImageList, computerSmallImageList, ((SetupWizardTreeNodeInfo) treeNode.Tag).Directory, false);
        }

        /// <summary>
        /// Clears the list and both image lists, then adds one large and one small icon per listed
        /// file. This keeps image index Count - 1 the same in both lists for every item. In
        /// shortcut mode only .lnk and .url files are listed and sorted by FileInfoComparer.
        /// Otherwise all files are listed in the order GetFiles returns and filtered by the
        /// configured ignore string.
        /// </summary>
        private static void FillFileList(ListView listView, ImageList largeImageList, ImageList smallImageList, string directory, bool shortcutsOnly)
        {
            listView.Items.Clear();
            largeImageList.Images.Clear();
            smallImageList.Images.Clear();
            // A missing folder or empty path lists no files instead of throwing.
            if (!Directory.Exists(directory)) return;
            var dir = new DirectoryInfo(directory);
            var fileList = new List<FileInfo>();
            try
            {
                if (shortcutsOnly)
                {
                    fileList.AddRange(dir.GetFiles("*.lnk"));
                    fileList.AddRange(dir.GetFiles("*.url"));
                }
                else fileList.AddRange(dir.GetFiles());
            }
            catch (UnauthorizedAccessException)
            {
                // As in TraverseDirectory, a folder that cannot be read shows no files.
                return;
            }
            if (shortcutsOnly) fileList.Sort(new FileInfoComparer());
            string ignoreFiles = LauncherConfig.Instance().SetupWizardFileIgnore.ToLower();
            foreach (FileInfo file in fileList)
            {
                // This is a substring search in the lower-cased ignore string, so an extension
                // also matches when it is only part of a longer entry.
                // A file with no extension is never ignored.
                if (!shortcutsOnly && file.Extension.Length > 0 && ignoreFiles.IndexOf(file.Extension.ToLower()) > -1) continue;
                string fullPath = Path.Combine(directory, file.Name);
                largeImageList.Images.Add(MenuItemIconExtractor.QuickIcon(fullPath, 32));
                smallImageList.Images.Add(MenuItemIconExtractor.QuickIcon(fullPath, 16));
                // The item's image index is the icon just added, which is valid for the large list
                // too because both lists grew together.
                var listItem = new ListViewItem(new[] { file.Name }, smallImageList.Images.Count - 1);
                // The tag keeps the file and its folder, which rename, delete, icon and shortcut
                // actions later read back.
                listItem.Tag = new FileListInfo
                    {
                        FileInfo = file,
                        Directory = directory
                    };
                listView.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Shows the shortcuts in the folder of the menu whose button was selected.
        /// </summary>
        private void ButtonSetupControl_ButtonSelected(object sender, Controls.ButtonSelectedEventArgs e)
        {
            FillFileList(winLaunchListView, winLaunchLargeImageList, winLaunchSmallImageList, e.SelectedMenu.MenuFolder, true);
        }

        /// <summary>
        /// Makes a shortcut in the selected menu's folder for each selected file on the left. Then
        /// it refills the right list so the new shortcuts appear. Nothing happens without a file
        /// selection and a selected menu button.
        /// </summary>
        private void CopyShortcutsButton_Click(object sender, EventArgs e)
        {
            if (computerListView.SelectedItems.Count == 0)
            {
                MessageBox.Show("No items are selected to copy.", "Cannot Copy Items");
                return;
            }
            if (buttonSetupControl.SelectedIndex == -1)
            {
                MessageBox.Show("No WinLaunch Shortcut folder is selected.", "Cannot Copy Items");
                return;
            }
            var menuFolder = buttonSetupControl.SelectedMenu.MenuFolder;
            foreach (ListViewItem listItem in computerListView.SelectedItems)
            {
                if (!(listItem.Tag is FileListInfo)) continue;
                var fileInfo = ((FileListInfo)listItem.Tag);
                NativeMethods.CreateShortcutForFile(fileInfo.FullPath, menuFolder);
            }
            FillFileList(winLaunchListView, winLaunchLargeImageList, winLaunchSmallImageList, menuFolder, true);
        }

        private void SetupWizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LauncherConfig.Instance().SetupWizardWindowPositionAndSize.Save(this);
            LauncherConfig.Save();
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// OK tells the caller that menus or shortcuts were changed, and Cancel that nothing was.
        /// </summary>
        private void SetupWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult = _madeChanges ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Renames the shortcut file to the edited label, keeping its extension. Example: with
        /// "Editor" typed for "Notepad.lnk", newName becomes "Editor.lnk". "Editor.LNK" is kept as
        /// typed because the check ignores case. A null label, no change, invalid characters or an
        /// existing target cancel or fail the rename, and no file is moved.
        /// </summary>
        private void WinLaunchListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            var item = winLaunchListView.Items[e.Item];
            if (item == null)
            {
                e.CancelEdit = true;
                return;
            }
            var listItemInfo = item.Tag as FileListInfo;
            if (listItemInfo == null)
            {
                e.CancelEdit = true;
                return;
            }
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            string newName = e.Label.Trim();
            if (!newName.ToLower().EndsWith(listItemInfo.FileInfo.Extension.ToLower()))
            {
                newName = string.Format("{0}{1}", newName, listItemInfo.FileInfo.Extension);
            }
            if (String.CompareOrdinal(newName, listItemInfo.FileInfo.Name) == 0)
            {
                e.CancelEdit = true;
                return;
            }
            Exception exception = null;
            try
            {
                if (newName != Utils.StripNonFileNameChars(newName))
                    throw new CantRenameFileException("The new file name contains invalid characters.");
                if (File.Exists(Path.Combine(listItemInfo.Directory, newName)))
                    throw new CantRenameFileException("The new file name specified already exists.");
                // Any failure, including the two thrown above, ends in the catch and is shown as
                // its base exception.
                File.Move(listItemInfo.FullPath, Path.Combine(listItemInfo.Directory, newName));
            }
            catch (Exception ex)
            {
                exception = ex.GetBaseException();
            }
            if (exception == null)
            {
                var info = new FileInfo(Path.Combine(listItemInfo.Directory, newName));
                item.Tag = new FileListInfo
                                {
                                    FileInfo = info,
                                    Directory = listItemInfo.Directory
                                };
                item.Text = newName;
                _madeChanges = true;
            }
            else
            {
                MessageBox.Show(string.Format("{0}\r\n\r\n{1}", exception.GetType(), exception.Message), "Unable to Rename File");
            }
            // The edit is always cancelled, so the ListView never applies the raw typed label. On
            // success item.Text has already been set to the name with its extension, and on
            // failure the old name stays.
            e.CancelEdit = true;
        }

        /// <summary>
        /// Applies the chosen view to the file list and saves it as an int so it is restored next
        /// time.
        /// </summary>
        private void ComputerListViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var view = (View) computerListViewComboBox.SelectedItem;
            computerListView.View = view;
            LauncherConfig.Instance().SetupWizardComputerView = (int) view;
            LauncherConfig.Save();
        }

        private void winLaunchListViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var view = (View) winLaunchListViewComboBox.SelectedItem;
            winLaunchListView.View = view;
            LauncherConfig.Instance().SetupWizardWinLaunchView = (int) view;
            LauncherConfig.Save();
        }

        /// <summary>
        /// Shows the context menu on right-click only when items are selected, with Rename offered
        /// only for a single item. Show takes screen coordinates, so the click offset is added to
        /// the form, panel and list positions. The title bar and border height is Height -
        /// ClientSize.Height, and the 3D border size is added on both axes.
        /// </summary>
        private void WinLaunchListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (winLaunchListView.SelectedItems.Count == 0) return;
                renameToolStripMenuItem.Visible = (winLaunchListView.SelectedItems.Count == 1);
                winLaunchListViewContextMenuStrip.Show(e.X + Left + winLaunchPanel.Left + winLaunchListView.Left + SystemInformation.Border3DSize.Width,
                                e.Y + Top + winLaunchPanel.Top + winLaunchListView.Top + (Height - ClientSize.Height) + SystemInformation.Border3DSize.Height);
            }
        }

        /// <summary>
        /// Sets the selected menu button's icon from the one selected shortcut file.
        /// </summary>
        private void SetButtonIconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (winLaunchListView.SelectedItems.Count != 1) return;
            if (buttonSetupControl.SelectedIndex == -1) return;
            var fileInfo = winLaunchListView.SelectedItems[0].Tag as FileListInfo;
            if (fileInfo == null) return;
            buttonSetupControl.UpdateSelectedButtonIcon(fileInfo.FullPath);
        }

        /// <summary>
        /// Starts label editing, which ends in WinLaunchListView_AfterLabelEdit.
        /// </summary>
        private void RenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (winLaunchListView.SelectedItems.Count != 1) return;
            winLaunchListView.SelectedItems[0].BeginEdit();
        }

        /// <summary>
        /// After confirmation, files are deleted in selection order, stopping at the first failure.
        /// Only files already deleted are removed from the list. Removal happens after the loop so
        /// SelectedItems is not changed while it is being enumerated.
        /// </summary>
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (winLaunchListView.SelectedItems.Count == 0) return;
            if (MessageBox.Show(winLaunchListView.SelectedItems.Count == 1
                               ? string.Format("Are you sure you want to delete this shortcut?\r\n\r\n{0}", winLaunchListView.SelectedItems[0].Text)
                               : string.Format("Are you sure you want to delete {0} shortcuts?", winLaunchListView.SelectedItems.Count.ToString()), 
                               "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No) return;
            Exception exception = null;
            var deletedItems = new List<ListViewItem>();
            foreach (ListViewItem item in winLaunchListView.SelectedItems)
            {
                try
                {
                    File.Delete(((FileListInfo) item.Tag).FullPath);
                    deletedItems.Add(item);
                    _madeChanges = true;
                }
                catch (Exception ex)
                {
                    exception = ex.GetBaseException();
                    break;
                }
            }
            foreach (ListViewItem item in deletedItems) winLaunchListView.Items.Remove(item);
            // Reports only the first failure, since the loop stops there and the remaining
            // selected files are left untouched.
            if (exception != null) MessageBox.Show(string.Format("{0}\r\n\r\n{1}", exception.GetBaseException().GetType(), exception.GetBaseException().Message), "Unable to Delete File(s)");
        }

        /// <summary>
        /// Adds a menu whose folder is the selected tree folder itself, so its shortcuts are read
        /// from that folder in place.
        /// </summary>
        private void UserFolderButton_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = treeView.SelectedNode;
            if (treeNode == null) return;
            var directory = ((SetupWizardTreeNodeInfo)treeNode.Tag).Directory;
            var menu = new Menu
                {
                    ItemIconSize = Global.MenuItemIconDefaultSize,
                    MenuFolder = directory,
                    ButtonIcon = MenuButtonProperties.NewMenuButtonIcon
                };
            buttonSetupControl.AddMenu(menu);
        }

        /// <summary>
        /// Ensures a folder with the selected folder's name exists under the shortcuts folder and
        /// adds a menu for it. An existing folder of that name is reused. Only the folder is
        /// created, and no files are copied into it.
        /// </summary>
        private void CopyFolderButton_Click(object sender, EventArgs e)
        {
            TreeNode treeNode = treeView.SelectedNode;
            if (treeNode == null) return;
            // The trailing separator is trimmed so a path ending in one still yields its last
            // folder name. It is split on the system's separator.
            var folderName = Utils.FileName(((SetupWizardTreeNodeInfo) treeNode.Tag).Directory.TrimEnd(Path.DirectorySeparatorChar), Path.DirectorySeparatorChar);
            var newDirectory = Path.Combine(Folders.LanucherShortcutsFolder, folderName);
            if (!Directory.Exists(newDirectory))
            {
                try
                {
                    Directory.CreateDirectory(newDirectory);
                }
                catch (Exception ex)
                {
                    var baseException = ex.GetBaseException();
                    MessageBox.Show(string.Format("Error: unable to create new folder.\r\n\r\n{0}", baseException.Message), baseException.GetType().ToString());
                    return;
                }
            }
            // The menu folder is stored with a trailing backslash whether or not the folder was
            // just created.
            if (!newDirectory.EndsWith(@"\")) newDirectory = newDirectory + @"\";
            var menu = new Menu
                {
                    ItemIconSize = Global.MenuItemIconDefaultSize,
                    MenuFolder = newDirectory,
                    ButtonIcon = MenuButtonProperties.NewMenuButtonIcon
                };
            buttonSetupControl.AddMenu(menu);
        }

        /// <summary>
        /// The first expansion of a level-1 node reads its children's subfolders, which the initial
        /// scan left empty. _currentLevel is -1 between scans, so depth is counted from each child,
        /// and folders are added down to eleven levels below it. NodeLoaded stops a second
        /// expansion from adding the same nodes again.
        /// </summary>
        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            var node = e.Node;
            var treeNodeInfo = node.Tag as SetupWizardTreeNodeInfo;
            if (treeNodeInfo == null) return;
            if (node.Level == 1 && !treeNodeInfo.NodeLoaded)
            {
                foreach (TreeNode childNode in node.Nodes)
                    TraverseDirectory(((SetupWizardTreeNodeInfo)childNode.Tag).Directory, false, 10, childNode);
                treeNodeInfo.NodeLoaded = true;
            }
        }
    }

}
