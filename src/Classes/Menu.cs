/*
 * Describes one launcher menu: the folder it lists, the icon of its bar button as a file and
 * index, and the icon size of its items.
 */
using System;

namespace BrateTro.WinLaunch.Classes
{
    [Serializable]
    public class Menu
    {
        public string MenuFolder { get; set; }
        public string ButtonIcon { get; set; }
        public int ItemIconSize { get; set; }

        /// <summary>
        /// Parameterless constructor needed by XmlSerializer when reading config.xml.
        /// </summary>
        public Menu()
        {
        }

        public Menu(string menuFolder, string buttonIcon, int itemIconSize)
        {
            MenuFolder = menuFolder;
            ButtonIcon = buttonIcon;
            ItemIconSize = itemIconSize;
        }
    }
}
