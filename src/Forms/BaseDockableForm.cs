/*
 * Turns a draggable form into a Windows shell application bar that docks to any edge of the
 * monitor it sits on. Setting AppBarDockStyle saves the undocked spot, turns off dragging while
 * docked, registers the bar if needed, has NativeMethods reserve the edge, then sizes the form to
 * the working area and raises AppBarDockStyleChanged. Shell notices arrive through WndProc on a
 * message id registered at construction, and a position-change notice leads to DoRedock, which
 * cycles the style through None and back. The _redocking flag, shared by these paths, stops that
 * cycle from overwriting the saved spot, moving the form, or raising the event for the None step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrateTro.WinLaunch.Classes;

namespace BrateTro.WinLaunch.Forms
{
    public class BaseDockableForm : BaseMovableForm
    {
        #region Window appearance constants

        public const int WS_BORDER = 0x00800000;
        public const int WS_CAPTION = 0x00C00000;

        #endregion Window appearance constants

        #region Constants
        
        public const FormBorderStyle UndockedBorderStyle = FormBorderStyle.SizableToolWindow;
        public const FormBorderStyle DockedBorderStyle = FormBorderStyle.SizableToolWindow;

        #endregion Constants

        #region Member Vars

        /// <summary>
        /// Message id for shell AppBar notices, obtained once from RegisterWindowMessage and
        /// matched in WndProc.
        /// </summary>
        private readonly int _appBarCallback;
        /// <summary>
        /// True only inside a redock cycle, and read by the AppBarDockStyle setter.
        /// </summary>
        private bool _redocking;
        protected AppBarDockStyle RedockingOrigAppBarDockStyle;
        private AppBarDockStyle _appBarDockStyle;
        private bool _isAppBarRegistered;
        /// <summary>
        /// Holds Top in X and Left in Y, and the undock restore reads them back in that same order.
        /// </summary>
        private Point _lastUndockedPosition;
        /// <summary>
        /// Time of the last DoRedock. MinValue lets the first position-change notice pass the
        /// five-second check at once.
        /// </summary>
        private DateTime _lastRedock = DateTime.MinValue;

        #endregion Member Vars


        public BaseDockableForm()
        {
            InitializeComponent();

            _appBarCallback = NativeMethods.RegisterWindowMessage("Windows Forms AppBar");
            _isAppBarRegistered = false;
            _appBarDockStyle = AppBarDockStyle.None;

            // Passed to DockAppBar on every dock as the bar's requested size.
            IdealSize = new Size(100, 100);

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
        }

        public bool IsDocked
        {
            get { return _appBarDockStyle != AppBarDockStyle.None; }
        }

        [DefaultValue(AppBarDockStyle.ScreenTop)]
        [Description("Designates which side of the screen the AppBar will dock to.")]
        [Category("AppBar Behavior")]
        [Browsable(false)]
        public AppBarDockStyle AppBarDockStyle
        {
            get { return _appBarDockStyle; }
            set
            {
                // Returning here means a repeated value causes no re-registration, resize or
                // event.
                if (_appBarDockStyle == value) return; // already set

                var undocking = false;
                // A redock passes through None, so its return to an edge keeps the undocked spot.
                if (_appBarDockStyle == AppBarDockStyle.None && !_redocking)
                {
                    // Runs only when docking from an undocked state, so the spot saved is where
                    // the user left the form.
                    _lastUndockedPosition = new Point(Top, Left);
                }
                else if (_appBarDockStyle != AppBarDockStyle.None && value == AppBarDockStyle.None)
                {
                    undocking = true;
                }

                _appBarDockStyle = value;

                // While docked, the drag handlers in BaseMovableForm do nothing.
                CanMove = !IsDocked;

                // The monitor is taken from BarForm.FormLocationAndSize.Location, not from this
                // form's own bounds.
                var current = Screen.FromPoint(BarForm.FormLocationAndSize.Location);

                Cursor.Current = Cursors.WaitCursor;
                UpdateDockedAppBarPosition(_appBarDockStyle, current);

                // The saved spot is restored only on a real undock. During a redock the form is
                // left in place.
                if (undocking && !_redocking)
                {
                    Top = _lastUndockedPosition.X;
                    Left = _lastUndockedPosition.Y;
                }

                Cursor.Current = Cursors.Default;

                if (AppBarDockStyleChanged != null)
                {
                    // In a redock the None step stays silent, so listeners see only the final
                    // edge.
                    if (!(_redocking && undocking))
                        AppBarDockStyleChanged(_appBarDockStyle, current);
                }

                // WndProc compares this with the monitor's current working area to decide whether
                // a redock is needed.
                LastWorkingArea = current.WorkingArea;
            }
        }

        [DefaultValue(false)]
        [Description("Registers the AppBar as it loads.")]
        [Category("AppBar Behavior")]
        public bool AutoRegisterOnLoad { get; set; }

        [Description("The ideal size of the AppBar.  If docked top or bottom, width is ignored.  If docked left or right, height is ignored.")]
        [Category("AppBar Behavior")]
        public Size IdealSize { get; set; }

        /// <summary>
        /// Setting true here also stores the current style in RedockingOrigAppBarDockStyle.
        /// DoRedock sets the field directly and so skips that.
        /// </summary>
        public bool Redocking
        {
            get { return _redocking; }
            set
            {
                _redocking = value;
                if (_redocking)
                {
                    RedockingOrigAppBarDockStyle = AppBarDockStyle;
                }
            }
        }

        public event AppBarDockStyleChangedEventHandler AppBarDockStyleChanged;

        /// <summary>
        /// Docks to the current edge again on the current monitor without unregistering, and raises
        /// the event even though the style has not changed. It does nothing when undocked.
        /// </summary>
        public void Redock()
        {
            if (!IsDocked) return;
            var monitor = Screen.FromPoint(BarForm.FormLocationAndSize.Location);
            UpdateDockedAppBarPosition(_appBarDockStyle, monitor);
            Cursor.Current = Cursors.Default;
            if (AppBarDockStyleChanged != null) AppBarDockStyleChanged(_appBarDockStyle, monitor);
        }

        public bool IsAppBarRegistered()
        {
            return _isAppBarRegistered;
        }

        /// <summary>
        /// The flag follows the native result, so if registration fails it stays false and the next
        /// dock tries again.
        /// </summary>
        public bool RegisterAppBar()
        {
            var registered = NativeMethods.RegisterAppBar(Handle, _appBarCallback);
            _isAppBarRegistered = registered;
            return registered;
        }

        public void UnregisterAppBar()
        {
            NativeMethods.UnregisterAppBar(Handle);
            _isAppBarRegistered = false;
        }

        /// <summary>
        /// Maps the style to a shell edge, registers first if needed, then docks and caps the
        /// form's length along that edge. None only unregisters and leaves the size alone.
        /// </summary>
        private void UpdateDockedAppBarPosition(AppBarDockStyle dockStyle, Screen current)
        {
            int edge;

            switch (dockStyle)
            {
                case AppBarDockStyle.None:
                    UnregisterAppBar();
                    return;
                case AppBarDockStyle.ScreenLeft:
                    // 0 to 3 follow the shell's left, top, right, bottom edge numbering.
                    edge = 0;
                    break;
                case AppBarDockStyle.ScreenTop:
                    edge = 1;
                    break;
                case AppBarDockStyle.ScreenRight:
                    edge = 2;
                    break;
                case AppBarDockStyle.ScreenBottom:
                    edge = 3;
                    break;
                default:
                    throw new Exception("AppBarDockStyle unknown.");
            }

            if (!_isAppBarRegistered) RegisterAppBar();
            NativeMethods.DockAppBar(Handle, edge, IdealSize);

            // Example: with a working area 1920 wide and a current max width of 800, no stretch
            // gives Width 800, and stretch raises the cap and Width to 1920.
            var stretch = LauncherConfig.Instance().StretchBarWhenDocked;

            switch (dockStyle)
            {
                case AppBarDockStyle.None:
                    MaximumSize = MinimumSize;
                    return;
                case AppBarDockStyle.ScreenTop:
                case AppBarDockStyle.ScreenBottom:
                    // Without the stretch option the maximum width is left as it was, so the Width
                    // assignment after it is clamped to that cap. (Mono does not clamp a form's size
                    // to MaximumSize as Windows Forms does, so the cap is applied here.)
                    MaximumSize = new Size(stretch ? current.WorkingArea.Width : MaximumSize.Width, MaximumSize.Height);
                    Width = Math.Min(current.WorkingArea.Width, MaximumSize.Width);
                    return;
                case AppBarDockStyle.ScreenLeft:
                case AppBarDockStyle.ScreenRight:
                    MaximumSize = new Size(MaximumSize.Width, stretch ? current.WorkingArea.Height : MaximumSize.Height);
                    // The same rule as for top and bottom, applied to height for the side edges.
                    Height = Math.Min(current.WorkingArea.Height, MaximumSize.Height);
                    return;
                default:
                    throw new Exception("AppBarDockStyle unknown.");
            }
        }

        /// <summary>
        /// Overrides the WndProc function to provide AppBar functionality.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only the registered AppBar message is checked here, and WParam 1 is its
            // position-changed notice.
            if (m.Msg == _appBarCallback)
            {
                switch ((int)m.WParam)
                {
                    case 1: // ABN_POSCHANGED
                        Debug.Print("NativeMethods.ABN_POSCHANGED");
                        var monitor = Screen.FromPoint(BarForm.FormLocationAndSize.Location);

                        // A changed working area always redocks. Otherwise a redock runs only if
                        // more than five seconds have passed since the last one: after a redock at
                        // t=0, a notice at t=3 is skipped and one at t=6 redocks.
                        if (IsDocked && LastWorkingArea != monitor.WorkingArea)
                        {
                            DoRedock();
                        }
                        else if (IsDocked && _lastRedock.AddSeconds(5.0d) < DateTime.Now)
                        {
                            DoRedock();
                        }

                        break;
                }
            }

            if (m.Msg == 0x24) // WM_GETMINMAXINFO
            {
                // Zeroing the minimum tracking size lets the form shrink below the system minimum.
                // StructureToPtr writes the edited struct back before base handling reads it.
                var minmax = (NativeMethods.MINMAXINFO)m.GetLParam(typeof(NativeMethods.MINMAXINFO));
                minmax.ptMinTrackSize.x = 0;
                minmax.ptMinTrackSize.y = 0;
                Marshal.StructureToPtr(minmax, m.LParam, true);
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Cycling through None makes the setter unregister, then register and dock again. The
        /// timestamp feeds the five-second rule in WndProc.
        /// </summary>
        private void DoRedock()
        {
            var current = AppBarDockStyle;
            _redocking = true;
            AppBarDockStyle = AppBarDockStyle.None;
            AppBarDockStyle = current;
            _redocking = false;
            _lastRedock = DateTime.Now;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Gives up the reserved screen edge before the form closes.
            UnregisterAppBar();
            base.OnClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This only registers the bar. Docking happens when AppBarDockStyle is set.
            if (AutoRegisterOnLoad) RegisterAppBar();
        }

        private void InitializeComponent()
        {
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(168, 30);
        }
    }
}
