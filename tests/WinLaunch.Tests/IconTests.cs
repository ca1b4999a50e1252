/*
 * Checks how MenuItemIconExtractor picks, scales and replaces icon images. xUnit makes a new
 * instance for each test, so each test gets its own .ico in the temp folder, holding four
 * solid-colour images of known size and bit depth, plus a text file beside it, and Dispose deletes
 * both. The size tests find which image was picked from the centre pixel's colour. The error tests
 * first show that the raw extractor fails, then compare the button icon pixel by pixel with
 * ErrorIcon read directly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using BrateTro.WinLaunch.Classes;
using BrateTro.WinLaunch.Forms;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class IconTests : IDisposable
    {
        /// <summary>
        /// A "file,index" location; UnreadableIconGivesTheErrorIcon expects GetIconForButton to
        /// give this icon for a location that cannot be read.
        /// </summary>
        private const string ErrorIcon = @"%SystemRoot%\system32\imageres.dll,92";

        // Images told apart by colour: a 32 px at 24 bits first, then 16, 32 and 48 px at 32 bits.
        private readonly string _ico = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ico");

        public IconTests()
        {
            // The 24-bit 32 px image comes before the 32-bit one, so the 32 px case shows that
            // depth wins over order in the file.
            WriteIco(_ico, (32, 24, Color.Lime), (16, 32, Color.Red), (32, 32, Color.Yellow), (48, 32, Color.Blue));
            // A file that exists but cannot be parsed, kept apart from the missing-file case.
            File.WriteAllText(_ico + ".txt", "not a PE file");
        }

        public void Dispose()
        {
            // Runs after every test, because xUnit disposes each test instance.
            File.Delete(_ico);
            File.Delete(_ico + ".txt");
        }

        [Fact]
        public void ButtonIconsComeFromExecutableAndDllResources()
        {
            // The default buttons name the Windows system folder; the program's own file has its icon.
            var locations = LauncherConfig.Instance().Menus.Select(m => m.ButtonIcon).ToList();
            // ",0" asks for the first icon group of the program's own file. Only the width is
            // checked, so every location must come back at 48 px whatever sizes it holds.
            locations.Add(typeof(BarForm).Assembly.Location + ",0");
            foreach (var location in locations)
                Assert.Equal(48, MenuItemIconExtractor.GetIconExtract(location, 48, true).Width);
        }

        [Theory]
        [InlineData(16, "Red")]     // a size the file has
        [InlineData(32, "Yellow")]  // 32 bits before 24, whatever the order in the file
        [InlineData(24, "Red")]     // lacks 24: the next size below, 16, scaled up
        [InlineData(256, "Blue")]   // lacks 256, 128 and 64: 48 scaled up
        [InlineData(8, "Lime")]     // nothing at or below 8: the file's first image
        public void IconFileImageIsChosenBySizeThenBitDepth(int size, string colour)
        {
            // Index 0 names the only icon group in a plain .ico. The result must always be size
            // wide, so a size the file lacks is scaled from the image chosen.
            var bitmap = MenuItemIconExtractor.GetIconExtract(_ico + ",0", size, true);
            Assert.Equal(size, bitmap.Width);
            // Every image is one solid colour, so the centre pixel names the image even after
            // scaling: at size 24 the 16 px red image is enlarged and pixel (12,12) is red.
            Assert.Equal(Color.FromName(colour).ToArgb(), bitmap.GetPixel(size / 2, size / 2).ToArgb());
        }

        [Theory]
        [InlineData("{0}.missing,0")]
        [InlineData("{0}.txt,0")]   // not a PE file
        [InlineData("{1},1")]       // the program has one icon group only
        public void UnreadableIconGivesTheErrorIcon(string location)
        {
            // {0} is the temp .ico path and {1} the program file, so "{0}.txt,0" becomes the text
            // file's path followed by ",0".
            location = string.Format(location, _ico, typeof(BarForm).Assembly.Location);
            // The raw extractor must fail for every location, so an equal result below shows that
            // GetIconForButton replaces the failure with the error icon.
            Assert.ThrowsAny<Exception>(() => MenuItemIconExtractor.GetIconExtract(location, 32, true));
            Assert.Equal(Pixels(MenuItemIconExtractor.GetIconExtract(ErrorIcon, 32, true)),
                         Pixels(MenuItemIconExtractor.GetIconForButton(location, 32)));
        }

        private static int[] Pixels(Bitmap bitmap)
        {
            // Flattens the image row by row: index i is pixel (i % width, i / width), so in a 32
            // px image index 33 is (1, 1). Images of different sizes give arrays of different
            // lengths, which never compare equal.
            return Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb()).ToArray();
        }

        /// <summary>
        /// Writes the icon header (reserved 0, type 1, image count), then one 16-byte directory
        /// entry per image, then the image data in the same order.
        /// </summary>
        private static void WriteIco(string path, params (int Size, int Bits, Color Colour)[] images)
        {
            var data = images.Select(image => Dib(image.Size, image.Bits, image.Colour)).ToList();
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write((ushort)0);
                writer.Write((ushort)1);
                writer.Write((ushort)images.Length);
                // The first image starts after the 6-byte header and all entries: with four
                // images, 6 + 16 * 4 = 70. Each later offset adds the length of the image before
                // it.
                var offset = 6 + 16 * images.Length;
                for (var i = 0; i < images.Length; i++)
                {
                    // Width and height as single bytes, then a colour count and a reserved byte,
                    // both zero.
                    writer.Write(new[] { (byte)images[i].Size, (byte)images[i].Size, (byte)0, (byte)0 });
                    // Colour planes, then bit count, data length and offset, little-endian as
                    // BinaryWriter writes them.
                    writer.Write((ushort)1);
                    writer.Write((ushort)images[i].Bits);
                    writer.Write(data[i].Length);
                    writer.Write(offset);
                    offset += data[i].Length;
                }
                data.ForEach(writer.Write);
            }
        }

        // An .ico image: the DIB header (twice the height), the colour rows, then the opaque mask.
        private static byte[] Dib(int size, int bits, Color colour)
        {
            using (var stream = new MemoryStream())
            {
                var writer = new BinaryWriter(stream);
                // Header size 40, width, then height doubled because the colour rows and the mask
                // are stacked.
                writer.Write(40);
                writer.Write(size);
                writer.Write(size * 2);
                writer.Write((ushort)1);
                writer.Write((ushort)bits);
                // Compression, image size, both resolutions and both palette counts, all zero;
                // compression 0 means uncompressed rows.
                writer.Write(new byte[24]);
                // Pixels are stored blue, green, red; at 32 bits an alpha of 255 keeps them
                // opaque.
                var pixel = bits == 32 ? new[] { colour.B, colour.G, colour.R, (byte)255 } : new[] { colour.B, colour.G, colour.R };
                // Rows pad to a multiple of 4 bytes: 32 px at 24 bits gives (768 + 31) / 32 * 4 =
                // 96 bytes with no padding, and 30 px would give 92 for 90 bytes of pixels.
                var row = (size * bits + 31) / 32 * 4;
                for (var y = 0; y < size; y++)
                    writer.Write(Enumerable.Repeat(pixel, size).SelectMany(p => p).Concat(new byte[row - size * pixel.Length]).ToArray());
                // A 1-bit mask, its rows also padded to 4 bytes, all zero so every pixel shows:
                // for 48 px, (48 + 31) / 32 * 4 = 8 bytes per row, 384 in all.
                writer.Write(new byte[(size + 31) / 32 * 4 * size]);
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
