/*
 * Wraps the shell's application-bar messages so a window can register as a bar, take a screen edge
 * and give it up, and makes .lnk files through the Windows Script Host shortcut object. A bar is
 * registered with RegisterAppBar before DockAppBar places it, and is removed with
 * UnregisterAppBar. Each call builds its own APPBARDATA, so no state is kept between calls. Every
 * shortcut method goes through CreateShortcut, with a shell parsing name, a special folder's path
 * or a given file as its target.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IWshRuntimeLibrary;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// The shell's application-bar and window-message calls, and the shortcuts made for the
    /// shell's special places.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Message codes for SHAppBarMessage; the shell answers ABM_QUERYPOS and ABM_SETPOS by
        /// adjusting the rectangle it is passed.
        /// </summary>
        private const int ABM_NEW = 0x00;
        private const int ABM_REMOVE = 0x01;
        private const int ABM_QUERYPOS = 0x02;
        private const int ABM_SETPOS = 0x03;

        // The shell's edge numbers, in the order BaseDockableForm passes them.
        private const int ABE_LEFT = 0;
        private const int ABE_TOP = 1;
        /// <summary>
        /// The bottom edge (3) has no constant: SetThickness treats every edge number other than
        /// these three as bottom.
        /// </summary>
        private const int ABE_RIGHT = 2;

        /// <summary>
        /// Sequential layout keeps the fields in their declared order, so the struct matches the
        /// native two-int POINT when marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Matches the native MINMAXINFO of WM_GETMINMAXINFO, five POINTs in this order; reordering
        /// them would misread the message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        /// <summary>
        /// A rectangle given by its four edges in pixels, in the form Rectangle.FromLTRB takes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// The shell reads and writes this structure for every app-bar message; cbSize must hold
        /// its marshalled size, which NewAppBarData sets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        /// <summary>
        /// Gives the same nonzero message id for the same string in every process, or 0 on failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterWindowMessageW(string lpString);

        [DllImport("shell32.dll")]
        private static extern IntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        public static int RegisterWindowMessage(string name)
        {
            return RegisterWindowMessageW(name);
        }

        private static APPBARDATA NewAppBarData(IntPtr hwnd)
        {
            var abd = new APPBARDATA();
            abd.cbSize = Marshal.SizeOf(typeof(APPBARDATA));
            abd.hWnd = hwnd;
            return abd;
        }

        /// <summary>
        /// Registers the window as an application bar; the shell sends it callbackMessage when
        /// the bars' places change.
        /// </summary>
        public static bool RegisterAppBar(IntPtr hwnd, int callbackMessage)
        {
            var abd = NewAppBarData(hwnd);
            abd.uCallbackMessage = callbackMessage;
            // ABM_NEW returns nonzero on success, so false means the shell did not register the
            // window, for example because it is already registered.
            return SHAppBarMessage(ABM_NEW, ref abd) != IntPtr.Zero;
        }

        public static void UnregisterAppBar(IntPtr hwnd)
        {
            var abd = NewAppBarData(hwnd);
            // The shell then frees the space the bar had reserved on its edge.
            SHAppBarMessage(ABM_REMOVE, ref abd);
        }

        /// <summary>
        /// Asks the shell for the given edge (0 left, 1 top, 2 right, 3 bottom) of the window's
        /// screen, takes the ideal thickness there, reserves it and moves the window onto it.
        /// </summary>
        public static void DockAppBar(IntPtr hwnd, int edge, Size idealSize)
        {
            var abd = NewAppBarData(hwnd);
            abd.uEdge = edge;
            // The request starts as the whole monitor holding the window and is then cut to the
            // bar's thickness on the chosen edge.
            var screen = Screen.FromHandle(hwnd).Bounds;
            abd.rc.left = screen.Left;
            abd.rc.top = screen.Top;
            abd.rc.right = screen.Right;
            abd.rc.bottom = screen.Bottom;
            SetThickness(ref abd.rc, edge, idealSize);

            // The shell may move the asked rectangle off other bars; the thickness is then taken
            // again from its new inner side.
            SHAppBarMessage(ABM_QUERYPOS, ref abd);
            // Example: a 1920×1080 screen, top edge and height 40 ask for (0,0,1920,40); if
            // another bar makes the shell move the top to 30, this gives (0,30,1920,70).
            SetThickness(ref abd.rc, edge, idealSize);
            // ABM_SETPOS reserves the rectangle and may adjust it again, so the window is moved to
            // what the shell returns rather than to the request.
            SHAppBarMessage(ABM_SETPOS, ref abd);

            // hwnd must belong to a Windows Forms control of this process, since
            // Control.FromHandle gives null otherwise.
            Control.FromHandle(hwnd).Bounds = Rectangle.FromLTRB(abd.rc.left, abd.rc.top, abd.rc.right, abd.rc.bottom);
        }

        /// <summary>
        /// Only the side facing the screen's middle moves; left and right use the width of
        /// idealSize, top and bottom its height.
        /// </summary>
        private static void SetThickness(ref RECT rc, int edge, Size idealSize)
        {
            switch (edge)
            {
                case ABE_LEFT:
                    rc.right = rc.left + idealSize.Width;
                    break;
                case ABE_TOP:
                    rc.bottom = rc.top + idealSize.Height;
                    break;
                case ABE_RIGHT:
                    rc.left = rc.right - idealSize.Width;
                    break;
                default:
                    rc.top = rc.bottom - idealSize.Height;
                    break;
            }
        }

        #region Shortcuts

        // The shell's parsing names of the places that have no file-system folder.
        private const string ControlPanelPath = "::{21EC2020-3AEA-1069-A2DD-08002B30309D}";
        private const string PrintersPath = "::{2227A280-3AEA-1069-A2DE-08002B30309D}";
        private const string RecycleBinPath = "::{645FF040-5081-101B-9F08-00AA002F954E}";
        private const string MyComputerPath = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
        private const string ConnectionsPath = "::{7007ACC7-3202-11D1-AAD2-00805FC1270E}";
        private const string NetworkPath = "::{208D2C60-3AEA-1069-A2D7-08002B30309D}";
        private const string ComputersNearMePath = "::{1F4DE370-D627-11D1-BA4F-00A0C91EEDBA}";

        /// <summary>
        /// Writes "name.lnk" into folder, pointing at target.
        /// </summary>
        private static void CreateShortcut(string folder, string name, string target, string directory)
        {
            // The Windows Script Host shell object makes the shortcut; nothing is written to disk
            // until Save.
            var shell = new WshShell();
            // The .lnk extension makes CreateShortcut return an IWshShortcut, which this cast
            // needs.
            var shortCut = (IWshShortcut)shell.CreateShortcut(Path.Combine(folder, name + ".lnk"));
            shortCut.TargetPath = target;
            // The shell places are passed an empty working directory, since they have no folder to
            // start in.
            shortCut.WorkingDirectory = directory;
            shortCut.Save();
        }

        public static void CreateControlPanelShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "Control Panel", ControlPanelPath, string.Empty);
        }

        public static void CreatePrintersShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "Printers", PrintersPath, string.Empty);
        }

        public static void CreateRecycleBinShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "Recycle Bin", RecycleBinPath, string.Empty);
        }

        public static void CreateMyDocumentsShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Documents", Environment.GetFolderPath(Environment.SpecialFolder.Personal), string.Empty);
        }

        public static void CreateMyPicturesShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Pictures", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), string.Empty);
        }

        public static void CreateMyMusicShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Music", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), string.Empty);
        }

        public static void CreateMyVideosShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Videos", Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), string.Empty);
        }

        public static void CreateMyComputerShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Computer", MyComputerPath, string.Empty);
        }

        public static void CreateConnectionsShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "Network Connections", ConnectionsPath, string.Empty);
        }

        public static void CreateNetworkShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "My Network Places", NetworkPath, string.Empty);
        }

        public static void CreateComputersNearMeShortcut(IntPtr hwnd, string folder)
        {
            CreateShortcut(folder, "Computers Near Me", ComputersNearMePath, string.Empty);
        }

        /// <summary>
        /// Writes "name.lnk" into folder for the file, name being the file's name without its
        /// extension; the shortcut starts in the file's folder.
        /// </summary>
        public static void CreateShortcutForFile(string file, string folder)
        {
            // Example: file C:\Tools\app.exe gives app.lnk in folder, targeting the file and
            // starting in C:\Tools.
            CreateShortcut(folder, Path.GetFileNameWithoutExtension(file), file, Path.GetDirectoryName(file));
        }

        #endregion Shortcuts
    }
}
