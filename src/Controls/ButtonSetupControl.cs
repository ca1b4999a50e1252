/*
 * Shows the launcher's menus as rows of a details list view, one Menu per row held in the row's
 * Tag, and lets the user add, edit, remove and reorder them. Each row's small icon lives in a
 * shared image list at the slot given by the row's ImageIndex, so adding a row appends an image
 * and editing replaces that slot. Every edit path ends by raising ButtonSetupChanged, and MenuList
 * reads the current order back out of the rows; selecting a row raises ButtonSelected with its
 * Menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Controls
{
    /// <summary>
    /// Carries the Menu of the row that has just become selected; raised through ButtonSelected.
    /// </summary>
    public class ButtonSelectedEventArgs : EventArgs
    {
        public ButtonSelectedEventArgs(Menu menu)
        {
            SelectedMenu = menu;
        }

        public Menu SelectedMenu { get; set; }
    }

    public partial class ButtonSetupControl : UserControl
    {
        public ButtonSetupControl()
        {
            InitializeComponent();
            // Rows are filled from LauncherConfig.Instance().Menus during construction, after
            // InitializeComponent has created the list view and image list that LoadButtons writes
            // into.
            LoadButtons();
        }

        /// <summary>
        /// Builds a new list on each read, in current row order, so an Up or Down move changes the
        /// order seen here; every row's Tag is cast to Menu, so each row must carry one.
        /// </summary>
        [Browsable(false)]
        public List<Menu> MenuList => buttonsListView.Items.Cast<ListViewItem>().Select(listViewItem => (Menu) listViewItem.Tag).ToList();

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                // Returns -1 when nothing is selected.
                if (buttonsListView.SelectedIndices.Count <= 0) return -1;
                return buttonsListView.SelectedIndices[0];
            }
            set
            {
                // Indexes outside 0..Count-1 are ignored without error.
                if (value >= 0 && value < buttonsListView.Items.Count)
                    buttonsListView.Items[value].Selected = true;
            }
        }

        [Browsable(false)]
        public Menu SelectedMenu
        {
            get
            {
                // Null when no row is selected; with MultiSelect off there is at most one.
                if (buttonsListView.SelectedIndices.Count <= 0) return null;
                return (Menu) buttonsListView.SelectedItems[0].Tag;
            }
        }

        public event EventHandler ButtonSetupChanged;
        public event EventHandler<ButtonSelectedEventArgs> ButtonSelected;

        public void OnButtonSetupChanged()
        {
            ButtonSetupChanged?.Invoke(this, new EventArgs());
        }

        public void OnButtonSelected(Menu menu)
        {
            ButtonSelected?.Invoke(this, new ButtonSelectedEventArgs(menu));
        }

        private void LoadButtons()
        {
            foreach (var menu in LauncherConfig.Instance().Menus)
                AddMenuToButtonList(menu);

            // Columns 2 and 3 hold the folder and icon location; they are sized to their text
            // after all rows exist, so the widest loaded path fits.
            buttonsListView.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            buttonsListView.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void AddMenuToButtonList(Menu menu)
        {
            // The image is appended first so Images.Count - 1 is its slot; e.g. with three icons
            // loaded, the new row gets ImageIndex 3.
            buttonIconsImageList.Images.Add(MenuItemIconExtractor.GetIconForButton(menu.ButtonIcon, 16));
            // The first column text is empty because that column shows only the icon.
            var item = new ListViewItem(new[] {"", menu.ItemIconSize.ToString(), menu.MenuFolder, menu.ButtonIcon}, buttonIconsImageList.Images.Count - 1) {Tag = menu};
            buttonsListView.Items.Add(item);
        }

        private void RefreshItem(ListViewItem listViewItem)
        {
            // Rows without a Menu tag are left untouched.
            var m = listViewItem.Tag as Menu;
            if (m == null) return;

            // Replaces the image in the row's existing slot instead of appending, so every other
            // row's ImageIndex stays valid.
            buttonIconsImageList.Images[listViewItem.ImageIndex] = MenuItemIconExtractor.GetIconForButton(m.ButtonIcon, 16);
            listViewItem.SubItems[1].Text = m.ItemIconSize.ToString();
            listViewItem.SubItems[2].Text = m.MenuFolder;
            listViewItem.SubItems[3].Text = m.ButtonIcon;
            buttonsListView.RedrawItems(listViewItem.Index, listViewItem.Index, false);
        }

        private void ButtonsListView_DoubleClick(object sender, EventArgs e)
        {
            var lv = sender as ListView;
            if (lv == null) return;
            var lvItem = lv.FocusedItem;

            // The dialog edits the Menu taken from the focused row; on OK the dialog's Menu
            // replaces the Tag.
            var myForm = new MenuButtonProperties((Menu) lvItem.Tag);
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                buttonIconsImageList.Images[lvItem.ImageIndex] = MenuItemIconExtractor.GetIconForButton(myForm.Menu.ButtonIcon, 16);
                //menu is a folder so ensure that it has a '\' at the end to be recognised as a folder
                var folder = myForm.Menu.MenuFolder;
                // The trailing backslash is added only to the displayed folder text; e.g.
                // "C:\Tools" is shown as "C:\Tools\" while the Menu keeps the value the dialog
                // returned.
                if (!folder.EndsWith(@"\"))
                    folder += @"\";
                lvItem.SubItems[1].Text = myForm.Menu.ItemIconSize.ToString();
                lvItem.SubItems[2].Text = folder;
                lvItem.SubItems[3].Text = myForm.Menu.ButtonIcon;
                lvItem.Tag = myForm.Menu;
                lv.RedrawItems(lvItem.Index, lvItem.Index, false);
                OnButtonSetupChanged();
            }
            // The dialog is disposed whether or not OK was pressed.
            myForm.Dispose();
        }

        private void NewButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("B7733192-48D3-431D-99AE-6786361AB1E7");
            // The dialog opens with no Menu; on OK its Menu becomes the new row's Tag.
            var myForm = new MenuButtonProperties(null);
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                buttonIconsImageList.Images.Add(MenuItemIconExtractor.GetIconForButton(myForm.Menu.ButtonIcon, 16));

                var folder = myForm.Menu.MenuFolder;
                if (!folder.EndsWith(@"\"))
                    folder += @"\";
                // New rows are appended at the end; unlike AddMenu, no check is made for a folder
                // already mapped.
                var lvItem = new ListViewItem(new[] { "", myForm.Menu.ItemIconSize.ToString(), folder, myForm.Menu.ButtonIcon }, buttonIconsImageList.Images.Count - 1) { Tag = myForm.Menu };
                buttonsListView.Items.Add(lvItem);
                OnButtonSetupChanged();
            }
            myForm.Dispose();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("2AAE80DA-D67D-425A-8BCC-87B79677D9A2");
            // Nothing happens without a focused row; the confirmation shows that row's folder
            // column.
            if (buttonsListView.FocusedItem == null) return;
            if (MessageBox.Show($@"Are you sure you want to remove this menu?

{buttonsListView.FocusedItem.SubItems[2].Text}

Note: No files or folders are removed by this operation.", @"Remove?", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // Only the row is removed; its icon stays in the image list, so the other rows'
            // ImageIndex values still point at their own images.
            buttonsListView.FocusedItem.Remove();
            OnButtonSetupChanged();
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("A94F8414-671B-4059-A796-19F887C914EF");
            // ButtonSetupChanged is raised even when the row was already at the edge and nothing
            // moved.
            MoveItem(true);
            OnButtonSetupChanged();
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            FeatureService.FeatureUsed("6D90C5AB-CAA0-41D3-8421-5BCEB873E497");
            MoveItem(false);
            OnButtonSetupChanged();
        }

        /// <summary>
        /// Swaps the focused row with its neighbour by content rather than moving row objects: e.g.
        /// with five rows and row 2 focused, moving up sets index2 to 1, swaps rows 1 and 2, then
        /// focuses and selects row 1. For row 0 going up or the last row going down, index2 equals
        /// index1, so no swap happens but the row is still refocused.
        /// </summary>
        private void MoveItem(bool moveUp)
        {
            var lvItem = buttonsListView.FocusedItem; //from UI thread
            if (lvItem == null) return;

            var index1 = lvItem.Index;
            var index2 = index1;

            if (index1 > 0 & moveUp)
                index2 = index1 - 1;
            else if (index1 < buttonsListView.Items.Count - 1 && !moveUp)
                index2 = index1 + 1;
            if (index2 != index1)
            {
                // Both rows are cloned before either is overwritten, because the second CopyItem
                // would otherwise read content the first had already replaced.
                var l1 = (ListViewItem) buttonsListView.Items[index1].Clone();
                var l2 = (ListViewItem) buttonsListView.Items[index2].Clone();
                CopyItem(buttonsListView.Items[index2], l1);
                CopyItem(buttonsListView.Items[index1], l2);
            }
            // Focusing and selecting the row at index2 makes it the FocusedItem that the next Up
            // or Down click moves again.
            buttonsListView.Focus();
            buttonsListView.Items[index2].Focused = true;
            buttonsListView.Items[index2].Selected = true;
            buttonsListView.Items[index2].EnsureVisible();
        }

        /// <summary>
        /// Copies the image slot, all four columns and the Menu from source into target. The range
        /// 0..3 must match the column count.
        /// </summary>
        private static void CopyItem(ListViewItem target, ListViewItem source)
        {
            target.ImageIndex = source.ImageIndex;
            for (var i = 0; i <= 3; ++i)
                target.SubItems[i] = source.SubItems[i];
            // The Tag moves with the texts, so MenuList order follows the displayed order.
            target.Tag = source.Tag;
        }

        private void ButtonsListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires for the row losing selection; only the newly
            // selected row raises ButtonSelected.
            if (!e.IsSelected) return;
            var m = e.Item.Tag as Menu;
            if (m != null)
                OnButtonSelected(m);
        }

        public void SelectButton(int index)
        {
            // Indexes at or past the row count are ignored.
            if (buttonsListView.Items.Count > index)
                buttonsListView.Items[index].Selected = true;
        }

        public void AddMenu(Menu menu)
        {
            // A folder already shown in a row is not added twice; the first matching row is
            // selected and focused instead, and no change event is raised.
            var existingItem = DirectoryIsMapped(menu.MenuFolder);
            if (existingItem != null)
            {
                existingItem.Selected = true;
                existingItem.Focused = true;
                return;
            }

            AddMenuToButtonList(menu);
            // The new row is the last one, since AddMenuToButtonList appends.
            buttonsListView.Items[buttonsListView.Items.Count - 1].Selected = true;
            buttonsListView.Items[buttonsListView.Items.Count - 1].Focused = true;
            OnButtonSetupChanged();
        }

        public ListViewItem DirectoryIsMapped(string directory)
        {
            // The first row that maps the directory; the New button does not keep folders unique,
            // so there may be more than one.
            return buttonsListView.Items.Cast<ListViewItem>().FirstOrDefault(l => Utils.DirectoriesAreEqual(directory, ((Menu) l.Tag).MenuFolder));
        }

        public void UpdateSelectedButtonIcon(string filePath)
        {
            // Acts only when exactly one row is selected.
            if (buttonsListView.SelectedItems.Count != 1) return;

            var item = buttonsListView.SelectedItems[0];
            var m = item.Tag as Menu;
            if (m == null) return;

            // The Menu in the Tag is changed in place, so MenuList returns it with the new icon
            // path; RefreshItem then reloads the icon slot and column texts from it.
            m.ButtonIcon = filePath;
            RefreshItem(item);
            OnButtonSetupChanged();
        }
    }
}
