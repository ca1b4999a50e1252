/*
 * Drives the setup wizard through its named controls and through private event handlers reached by
 * reflection. WithWizard builds the shared fixture. It puts test menus ahead of the configured
 * list, creates a uniquely named source folder under the home folder with two subfolder levels and
 * three files, and runs each test body against a shown wizard. The original menus are put back and
 * saved in a finally block, so menus added during a test do not stay in the configuration. Node
 * finds the tree node for a directory, and tests select it before pressing wizard buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Controls;
using BrateTro.WinLaunch.Forms;
using Xunit;
using Menu = BrateTro.WinLaunch.Classes.Menu;
using static BrateTro.WinLaunch.Tests.Gui;

namespace BrateTro.WinLaunch.Tests
{
    public class SetupWizardTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Invokes a private instance handler by name, with the wizard as sender. GetMethod returns
        /// null for an unknown name, so a renamed handler fails here with a NullReferenceException.
        /// </summary>
        private static void Call(SetupWizardForm wizard, string handler, EventArgs e)
        {
            typeof(SetupWizardForm).GetMethod(handler, Private).Invoke(wizard, new object[] { wizard, e });
        }

        /// <summary>
        /// A wizard over a source folder under the home folder, which is one of its roots, with
        /// firstMenus put before the configured menus while it runs.
        /// </summary>
        private static void WithWizard(Action<SetupWizardForm, string> test, params Menu[] firstMenus)
        {
            // The original list object is kept so the finally block restores exactly it.
            // firstMenus go ahead of it, so a test that passes two menus can address them as rows
            // 0 and 1.
            var menus = LauncherConfig.Instance().Menus;
            LauncherConfig.Instance().Menus = firstMenus.Concat(menus).ToList();
            // An eight-hex-digit slice of a fresh GUID, giving a name like wizard-3f9a1c2b, keeps
            // separate runs from sharing a folder.
            string source = Path.Combine(Folders.MyDocumentsFolder, "wizard-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // Sub\Deep gives the source one child that has its own child, which the lazy-loading
            // test needs. The three files include skip.dll, which the file list is expected to
            // leave out.
            Directory.CreateDirectory(Path.Combine(source, "Sub", "Deep"));
            File.WriteAllText(Path.Combine(source, "tool.sh"), "");
            File.WriteAllText(Path.Combine(source, "readme.txt"), "");
            File.WriteAllText(Path.Combine(source, "skip.dll"), "");
            // CreateDirectory does nothing when the desktop folder already exists.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            try
            {
                Gui.Run(() =>
                {
                    using (var bar = new BarForm())
                    using (var wizard = new SetupWizardForm(bar))
                    {
                        wizard.Show();
                        test(wizard, source);
                    }
                });
            }
            finally
            {
                LauncherConfig.Instance().Menus = menus;
                LauncherConfig.Save();
            }
        }

        [Fact]
        public void AMenuWhoseFolderIsMissingListsNoShortcuts()
        {
            // Reuses the first configured menu's icon value for the prepended menus.
            string icon = LauncherConfig.Instance().Menus[0].ButtonIcon;
            WithWizard((wizard, source) =>
            {
                var setup = Get<ButtonSetupControl>(wizard, "buttonSetupControl");
                // Row 0 is the missing folder and is selected from the start. Row 1, with an empty
                // folder path, is selected next, and neither lists any shortcuts.
                Assert.Equal(0, setup.SelectedIndex);
                Assert.Empty(Get<ListView>(wizard, "winLaunchListView").Items);
                Get<ListView>(setup, "buttonsListView").Items[1].Selected = true;
                Assert.Equal(1, setup.SelectedIndex);
                Assert.Empty(Get<ListView>(wizard, "winLaunchListView").Items);
            }, new Menu(Path.Combine(Folders.MyDocumentsFolder, "missing"), icon, 32), new Menu("", icon, 32));
        }

        [Fact]
        public void UsingAFolderThatTwoMenusMapSelectsTheFirstOfThem()
        {
            string icon = LauncherConfig.Instance().Menus[0].ButtonIcon;
            string home = Folders.MyDocumentsFolder;
            WithWizard((wizard, source) =>
            {
                var setup = Get<ButtonSetupControl>(wizard, "buttonSetupControl");
                var rows = Get<ListView>(setup, "buttonsListView");
                int count = rows.Items.Count;
                // Clearing row 0 first means any selection it has afterwards can only come from
                // the button press.
                rows.Items[0].Selected = false;
                Get<TreeView>(wizard, "treeView").SelectedNode = Node(wizard, home);

                // Using the home folder, which both prepended menus already map, must add no row
                // and must select the first match, not the second.
                Get<Button>(wizard, "userFolderButton").PerformClick();

                Assert.Equal(count, rows.Items.Count);
                Assert.True(rows.Items[0].Selected);
                Assert.False(rows.Items[1].Selected);
            }, new Menu(home, icon, 32), new Menu(home, icon, 32));
        }

        /// <summary>
        /// Looks only at root nodes and their direct children. Single throws if no node or more
        /// than one node matches, so a target must sit at most one level below a root and appear
        /// once.
        /// </summary>
        private static TreeNode Node(SetupWizardForm wizard, string directory)
        {
            return Get<TreeView>(wizard, "treeView").Nodes.Cast<TreeNode>()
                .SelectMany(root => new[] { root }.Concat(root.Nodes.Cast<TreeNode>()))
                .Single(n => ((SetupWizardTreeNodeInfo) n.Tag).Directory == directory);
        }

        [Fact]
        public void TheTreeLoadsLazilyAndListsAFoldersFilesInTheChosenView()
        {
            WithWizard((wizard, source) =>
            {
                TreeNode node = Node(wizard, source);
                Assert.Equal(Path.GetFileName(source), node.Text);
                // Before expansion the source node already holds its one child, Sub, but Sub is
                // still empty. The expand handler then fills in the next level, Deep.
                TreeNode sub = node.Nodes.Cast<TreeNode>().Single();
                Assert.Empty(sub.Nodes);
                Call(wizard, "TreeView_BeforeExpand", new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
                Assert.Equal("Deep", sub.Nodes.Cast<TreeNode>().Single().Text);

                Get<TreeView>(wizard, "treeView").SelectedNode = node;
                var files = Get<ListView>(wizard, "computerListView");
                // The listing holds only readme.txt and tool.sh, without skip.dll. Sorting makes
                // the check independent of the order in which files are listed.
                Assert.Equal(new[] { "readme.txt", "tool.sh" }, files.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                // The private small image list holds two images, as many as the files listed.
                Assert.Equal(2, ((ImageList) typeof(SetupWizardForm).GetField("computerSmallImageList", Private).GetValue(wizard)).Images.Count);

                // Changing the combo box switches the list view and stores the choice in the
                // configuration as the integer value of View.
                Get<ComboBox>(wizard, "computerListViewComboBox").SelectedItem = View.Details;
                Assert.Equal(View.Details, files.View);
                Assert.Equal((int) View.Details, LauncherConfig.Instance().SetupWizardComputerView);
            });
        }

        [Fact]
        public void UseCopyAndCopyShortcutsMakeMenusAndShortcutsThenRenameDeleteAndSetTheIcon()
        {
            WithWizard((wizard, source) =>
            {
                var setup = Get<ButtonSetupControl>(wizard, "buttonSetupControl");
                int count = setup.MenuList.Count;
                Get<TreeView>(wizard, "treeView").SelectedNode = Node(wizard, source);

                // userFolderButton appends a menu for the source folder itself. copyFolderButton
                // then copies that folder under the launcher shortcuts folder and appends another
                // menu, so the configuration grows by two.
                Get<Button>(wizard, "userFolderButton").PerformClick();
                Assert.Equal(source, setup.MenuList.Last().MenuFolder);
                Get<Button>(wizard, "copyFolderButton").PerformClick();
                string copy = Path.Combine(Folders.LanucherShortcutsFolder, Path.GetFileName(source));
                Assert.True(Directory.Exists(copy));
                Assert.Equal(count + 2, LauncherConfig.Instance().Menus.Count);

                var files = Get<ListView>(wizard, "computerListView");
                foreach (ListViewItem item in files.Items) item.Selected = true;
                // With every file selected, one .lnk shortcut is made per file, named after the
                // file without its extension.
                Get<Button>(wizard, "copyShortcutsButton").PerformClick();
                var shortcuts = Get<ListView>(wizard, "winLaunchListView");
                Assert.Equal(new[] { "readme.lnk", "tool.lnk" }, shortcuts.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));

                // Each message box answer is queued before the handler that raises the box, so the
                // modal box is dismissed and the call can return. The first edit contains a NUL
                // character and the second reuses the other shortcut's name; neither renames
                // anything.
                AnswerMessageBox(DialogResult.OK);
                Call(wizard, "WinLaunchListView_AfterLabelEdit", new LabelEditEventArgs(0, "bad\0name"));
                AnswerMessageBox(DialogResult.OK);
                Call(wizard, "WinLaunchListView_AfterLabelEdit", new LabelEditEventArgs(0, shortcuts.Items[1].Text));
                Call(wizard, "WinLaunchListView_AfterLabelEdit", new LabelEditEventArgs(0, "renamed"));
                // Only the third edit renames a file on disk: item 0's shortcut becomes
                // renamed.lnk, next to the untouched other shortcut.
                Assert.Equal(new[] { "renamed.lnk", shortcuts.Items[1].Text }, Directory.GetFiles(copy).Select(Path.GetFileName).OrderBy(t => t));

                shortcuts.Items[0].Selected = true;
                Call(wizard, "SetButtonIconToolStripMenuItem_Click", EventArgs.Empty);
                // The icon becomes the full path of the selected shortcut inside the last menu's
                // folder.
                Assert.Equal(Path.Combine(setup.MenuList.Last().MenuFolder, "renamed.lnk"), setup.MenuList.Last().ButtonIcon);
                // Answering Yes confirms the delete, which leaves one of the two shortcut files.
                AnswerMessageBox(DialogResult.Yes);
                Call(wizard, "DeleteToolStripMenuItem_Click", EventArgs.Empty);
                Assert.Single(Directory.GetFiles(copy));

                Get<Button>(wizard, "doneButton").PerformClick();
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
            });
        }
    }
}
