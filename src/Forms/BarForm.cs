/*
 * Runs a top-most launcher bar that holds one menu control per configured menu, an optional clock
 * area and up to four quick-launch picture buttons, and sizes itself from the button icon size,
 * the orientation and the dock state. On load, Init starts one thread per menu to build a
 * MenuUserControl into a dictionary keyed by menu index. A coordinating thread then waits for
 * those threads, has the controls added to the form on the GUI thread, loads and enables each
 * menu, and finally calls InitComplete. InitComplete sets the flag that gates all clock and
 * quick-button layout, creates the two right-click menus and wires the mouse handlers.
 * Context-menu handlers change icon size, orientation or dock edge, or rebuild every menu; size
 * changes while docked briefly undock the bar through the Redocking flag. The LauncherConfig
 * singleton is read throughout and saved whenever the dimensions or position change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Controls;
using Menu = BrateTro.WinLaunch.Classes.Menu;

namespace BrateTro.WinLaunch.Forms
{
  public class BarForm : BaseDockableForm
  {
    /// <summary>
    /// Tool windows cached so that a second click focuses the open window; each is reset to null by
    /// its Disposed handler, so the next click creates a new one.
    /// </summary>
    private CalendarForm _calendarForm;
    private ClipboardCleanerForm _clipboardCleanerForm;
    private EncryptorPadForm _encryptorPadForm;
    /// <summary>
    /// Stays false until the menus have loaded; PositionDateTimeContainerAndQuickLaunchButtons does
    /// nothing while it is false, and GetVisibleButtons leaves button visibility alone.
    /// </summary>
    private bool _initComplete;
    private MenuUserControl _clockRightClickMenuUserControl;
    private MenuUserControl _barRightClickMenuUserControl;
    /// <summary>
    /// The GUI thread is recognized by this thread name rather than by InvokeRequired; the
    /// constructor assigns it and InitComplete and AddMenuToForm compare against it.
    /// </summary>
    public const string GuiThreadName = "GuiThread";
    /// <summary>
    /// Length in pixels that the clock area takes along the bar, and that SetFormDimensions adds
    /// when the clock is shown.
    /// </summary>
    public const int ClockSizePixels = 200;
    /// <summary>
    /// Offset of the menu controls across the bar thickness; AddMenu and ResizeButtons use this
    /// value whether the bar is docked or not.
    /// </summary>
    public const int DockAdjustPixels = 0;
    /// <summary>
    /// Guards the dictionary, because every menu's loader thread adds to it at the same time.
    /// </summary>
    private readonly object _menuAddLockObject = new object();
    /// <summary>
    /// Decides which form dimension is the bar's length: Width when Horizontal, Height when
    /// Vertical.
    /// </summary>
    public BarOrientation BarOrientation;
    /// <summary>
    /// Bigger and Smaller move this value along 16, 32, 48, 64, 128, 256, and SetFormDimensions
    /// writes it back to the config each time it runs.
    /// </summary>
    private int _currentButtonIconSize;
    /// <summary>
    /// Assigned only in InitComplete, in a fixed order that is used for recoloring; the layout
    /// order comes from GetVisibleButtons.
    /// </summary>
    private List<PictureButton> _quickLaunchButtons;
    /// <summary>
    /// Key is the menu's index in the config; the layout code multiplies the key by the control's
    /// extent to get its position along the bar.
    /// </summary>
    private readonly Dictionary<int, MenuUserControl> _menuUserControlDictionary = new Dictionary<int, MenuUserControl>();
    private IContainer components;
    private PictureBox dateTimeContainer;
    private PictureButton clipBoardCleanerPictureButton;
    private PictureButton timerPictureButton;
    private PictureButton encryptorPadPictureButton;
    private PictureButton calendarPictureButton;

    public delegate void LoadMenuByIndexDelegate(int i, int buttonIconSize);

    public BarForm()
    {
      // The form is built on the GUI thread, so naming the current thread here is what lets later
      // thread-name checks decide whether to marshal a call.
      Thread.CurrentThread.Name = GuiThreadName;
      // Reading Handle forces the window handle to exist and publishes it statically.
      Hwnd = Handle;

      InitializeComponent();
      AutoRegisterOnLoad = true;

      EndMove += BarForm_EndMove;
      AppBarDockStyleChanged += BarForm_AppBarDockStyleChanged;

      // The saved position is applied first. The icon size and dimensions come next, then the
      // dock, then the location snapshot, and CheckOnScreen last, because it reads that snapshot.
      LauncherConfig.Instance().LauncherWindowPosition.Apply(this);
      _currentButtonIconSize = LauncherConfig.Instance().ButtonIconSize;
      SetFormDimensions();
      LauncherConfig.Instance().LauncherWindowPosition.ApplyDock(this);
      FormLocationAndSize = new LocationAndSize(this);
      CheckOnScreen();

      // Registers this form with the clock manager.
      ClockManager.Instance().SetBarForm(this);

      Global.Log("Form Loaded.");

			// Records a feature-use event under a fixed identifier; the other handlers do the same
			// with their own identifiers.
			FeatureService.FeatureUsed("AAF959A5-96D2-46F6-BBF3-2123980EF656");
    }

    public static IntPtr Hwnd { get; set; }
    public PictureBox DateTimeContainer
    {
      get { return dateTimeContainer; }
    }

    private static int MenuCount
    {
      get { return LauncherConfig.Instance().Menus.Count; }
    }

    public static LocationAndSize FormLocationAndSize { get; private set; }

    /// <summary>
    /// Records product and OS attributes first; if the license check fails, Init never runs, so no
    /// menus are built and the layout flag stays false.
    /// </summary>
    private void BarForm_Load(object sender, EventArgs e)
    {
			string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			FeatureService.InstallationAttribute("ProductVersion", version);
			FeatureService.InstallationAttribute("Os", Environment.OSVersion.ToString());
    	FeatureService.InstallationAttribute("OsVersion", Environment.OSVersion.Version.ToString());
			if (!Utils.CheckLicense(this)) return;

      Init(LauncherConfig.Instance().ButtonIconSize);
    }

    /// <summary>
    /// Reached at the end of ThreadMenuLoader on a worker thread; the first branch sends the call
    /// back through Invoker so that the controls are touched only on the GUI thread.
    /// </summary>
    private void InitComplete()
    {
      if (Thread.CurrentThread.Name != GuiThreadName)
      {
        Action initComplete = InitComplete;
        Invoker.SafeInvoke(this, initComplete, new object[] { });
        return;
      }

      // Set first, because PositionDateTimeContainerAndQuickLaunchButtons returns early while the
      // flag is false. Its old value tells a rerun (refresh), whose mouse handlers are already
      // subscribed.
      var rerun = _initComplete;
      _initComplete = true;

      PositionDateTimeContainerAndQuickLaunchButtons();
      InitSpecialMenus();

      // This list drives UpdateBarColors; it is rebuilt on every run, including a rerun.
      _quickLaunchButtons = new List<PictureButton>
      {
        clipBoardCleanerPictureButton, timerPictureButton, encryptorPadPictureButton,
        calendarPictureButton
      };

      if (rerun)
        return;

      // Every quick button, the clock area and the bar background forward their mouse events to
      // the base-class Container_* handlers, so pressing on a child behaves like pressing on the
      // bar.
      foreach (PictureButton i in _quickLaunchButtons)
      {
        i.MouseDown += MenuUserControl_MouseDown;
        i.MouseMove += MenuUserControl_MouseMove;
        i.MouseUp += MenuUserControl_MouseUp;
        i.MouseLeave += MenuUserControl_MouseLeave;
      }

      dateTimeContainer.MouseDown += MenuUserControl_MouseDown;
      dateTimeContainer.MouseMove += MenuUserControl_MouseMove;
      dateTimeContainer.MouseUp += MenuUserControl_MouseUp;
      dateTimeContainer.MouseLeave += MenuUserControl_MouseLeave;


      MouseDown += MenuUserControl_MouseDown;
      MouseMove += MenuUserControl_MouseMove;
      MouseUp += MenuUserControl_MouseUp;
      MouseLeave += MenuUserControl_MouseLeave;
    }

    private void InitSpecialMenus()
    {
      // The negative indexes keep these two menus apart from the configured ones, keyed
      // 0..MenuCount-1. Zero size means they take no room; they are only moved to a click point to
      // open their menu.
      // A rerun replaces the two menus, so the old ones are released first.
      _barRightClickMenuUserControl?.Dispose();
      _clockRightClickMenuUserControl?.Dispose();
      // Arguments: no icon and no folder, button size 0, the negative enum index, and 16 as the
      // item icon size.
      _barRightClickMenuUserControl = new MenuUserControl(null, null, 0, (int) SpecialMenuUserControlIndex.BarRightClick, 16, this);
      _clockRightClickMenuUserControl = new MenuUserControl(null, null, 0, (int) SpecialMenuUserControlIndex.ClockRightClick, 16, this);
      _barRightClickMenuUserControl.Size = new Size(0, 0);
      _barRightClickMenuUserControl.Location = new Point(0, 0);

      _clockRightClickMenuUserControl.Size = new Size(0, 0);
      _clockRightClickMenuUserControl.Location = new Point(0, 0);

      Controls.Add(_barRightClickMenuUserControl);
      Controls.Add(_clockRightClickMenuUserControl);
    }

    /// <summary>
    /// Does nothing while docked. The form counts as off-screen when its left edge lies left of, or
    /// beyond the right of, the working area of the screen holding the saved location, or when it
    /// lies wholly above or below that area. It is then centered on the primary screen: on a
    /// 1920x1080 primary screen a 400x36 bar gets Top 540-18=522 and Left 960-200=760.
    /// </summary>
    private void CheckOnScreen()
    {
      if (IsDocked)
        return;

      var isOffScreen = false;

      var screen = Screen.FromPoint(FormLocationAndSize.Location);

      if (Left < screen.WorkingArea.Left)
        isOffScreen = true;

      if (Left > screen.WorkingArea.Left + screen.WorkingArea.Width)
        isOffScreen = true;

      if (Top + Height < screen.WorkingArea.Top)
        isOffScreen = true;

      if (Top > screen.WorkingArea.Top + screen.WorkingArea.Height)
        isOffScreen = true;

      if (!isOffScreen) return;

      Top = (Screen.PrimaryScreen.Bounds.Top + Screen.PrimaryScreen.Bounds.Height)/2 - Height/2;

      Left = (Screen.PrimaryScreen.Bounds.Left + Screen.PrimaryScreen.Bounds.Width)/2 - Width/2;
    }

    /// <summary>
    /// Recomputes the size only when undocked; menu labels and button states are refreshed, and the
    /// zero-size right-click menus go back to the origin, since clicks move them to the click
    /// point.
    /// </summary>
    public void BarForm_AppBarDockStyleChanged(AppBarDockStyle appBarDockStyle, Screen currentScreen)
    {
      if (!IsDocked)
        SetFormDimensions();

      CheckMainMenuOptions();

      PositionDateTimeContainerAndQuickLaunchButtons();

      if (_barRightClickMenuUserControl != null)
        _barRightClickMenuUserControl.Location = new Point(0, 0);

      if (_clockRightClickMenuUserControl != null)
        _clockRightClickMenuUserControl.Location = new Point(0, 0);
    }

    private void QuickLaunchButtonsSetBackgroundColor()
    {
      clipBoardCleanerPictureButton.BackColor = BackColor;
      calendarPictureButton.BackColor = BackColor;
      timerPictureButton.BackColor = BackColor;
      encryptorPadPictureButton.BackColor = BackColor;
    }

    /// <summary>
    /// Places the clock at the far end of the bar and packs the visible quick buttons against it.
    /// Horizontal example: Width 600 and BorderDiff 8 put the clock at Left 600-200-4=396, and it
    /// spans the full height.
    /// </summary>
    private void PositionDateTimeContainerAndQuickLaunchButtons()
    {
      if (_initComplete == false)
        return;

      dateTimeContainer.Visible = LauncherConfig.Instance().ShowClock;
      if (LauncherConfig.Instance().ShowClock)
      {
        if (BarOrientation == BarOrientation.Horizontal)
        {
          dateTimeContainer.Top = 0;
          dateTimeContainer.Height = Height;

          dateTimeContainer.Width = ClockSizePixels;
          dateTimeContainer.Left = Width - dateTimeContainer.Width - BorderDiff/2;
        }
        else
        {
          dateTimeContainer.Left = 0;
          dateTimeContainer.Width = Width;

          dateTimeContainer.Height = ClockSizePixels;
          dateTimeContainer.Top = Height - dateTimeContainer.Height - BorderDiff/2;
        }
      }

      // Quick Launch Buttons
      List<PictureButton> buttons = GetVisibleButtons();

      // farPixel is the edge the buttons are packed back from: the clock's near edge when the
      // clock is shown, otherwise the bar length minus BorderDiff.
      int farPixel = LauncherConfig.Instance().ShowClock
                       ? BarOrientation == BarOrientation.Horizontal ? dateTimeContainer.Left : dateTimeContainer.Top
                       : (BarOrientation == BarOrientation.Horizontal ? Width : Height) - BorderDiff;


      if (buttons.Count > 0)
      {
        // Each icon size picks a button size, a layout and an offset across the thickness; a size
        // not listed here leaves the buttons where they are.
        switch (_currentButtonIconSize)
        {
          case 16:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(20, 20); });

            ButtonsInLine(buttons, farPixel, 0);
            break;
          case 32:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(20, 20); });

            ButtonsInLine(buttons, farPixel, 15);
            break;
          case 48:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(26, 26); });

            ButtonsInSquare(buttons, farPixel, 0);
            break;
          case 64:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(26, 26); });

            ButtonsInSquare(buttons, farPixel, 12);
            break;
          case 128:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(20, 20); });

            ButtonsInVertLine(buttons, farPixel, 52);
            break;
          case 256:
            buttons.ForEach(delegate(PictureButton b) { b.Size = new Size(20, 20); });

            ButtonsInVertLine(buttons, farPixel, 180);
            break;
        }
      }
    }

    /// <summary>
    /// Stacks the buttons in one column across the thickness, flush with farPixel, with button 0
    /// furthest from top. Example: 4 buttons of height 20 and top 52 give button 0 Top 52+3*20=112
    /// and button 3 Top 52.
    /// </summary>
    private void ButtonsInVertLine(IList<PictureButton> buttons, int farPixel, int top)
    {
      if (BarOrientation == BarOrientation.Horizontal)
      {
        for (var i = 0; i < buttons.Count; i++)
        {
          buttons[i].Top = top + (buttons.Count - i - 1)*buttons[i].Height;
          buttons[i].Left = farPixel - buttons[i].Width;
        }
      }
      else
      {
        for (var i = 0; i < buttons.Count; i++)
        {
          buttons[i].Left = top + (buttons.Count - i - 1)*buttons[i].Width;
          buttons[i].Top = farPixel - buttons[i].Height;
        }
      }
    }

    /// <summary>
    /// Lays up to four buttons out as a 2x2 block ending at farPixel: button 0 at the inner row
    /// nearest farPixel, 1 at the outer row beside it, 2 and 3 one column further back. It reads
    /// buttons[0] without a check, so it needs at least one button; the caller ensures this.
    /// Example, horizontal, size 26, top 12, farPixel 400: b0 (374,39), b1 (374,12), b2 (348,39),
    /// b3 (348,12), given as Left, Top.
    /// </summary>
    private void ButtonsInSquare(IList<PictureButton> buttons, int farPixel, int top)
    {
      if (BarOrientation == BarOrientation.Horizontal)
      {
        buttons[0].Top = top + buttons[0].Width + 1;
        buttons[0].Left = farPixel - buttons[0].Width;
        if (buttons.Count > 1)
        {
          buttons[1].Top = top;
          buttons[1].Left = buttons[0].Left;
        }

        if (buttons.Count > 2)
        {
          buttons[2].Top = buttons[0].Top;
          buttons[2].Left = buttons[0].Left - buttons[2].Width;
        }

        if (buttons.Count > 3)
        {
          buttons[3].Top = buttons[1].Top;
          buttons[3].Left = buttons[2].Left;
        }
      }
      else
      {
        buttons[0].Left = top + buttons[0].Height + 1;
        buttons[0].Top = farPixel - buttons[0].Height;
        if (buttons.Count > 1)
        {
          buttons[1].Left = top;
          buttons[1].Top = buttons[0].Top;
        }

        if (buttons.Count > 2)
        {
          buttons[2].Left = buttons[0].Left;
          buttons[2].Top = buttons[0].Top - buttons[2].Height;
        }

        if (buttons.Count > 3)
        {
          buttons[3].Left = buttons[1].Left;
          buttons[3].Top = buttons[2].Top;
        }
      }
    }

    /// <summary>
    /// Places the buttons in one row at offset top, going back from farPixel: button i ends at
    /// farPixel - size*i. With farPixel 400 and width 20, button 0 starts at 380 and button 1 at
    /// 360.
    /// </summary>
    private void ButtonsInLine(IList<PictureButton> buttons, int farPixel, int top)
    {
      if (BarOrientation == BarOrientation.Horizontal)
      {
        for (var i = 0; i < buttons.Count; i++)
        {
          buttons[i].Top = top;
          buttons[i].Left = farPixel - (buttons[i].Width*(i + 1));
        }
      }
      else
      {
        for (var i = 0; i < buttons.Count; i++)
        {
          buttons[i].Left = top;
          buttons[i].Top = farPixel - (buttons[i].Height*(i + 1));
        }
      }
    }

    /// <summary>
    /// Before init this only builds the list from the config, so the constructor can size the bar
    /// without touching visibility. The order (clipboard, calendar, timer, encryptor) decides that
    /// the clipboard button sits nearest farPixel.
    /// </summary>
    public List<PictureButton> GetVisibleButtons()
    {
      var buttons = new List<PictureButton>();

      if (_initComplete)
      {
        clipBoardCleanerPictureButton.Visible = LauncherConfig.Instance().ShowClipboardCleanerButton;
        calendarPictureButton.Visible = LauncherConfig.Instance().ShowCalendarButton;
        timerPictureButton.Visible = LauncherConfig.Instance().ShowTimerButton;
        encryptorPadPictureButton.Visible = LauncherConfig.Instance().ShowEncryptorPadButton;
      }

      if (LauncherConfig.Instance().ShowClipboardCleanerButton)
        buttons.Add(clipBoardCleanerPictureButton);

      if (LauncherConfig.Instance().ShowCalendarButton)
        buttons.Add(calendarPictureButton);

      if (LauncherConfig.Instance().ShowTimerButton)
        buttons.Add(timerPictureButton);

      if (LauncherConfig.Instance().ShowEncryptorPadButton)
        buttons.Add(encryptorPadPictureButton);

      return buttons;
    }

    /// <summary>
    /// Updates the bar's right-click menu and, if present, the menu at key 0 when it carries a Dock
    /// item. Docking disables the orientation change and relabels Dock/Undock, and Bigger and
    /// Smaller are enabled only inside the Global size bounds.
    /// </summary>
    public void CheckMainMenuOptions()
    {
      var controls = new List<MenuUserControl>();

      if (_barRightClickMenuUserControl != null)
        controls.Add(_barRightClickMenuUserControl);

      if (_menuUserControlDictionary.Count != 0)
      {
        if (_menuUserControlDictionary.ContainsKey(0))
        {
          if (_menuUserControlDictionary[0].DockToolStripItem != null)
            controls.Add(_menuUserControlDictionary[0]);
        }
      }


      foreach (MenuUserControl i in controls)
      {
        if (IsDocked)
        {
          i.ChangeOrientationToolStripItem.Enabled = false;
          i.DockToolStripItem.Text = "Undock";
        }
        else
        {
          i.ChangeOrientationToolStripItem.Enabled = true;
          i.DockToolStripItem.Text = "Dock";
        }

        i.BiggerToolStripItem.Enabled = _currentButtonIconSize < Global.ButtonIconMaxSize;
        i.SmallerToolStripItem.Enabled = _currentButtonIconSize > Global.ButtonIconMinSize;
      }
    }

    private void SetBackColor()
    {
      BackColor = LauncherConfig.Instance().BarBackColorSpecified
                    ? LauncherConfig.Instance().BarBackColor
                    : SystemColors.Control;
    }

    private void SetTransparencyKey()
    {
      // With InvisibleBar the transparency key equals the back color, so the bar's background
      // pixels are not drawn; otherwise a fixed color value serves as the key.
      TransparencyKey = LauncherConfig.Instance().InvisibleBar
                          ? BackColor
                          : Color.FromArgb(1, 2, 3, 4);
    }

    /// <summary>
    /// Applies the colors, the opacity for the current focus and the size, then builds the menus in
    /// parallel. The coordinating thread starts only if at least one menu is configured, so with
    /// zero menus InitComplete is not reached from here.
    /// </summary>
    private void Init(int buttonIconSize)
    {
      SetBackColor();
      SetOpacity(Focused);
      SetTransparencyKey();

      _currentButtonIconSize = buttonIconSize;

      SetFormDimensions();

      var threads = new List<Thread>();

      for (var i = 0; i < MenuCount; i++)
      {
        // The loop variable is copied so that each thread's lambda captures its own index rather
        // than the shared i.
        int index = i;
        var t = new Thread(() => LoadMenuByIndex(index, buttonIconSize)) { Name = string.Format("Button Loader {0}", index) };
        threads.Add(t);
        t.Start();
      }

      if (threads.Any())
      {
        var menuLoader = new Thread(() => ThreadMenuLoader(threads)) { Name = "ThreadMenuLoader" };
        menuLoader.Start();
      }
    }

    /// <summary>
    /// Runs off the GUI thread. It waits for every builder, has each control added on the GUI
    /// thread, then polls every 125 ms until all controls have a parent, because the marshalled
    /// adds complete asynchronously. Only after that are the menus loaded, one thread each, then
    /// joined and enabled, and the layout is finished by InitComplete.
    /// </summary>
    private void ThreadMenuLoader(List<Thread> threads)
    {
      threads.ForEach(delegate(Thread t)
                        {
                          t.Join();
                        });

      foreach (MenuUserControl m in _menuUserControlDictionary.Values)
      {
        AddMenuToForm(m);
      }

      while (_menuUserControlDictionary.Values.Any(m => m.Parent == null))
      {
        Thread.Sleep(125);
      }

      var loadMenuThreads = new List<Thread>();

      foreach (MenuUserControl m in _menuUserControlDictionary.Values)
      {
        var loadMenuThread = new Thread(m.LoadMenu);
        loadMenuThreads.Add(loadMenuThread);
        loadMenuThread.Start();
      }

      loadMenuThreads.ForEach(t => t.Join());

      foreach (MenuUserControl m in _menuUserControlDictionary.Values)
      {
        m.SetEnabled(true);
      }

      InitComplete();
    }

    /// <summary>
    /// Changing the border style can change the window bounds, so the position and size are saved
    /// and put back; when the style is already set, nothing happens.
    /// </summary>
    private void SetFormBorderStyle(FormBorderStyle formBorderStyle)
    {
      if (FormBorderStyle == formBorderStyle)
        return;

      int top = Top;
      int left = Left;
      int height = Height;
      int width = Width;

      FormBorderStyle = formBorderStyle;
      UpdateBounds();

      Top = top;
      Left = left;

      Height = height;
      Width = width;

    }

    /// <summary>
    /// Thickness is icon size + 4 + BorderDiff. Length either stretches to the working area, when
    /// docked or redocking with StretchBarWhenDocked, or is summed from the contents. Example,
    /// undocked with icon 32, 5 menus, BorderDiff 8, the clock and 3 quick buttons: 36*5+8=188,
    /// +200=388, +32=420, +3*20=480, so a horizontal bar is 480x44.
    /// </summary>
    private void SetFormDimensions()
    {
      Screen currentScreen = Screen.FromPoint(FormLocationAndSize.Location);

      var quickLaunchButtons = GetVisibleButtons();

      SetFormBorderStyle(LauncherConfig.Instance().ThickBorder ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedToolWindow);

      // The limits are relaxed first so that the new Size is not clamped by the previously pinned
      // size.
      MinimumSize = new Size(0, 0);
      MaximumSize = new Size(short.MaxValue, short.MaxValue);

      int thickness = _currentButtonIconSize + 4 + BorderDiff; // additional + 4

      int length;

      if ((IsDocked || Redocking) && LauncherConfig.Instance().StretchBarWhenDocked)
      {
        // While redocking, AppBarDockStyle is temporarily None, so the edge the bar was docked to
        // is taken from RedockingOrigAppBarDockStyle.
        AppBarDockStyle appBarDockStyle = Redocking ? RedockingOrigAppBarDockStyle : AppBarDockStyle;

        switch (appBarDockStyle)
        {
          case AppBarDockStyle.ScreenTop:
          case AppBarDockStyle.ScreenBottom:
            length = currentScreen.WorkingArea.Width;
            break;
          default:
            length = currentScreen.WorkingArea.Height;
            break;
        }
      }
      else
      {
        length = (_currentButtonIconSize + 4)*MenuCount + BorderDiff; // additional + 4

        if (LauncherConfig.Instance().ShowClock)
        {
          length += ClockSizePixels;
        }

        length += _currentButtonIconSize; // space for right-click item

        if (quickLaunchButtons.Count > 0)
        {
          // The added length matches the quick-button layout: 20 per button in a row, 26 for a
          // single 2x2 column (up to 2 buttons) or 52 for two columns, and 20 for a stacked
          // column.
          switch (_currentButtonIconSize)
          {
            case 16:
            case 32:
              length += (quickLaunchButtons.Count*(20));
              break;
            case 48:
              if (quickLaunchButtons.Count > 2)
              {
                length += 52;
              }
              else
              {
                length += 26;
              }
              break;
            case 64:
              if (quickLaunchButtons.Count > 2)
              {
                length += 52;
              }
              else
              {
                length += 26;
              }
              break;
            case 128:
              length += 20;
              break;
            case 256:
              length += 20;
              break;
          }
        }
      }

      if (BarOrientation == BarOrientation.Horizontal)
      {
        Size = new Size(length, thickness);
      }
      else
      {
        Size = new Size(thickness, length);
      }

      // Setting Minimum and Maximum to the same size pins the bar so that it cannot be resized by
      // dragging.
      MinimumSize = Size;
      MaximumSize = Size;
      IdealSize = Size;

      LauncherConfig.Instance().ButtonIconSize = _currentButtonIconSize;
      LauncherConfig.Save();
    }

    /// <summary>
    /// Runs on a loader thread; index is a position in the configured menu list.
    /// </summary>
    private void LoadMenuByIndex(int index, int buttonIconSize)
    {
      Menu menu = LauncherConfig.Instance().Menus[index];

      AddMenu(menu, buttonIconSize, index);
    }

    /// <summary>
    /// Builds the control off the GUI thread and sets its position from the index, e.g. index 3
    /// with width 36 gives Left 108; adding it to the form happens later in ThreadMenuLoader.
    /// </summary>
    private void AddMenu(Menu menu, int buttonIconSize, int index)
    {
      var menuControl = new MenuUserControl(menu.ButtonIcon, menu.MenuFolder, buttonIconSize, index, menu.ItemIconSize, this);
      if (BarOrientation == BarOrientation.Horizontal)
      {
        menuControl.Top = IsDocked ? DockAdjustPixels : DockAdjustPixels;
        menuControl.Left = index*menuControl.Width;
      }
      else
      {
        menuControl.Top = index*menuControl.Height;
        menuControl.Left = IsDocked ? DockAdjustPixels : DockAdjustPixels;
      }
      menuControl.MouseDown += MenuUserControl_MouseDown;
      menuControl.MouseMove += MenuUserControl_MouseMove;
      menuControl.MouseUp += MenuUserControl_MouseUp;
      menuControl.MouseLeave += MenuUserControl_MouseLeave;


      lock (_menuAddLockObject)
      {
        _menuUserControlDictionary.Add(index, menuControl);
      }


      if (menuControl.DockToolStripItem != null)
        menuControl.DockToolStripItem.Text = IsDocked ? "Undock" : "Dock";
    }

    /// <summary>
    /// Only a call from a thread other than the GUI thread does anything: it queues AddMenuToForm2
    /// on the form's thread with the control.
    /// </summary>
    public void AddMenuToForm(Control control)
    {
      if (Thread.CurrentThread.Name != GuiThreadName)
      {
        Action<Control> addMenuToForm = AddMenuToForm2;
        Invoker.SafeInvoke(this, addMenuToForm, new object[] { control });
      }
    }

    public void AddMenuToForm2(Control control)
    {
      Controls.Add(control);
    }

    /// <summary>
    /// These four handlers pass mouse events from children straight to the base-class container
    /// handlers.
    /// </summary>
    private void MenuUserControl_MouseDown(object sender, MouseEventArgs e)
    {
      Container_MouseDown(sender, e);
    }

    private void MenuUserControl_MouseMove(object sender, MouseEventArgs e)
    {
      Container_MouseMove(sender, e);
    }

    private void MenuUserControl_MouseUp(object sender, MouseEventArgs e)
    {
      Container_MouseUp(sender, e);
    }

    private void MenuUserControl_MouseLeave(object sender, EventArgs e)
    {
      Container_MouseLeave(sender, e);
    }


    #region Form Controls

    /// <summary>
    /// Steps down to the next size below the current one, e.g. 64 gives 48 and 50 gives 48; at 16
    /// or less it returns without changing the size.
    /// </summary>
    public void TsiSmaller_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("F70C9C20-E1A5-42AF-91CD-4F1D9029BBA4");

      // The dock edge is saved; a docked bar is undocked with Redocking set so that
      // SetFormDimensions still stretches to the old edge, and it is re-docked afterward.
      AppBarDockStyle appBarDockStyle = AppBarDockStyle;

      if (IsDocked)
      {
        Redocking = true;
        AppBarDockStyle = AppBarDockStyle.None;
      }

      if (_currentButtonIconSize > 128)
        _currentButtonIconSize = 128;
      else if (_currentButtonIconSize > 64)
        _currentButtonIconSize = 64;
      else if (_currentButtonIconSize > 48)
        _currentButtonIconSize = 48;
      else if (_currentButtonIconSize > 32)
        _currentButtonIconSize = 32;
      else if (_currentButtonIconSize > 16)
        _currentButtonIconSize = 16;
      else
        return;

      ResizeButtons();
      SetFormDimensions();
      PositionDateTimeContainerAndQuickLaunchButtons();

      if (Redocking)
      {
        AppBarDockStyle = appBarDockStyle;
        Redocking = false;
      }
    }

    private void RemoveMenuItems()
    {
      // Controls are removed, released and the dictionary cleared so Init can add the same index
      // keys again.
      foreach (var menu in _menuUserControlDictionary)
      {
        Controls.Remove(menu.Value);
        menu.Value.Dispose();
      }
      _menuUserControlDictionary.Clear();
    }

    /// <summary>
    /// Steps up to the next size above the current one, e.g. 20 gives 32 and 48 gives 64; at 256 or
    /// more it returns. Unlike Smaller, the form is resized before the buttons are.
    /// </summary>
    public void TsiBigger_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("60490B4B-E540-4E0A-8378-CD4127346860");

      AppBarDockStyle appBarDockStyle = AppBarDockStyle;

      if (IsDocked)
      {
        Redocking = true;
        AppBarDockStyle = AppBarDockStyle.None;
      }

      if (_currentButtonIconSize < 32)
        _currentButtonIconSize = 32;
      else if (_currentButtonIconSize < 48)
        _currentButtonIconSize = 48;
      else if (_currentButtonIconSize < 64)
        _currentButtonIconSize = 64;
      else if (_currentButtonIconSize < 128)
        _currentButtonIconSize = 128;
      else if (_currentButtonIconSize < 256)
        _currentButtonIconSize = 256;
      else
        return;

      SetFormDimensions();
      PositionDateTimeContainerAndQuickLaunchButtons();

      ResizeButtons();

      if (Redocking)
      {
        AppBarDockStyle = appBarDockStyle;
        Redocking = false;
      }
    }

    /// <summary>
    /// Swapping the orientation swaps which dimension holds the length, so the form, the menu
    /// positions and the quick buttons are all recomputed.
    /// </summary>
    public void TsiChangeOrientation_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("F09CB728-3D1C-41B1-BD08-F2321F0068C6");

      BarOrientation = BarOrientation == BarOrientation.Horizontal ? BarOrientation.Vertical : BarOrientation.Horizontal;

      SetFormDimensions();
      ResizeButtons();
      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    /// <summary>
    /// Resizes each menu button to the current icon size and places it at key * extent along the
    /// bar, e.g. key 2 with height 68 gives Top 136 on a vertical bar.
    /// </summary>
    private void ResizeButtons()
    {
      int pixels = IsDocked ? DockAdjustPixels : DockAdjustPixels;

      foreach (var menu in _menuUserControlDictionary)
      {
        menu.Value.ResizeButton(_currentButtonIconSize);

        if (BarOrientation == BarOrientation.Horizontal)
        {
          menu.Value.Top = pixels;
          menu.Value.Left = (menu.Key * menu.Value.Width) + pixels; 
        }
        else
        {
          menu.Value.Top = (menu.Key * menu.Value.Height) + pixels; 
          menu.Value.Left = pixels;
        }
      }
    }

    /// <summary>
    /// Init restarts loading on threads, so the calls after it act on the controls present at that
    /// moment; InitComplete later redoes the layout and the special menus.
    /// </summary>
    public void TsiRefreshAll_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("AABF5268-6F48-4EEE-A20D-FD68238F1688");

      RemoveMenuItems();
      Init(_currentButtonIconSize);
      CheckMainMenuOptions();
      QuickLaunchButtonsSetBackgroundColor();
    }

    public void TsiUnDock_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("871549DA-2C2A-4BE8-BD28-A54D8A6494EB");

      // Assigning AppBarDockStyle docks or undocks through the base form, whose change event leads
      // to BarForm_AppBarDockStyleChanged.
      AppBarDockStyle = AppBarDockStyle.None;
    }

    public void TsiDockUp_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("7288F302-161C-4D78-8EF8-582289E97469");

      AppBarDockStyle = AppBarDockStyle.ScreenTop;
    }

    public void TsiDockDown_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("CA5EE714-A792-40E7-89C5-89A4DA2A04EF");

      AppBarDockStyle = AppBarDockStyle.ScreenBottom;
    }

    public void TsiDockLeft_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("56841C8E-C932-425A-AB16-2EBDE558CD77");

      AppBarDockStyle = AppBarDockStyle.ScreenLeft;
    }

    public void TsiDockRight_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("A2810611-F79F-410C-8824-70D1FEA0AD60");

      AppBarDockStyle = AppBarDockStyle.ScreenRight;
    }

    /// <summary>
    /// Saves and rebuilds only when the dialog returns OK and the menu list actually differs from
    /// the config.
    /// </summary>
    public void TsiProperties_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("B0BFB870-0FE8-4BB8-9275-42CAD5F0C265");

      var launcherProperties = new LauncherProperties(this);

      if (launcherProperties.ShowDialog() != DialogResult.OK) return;

      if (!MenuesChanged(launcherProperties.MenuList)) return;

      LauncherConfig.Instance().Menus = launcherProperties.MenuList;
      LauncherConfig.Save();

      TsiRefreshAll_Click(sender, e);

      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    /// <summary>
    /// Unlike Properties, any OK result rebuilds the menus.
    /// </summary>
    public void TsiSetupWizard_Click(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("F3A91A1B-FCAC-43A6-887D-C09E9B12E0FF");

      var setupWizardForm = new SetupWizardForm(this);

      if (setupWizardForm.ShowDialog() != DialogResult.OK) return;

      TsiRefreshAll_Click(sender, e);
      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    public void TsiRegistration_Click(object sender, EventArgs e)
    {
      var registrationForm = new RegistrationForm();

      registrationForm.ShowDialog();
    }

    /// <summary>
    /// Opens a fixed web address with the shell's default handler, then records the use.
    /// </summary>
    public void TsiBrateTro_Click(object sender, EventArgs e)
    {
      Process.Start("http://www.bratetro.com/");
			FeatureService.FeatureUsed("24F8CCB3-134A-4591-919D-A284CF3CE4D7");
    }

    public void TsiPayPal_Click(object sender, EventArgs e)
    {
      Process.Start(@"https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_BUTTON_ID");
			FeatureService.FeatureUsed("92F8AF81-B736-41F3-A2FD-C56CCBCE45FB");
    }


    #endregion

    #region Update Form

    /// <summary>
    /// Stretching applies only to a docked bar, so an undocked bar needs no change.
    /// </summary>
    internal void UpdateStretchBarWhenDocked()
    {
      if (!IsDocked)
        return;

      SetFormDimensions();
      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    /// <summary>
    /// A border change alters BorderDiff and so the thickness; a docked bar is undocked and
    /// re-docked around the resize, as in the size handlers.
    /// </summary>
    internal void UpdateBorder()
    {
      AppBarDockStyle appBarDockStyle = AppBarDockStyle;

      if (IsDocked)
      {
        Redocking = true;
        AppBarDockStyle = AppBarDockStyle.None;
      }

      SetFormDimensions();

      if (Redocking)
      {
        AppBarDockStyle = appBarDockStyle;
        Redocking = false;
      }
    }

    internal void UpdateClock()
    {
      SetFormDimensions();
      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    internal void UpdateQuickButtons()
    {
      // The bar is sized as in UpdateClock, so shown buttons get their room.
      SetFormDimensions();
      PositionDateTimeContainerAndQuickLaunchButtons();
    }

    /// <summary>
    /// Reapplies the opacity for the current focus through the activation handlers, resets every
    /// menu button to Normal and repaints the quick buttons. The clock follows the bar color only
    /// when no clock color of its own is configured.
    /// </summary>
    internal void UpdateBarColors()
    {
      if (Focused)
        BarForm_Activated(null, null);
      else
        BarForm_Deactivate(null, null);

      SetBackColor();
      SetTransparencyKey();

      foreach (MenuUserControl i in _menuUserControlDictionary.Values)
      {
        i.BarButtonState = BarButtonState.Normal;
      }

      foreach (PictureButton i in _quickLaunchButtons)
      {
        i.BackColor = BackColor;
      }

      if (LauncherConfig.Instance().DateTimeBackColorSpecified == false)

        dateTimeContainer.BackColor = BackColor;
    }

    #endregion

    /// <summary>
    /// Reports a change when the counts differ or when any pair at the same index differs in
    /// ButtonIcon, ItemIconSize or MenuFolder, so reordering the menus also counts as a change.
    /// </summary>
    internal static bool MenuesChanged(IList<Menu> menuList)
    {
      List<Menu> currentMenuList = LauncherConfig.Instance().Menus;

      if (currentMenuList.Count != menuList.Count)
      {
        return true;
      }

      for (int i = 0; i < currentMenuList.Count; i++)
      {
        Menu currentMenu = currentMenuList[i];
        Menu menu = menuList[i];
        if (currentMenu.ButtonIcon != menu.ButtonIcon || currentMenu.ItemIconSize != menu.ItemIconSize || currentMenu.MenuFolder != menu.MenuFolder)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Persists the window position after a move ends.
    /// </summary>
    private void BarForm_EndMove(object sender, MouseEventArgs e)
    {
      SaveConfig();
    }

    private void SaveConfig()
    {
      LauncherConfig.Instance().LauncherWindowPosition.Save(this);
      LauncherConfig.Save();
    }

    /// <summary>
    /// Keeps the static snapshot current, since CheckOnScreen and SetFormDimensions choose the
    /// screen from its location.
    /// </summary>
    private void BarForm_LocationChanged(object sender, EventArgs e)
    {
      FormLocationAndSize = new LocationAndSize(this);
    }

    private void BarForm_SizeChanged(object sender, EventArgs e)
    {
      FormLocationAndSize = new LocationAndSize(this);
    }

    private void CalendarForm_Disposed(object sender, EventArgs e)
    {
      _calendarForm = null;
    }

    /// <summary>
    /// Keeps a single calendar window: it creates the window on the first click and focuses it
    /// afterward.
    /// </summary>
    private void calendarPictureButton_OnClicked(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("6A8ADF5B-A6AD-4D2C-B486-4BE97BCC18A8");

      if (_calendarForm == null)
      {
        _calendarForm = new CalendarForm();
        _calendarForm.Disposed += CalendarForm_Disposed;
        _calendarForm.Show();
      }
      else
      {
        _calendarForm.Focus();
      }
    }

    private void encryptorPadPictureButton_OnClicked(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("4814BAD4-4D00-4119-9AF7-97BFEBBCB51B");

      if (_encryptorPadForm == null)
      {
        _encryptorPadForm = new EncryptorPadForm();
        _encryptorPadForm.Disposed += EncryptorPadForm_Disposed;
        _encryptorPadForm.Show();
      }
      else
      {
        _encryptorPadForm.Focus();
      }
    }

    private void EncryptorPadForm_Disposed(object sender, EventArgs e)
    {
      _encryptorPadForm = null;
    }
    /// <summary>
    /// Not cached: each click opens another timer window.
    /// </summary>
    private void TimerPictureButton_OnClicked(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("F5C129CC-A03A-455F-AA80-756559C126DC");

      var timerForm = new TimerForm();
      timerForm.Show();
    }

    /// <summary>
    /// Opens or focuses a single cleaner window, places it next to the bar and runs Clean. Docked,
    /// it opens away from the screen edge; undocked, it prefers below or to the right and falls
    /// back to above or to the left when the preferred spot, with the configured window size, is
    /// not on screen.
    /// </summary>
    private void ClipBoardCleanerPictureButton_OnClicked(object sender, EventArgs e)
    {
			FeatureService.FeatureUsed("105BCA07-AD30-4A2D-BA9E-BB7E0181F34D");

      if (_clipboardCleanerForm == null)
      {
        _clipboardCleanerForm = new ClipboardCleanerForm();
        _clipboardCleanerForm.Disposed += ClipboardCleanerForm_Disposed;
        _clipboardCleanerForm.Show();
      }
      else
      {
        _clipboardCleanerForm.Focus();
      }

      if (IsDocked)
      {
        switch (AppBarDockStyle)
        {
          case AppBarDockStyle.ScreenTop:
            _clipboardCleanerForm.Location = ClipboardCleanerFormUnder();
            break;
          case AppBarDockStyle.ScreenBottom:
            _clipboardCleanerForm.Location = ClipboardCleanerFormOver();
            break;
          case AppBarDockStyle.ScreenLeft:
            _clipboardCleanerForm.Location = ClipboardCleanerFormRight();
            break;
          case AppBarDockStyle.ScreenRight:
            _clipboardCleanerForm.Location = ClipboardCleanerFormLeft();
            break;
        }
      }
      else
      {
        switch (BarOrientation)
        {
          case BarOrientation.Horizontal:
            {
              Point underLocation = ClipboardCleanerFormUnder();

              if (Utils.IsOnScreen(underLocation, LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Size))
              {
                _clipboardCleanerForm.Location = underLocation;
              }
              else
              {
                _clipboardCleanerForm.Location = ClipboardCleanerFormOver();
              }
            }
            break;
          case BarOrientation.Vertical:
            {
              Point rightLocation = ClipboardCleanerFormRight();
              if (Utils.IsOnScreen(rightLocation, LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Size))
              {
                _clipboardCleanerForm.Location = rightLocation;
              }
              else
              {
                _clipboardCleanerForm.Location = ClipboardCleanerFormLeft();
              }
            }
            break;
        }
      }

      _clipboardCleanerForm.Clean();
    }

    /// <summary>
    /// Below the bar, right edges aligned: a bar at Left 100 with Width 480 and a 300-wide window
    /// give X 280.
    /// </summary>
    private Point ClipboardCleanerFormUnder()
    {
      var p = new Point();
      p.Y = Top + Height;
      p.X = Left + Width - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Width;
      return p;
    }

    /// <summary>
    /// Above the bar by the configured window height, with the right edges aligned.
    /// </summary>
    private Point ClipboardCleanerFormOver()
    {
      var p = new Point();
      p.Y = Top - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Height;
      p.X = Left + Width - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Width;
      return p;
    }

    /// <summary>
    /// Right of the bar, with the bottom edges aligned.
    /// </summary>
    private Point ClipboardCleanerFormRight()
    {
      var p = new Point();
      p.Y = Top + Height - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Height;
      p.X = Left + Width;
      return p;
    }

    /// <summary>
    /// Left of the bar by the configured window width, with the bottom edges aligned.
    /// </summary>
    private Point ClipboardCleanerFormLeft()
    {
      var p = new Point();
      p.Y = Top + Height - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Height;
      p.X = Left - LauncherConfig.Instance().ClipboardCleanerFormWindowPositionAndSize.Width;
      return p;
    }

    private void ClipboardCleanerForm_Disposed(object sender, EventArgs e)
    {
      _clipboardCleanerForm = null;
    }


    private void BarForm_Activated(object sender, EventArgs e)
    {
      SetOpacity(true);
    }

    private void BarForm_Deactivate(object sender, EventArgs e)
    {
      SetOpacity(false);
    }

    /// <summary>
    /// Converts a transparency percentage to Opacity, e.g. 30 gives (100-30)/100.0 = 0.7; when the
    /// option is off the bar is fully opaque.
    /// </summary>
    private void SetOpacity(bool active)
    {
      if (active)
      {
        Opacity = LauncherConfig.Instance().ActiveTransparency
                    ? (100 - LauncherConfig.Instance().ActiveTransparencyPercent)/100.0
                    : 1;
      }
      else
      {
        Opacity = LauncherConfig.Instance().PassiveTransparency
                    ? (100 - LauncherConfig.Instance().PassiveTransparencyPercent)/100.0
                    : 1;
      }
    }

    /// <summary>
    /// The bar menu has zero size, so it is moved to the click coordinate along the bar's length
    /// before its menu opens there.
    /// </summary>
    private void BarForm_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right) return;

      if (_barRightClickMenuUserControl == null) return;

      if (BarOrientation == BarOrientation.Horizontal)
        _barRightClickMenuUserControl.Left = e.X;
      else
        _barRightClickMenuUserControl.Top = e.Y;

      _barRightClickMenuUserControl.IconPictureBox_MouseClick(sender, e);
    }

    /// <summary>
    /// The mouse coordinates are relative to the clock area, so its offset is added to place the
    /// zero-size clock menu in form coordinates.
    /// </summary>
    private void DateTimeContainer_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right) return;

      if (_clockRightClickMenuUserControl == null) return;

      if (BarOrientation == BarOrientation.Horizontal)
        _clockRightClickMenuUserControl.Left = e.X + dateTimeContainer.Left;
      else
        _clockRightClickMenuUserControl.Top = e.Y + dateTimeContainer.Top;

      _clockRightClickMenuUserControl.IconPictureBox_MouseClick(sender, e);
    }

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
      calendarPictureButton = new PictureButton();
      encryptorPadPictureButton = new PictureButton();
      timerPictureButton = new PictureButton();
      clipBoardCleanerPictureButton = new PictureButton();
      dateTimeContainer = new PictureBox();
      ((ISupportInitialize)(dateTimeContainer)).BeginInit();
      SuspendLayout();
      // 
      // calendarPictureButton
      // 
      calendarPictureButton.BackgroundImage = Properties.Resources.calendar;
      calendarPictureButton.BackgroundImageLayout = ImageLayout.Center;
      calendarPictureButton.Location = new Point(148, 3);
      calendarPictureButton.Name = "calendarPictureButton";
      calendarPictureButton.Size = new Size(20, 20);
      calendarPictureButton.TabIndex = 8;
      calendarPictureButton.Visible = false;
      calendarPictureButton.OnClicked += calendarPictureButton_OnClicked;
      // 
      // encryptorPadPictureButton
      // 
      encryptorPadPictureButton.BackgroundImage = Properties.Resources.page_key;
      encryptorPadPictureButton.BackgroundImageLayout = ImageLayout.Center;
      encryptorPadPictureButton.Location = new Point(122, 3);
      encryptorPadPictureButton.Name = "encryptorPadPictureButton";
      encryptorPadPictureButton.Size = new Size(20, 20);
      encryptorPadPictureButton.TabIndex = 7;
      encryptorPadPictureButton.Visible = false;
      encryptorPadPictureButton.OnClicked += encryptorPadPictureButton_OnClicked;
      // 
      // timerPictureButton
      // 
      timerPictureButton.BackgroundImage = Properties.Resources.time;
      timerPictureButton.BackgroundImageLayout = ImageLayout.Center;
      timerPictureButton.Location = new Point(96, 3);
      timerPictureButton.Name = "timerPictureButton";
      timerPictureButton.Size = new Size(20, 20);
      timerPictureButton.TabIndex = 6;
      timerPictureButton.Visible = false;
      timerPictureButton.OnClicked += TimerPictureButton_OnClicked;
      // 
      // clipBoardCleanerPictureButton
      // 
      clipBoardCleanerPictureButton.BackgroundImage = Properties.Resources.paste_plain;
      clipBoardCleanerPictureButton.BackgroundImageLayout = ImageLayout.Center;
      clipBoardCleanerPictureButton.Location = new Point(70, 3);
      clipBoardCleanerPictureButton.Name = "clipBoardCleanerPictureButton";
      clipBoardCleanerPictureButton.Size = new Size(20, 20);
      clipBoardCleanerPictureButton.TabIndex = 5;
      clipBoardCleanerPictureButton.Visible = false;
      clipBoardCleanerPictureButton.OnClicked += ClipBoardCleanerPictureButton_OnClicked;
      // 
      // dateTimeContainer
      // 
      dateTimeContainer.Location = new Point(178, 3);
      dateTimeContainer.Name = "dateTimeContainer";
      dateTimeContainer.Size = new Size(180, 23);
      dateTimeContainer.TabIndex = 0;
      dateTimeContainer.TabStop = false;
      dateTimeContainer.Visible = false;
      dateTimeContainer.MouseClick += DateTimeContainer_MouseClick;
      // 
      // BarForm
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      BackColor = SystemColors.Control;
      ClientSize = new Size(361, 28);
      ControlBox = false;
      Controls.Add(calendarPictureButton);
      Controls.Add(encryptorPadPictureButton);
      Controls.Add(timerPictureButton);
      Controls.Add(clipBoardCleanerPictureButton);
      Controls.Add(dateTimeContainer);
      FormBorderStyle = FormBorderStyle.SizableToolWindow;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "BarForm";
      ShowIcon = false;
      ShowInTaskbar = false;
      SizeGripStyle = SizeGripStyle.Hide;
      StartPosition = FormStartPosition.Manual;
      TopMost = true;
      Activated += BarForm_Activated;
      Deactivate += BarForm_Deactivate;
      Load += BarForm_Load;
      LocationChanged += BarForm_LocationChanged;
      SizeChanged += BarForm_SizeChanged;
      MouseClick += BarForm_MouseClick;
      ((ISupportInitialize)(dateTimeContainer)).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
