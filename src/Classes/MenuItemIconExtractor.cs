/*
 * Turns shortcut files, icon locations and plain paths into bitmaps of a requested square size for
 * bar buttons and menu items. GetIcon reads a .lnk or .url file through the Windows Script Host
 * shell objects. It tries the shortcut's own icon location, then icon 0 of the target, and, only
 * on the thread named GuiThread, the shell-associated icon. When it returns null, GetAndSetIcon
 * hands the associated-icon step to the form through Invoker.SafeInvoke. GetIconExtract loads a
 * "file,index" location, splits it into images, picks the best width and bit depth, and scales the
 * result with ToSize. The imageres.dll error icon is the final fallback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using BrateTro.WinLaunch.Forms;
using IWshRuntimeLibrary;

namespace BrateTro.WinLaunch.Classes
{
    public static class MenuItemIconExtractor
    {
        /// <summary>
        /// Matches the signature of GetAndSetIconExtractAssociatedIcon so that method can be passed
        /// to Invoker.SafeInvoke with its own arguments.
        /// </summary>
        private delegate void GetAndSetIconExtractAssociatedIconDelegate(BarForm barForm, ToolStripItem toolStripItem, string lnkFile, string targetPath, int size);

        /// <summary>
        /// A "file,index" location used as the last fallback image; GetIconExtract compares against
        /// this exact string to stop recursing when the fallback itself fails.
        /// </summary>
        private const string ErrorIcon = @"%SystemRoot%\system32\imageres.dll,92";

        /// <summary>
        /// Runs the cheaper lookups on the calling thread. A null result means those attempts
        /// failed or the associated-icon step was skipped because this is not the GUI thread, so
        /// that step is run again through the GUI-thread path.
        /// </summary>
        public static void GetAndSetIcon(BarForm barForm, ToolStripItem toolStripItem, string lnkFile, int size)
        {
            string targetPath;
            var icon = GetIcon(lnkFile, size, out targetPath);
            
            if(icon != null)
            {
                toolStripItem.Image = icon;
            }
            else // extract associated icon in gui thread
            {
                GetAndSetIconExtractAssociatedIcon(barForm, toolStripItem, lnkFile, targetPath, size);
            }
        }

        public static void GetAndSetIconExtractAssociatedIcon(BarForm barForm, ToolStripItem toolStripItem, string lnkFile, string targetPath, int size)
        {
            // The test relies on the thread's Name being exactly GuiThread. Any other thread,
            // unnamed ones included, passes this same method and its arguments to
            // Invoker.SafeInvoke with barForm.
            if (Thread.CurrentThread.Name != "GuiThread")
            {
                var del = new GetAndSetIconExtractAssociatedIconDelegate(GetAndSetIconExtractAssociatedIcon);
                Invoker.SafeInvoke(barForm, del, barForm, toolStripItem, lnkFile, targetPath, size);
            }
            else
            {
                toolStripItem.Image = GetIconExtractAssociatedIcon(targetPath, lnkFile, size);
            }
        }

        /// <summary>
        /// The comma decides the route. "shell32.dll,4" is extracted directly, and failures become
        /// the error icon because throwOnError is false. "C:\Apps\a.lnk" is resolved as a shortcut
        /// or file by GetIcon.
        /// </summary>
        public static Bitmap GetIconForButton(string buttonIconLocation, int size)
        {
            if (buttonIconLocation.IndexOf(@",") > -1)
            {
                return GetIconExtract(buttonIconLocation, size);
            }
            else
            {
                return GetIcon(buttonIconLocation, size);
            }
        }

        public static Bitmap GetIcon(string lnkFile, int size)
        {
            string targetPath;
            return GetIcon(lnkFile, size, out targetPath);
        }

        /// <summary>
        /// Every branch assigns targetPath, so callers receive the shortcut target even when an
        /// icon is returned from an earlier step.
        /// </summary>
        public static Bitmap GetIcon(string lnkFile, int size, out string targetPath)
        {
            var wshell = new IWshRuntimeLibrary.IWshShell_Class();
            string iconLocation;

            // The comparison is case-insensitive, so ".LNK" matches too; CreateShortcut on an
            // existing file loads its stored properties.
            if (lnkFile.ToLower().EndsWith(".lnk"))
            {
                var link = (IWshRuntimeLibrary.IWshShortcut_Class)wshell.CreateShortcut(lnkFile);

               
                iconLocation = link.IconLocation;
                targetPath = link.TargetPath;
            }
            else if(lnkFile.ToLower().EndsWith(".url"))
            {
                var link = (IWshRuntimeLibrary.IWshURLShortcut_Class)wshell.CreateShortcut(lnkFile);
                // Internet shortcuts provide no icon location here, so lookup starts from the
                // target.
                iconLocation = string.Empty;
                targetPath = link.TargetPath;
            }
            else
            {
                // Any other file gets empty strings, so only the associated-icon step can succeed
                // for it.
                iconLocation = string.Empty;
                targetPath = string.Empty;
            }
            


            // first check if icon location for lnk files

            if (!iconLocation.StartsWith(@","))
            {
                // A location that starts with a comma has no file part and is skipped. An empty
                // location is not skipped: Split gives one element, reading index 1 throws, and
                // the empty catch moves on. Passing true makes failures throw instead of silently
                // yielding the error icon, so the next source can still be tried.
                try
                {
                    return GetIconExtract(iconLocation, size, true);
                }
                catch
                {
                }
            }

            // next, try the icon location, target path, extract associated icon
            // this is the order used by explorer.exe (powershell, git, and gimp.bat 
            // for example have no icons, but have the same icon as explorer.exe
            try
            {
                // The target is treated as icon index 0, for example C:\Tools\app.exe becomes
                // "C:\Tools\app.exe,0".
                return GetIconExtract(string.Format("{0},0", targetPath), size, true);
            }
            catch
            {
            }

            // Associated-icon extraction happens here only on the GUI thread; elsewhere the null
            // return tells GetAndSetIcon to marshal that step.
            if (Thread.CurrentThread.Name == "GuiThread")
            {
                // return the icon for the file associated with the lnk file (explorer.exe uses this for underdog/illustrator shortcut which has an error icon)
                return GetIconExtractAssociatedIcon(targetPath, lnkFile, size);
            }

            // last of all, let XP extract the associated icon in the main thread

            return null;
        }

        /// <summary>
        /// Tries the target's associated icon, then the shortcut file's own, then the error icon.
        /// It returns null only when all three fail, and never throws.
        /// </summary>
        public static Bitmap GetIconExtractAssociatedIcon(string targetPath, string lnkFile, int size)
        {
            try
            {
                return ToSize(BitmapFromIcon(Icon.ExtractAssociatedIcon(targetPath)), size);
            }
            catch
            {
            }

            try
            {
                return ToSize(BitmapFromIcon(Icon.ExtractAssociatedIcon(lnkFile)), size);
            }
            catch
            {
            }

            try
            {
                return GetIconExtract(ErrorIcon, size);
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Like GetIconExtractAssociatedIcon for a single path, with no shortcut resolution and no
        /// second path.
        /// </summary>
        public static Bitmap QuickIcon(string path, int size)
        {
            try
            {
                return ToSize(BitmapFromIcon(Icon.ExtractAssociatedIcon(path)), size);
            }
            catch
            {
            }

            try
            {
                return GetIconExtract(ErrorIcon, size);
            }
            catch
            {
            }

            return null;
        }

        public static Bitmap GetIconExtract(string iconLocation)
        {
            // Defaults to 32 pixels.
            return GetIconExtract(iconLocation, 32);
        }

        public static Bitmap GetIconExtract(string iconLocation, int size)
        {
            // The non-throwing form: load failures return the error icon scaled to size, or null
            // if that also fails.
            return GetIconExtract(iconLocation, size, false);
        }

        public static Bitmap GetIconExtract(string iconLocation, int size, bool throwOnError)
        {
            var fileLocation = iconLocation.Split(new char[] { ',' })[0];
            // Parsing happens before the try, so a location without a comma
            // (IndexOutOfRangeException) or with a non-numeric index (FormatException) throws to
            // the caller whatever throwOnError is.
            var iconIndex = int.Parse(iconLocation.Split(new char[] { ',' })[1]);


            IconExtractor extractor;

            // make sure environment variables are resolved... eg %SystemRoot%\\system32\\imageres.dll,92 for printer icon
            if (fileLocation.IndexOf('%') >= 0)
            {
                fileLocation = Environment.ExpandEnvironmentVariables(fileLocation);
            }

            // ms changes environment variable %ProgramFiles% for 32 and 64 bit - (may not be true in XP - Program Files (x86) doesn't exist
            if (!File.Exists(fileLocation))
            {
                // IndexOf greater than 0 requires something, such as a drive letter, before
                // "Program Files". "C:\Program Files (x86)\App\a.exe" becomes "C:\Program
                // Files\App\a.exe", and the reverse. The swapped path is not checked again, so a
                // still-missing file fails at load time inside the try.
                if (fileLocation.IndexOf(@"Program Files") > 0)
                {
                    if (fileLocation.IndexOf(@"Program Files (x86)") > 0) // convert from 32 to 64 variable
                    {
                        fileLocation = fileLocation.Replace(@":\Program Files (x86)\", @":\Program Files\");
                    }
                    else
                    {
                        fileLocation = fileLocation.Replace(@":\Program Files\", @":\Program Files (x86)\");
                    }
                }
            }


            Icon[] splitIcons;

            try
            {
                Icon icon;

                // load icon
                var ext = Path.GetExtension(fileLocation);
                // .ico files are loaded whole and the index is ignored; other files go through
                // IconExtractor by index, and its using block disposes it.
                if (ext != null && ext.ToLower() == ".ico")
                {
                    icon = new Icon(fileLocation);
                }
                else
                {
                    using (extractor = new IconExtractor(fileLocation))
                    {
                        icon = extractor.GetIcon(iconIndex);
                    }
                }

                // split icons
                splitIcons = IconExtractor.SplitIcon(icon);
                // The combined icon is disposed once split; the split images are disposed near the
                // end of the method.
                icon.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are logged whether or not they are rethrown.
                Global.Log(string.Format("{0} Getting Icon {1} [{2}]", ex.GetType(), iconLocation, ex.Message));
                
                if (throwOnError)
                {
                    throw;
                }
                
                // Reached only when throwOnError is false. The comparison with ErrorIcon stops the
                // fallback from calling itself again when the error icon cannot load either.
                return iconLocation != ErrorIcon ? GetIconExtract(ErrorIcon, size, throwOnError) : null; // prevent recursive loop
            }

            // build a dictionary of icons; of two images with the same width and depth the first is kept
            var d = splitIcons.GroupBy(splitIcon => string.Format("{0}.{1}", splitIcon.Width, IconExtractor.GetIconBitDepth(splitIcon))).ToDictionary(g => g.Key, g => g.First());

            // Keys have the form "width.depth", for example "32.32" for a 32-pixel, 32-bit image.
            var bestBitKey = HighestBitKeyForSize(d, size);

            Bitmap bestbitmap;


            if (bestBitKey != null)
            {
                try
                {
                    bestbitmap = BitmapFromIcon(d[bestBitKey]);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    // this happens on weird icons that are empty
                    Global.Log(string.Format("{0} Getting Icon {1} [{2}]", ex.GetType(), iconLocation, ex.Message));
                    // Rethrows regardless of throwOnError, since this is outside the load try.
                    throw;
                }
            }
            else // couldn't find the size
            {
                bestbitmap = BitmapFromIcon(splitIcons[0]); // largest icon -> smallest icon
            }

            // ToSize returns the same bitmap when its width already equals size.
            bestbitmap = ToSize(bestbitmap, size);
            foreach (var splitIcon in splitIcons) splitIcon.Dispose();

            return bestbitmap;
        }

        /// <summary>
        /// Returns a bitmap converted directly from the icon, and falls back to saving the icon
        /// into a stream and decoding it only when ToBitmap throws ArgumentOutOfRangeException.
        /// </summary>
        public static Bitmap BitmapFromIcon(Icon icon)
        {
            try
            {
                return icon.ToBitmap();
            }
            catch (ArgumentOutOfRangeException)
            {
                // this is currently MS bug 509226 (as of 05/08/15)
                // workaround is listed on this thread: http://connect.microsoft.com/VisualStudio/feedback/details/509226/
                // The stream stays open, as GDI+ reads a bitmap's source stream while the bitmap lives.
                var memStream = new MemoryStream();
                icon.Save(memStream);
                return (Bitmap)Image.FromStream(memStream);
            }
        }

        /// <summary>
        /// Only the width is compared, so a bitmap whose width equals size is returned unchanged
        /// even if its height differs. Otherwise it is redrawn, encoded as PNG and decoded into a
        /// new size×size bitmap; the input bitmap is not disposed.
        /// </summary>
        public static Bitmap ToSize(this Bitmap b, int size)
        {
            if (b.Width == size) return b;
            return new Bitmap(ConvertImage(b, System.Drawing.Imaging.ImageFormat.Png, size, size));
        }

        /// <summary>
        /// A width or height of zero or less keeps the image's own dimension. The image is drawn
        /// with bicubic interpolation onto a bitmap of the same pixel format, then encoded into the
        /// returned stream, which the caller owns.
        /// </summary>
        public static MemoryStream ConvertImage(Image image, System.Drawing.Imaging.ImageFormat format, int newWidth, int newHeight)
        {
            if (newWidth <= 0) newWidth = image.Width;
            if (newHeight <= 0) newHeight = image.Height;

            var bitmap = new Bitmap(newWidth, newHeight, image.PixelFormat);
            var graphics = Graphics.FromImage(bitmap);
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            var rect = new Rectangle(0, 0, newWidth, newHeight);
            graphics.DrawImage(image, rect);
            var convertedImage = new MemoryStream();
            bitmap.Save(convertedImage, format);
            graphics.Dispose();
            bitmap.Dispose();
            return convertedImage;
        }

        /// <summary>
        /// For an exact width, tries bit depths 48, 32, 24, 16, 8 and 4 in that order. If none
        /// matches, it retries at the next smaller standard width and never a larger one. Example:
        /// size 40 with keys "32.32" and "48.8": no "40.*" key exists, 40 &gt; 32 leads to a call
        /// with 32, "32.48" is absent and "32.32" is returned, and the image is later scaled up to
        /// 40. The 48-pixel image is ignored.
        /// </summary>
        private static string HighestBitKeyForSize(IDictionary<string, Icon> d, int size)
        {
            var key = string.Format("{0}.48", size.ToString());
            if (d.ContainsKey(key))
            {
                return key;
            }
            else
            {
                key = string.Format("{0}.32", size.ToString());
                if (d.ContainsKey(key))
                {
                    return key;
                }
                else
                {
                    key = string.Format("{0}.24", size.ToString());
                    if (d.ContainsKey(key))
                    {
                        return key;
                    }
                    else
                    {
                        key = string.Format("{0}.16", size.ToString());
                        if (d.ContainsKey(key))
                        {
                            return key;
                        }
                        else
                        {
                            key = string.Format("{0}.8", size.ToString());
                            if (d.ContainsKey(key))
                            {
                                return key;
                            }
                            else
                            {
                                key = string.Format("{0}.4", size.ToString());
                                if (d.ContainsKey(key))
                                {
                                    return key;
                                }
                                else
                                {
                                    // Each branch drops to the largest listed width below size,
                                    // for example 300 to 256 and then 128. A size of 4 or less
                                    // with no match ends at null, and the caller then uses
                                    // splitIcons[0].
                                    if (size > 256)
                                    {
                                        return HighestBitKeyForSize(d, 256);
                                    }
                                    if (size > 128)
                                    {
                                        return HighestBitKeyForSize(d, 128);
                                    }
                                    if (size > 64)
                                    {
                                        return HighestBitKeyForSize(d, 64);
                                    }
                                    if (size > 48)
                                    {
                                        return HighestBitKeyForSize(d, 48);
                                    }
                                    if (size > 32)
                                    {
                                        return HighestBitKeyForSize(d, 32);
                                    }
                                    if (size > 24)
                                    {
                                        return HighestBitKeyForSize(d, 24);
                                    }
                                    if (size > 16)
                                    {
                                        return HighestBitKeyForSize(d, 16);
                                    }
                                    if (size > 8)
                                    {
                                        return HighestBitKeyForSize(d, 8);
                                    }
                                    if (size > 4)
                                    {
                                        return HighestBitKeyForSize(d, 4);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
