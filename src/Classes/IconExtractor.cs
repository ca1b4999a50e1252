using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace BrateTro.WinLaunch.Classes
{
    /// <summary>
    /// Reads the icon groups of a PE executable or DLL from its resources, in managed code. A group
    /// (RT_GROUP_ICON) lists its images by the ids of RT_ICON resources; GetIcon joins the group's
    /// entries and those images into the bytes of an .ico file. A file that is not PE, or has no
    /// such group, throws.
    /// </summary>
    public class IconExtractor : IDisposable
    {
        private const int RtIcon = 3;
        private const int RtGroupIcon = 14;

        private byte[] _file;
        private readonly List<int[]> _sections = new List<int[]>(); // virtual address, virtual size, raw offset
        private readonly List<int> _groups = new List<int>(); // file offsets, in directory order
        private readonly Dictionary<int, int[]> _icons = new Dictionary<int, int[]>(); // RT_ICON id -> file offset and size

        public IconExtractor(string fileName)
        {
            _file = File.ReadAllBytes(fileName);
            if (_file.Length < 64 || BitConverter.ToUInt16(_file, 0) != 0x5A4D) // "MZ"
                throw new BadImageFormatException("Not a PE file.", fileName);
            var pe = BitConverter.ToInt32(_file, 0x3C);
            if (pe < 0 || pe > _file.Length - 24 || BitConverter.ToUInt32(_file, pe) != 0x4550) // "PE\0\0"
                throw new BadImageFormatException("Not a PE file.", fileName);

            var sectionCount = BitConverter.ToUInt16(_file, pe + 6);
            var optionalHeader = pe + 24;
            var sectionTable = optionalHeader + BitConverter.ToUInt16(_file, pe + 20);
            // The data directories follow the optional header's fixed part: 96 bytes for PE32,
            // 112 for PE32+; the resource table is the third.
            var directories = optionalHeader + (BitConverter.ToUInt16(_file, optionalHeader) == 0x20B ? 112 : 96);
            var resourceRva = BitConverter.ToInt32(_file, directories + 2 * 8);
            if (BitConverter.ToInt32(_file, directories - 4) < 3 || resourceRva == 0)
                throw new BadImageFormatException("The file has no resources.", fileName);

            for (var i = 0; i < sectionCount; i++)
            {
                var section = sectionTable + i * 40;
                _sections.Add(new[]
                    {
                        BitConverter.ToInt32(_file, section + 12),
                        Math.Max(BitConverter.ToInt32(_file, section + 8), BitConverter.ToInt32(_file, section + 16)),
                        BitConverter.ToInt32(_file, section + 20)
                    });
            }

            var root = ToFileOffset(resourceRva);
            foreach (var type in Entries(root))
            {
                if (type.Key != RtIcon && type.Key != RtGroupIcon) continue;
                foreach (var name in Entries(root + type.Value))
                {
                    // The first language of each name is taken.
                    var data = root + BitConverter.ToInt32(_file, root + name.Value + 16 + 4);
                    var resource = new[] { ToFileOffset(BitConverter.ToInt32(_file, data)), BitConverter.ToInt32(_file, data + 4) };
                    if (type.Key == RtGroupIcon)
                        _groups.Add(resource[0]);
                    else
                        _icons[name.Key] = resource;
                }
            }
        }

        /// <summary>
        /// The index-th icon group, in the order the resource directory lists them, as one Icon
        /// holding all its images.
        /// </summary>
        public Icon GetIcon(int index)
        {
            if (index < 0 || index >= _groups.Count)
                throw new ArgumentOutOfRangeException(nameof(index), index, "The file has no such icon group.");

            var group = _groups[index];
            var count = BitConverter.ToUInt16(_file, group + 4);
            var images = new List<int[]>();
            using (var ico = new MemoryStream())
            {
                var writer = new BinaryWriter(ico);
                writer.Write((ushort)0);
                writer.Write((ushort)1);
                writer.Write(count);
                var imageOffset = 6 + 16 * count;
                for (var i = 0; i < count; i++)
                {
                    // A group entry is an .ico entry whose last field is the RT_ICON id instead of
                    // the image's offset in the file.
                    var entry = group + 6 + 14 * i;
                    int[] image;
                    if (!_icons.TryGetValue(BitConverter.ToUInt16(_file, entry + 12), out image))
                        throw new InvalidDataException("An icon group names an image the file lacks.");
                    writer.Write(_file, entry, 8);
                    writer.Write(image[1]);
                    writer.Write(imageOffset);
                    imageOffset += image[1];
                    images.Add(image);
                }
                foreach (var image in images)
                    writer.Write(_file, image[0], image[1]);
                writer.Flush();
                ico.Position = 0;
                return new Icon(ico);
            }
        }

        /// <summary>
        /// One Icon for each image of the icon, in the order of its .ico entries.
        /// </summary>
        public static Icon[] SplitIcon(Icon icon)
        {
            var ico = IcoBytes(icon);
            var icons = new Icon[BitConverter.ToUInt16(ico, 4)];
            for (var i = 0; i < icons.Length; i++)
            {
                var entry = 6 + 16 * i;
                using (var single = new MemoryStream())
                {
                    var writer = new BinaryWriter(single);
                    writer.Write((ushort)0);
                    writer.Write((ushort)1);
                    writer.Write((ushort)1);
                    writer.Write(ico, entry, 12);
                    writer.Write(6 + 16);
                    writer.Write(ico, BitConverter.ToInt32(ico, entry + 12), BitConverter.ToInt32(ico, entry + 8));
                    writer.Flush();
                    single.Position = 0;
                    icons[i] = new Icon(single);
                }
            }
            return icons;
        }

        /// <summary>
        /// The bits per pixel of a one-image icon: its .ico entry's, or, where that is 0, its DIB
        /// header's.
        /// </summary>
        public static int GetIconBitDepth(Icon icon)
        {
            var ico = IcoBytes(icon);
            int bitCount = BitConverter.ToUInt16(ico, 6 + 6);
            if (bitCount == 0)
                bitCount = BitConverter.ToUInt16(ico, BitConverter.ToInt32(ico, 6 + 12) + 14);
            return bitCount;
        }

        public void Dispose()
        {
            _file = null;
        }

        private static byte[] IcoBytes(Icon icon)
        {
            using (var stream = new MemoryStream())
            {
                icon.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The entries of a resource directory as id and offset of what they point to (both
        /// offsets from the resource directory's root); a named entry's id is -1.
        /// </summary>
        private IEnumerable<KeyValuePair<int, int>> Entries(int directory)
        {
            var count = BitConverter.ToUInt16(_file, directory + 12) + BitConverter.ToUInt16(_file, directory + 14);
            for (var i = 0; i < count; i++)
            {
                var entry = directory + 16 + 8 * i;
                var name = BitConverter.ToInt32(_file, entry);
                yield return new KeyValuePair<int, int>(name < 0 ? -1 : name, BitConverter.ToInt32(_file, entry + 4) & 0x7FFFFFFF);
            }
        }

        private int ToFileOffset(int rva)
        {
            foreach (var section in _sections)
            {
                if (rva >= section[0] && rva < section[0] + section[1])
                    return rva - section[0] + section[2];
            }
            throw new BadImageFormatException("An address lies outside the file's sections.");
        }
    }
}
