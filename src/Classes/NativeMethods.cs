using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BrateTro.WinLaunch.Classes
{
    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        public static int RegisterWindowMessage(string name) { return 0; }
        public static bool RegisterAppBar(IntPtr hwnd, int callbackMessage) { return false; }
        public static void UnregisterAppBar(IntPtr hwnd) { }
        public static void DockAppBar(IntPtr hwnd, int edge, Size idealSize) { }

        public static void CreateControlPanelShortcut(IntPtr hwnd, string folder) { }
        public static void CreatePrintersShortcut(IntPtr hwnd, string folder) { }
        public static void CreateRecycleBinShortcut(IntPtr hwnd, string folder) { }
        public static void CreateMyDocumentsShortcut(IntPtr hwnd, string folder) { }
        public static void CreateMyPicturesShortcut(IntPtr hwnd, string folder) { }
        public static void CreateMyMusicShortcut(IntPtr hwnd, string folder) { }
        public static void CreateMyVideosShortcut(IntPtr hwnd, string folder) { }
        public static void CreateMyComputerShortcut(IntPtr hwnd, string folder) { }
        public static void CreateConnectionsShortcut(IntPtr hwnd, string folder) { }
        public static void CreateNetworkShortcut(IntPtr hwnd, string folder) { }
        public static void CreateComputersNearMeShortcut(IntPtr hwnd, string folder) { }
        public static void CreateShortcutForFile(string file, string folder) { }
    }
}
