using System;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// Standard Base64, as the encryption classes store their cipher text.
    /// </summary>
    public static class B64Helper
    {
        public static byte[] FastDecodeFromString(string source)
        {
            return Convert.FromBase64String(source);
        }

        public static string FastEncodeToStandardString(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }
    }
}
