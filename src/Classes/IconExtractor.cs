using System;
using System.Drawing;

namespace BrateTro.WinLaunch.Classes
{
    public class IconExtractor : IDisposable
    {
        public IconExtractor(string fileName) { throw new NotImplementedException(); }
        public Icon GetIcon(int index) { throw new NotImplementedException(); }
        public static Icon[] SplitIcon(Icon icon) { throw new NotImplementedException(); }
        public static int GetIconBitDepth(Icon icon) { throw new NotImplementedException(); }
        public void Dispose() { }
    }
}
