/*
 * Checks standalone helpers: log file naming, the backslash path helpers, the UTF-8 reading of an
 * HTTP post reply, shortcut detection by extension, TimeSpan formatting and the CustomEncryption
 * round trip. Only the post test uses outside state, a loopback listener answered once through
 * Gui.AnswerOnce and stopped in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BrateTro.WinLaunch.Classes;
using Xunit;

namespace BrateTro.WinLaunch.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// A bare name is placed in c:\logfiles, while a path keeps its folder. Either way the
        /// result is lower-cased, any .log extension is replaced, and an underscore plus the date
        /// string is added, so D:\Logs\Service.log becomes d:\logs\service_{date}.log.
        /// </summary>
        [Theory]
        [InlineData("Launcher", "c:\\logfiles\\launcher_{0}.log")]
        [InlineData("D:\\Logs\\Service.log", "d:\\logs\\service_{0}.log")]
        [InlineData("\\\\Server\\Logs\\Service", "\\\\server\\logs\\service_{0}.log")]
        public void LogFileNamesAreLowerCasedDatedAndRootedUnderLogfiles(string name, string expected)
        {
            var logFile = new LogFile(name);

            Assert.Equal(string.Format(expected, logFile.DateString), logFile.FileName);
        }

        [Fact]
        public void PathHelpersSplitOnBackslashes()
        {
            // FileDirectory keeps the trailing backslash and returns an empty string when the name
            // has none. DirectoriesAreEqual ignores case and a trailing backslash.
            // StripNonFileNameChars drops both '/' and the NUL character.
            Assert.Equal("c:\\a\\", Utils.FileDirectory("c:\\a\\b.txt"));
            Assert.Equal("", Utils.FileDirectory("b.txt"));
            Assert.Equal("b.txt", Utils.FileName("c:\\a\\b.txt"));
            Assert.Equal("c:\\a\\", Utils.TerminateFolderPath("c:\\a"));
            Assert.True(Utils.DirectoriesAreEqual("C:\\X", "c:\\x\\"));
            Assert.Equal("ab.txt", Utils.StripNonFileNameChars("a/b.txt\0"));
        }

        /// <summary>
        /// A server on this machine answers a form post with UTF-8 text, as a crash report is posted.
        /// </summary>
        [Fact]
        public void APostsReplyIsReadAsUtf8()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the URL.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var body = Encoding.UTF8.GetBytes("café ключ");
            // Content-Length counts UTF-8 bytes, not characters. The nine-character reply is
            // fourteen bytes, since é and each of the four Cyrillic letters take two bytes.
            var head = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
            var server = Gui.AnswerOnce(listener, head.Concat(body).ToArray());
            try
            {
                Assert.Equal("café ключ", Utils.GetHtml($"http://127.0.0.1:{((IPEndPoint) listener.LocalEndpoint).Port}/Feature.aspx", "t=a&me=b"));
                // Waiting ensures the one-shot server has finished before the listener is stopped.
                server.Wait();
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Matching ignores case, as a.LNK shows.
        /// </summary>
        [Theory]
        [InlineData("a.LNK", true)]
        [InlineData("a.url", true)]
        [InlineData("a.appref-ms", true)]
        [InlineData("a.exe", false)]
        public void ShortcutsAreKnownByTheirExtension(string fileName, bool isShortcut)
        {
            Assert.Equal(isShortcut, Utils.FileIsShortcut(fileName));
        }

        [Fact]
        public void TimeStringsShowOnlyTheUnitsThatAreReached()
        {
            // Seconds with milliseconds are always shown. Minutes, hours and days are each added
            // as two digits only once reached, so 1 day, 2 h, 3 min and 4.5 s gives
            // 01:02:03:04.500.
            Assert.Equal("04.500", new TimeSpan(0, 0, 0, 4, 500).ToTimeString());
            Assert.Equal("03:04.500", new TimeSpan(0, 0, 3, 4, 500).ToTimeString());
            Assert.Equal("02:03:04.500", new TimeSpan(0, 2, 3, 4, 500).ToTimeString());
            Assert.Equal("01:02:03:04.500", new TimeSpan(1, 2, 3, 4, 500).ToTimeString());
        }

        [Fact]
        public void CustomEncryptionRoundTripsThroughItsInitializer()
        {
            // Fixed seeds give the same 32-byte key and 16-byte IV on every run.
            var key = new byte[32];
            var iv = new byte[16];
            new Random(1).NextBytes(key);
            new Random(2).NextBytes(iv);
            var encryption = new CustomEncryption(key, iv);

            var cipherText = encryption.Encrypt("{\\rtf1 secret note}");

            Assert.DoesNotContain("secret", cipherText);
            // A second instance built from Initializer must decrypt the first instance's output,
            // so Initializer carries enough to rebuild the same cipher.
            Assert.Equal("{\\rtf1 secret note}", new CustomEncryption(encryption.Initializer()).Decrypt(cipherText));
            Assert.Equal("café ☕ ключ", encryption.Decrypt(encryption.Encrypt("café ☕ ключ")));
            // An 8-byte IV is refused with an ArgumentException.
            Assert.Throws<ArgumentException>(() => new CustomEncryption(key, new byte[8]));
        }
    }
}
