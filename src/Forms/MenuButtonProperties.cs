using System;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Dialogs;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Forms
{
    /// <summary>
    /// Edits a copy of a menu button (or a new one), so Cancel leaves the caller's menu as it was.
    /// After OK, Menu holds the edited folder, icon location and item icon size.
    /// </summary>
    public partial class MenuButtonProperties : Form
    {
        /// <summary>
        /// The icon the Setup Wizard gives new menus.
        /// </summary>
        internal const string NewMenuButtonIcon = @"%SystemRoot%\system32\imageres.dll, 176";

        public MenuButtonProperties(Menu menu)
        {
            InitializeComponent();

            Menu = menu == null
                ? new Menu(string.Empty, NewMenuButtonIcon, Global.MenuItemIconDefaultSize)
                : new Menu(menu.MenuFolder, menu.ButtonIcon, menu.ItemIconSize);

            itemIconSizeNumericUpDown.Minimum = Global.MenuItemIconMinSize;
            itemIconSizeNumericUpDown.Maximum = Global.MenuItemIconMaxSize;

            shortcutFolderTextBox.Text = Menu.MenuFolder;
            // Assigning Text raises TextChanged, which shows the preview.
            buttonIconTextBox.Text = Menu.ButtonIcon;
            itemIconSizeNumericUpDown.Value = Menu.ItemIconSize;

            // Bound only after loading, so the loaded size is not reported as a change.
            itemIconSizeNumericUpDown.ValueChanged += ItemIconSizeNumericUpDown_ValueChanged;
        }

        public Menu Menu { get; private set; }

        private void BrowseFolderButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("1a7924d1-17cc-4cc0-af51-7fb0257bcf14");

            // An empty box starts browsing in the launcher shortcuts folder instead.
            folderBrowserDialog.SelectedPath = shortcutFolderTextBox.Text.Length > 0 ? shortcutFolderTextBox.Text : Folders.LanucherShortcutsFolder;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                shortcutFolderTextBox.Text = Utils.TerminateFolderPath(folderBrowserDialog.SelectedPath);
        }

        private void BrowseIconButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("d16713e9-e71d-4deb-b7b8-8af877516d83");

            // The picker opens on the current "file,index" location; a cancelled picker leaves the
            // box as it was.
            var location = buttonIconTextBox.Text.Split(',');
            var iconPickerDialog = new IconPickerDialog {Filename = location[0].Trim()};
            int iconIndex;
            if (location.Length > 1 && int.TryParse(location[1], out iconIndex))
                iconPickerDialog.IconIndex = iconIndex;
            if (iconPickerDialog.ShowDialog(this) == DialogResult.OK)
                buttonIconTextBox.Text = string.Format("{0},{1}", iconPickerDialog.Filename, iconPickerDialog.IconIndex);
        }

        private void ButtonIconTextBox_TextChanged(object sender, EventArgs e)
        {
            // GetIconForButton gives null for an icon it cannot find, and throws for a half-typed
            // location such as "file," (no index yet); the preview shows nothing in both cases.
            try
            {
                iconPictureBox.Image = MenuItemIconExtractor.GetIconForButton(buttonIconTextBox.Text, Global.ButtonIconDefaultSize);
            }
            catch (Exception)
            {
                iconPictureBox.Image = null;
            }
        }

        private void ItemIconSizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("17F95804-EE33-4A0F-8912-BD69A724721C", itemIconSizeNumericUpDown.Value.ToString());
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("A749C53A-395E-4A7D-858A-1AB1C0DCE892");

            // The caller reads Menu.MenuFolder after OK, so an empty folder keeps the dialog open.
            if (shortcutFolderTextBox.Text.Trim().Length == 0)
            {
                messageLabel.Text = "Please choose a shortcut folder.";
                return;
            }

            Menu.MenuFolder = shortcutFolderTextBox.Text;
            Menu.ButtonIcon = buttonIconTextBox.Text;
            Menu.ItemIconSize = (int) itemIconSizeNumericUpDown.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("0897D5F6-8648-426C-9598-21FEA0FE286E");

            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
