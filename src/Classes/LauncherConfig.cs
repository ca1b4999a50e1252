/*
 * Holds all launcher settings in one process-wide instance, built in the static constructor and
 * persisted as XML in the config folder. On first use it creates the storage folders and, when the
 * Shortcuts folder is new, fills it with Windows shortcuts. It then tries to read config.xml and
 * falls back to a default menu set and appearance when reading fails. Finally it fills any
 * still-missing window geometry, font, format, colours and ignore list. Colours are Color values
 * in code but are written to XML as HTML strings through paired properties, and Save writes the
 * current instance back over the file.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using IWshRuntimeLibrary;
using BrateTro.WinLaunch.Forms;
using File = System.IO.File;

namespace BrateTro.WinLaunch.Classes
{
    [Serializable]
    public sealed class LauncherConfig
    {
        /// <summary>
        /// Pixel size of bar button icons; set to Global.ButtonIconDefaultSize only when the config
        /// file could not be read.
        /// </summary>
        public int ButtonIconSize { get; set; }
        public WindowPosition LauncherWindowPosition { get; set; }
        public WindowPositionAndSize LauncherPropertiesWindowPositionAndSize { get; set; }
        public WindowPositionAndSize CalendarWindowPositionAndSize { get; set; }
        public WindowPositionAndSize EncryptorPadWindowPositionAndSize { get; set; }
        public WindowPositionAndSize ClipboardCleanerFormWindowPositionAndSize { get; set; }
        public WindowPositionAndSize SetupWizardWindowPositionAndSize { get; set; }

        /// <summary>
        /// Each entry names a folder whose contents form one menu, plus the icon of its bar button;
        /// the fallback list has ten entries.
        /// </summary>
        public List<Menu> Menus { get; set; }

        public bool StretchBarWhenDocked { get; set; }
        public bool ThickBorder { get; set; }
        public bool InvisibleBar { get; set; }

        public bool ActiveTransparency { get; set; }
        public bool PassiveTransparency { get; set; }
        /// <summary>
        /// The fallback values are 10 for active and 50 for passive transparency.
        /// </summary>
        public int ActiveTransparencyPercent { get; set; }
        public int PassiveTransparencyPercent { get; set; }

        public bool ShowClock { get; set; }
        public bool ShowClipboardCleanerButton { get; set; }
        public bool ShowCalendarButton { get; set; }
        public bool ShowTimerButton { get; set; }
        public bool ShowEncryptorPadButton { get; set; }

        public bool CleanClipboardRemoveLineBreaks { get; set; }
        public bool CleanClipboardTrimSpaces { get; set; }
        public bool CleanClipboardTrimNonAscii { get; set; }

        public DateTimeFormat Format { get; set; }

        public string Font { get; set; }

        public bool DateTimeFontColorSpecified { get; set; }

        public int SetupWizardComputerView { get; set; }
        public int SetupWizardWinLaunchView { get; set; }
        /// <summary>
        /// File endings separated by '|'; an empty value is replaced by ".sys|.dll|.bin" when the
        /// config is loaded.
        /// </summary>
        public string SetupWizardFileIgnore { get; set; }

        public bool DateTimeBold { get; set; }
        public bool DateTimeItalic { get; set; }

        /// <summary>
        /// Left out of the XML because XmlSerializer does not round-trip Color.
        /// DateTimeFontColorHtml carries it under the element name DateTimeFontColor instead.
        /// </summary>
        [XmlIgnore]
        public Color DateTimeFontColor { get; set; }

        /// <summary>
        /// Named colours become their names, such as "Black", and others become "#RRGGBB". An empty
        /// string reads back as an empty colour, which the static constructor then replaces.
        /// </summary>
        [XmlElement("DateTimeFontColor")]
        public string DateTimeFontColorHtml
        {
            get { return ColorTranslator.ToHtml(DateTimeFontColor); }
            set { DateTimeFontColor = ColorTranslator.FromHtml(value); }
        }
        public bool DateTimeBackColorSpecified { get; set; }

        /// <summary>
        /// Stored through DateTimeBackColorHtml in the same way as the font colour.
        /// </summary>
        [XmlIgnore]
        public Color DateTimeBackColor { get; set; }

        [XmlElement("DateTimeBackColor")]
        public string DateTimeBackColorHtml
        {
            get { return ColorTranslator.ToHtml(DateTimeBackColor); }
            set { DateTimeBackColor = ColorTranslator.FromHtml(value); }
        }
        public bool BarBackColorSpecified { get; set; }

        /// <summary>
        /// Stored through BarBackColorHtml; unlike the date colours, it gets no default when
        /// missing.
        /// </summary>
        [XmlIgnore]
        public Color BarBackColor { get; set; }

        [XmlElement("BarBackColor")]
        public string BarBackColorHtml
        {
            get { return ColorTranslator.ToHtml(BarBackColor); }
            set { BarBackColor = ColorTranslator.FromHtml(value); }
        }
        public bool BarHighlightColorSpecified { get; set; }

        /// <summary>
        /// Stored through BarHighlightColorHtml; like BarBackColor, it gets no default when
        /// missing.
        /// </summary>
        [XmlIgnore]
        public Color BarHighlightColor { get; set; }

        [XmlElement("BarHighlightColor")]
        public string BarHighlightColorHtml
        {
            get { return ColorTranslator.ToHtml(BarHighlightColor); }
            set { BarHighlightColor = ColorTranslator.FromHtml(value); }
        }

        /// <summary>
        /// Folder for EncryptionManager's data file; when empty, the executable's folder is used.
        /// </summary>
        public string EncryptorPadDataLocation { get; set; }

        #region Singleton

        /// <summary>
        /// Readonly, but assigned several times inside the static constructor, which the language
        /// allows there; it is never null once that constructor finishes.
        /// </summary>
        private static readonly LauncherConfig PrivateInstance;
        public const string ConfigFileName = "config.xml";
        public static string ConfigFile
        {
            get { return Path.Combine(Folders.LanucherConfigFolder, ConfigFileName); }
        }

        // Explicit static constructor to tell C# compiler not to mark type as beforefieldinit
        static LauncherConfig()
        {
            // Starts from a blank instance so that the fallback path below always has an object to
            // fill.
            PrivateInstance = new LauncherConfig();
            // Folders and first-run shortcuts are created before the file is read, so the config
            // folder exists for Save even when loading fails.
            InitFolders();
            try
            {
                var xml = new XmlSerializer(typeof (LauncherConfig));
                using (var fs = File.OpenRead(ConfigFile))
                {
                    PrivateInstance = xml.Deserialize(fs) as LauncherConfig;
                }
            }
            catch (Exception)
            {
                // This block runs when the file is missing, unreadable or not valid XML for this
                // type. Only this path sets the default menus, font, colours, icon size, window
                // position and transparency. A file that loads keeps its own values, apart from
                // the checks after this block.
                if (PrivateInstance == null) PrivateInstance = new LauncherConfig();
                // Each icon is a file and an icon index. Desktop and Recent come from the system,
                // and the other eight menus are the Shortcuts subfolders made by InitShortCuts.
                PrivateInstance.Menus = new List<Menu>
                                            {
                                                new Menu(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                         @"%SystemRoot%\system32\shell32.dll,34", Global.MenuItemIconDefaultSize),
                                                new Menu(Environment.GetFolderPath(Environment.SpecialFolder.Recent),
                                                         @"%SystemRoot%\system32\shell32.dll,20", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Admin"),
                                                         @"%SystemRoot%\system32\shell32.dll,57", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Programs"),
                                                         @"%SystemRoot%\system32\calc.exe,0", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Drives"),
                                                         @"%SystemRoot%\system32\imageres.dll,27", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Folders"),
                                                         @"%SystemRoot%\system32\imageres.dll,4", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Documents"),
                                                         @"%SystemRoot%\system32\shell32.dll,1", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Games"),
                                                         @"%SystemRoot%\system32\imageres.dll,10", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Internet"),
                                                         @"%SystemRoot%\system32\shell32.dll,242", Global.MenuItemIconDefaultSize),
                                                new Menu(Path.Combine(Folders.LanucherShortcutsFolder, "Network"),
                                                         @"%SystemRoot%\system32\imageres.dll,146", Global.MenuItemIconDefaultSize)
                                            };
                PrivateInstance.Font = "Arial";
                PrivateInstance.Format = Classes.DateTimeFormat.DefaultFormat;
                PrivateInstance.DateTimeFontColor = Color.Black; // Black
                PrivateInstance.DateTimeBackColor = Color.Beige;
                PrivateInstance.ButtonIconSize = Global.ButtonIconDefaultSize;
                PrivateInstance.LauncherWindowPosition = new WindowPosition();
                PrivateInstance.LauncherPropertiesWindowPositionAndSize = new WindowPositionAndSize
                                                                              {
                                                                                  Width = 863,
                                                                                  Height = 607,
                                                                                  Top = 100,
                                                                                  Left = 100
                                                                              };
                PrivateInstance.ActiveTransparencyPercent = 10;
                PrivateInstance.PassiveTransparencyPercent = 50;
            }
            // Deserialize combined with "as" can yield null without throwing, so null is checked
            // again here.
            if (PrivateInstance == null) PrivateInstance = new LauncherConfig();
            // These checks fill whatever the loaded file left out, whichever path ran; every
            // window starts at 100,100 with its own default size.
            if (PrivateInstance.LauncherWindowPosition == null)
                PrivateInstance.LauncherWindowPosition = new WindowPosition();
            if (PrivateInstance.LauncherPropertiesWindowPositionAndSize == null)
                PrivateInstance.LauncherPropertiesWindowPositionAndSize = new WindowPositionAndSize
                                                                              {
                                                                                  Width = 863,
                                                                                  Height = 607,
                                                                                  Top = 100,
                                                                                  Left = 100
                                                                              };
            if (PrivateInstance.CalendarWindowPositionAndSize == null)
                PrivateInstance.CalendarWindowPositionAndSize = new WindowPositionAndSize
                                                                    {
                                                                        Width = 808,
                                                                        Height = 463,
                                                                        Top = 100,
                                                                        Left = 100
                                                                    };
            if (PrivateInstance.EncryptorPadWindowPositionAndSize == null)
                PrivateInstance.EncryptorPadWindowPositionAndSize = new WindowPositionAndSize
                                                                        {
                                                                            Width = 498,
                                                                            Height = 526,
                                                                            Top = 100,
                                                                            Left = 100
                                                                        };
            if (PrivateInstance.ClipboardCleanerFormWindowPositionAndSize == null)
                PrivateInstance.ClipboardCleanerFormWindowPositionAndSize = new WindowPositionAndSize
                                                                                {
                                                                                    Width = 509,
                                                                                    Height = 124,
                                                                                    Top = 100,
                                                                                    Left = 100
                                                                                };
            if (PrivateInstance.SetupWizardWindowPositionAndSize == null)
                PrivateInstance.SetupWizardWindowPositionAndSize = new WindowPositionAndSize
                                                                       {
                                                                           Width = 1026,
                                                                           Height = 830,
                                                                           Top = 100,
                                                                           Left = 100
                                                                       };
            if (string.IsNullOrEmpty(PrivateInstance.Font)) PrivateInstance.Font = "Arial";
            if (PrivateInstance.Format == null) PrivateInstance.Format = Classes.DateTimeFormat.DefaultFormat;
            // An empty Color, as read back from a blank colour element, reports the name "0", so
            // that name stands for an unset colour here.
            if (PrivateInstance.DateTimeFontColor.Name == "0")
                PrivateInstance.DateTimeFontColor = Color.Black;
            if (PrivateInstance.DateTimeBackColor.Name == "0")
                PrivateInstance.DateTimeBackColor = Color.Beige;
            if (string.IsNullOrEmpty(PrivateInstance.SetupWizardFileIgnore))
                PrivateInstance.SetupWizardFileIgnore = ".sys|.dll|.bin";
        }

        /// <summary>
        /// InitFolder returns true only when it creates the folder, so the default shortcuts are
        /// written once, when the Shortcuts folder is new. A shortcut deleted later comes back only
        /// if the whole Shortcuts folder is removed.
        /// </summary>
        private static void InitFolders()
        {
            InitFolder(Folders.LanucherStorageFolder);
            InitFolder(Folders.LanucherConfigFolder);
            if (InitFolder(Folders.LanucherShortcutsFolder))
            {
                InitShortCuts();
            }
        }

        private static void InitShortCuts()
        {
            InitShortcutFolder("Admin");
            InitShortcutFolder("Programs");
            InitShortcutFolder("Drives");
            InitShortcutFolder("Folders");
            InitShortcutFolder("Documents");
            InitShortcutFolder("Games");
            InitShortcutFolder("Internet");
            InitShortcutFolder("Network");
        }

        /// <summary>
        /// Creates the named subfolder and fills it according to the name; Documents, Games and
        /// Internet stay empty. Special items such as Control Panel and Recycle Bin go through
        /// NativeMethods with BarForm.Hwnd rather than through InitShortcut.
        /// </summary>
        private static void InitShortcutFolder(string name)
        {
            var path = Path.Combine(Folders.LanucherShortcutsFolder, name);
            InitFolder(path);
            switch (name)
            {
                case "Admin":
                    InitShortcut(path, "Computer Management.lnk",
                                 @"%SystemRoot%\system32\compmgmt.msc", "/s",
                                 @"%HOMEDRIVE%%HOMEPATH%", @"%SystemRoot%\system32\Mycomput.dll, 2",
                                 "Manages disks and provides access to other tools to manage local and remote computers.");
                    InitShortcut(path, "Event Viewer.lnk",
                                 @"%SystemRoot%\system32\eventvwr.msc", "/s",
                                 @"%SystemRoot%\system32", @"%SystemRoot%\system32\miguiresource.dll, 0",
                                 "View monitoring and troubleshooting messages from windows and other programs.");
                    InitShortcut(path, "Task Manager.lnk",
                                 @"%SystemRoot%\System32\taskmgr.exe", string.Empty,
                                 @"%SystemRoot%\system32", @"%SystemRoot%\system32\taskmgr.exe, 0", string.Empty);
                    NativeMethods.CreateControlPanelShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreatePrintersShortcut(BarForm.Hwnd, path);
                    break;
                case "Programs":
                    InitShortcut(path, "Notepad.lnk",
                                 @"%SystemRoot%\notepad.exe", string.Empty,
                                 @"%SystemRoot%", @"%SystemRoot%\notepad.exe, 0", string.Empty);
                    InitShortcut(path, "Write.lnk",
                                 @"%SystemRoot%\write.exe", string.Empty,
                                 @"%SystemRoot%", @"%SystemRoot%\write.exe, 0", string.Empty);
                    InitShortcut(path, "Calculator.lnk",
                                 @"%SystemRoot%\system32\calc.exe", string.Empty,
                                 @"%SystemRoot%\system32", @"%SystemRoot%\system32\calc.exe, 0", string.Empty);
                    InitShortcut(path, "Paint.lnk",
                                 @"%SystemRoot%\system32\mspaint.exe", string.Empty,
                                 @"%SystemRoot%\system32", @"%SystemRoot%\system32\mspaint.exe, 0", string.Empty);
                    InitShortcut(path, "DOS.lnk",
                                 @"%SystemRoot%\system32\cmd.exe", string.Empty,
                                 @"%SystemRoot%\system32", @"%SystemRoot%\system32\cmd.exe, 0", string.Empty);
                    break;
                case "Drives":
                    // Show all drives
                    InitDrives(path);
                    break;
                case "Folders":
                    NativeMethods.CreateRecycleBinShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateMyDocumentsShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateMyPicturesShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateMyMusicShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateMyVideosShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateMyComputerShortcut(BarForm.Hwnd, path);
                    break;
                case "Network":
                    NativeMethods.CreateConnectionsShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateNetworkShortcut(BarForm.Hwnd, path);
                    NativeMethods.CreateComputersNearMeShortcut(BarForm.Hwnd, path);
                    break;
            }

        }

        /// <summary>
        /// Makes one shortcut per logical drive. The root string, such as "C:\", serves as both
        /// target and working folder, and the file name built from it passes through
        /// Utils.StripNonFileNameChars.
        /// </summary>
        private static void InitDrives(string path)
        {
            foreach (var drive in Environment.GetLogicalDrives())
            {
                InitShortcut(path, drive + " Drive.lnk",
                                   drive, string.Empty,
                                   drive, @"%SystemRoot%\system32\imageres.dll,27", string.Empty);
            }
        }

        /// <summary>
        /// Uses the Windows Script Host shell to create a .lnk at path\fileName with the given
        /// target, arguments, description, working folder and icon. Save writes the file, replacing
        /// any shortcut of that name.
        /// </summary>
        private static void InitShortcut(string path, string fileName, string target, string args, 
                                         string directory, string icon, string description)
        {
            fileName = Utils.StripNonFileNameChars(fileName);
            var shell = new WshShell();
            var shortCut =
                (IWshShortcut)shell.CreateShortcut(Path.Combine(path, fileName));
            shortCut.TargetPath = target;
            shortCut.Arguments = args;
            shortCut.Description = description;
            shortCut.WorkingDirectory = directory;
            shortCut.IconLocation = icon;
            shortCut.Save();
        }

        /// <summary>
        /// Returns true only when the folder did not exist and was created here.
        /// </summary>
        private static bool InitFolder(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The static constructor has already run by the time this returns, so the result is the
        /// loaded or defaulted instance.
        /// </summary>
        public static LauncherConfig Instance()
        {
            return PrivateInstance;
        }
        #endregion

        /// <summary>
        /// A failure to build the serializer is logged and rethrown. The existing file is deleted
        /// first because File.OpenWrite does not truncate, and a shorter new document would
        /// otherwise leave old bytes at its end.
        /// </summary>
        public static void Save()
        {
            XmlSerializer xml;
            try
            {
                xml = new XmlSerializer(typeof(LauncherConfig));
            }
            catch (Exception exc)
            {
                Global.Log("Getting Config: " + exc.GetBaseException().Message);
                throw;
            }
            if (File.Exists(ConfigFile)) File.Delete(ConfigFile);
            // Closing this writer in the finally block also closes the file stream it wraps.
            var xw = new XmlTextWriter(File.OpenWrite(ConfigFile), System.Text.Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            try
            {
                xml.Serialize(xw, Instance());
            }
            finally
            {
                xw.Close();
            }
        }
    }
}
