/*
 * Holds the allowed and default icon sizes for bar buttons and menu items, plus one shared log.
 */
namespace BrateTro.WinLaunch.Classes
{
    public static class Global
    {
        public const int ButtonIconMinSize = 16;
        public const int ButtonIconDefaultSize = 48;
        public const int ButtonIconMaxSize = 256;

        public const int MenuItemIconMinSize = 8;
        public const int MenuItemIconDefaultSize = 32;
        public const int MenuItemIconMaxSize = 64;

        public static void Log(string message)
        {
            LogFile.Write(message);
        }

        /// <summary>
        /// One LogFile named "Launcher", shared by every Log call.
        /// </summary>
        static readonly LogFile LogFile = new LogFile("Launcher");
    }
}
