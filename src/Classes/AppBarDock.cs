using BrateTro.WinLaunch.Forms;

namespace BrateTro.WinLaunch.Classes
{
    public enum AppBarDockStyle
    {
        None,
        ScreenLeft,
        ScreenTop,
        ScreenRight,
        ScreenBottom
    }


    /// <summary>
    /// Enumeration composed of all the folder locations for use with SHGetFolderPath
    /// </summary>
    /// <remarks>Use of SHGFP_TYPE_CURRENT (0) or SHGFP_TYPE_DEFAULT (1) is excluded from this list</remarks>
    public enum SpecialFolderCSIDL : int
    {
        /// <summary>
        /// Desktop folder
        /// </summary>
        CSIDL_DESKTOP = 0,
        /// <summary>
        /// Internet explorer
        /// </summary>
        CSIDL_INTERNET = 1,
        /// <summary>
        /// Programs folder
        /// </summary>
        CSIDL_PROGRAMS = 2,
        /// <summary>
        /// Control Panel folder
        /// </summary>
        CSIDL_CONTROLS = 3,
        /// <summary>
        /// Printers folder
        /// </summary>
        CSIDL_PRINTERS = 4,
        /// <summary>
        /// My Documents folder
        /// </summary>
        CSIDL_PERSONAL = 5,
        /// <summary>
        /// Favorites folder
        /// </summary>
        CSIDL_FAVORITES = 6,
        /// <summary>
        /// Startup folder
        /// </summary>
        CSIDL_STARTUP = 7,
        /// <summary>
        /// Recent folder
        /// </summary>
        CSIDL_RECENT = 8,
        /// <summary>
        /// Send To folder
        /// </summary>
        CSIDL_SENDTO = 9,
        /// <summary>
        /// Recycle Bin folder
        /// </summary>
        CSIDL_BITBUCKET = 0xa,
        /// <summary>
        /// Start Menu folder
        /// </summary>
        CSIDL_STARTMENU = 0xb,
        /// <summary>
        /// Desktop folder
        /// </summary>
        CSIDL_DESKTOPDIRECTORY = 0x10,
        /// <summary>
        /// My Computer folder
        /// </summary>
        CSIDL_DRIVES = 0x11,
        /// <summary>
        /// Network Neighborhood folder
        /// </summary>
        CSIDL_NETWORK = 0x12,
        /// <summary>
        /// NetHood folder
        /// </summary>
        CSIDL_NETHOOD = 0x13,
        /// <summary>
        /// Fonts folder
        /// </summary>
        CSIDL_FONTS = 20,
        /// <summary>
        /// Templates folder
        /// </summary>
        CSIDL_TEMPLATES = 0x15,
        /// <summary>
        /// All Users Start Menu folder
        /// </summary>
        CSIDL_COMMON_STARTMENU = 0x16,
        /// <summary>
        /// All Users Programs folder
        /// </summary>
        CSIDL_COMMON_PROGRAMS = 0x17,
        /// <summary>
        /// All Users Startup folder
        /// </summary>
        CSIDL_COMMON_STARTUP = 0x18,
        /// <summary>
        /// All Users Desktop folder
        /// </summary>
        CSIDL_COMMON_DESKTOPDIRECTORY = 0x19,
        /// <summary>
        /// Application Data folder
        /// </summary>
        CSIDL_APPDATA = 0x1a,
        /// <summary>
        /// PrintHood folder
        /// </summary>
        CSIDL_PRINTHOOD = 0x1b,
        /// <summary>
        /// Local Application Data folder
        /// </summary>
        CSIDL_LOCAL_APPDATA = 0x1c,
        /// <summary>
        /// Alternate Startup folder
        /// </summary>
        CSIDL_ALTSTARTUP = 0x1d,
        /// <summary>
        /// Hybridized Alternate Startup folder
        /// </summary>
        CSIDL_COMMON_ALTSTARTUP = 30,
        /// <summary>
        /// All Users Favorites folder
        /// </summary>
        CSIDL_COMMON_FAVORITES = 0x1f,
        /// <summary>
        /// Internet Cache folder
        /// </summary>
        CSIDL_INTERNET_CACHE = 0x20,
        /// <summary>
        /// Cookies folder
        /// </summary>
        CSIDL_COOKIES = 0x21,
        /// <summary>
        /// History folder
        /// </summary>
        CSIDL_HISTORY = 0x22,
        /// <summary>
        /// All Users Application Data folder
        /// </summary>
        CSIDL_COMMON_APPDATA = 0x23,
        /// <summary>
        /// Windows XP Directory folder
        /// </summary>
        CSIDL_WINDOWS = 0x24,
        /// <summary>
        /// Windows XP System Directory folder
        /// </summary>
        CSIDL_SYSTEM = 0x25,
        /// <summary>
        /// Program Files folder
        /// </summary>
        CSIDL_PROGRAM_FILES = 0x26,
        /// <summary>
        /// My Pictures folder
        /// </summary>
        CSIDL_MYPICTURES = 0x27,
        /// <summary>
        /// USERPROFILE folder
        /// </summary>
        CSIDL_PROFILE = 40,
        /// <summary>
        /// Windows XP System32 folder on a 64bit machine
        /// </summary>
        CSIDL_SYSTEMX86 = 0x29,
        /// <summary>
        /// Windows XP Program Files folder on a 64bit machine
        /// </summary>
        CSIDL_PROGRAM_FILESX86 = 0x2a,
        /// <summary>
        /// Program Files\Common folder
        /// </summary>
        CSIDL_PROGRAM_FILES_COMMON = 0x2b,
        /// <summary>
        /// Common folder on a 64bit machine
        /// </summary>
        CSIDL_PROGRAM_FILES_COMMONX86 = 0x2c,
        /// <summary>
        /// All Users Templates folder
        /// </summary>
        CSIDL_COMMON_TEMPLATES = 0x2d,
        /// <summary>
        /// All Users Documents folder
        /// </summary>
        CSIDL_COMMON_DOCUMENTS = 0x2e,
        /// <summary>
        /// All Users Administrative Tools folder
        /// </summary>
        CSIDL_COMMON_ADMINTOOLS = 0x2f,
        /// <summary>
        /// Administrative Tools folder
        /// </summary>
        CSIDL_ADMINTOOLS = 0x30,
        /// <summary>
        /// Windows XP Network and Dial-up Connections folder
        /// </summary>
        CSIDL_CONNECTIONS = 0x31,

    }

    /// <summary>
    /// Enumeration containing all useable folders
    /// </summary>
    public enum SpecialFolderType
    {
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Administrative Tools
        /// </summary>
        AdministrativeTools = 0x30,
        /// <summary>
        /// DossierFolder file system path like : C:\ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools
        /// </summary>
        CommonAdministrativeTools = 0x2f,
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\AppData\Roaming
        /// </summary>
        ApplicationData = 0x1a,
        /// <summary>
        /// Folder file system path like : c:\ProgramData
        /// </summary>
        CommonAppData = 0x23,
        /// <summary>
        /// Folder file system path like : c:\Users\Public\Documents
        /// </summary>
        CommonDocuments = 0x2e,
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\AppData\Roaming\Microsoft\Windows\Cookies
        /// </summary>
        Cookies = 0x21,
        /// <summary>
        /// The combination of CSIDL values and CSIDL_FLAG_CREATE combines the CSIDL identity of a folder with the effect of CSIDL_FLAG_CREATE; that is, the folder is created if it does not already exist. If the folder cannot be created, the default folder is returned.
        /// </summary>
        CreateFlag = 0x8000,
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\AppData\Local\Microsoft\Windows\History
        /// </summary>
        History = 0x22,
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\AppData\Local\Microsoft\Windows\Temporary Internet Files
        /// </summary>
        InternetCache = 0x20,
        /// <summary>
        /// Folder file system path like :  C:\Users\MyUser\AppData\Local
        /// </summary>
        LocalApplicationData = 0x1c,
        /// <summary>
        /// Folder file system path like :  C:\Users\MyUser\Pictures
        /// </summary>
        MyPictures = 0x27,
        /// <summary>
        /// Folder file system path like : C:\Users\MyUser\Documents
        /// </summary>
        Personal = 5,
        /// <summary>
        /// Folder file system path like : c:\Program Files (or c:\Program Files(x86)) c'est à dire l'emplacement des programmes x86 si le système est en 64 bits ou l'emplacement des programmes x86 si le système est intallé en 32 bits
        /// </summary>
        ProgramFiles = 0x26,
        /// <summary>
        /// Folder file system path like : c:\Program Files\Common Files pour un application 32 bits sur un système 32 bits et c:\Program Files (x86)\Common Files pour un application 32 bits sur un système 64 bits
        /// </summary>
        CommonProgramFiles = 0x2b,
        /// <summary>
        /// Folder file system path like : c:\Windows\System32 pour système 32 bits et c:\Windows\SysWow64 si l'application est 32 bits et que le système est 64 bits
        /// </summary>
        System = 0x25,
        /// <summary>
        /// Folder file system path like : c:\Windows
        /// </summary>
        Windows = 0x24,
        /// <summary>
        /// Folder file system path like : c:\Windows\Fonts
        /// </summary>
        Fonts = 20
    }
}
