#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;

#endregion

namespace BrateTro.WinLaunch.Controls
{
	/// <summary>
	/// A bar button that drops down the items of its menu folder. The two special ones (see
	/// SpecialMenuUserControlIndex) carry the bar's own menu instead, and button 0 carries it
	/// under a last submenu "WinLaunch".
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class MenuUserControl : UserControl
	{
		#region Declarations

		private IContainer components;
		private readonly string _buttonIcon;
		private readonly string _menuFolder;
		private int _buttonIconSize;
		private readonly int _index;
		private readonly int _itemIconSize;
		private readonly BarForm _barForm;
		private BarButtonState _barButtonState;
		private ToolStripMenuItem _winLaunchToolStripItem;
		private ToolStripItem[] _dockToolStripItems;
		private ToolStripItem _rightClickedItem;
		private readonly Stopwatch _stopwatch = new Stopwatch();

		#endregion

		#region Construction

		/// <summary>
		/// Made on the loader threads; disabled until SetEnabled(true).
		/// </summary>
		public MenuUserControl(string buttonIcon, string menuFolder, int buttonIconSize, int index, int itemIconSize, BarForm barForm)
		{
			_buttonIcon = buttonIcon;
			_menuFolder = menuFolder;
			_buttonIconSize = buttonIconSize;
			_index = index;
			_itemIconSize = itemIconSize;
			_barForm = barForm;

			Build();
		}

		/// <summary>
		/// Runs on the GUI thread: under Mono, giving a menu item its text or image measures the
		/// text, and that is safe only there (several loader threads measuring at once crash the
		/// drawing library).
		/// </summary>
		private void Build()
		{
			if (Thread.CurrentThread.Name != BarForm.GuiThreadName)
			{
				Action build = Build;
				Invoker.SafeInvoke(_barForm, build);
				return;
			}

			InitializeComponent();

			Size = new Size(_buttonIconSize + 4, _buttonIconSize + 4);
			iconPictureBox.Image = GetButtonImage();
			BarButtonState = BarButtonState.Normal;
			Enabled = false;

			// The special ones show the bar's menu itself; button 0 adds it as the last submenu
			// each time LoadMenu fills its items.
			if (_index < (int) SpecialMenuUserControlIndex.FirstButton)
			{
				contextMenuStrip.Items.AddRange(CreateBarMenuItems());
			}
			else if (_index == (int) SpecialMenuUserControlIndex.FirstButton)
			{
				_winLaunchToolStripItem = new ToolStripMenuItem("WinLaunch");
				_winLaunchToolStripItem.DropDownItems.AddRange(CreateBarMenuItems());
			}
		}

		#endregion

		#region Public Properties

		public ToolStripItem BiggerToolStripItem { get; private set; }
		public ToolStripItem SmallerToolStripItem { get; private set; }
		public ToolStripItem ChangeOrientationToolStripItem { get; private set; }
		public ToolStripItem DockToolStripItem { get; private set; }

		/// <summary>
		/// Shows the state in the picture box with the colours PictureButton uses.
		/// </summary>
		public BarButtonState BarButtonState
		{
			get => _barButtonState;
			set
			{
				_barButtonState = value;
				switch (value)
				{
					case BarButtonState.Hovered:
					case BarButtonState.HoverWithDrag:
						iconPictureBox.BackColor = LauncherConfig.Instance().BarHighlightColorSpecified
							? LauncherConfig.Instance().BarHighlightColor
							: SystemColors.MenuHighlight;
						iconPictureBox.BorderStyle = BorderStyle.None;
						break;
					case BarButtonState.Clicked:
						iconPictureBox.BackColor = SystemColors.ControlLightLight;
						iconPictureBox.BorderStyle = BorderStyle.Fixed3D;
						break;
					default:
						iconPictureBox.BackColor = LauncherConfig.Instance().BarBackColorSpecified
							? LauncherConfig.Instance().BarBackColor
							: SystemColors.Control;
						iconPictureBox.BorderStyle = BorderStyle.None;
						break;
				}
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Runs on a worker thread and fills the drop-down on the GUI thread, where the items are
		/// made (see Build).
		/// </summary>
		public void LoadMenu()
		{
			if (Thread.CurrentThread.Name != BarForm.GuiThreadName)
			{
				Action loadMenu = LoadMenu;
				Invoker.SafeInvoke(_barForm, loadMenu);
				return;
			}

			var items = new List<ToolStripItem>();

			if (Directory.Exists(_menuFolder))
			{
				items.AddRange(GetFolderItems(_menuFolder));
			}

			if (items.Count > 0)
			{
				items.Add(new ToolStripSeparator());
			}

			items.Add(new ToolStripMenuItem("Open Folder", null, OpenFolderToolStripItem_Click));
			items.Add(new ToolStripMenuItem("Refresh", null, RefreshToolStripItem_Click));
			items.Add(new ToolStripMenuItem("Close", null, CloseToolStripItem_Click));

			if (_winLaunchToolStripItem != null)
			{
				items.Add(new ToolStripSeparator());
				items.Add(_winLaunchToolStripItem);
			}

			contextMenuStrip.Items.Clear();
			contextMenuStrip.Items.AddRange(items.ToArray());
		}

		public void SetEnabled(bool enabled)
		{
			if (Thread.CurrentThread.Name != BarForm.GuiThreadName)
			{
				Action<bool> setEnabled = SetEnabled;
				Invoker.SafeInvoke(_barForm, setEnabled, enabled);
				return;
			}

			Enabled = enabled;
		}

		public void ResizeButton(int size)
		{
			_buttonIconSize = size;
			Size = new Size(size + 4, size + 4);
			iconPictureBox.Image = GetButtonImage();
		}

		/// <summary>
		/// Opens the menu beside the bar at this control. The bar calls it for the special ones
		/// after moving them to the click point.
		/// </summary>
		public void IconPictureBox_MouseClick(object sender, MouseEventArgs e)
		{
			// As in PictureButton, a press held 250 ms or longer (dragging the bar by the button)
			// is not a click.
			_stopwatch.Stop();
			long heldMilliseconds = _stopwatch.ElapsedMilliseconds;
			_stopwatch.Reset();
			if (heldMilliseconds >= 250)
			{
				return;
			}

			if (_index >= (int) SpecialMenuUserControlIndex.FirstButton)
			{
				if (e.Button != MouseButtons.Left)
				{
					return;
				}

				FeatureService.FeatureUsed("9190A68D-8ADF-4EF6-A84C-4C03D723DB8F");
			}

			// The menu opens on the side of the bar facing the middle of the screen, so a bar at the
			// bottom or right edge does not hide under its own menu.
			Rectangle screen = Screen.FromControl(_barForm).Bounds;
			if (_barForm.BarOrientation == BarOrientation.Horizontal)
			{
				bool above = _barForm.Top + _barForm.Height / 2 > screen.Top + screen.Height / 2;
				contextMenuStrip.Show(_barForm, new Point(Left, above ? 0 : _barForm.ClientSize.Height),
					above ? ToolStripDropDownDirection.AboveRight : ToolStripDropDownDirection.BelowRight);
			}
			else
			{
				bool left = _barForm.Left + _barForm.Width / 2 > screen.Left + screen.Width / 2;
				contextMenuStrip.Show(_barForm, new Point(left ? 0 : _barForm.ClientSize.Width, Top),
					left ? ToolStripDropDownDirection.BelowLeft : ToolStripDropDownDirection.BelowRight);
			}
		}

		#endregion

		#region Private Methods

		private Image GetButtonImage()
		{
			// The special ones have no icon; a null image simply shows none.
			return _buttonIcon == null ? null : MenuItemIconExtractor.GetIconForButton(_buttonIcon, _buttonIconSize);
		}

		private ToolStripItem[] GetFolderItems(string folder)
		{
			var items = new List<ToolStripItem>();

			string[] subFolders = Directory.GetDirectories(folder);
			Array.Sort(subFolders);
			foreach (string subFolder in subFolders)
			{
				var subMenu = new ToolStripMenuItem(Path.GetFileName(subFolder));
				subMenu.DropDownItems.AddRange(GetFolderItems(subFolder));
				items.Add(subMenu);
			}

			string[] files = Directory.GetFiles(folder);
			Array.Sort(files, new FileNameComparer());
			foreach (string file in files)
			{
				var item = new ToolStripMenuItem(Utils.FileIsShortcut(file) ? Path.GetFileNameWithoutExtension(file) : Path.GetFileName(file))
				{
					Tag = file,
					ImageScaling = ToolStripItemImageScaling.None
				};
				item.Click += MenuItem_Click;
				item.MouseUp += MenuItem_MouseUp;
				MenuItemIconExtractor.GetAndSetIcon(_barForm, item, file, _itemIconSize);
				items.Add(item);
			}

			return items.ToArray();
		}

		private ToolStripItem[] CreateBarMenuItems()
		{
			BiggerToolStripItem = new ToolStripMenuItem("Bigger", null, _barForm.TsiBigger_Click);
			SmallerToolStripItem = new ToolStripMenuItem("Smaller", null, _barForm.TsiSmaller_Click);
			ChangeOrientationToolStripItem = new ToolStripMenuItem("Change Orientation", null, _barForm.TsiChangeOrientation_Click);
			_dockToolStripItems = new ToolStripItem[]
			{
				new ToolStripMenuItem("Top", null, _barForm.TsiDockUp_Click),
				new ToolStripMenuItem("Bottom", null, _barForm.TsiDockDown_Click),
				new ToolStripMenuItem("Left", null, _barForm.TsiDockLeft_Click),
				new ToolStripMenuItem("Right", null, _barForm.TsiDockRight_Click)
			};
			DockToolStripItem = new ToolStripMenuItem("Dock", null, _dockToolStripItems);
			DockToolStripItem.Click += DockToolStripItem_Click;

			return new ToolStripItem[]
			{
				BiggerToolStripItem,
				SmallerToolStripItem,
				ChangeOrientationToolStripItem,
				DockToolStripItem,
				new ToolStripSeparator(),
				new ToolStripMenuItem("Refresh", null, _barForm.TsiRefreshAll_Click),
				new ToolStripSeparator(),
				new ToolStripMenuItem("Properties…", null, _barForm.TsiProperties_Click),
				new ToolStripMenuItem("Setup Wizard…", null, _barForm.TsiSetupWizard_Click),
				new ToolStripMenuItem("Registration…", null, _barForm.TsiRegistration_Click),
				new ToolStripSeparator(),
				new ToolStripMenuItem("bratetro.com", null, _barForm.TsiBrateTro_Click),
				new ToolStripMenuItem("Donate", null, _barForm.TsiPayPal_Click),
				new ToolStripSeparator(),
				new ToolStripMenuItem("Exit", null, ExitToolStripItem_Click)
			};
		}

		/// <summary>
		/// Starts a file or opens a folder through the shell; a failure is shown, not thrown.
		/// </summary>
		private static void Start(string path)
		{
			try
			{
				Process.Start(path);
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("{0}\n\n{1}", path, ex.Message), "Cannot Start");
			}
		}

		private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (DockToolStripItem == null)
			{
				return;
			}

			// Docked, the item reads "Undock" and undocks on a click; undocked, it opens the
			// edges. CheckMainMenuOptions never names the clock's item, so it is named here too.
			var dockToolStripItem = (ToolStripMenuItem) DockToolStripItem;
			dockToolStripItem.Text = _barForm.IsDocked ? "Undock" : "Dock";
			dockToolStripItem.DropDownItems.Clear();
			if (!_barForm.IsDocked)
			{
				dockToolStripItem.DropDownItems.AddRange(_dockToolStripItems);
			}
		}

		private void ContextMenuStrip_Opened(object sender, EventArgs e)
		{
			BarButtonState = BarButtonState.Clicked;
		}

		private void ContextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			BarButtonState = BarButtonState.Normal;
		}

		private void DockToolStripItem_Click(object sender, EventArgs e)
		{
			if (_barForm.IsDocked)
			{
				_barForm.TsiUnDock_Click(sender, e);
			}
		}

		private void ExitToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("3CD2881D-4AC8-47D2-B14A-D587BB59BF56");

			_barForm.Close();
		}

		private void MenuItem_Click(object sender, EventArgs e)
		{
			// A right click opens the item's own menu instead.
			if (e is MouseEventArgs mouseEventArgs && mouseEventArgs.Button == MouseButtons.Right)
			{
				return;
			}

			FeatureService.FeatureUsed("4306E801-4901-4B8C-A31E-CD522E6DEC2B");

			Start((string) ((ToolStripItem) sender).Tag);
		}

		private void MenuItem_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			_rightClickedItem = (ToolStripItem) sender;
			// Mono hides the drop-down here without raising Closed, which would leave the button
			// looking pressed.
			if (!contextMenuStrip.Visible)
			{
				BarButtonState = BarButtonState.Normal;
			}

			itemContextMenuStrip.Show(Cursor.Position);
		}

		private void GoToToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("3838420f-f599-4f21-9956-4436e64a86d5");

			var file = (string) _rightClickedItem.Tag;
			string targetPath = string.Empty;
			if (file.ToLower().EndsWith(".lnk"))
			{
				var link = (IWshRuntimeLibrary.IWshShortcut_Class) new IWshRuntimeLibrary.IWshShell_Class().CreateShortcut(file);
				targetPath = link.TargetPath;
			}

			// The folder holding the shortcut's target, or the item's own folder.
			Start(Path.GetDirectoryName(targetPath == string.Empty ? file : targetPath));
		}

		private void DeleteToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("ac1c1e25-2a86-4a84-8304-aa0234b18775");

			ToolStripItem item = _rightClickedItem;
			var file = (string) item.Tag;
			if (MessageBox.Show(string.Format("Delete {0}?", Path.GetFileName(file)), "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			File.Delete(file);
			item.Owner.Items.Remove(item);
		}

		private void OpenFolderToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("C11CA47A-DBFA-4D10-AA77-F3AA3A85BFB6");

			Start(_menuFolder);
		}

		private void RefreshToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("08ED4444-F0FF-4DD0-B63B-B22B68F0634A");

			new Thread(LoadMenu).Start();
		}

		private void CloseToolStripItem_Click(object sender, EventArgs e)
		{
			FeatureService.FeatureUsed("455F4733-3E07-47C3-BAF6-47F2B43843A4");

			contextMenuStrip.Close();
		}

		private void MenuUserControl_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the picture box filling the whole control.
			iconPictureBox.Size = Size;
		}

		private void IconPictureBox_MouseEnter(object sender, EventArgs e)
		{
			if (!contextMenuStrip.Visible)
			{
				BarButtonState = BarButtonState.Hovered;
			}
		}

		private void IconPictureBox_MouseLeave(object sender, EventArgs e)
		{
			if (!contextMenuStrip.Visible)
			{
				BarButtonState = BarButtonState.Normal;
			}

			// Pass the leave on so the bar's handlers see it too.
			OnMouseLeave(e);
		}

		private void IconPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
			// Timing starts after the bar has been told of the press.
			_stopwatch.Start();
		}

		private void IconPictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			OnMouseMove(e);
		}

		private void IconPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		private void IconPictureBox_DragEnter(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				return;
			}

			e.Effect = DragDropEffects.Copy;
			BarButtonState = BarButtonState.HoverWithDrag;
		}

		private void IconPictureBox_DragLeave(object sender, EventArgs e)
		{
			BarButtonState = BarButtonState.Normal;
		}

		private void IconPictureBox_DragDrop(object sender, DragEventArgs e)
		{
			BarButtonState = BarButtonState.Normal;

			// Each dropped file gets a shortcut in the menu folder, then the menu loads again.
			foreach (string file in (string[]) e.Data.GetData(DataFormats.FileDrop))
			{
				NativeMethods.CreateShortcutForFile(file, _menuFolder);
			}

			new Thread(LoadMenu).Start();
		}

		#endregion

		#region Visual Studio

		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void InitializeComponent()
		{
			components = new Container();
			iconPictureBox = new PictureBox();
			contextMenuStrip = new ContextMenuStrip(components);
			itemContextMenuStrip = new ContextMenuStrip(components);
			goToToolStripItem = new ToolStripMenuItem();
			deleteToolStripItem = new ToolStripMenuItem();
			((ISupportInitialize) iconPictureBox).BeginInit();
			itemContextMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// iconPictureBox
			// 
			iconPictureBox.AllowDrop = true;
			iconPictureBox.Location = new Point(0, 0);
			iconPictureBox.Name = "iconPictureBox";
			iconPictureBox.Size = new Size(36, 36);
			iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			iconPictureBox.TabIndex = 0;
			iconPictureBox.TabStop = false;
			iconPictureBox.DragDrop += IconPictureBox_DragDrop;
			iconPictureBox.DragEnter += IconPictureBox_DragEnter;
			iconPictureBox.DragLeave += IconPictureBox_DragLeave;
			iconPictureBox.MouseClick += IconPictureBox_MouseClick;
			iconPictureBox.MouseDown += IconPictureBox_MouseDown;
			iconPictureBox.MouseEnter += IconPictureBox_MouseEnter;
			iconPictureBox.MouseLeave += IconPictureBox_MouseLeave;
			iconPictureBox.MouseMove += IconPictureBox_MouseMove;
			iconPictureBox.MouseUp += IconPictureBox_MouseUp;
			// 
			// contextMenuStrip
			// 
			contextMenuStrip.Name = "contextMenuStrip";
			contextMenuStrip.Closed += ContextMenuStrip_Closed;
			contextMenuStrip.Opened += ContextMenuStrip_Opened;
			contextMenuStrip.Opening += ContextMenuStrip_Opening;
			// 
			// itemContextMenuStrip
			// 
			itemContextMenuStrip.Items.AddRange(new ToolStripItem[] { goToToolStripItem, deleteToolStripItem });
			itemContextMenuStrip.Name = "itemContextMenuStrip";
			// 
			// goToToolStripItem
			// 
			goToToolStripItem.Name = "goToToolStripItem";
			goToToolStripItem.Text = "Go To";
			goToToolStripItem.Click += GoToToolStripItem_Click;
			// 
			// deleteToolStripItem
			// 
			deleteToolStripItem.Name = "deleteToolStripItem";
			deleteToolStripItem.Text = "Delete";
			deleteToolStripItem.Click += DeleteToolStripItem_Click;
			// 
			// MenuUserControl
			// 
			Controls.Add(iconPictureBox);
			Name = "MenuUserControl";
			Size = new Size(36, 36);
			SizeChanged += MenuUserControl_SizeChanged;
			((ISupportInitialize) iconPictureBox).EndInit();
			itemContextMenuStrip.ResumeLayout(false);
			ResumeLayout(false);
		}

		private PictureBox iconPictureBox;
		private ContextMenuStrip contextMenuStrip;
		private ContextMenuStrip itemContextMenuStrip;
		private ToolStripMenuItem goToToolStripItem;
		private ToolStripMenuItem deleteToolStripItem;

		#endregion
	}
}
