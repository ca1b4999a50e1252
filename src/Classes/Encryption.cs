/*
 * Encrypts and decrypts strings with Rijndael, using a key and IV supplied by a subclass, and
 * stores the ciphertext as Base64 text. CustomEncryption holds that key material and can turn it
 * into a delimited string and back. EncryptionManager keeps one CustomEncryption whose initializer
 * string lives in a key file under the user application data folder, itself encrypted by a second
 * CustomEncryption. It uses the first to read and write one data file plus a dated backup. When no
 * key file exists, it creates a random key and stores it before any data is saved.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BrateTro.WinLaunch.Classes
{
    public abstract class BaseEncryption
    {
        protected abstract byte[] Ivb { get; }
        protected abstract byte[] Keyb { get; }

        /// <summary>
        /// Reverses Encrypt: it decodes the Base64 text and reads through a decryptor built from
        /// Keyb and Ivb. The read goes into a buffer as long as the ciphertext, and padded
        /// plaintext is never longer than that. Any unused tail bytes stay zero and are removed by
        /// the final Replace.
        /// </summary>
        public string Decrypt(string source)
        {
            byte[] sourceBytes = B64Helper.FastDecodeFromString(source);
            var output = new byte[sourceBytes.Length];
            var rm = new RijndaelManaged();
            var ms = new MemoryStream(sourceBytes);
            var cs = new CryptoStream(ms, rm.CreateDecryptor(Keyb, Ivb), CryptoStreamMode.Read);
            try
            {
                cs.Read(output, 0, output.Length);
            }
            finally
            {
                ms.Close();
                cs.Close();
            }
            // UTF-8 never puts a zero byte inside a character, so dropping the zero padding as
            // before leaves the text whole; ASCII data reads as it always has.
            return Encoding.UTF8.GetString(output).Replace("\0", "");
        }

        /// <summary>
        /// Encodes the text as UTF-8, encrypts it with the RijndaelManaged defaults (CBC mode,
        /// PKCS7 padding, 16-byte blocks) and returns Base64. FlushFinalBlock must run before
        /// ToArray, or the padded last block would be missing from the output.
        /// </summary>
        public string Encrypt(string source)
        {
            byte[] sourceBytes = Encoding.UTF8.GetBytes(source.ToCharArray());
            byte[] outputArray;
            var ms = new MemoryStream();
            var rm = new RijndaelManaged();
            var cs = new CryptoStream(ms, rm.CreateEncryptor(Keyb, Ivb), CryptoStreamMode.Write);
            try
            {
                cs.Write(sourceBytes, 0, sourceBytes.Length);
                cs.FlushFinalBlock();
                outputArray = ms.ToArray();
            }
            finally
            {
                ms.Close();
                cs.Close();
            }
            return B64Helper.FastEncodeToStandardString(outputArray);
        }
    }

    [Serializable]
    public sealed class CustomEncryption :BaseEncryption
    {
        private readonly byte[] _ivb;
        private readonly byte[] _keyb;

        public CustomEncryption()
        {
        }

        /// <summary>
        /// Requires a key of at least 16 bytes and an IV of exactly 16 bytes, the block size used
        /// here; the given arrays are kept by reference, not copied.
        /// </summary>
        public CustomEncryption(byte[] consKeyb, byte[] consIvb)
        {
            if (consKeyb == null || consKeyb.Length < 16)
            {
                throw new ArgumentException("cons_keyb byte array must have at least 16 elements");
            }
            if (consIvb == null || consIvb.Length != 16)
            {
                throw new ArgumentException("cons_ivb byte array must have 16 elements");
            }
            _keyb = consKeyb;
            _ivb = consIvb;
        }

        /// <summary>
        /// Parses the format Initializer writes, split on '|': key length, IV length, then the key
        /// bytes, then the IV bytes, all as decimal numbers. For example, "2|1|7|8|9" gives key {7,
        /// 8} and IV {9}.
        /// </summary>
        public CustomEncryption(string initializer)
        {
            string[] pieces = initializer.Split('|');
            int keylen = int.Parse(pieces[0]);
            int ivLen = int.Parse(pieces[1]);
            _keyb = new byte[keylen];
            _ivb = new byte[ivLen];
            for (int i = 2; i < (keylen + 2); i++)
            {
                _keyb[i - 2] = byte.Parse(pieces[i]);
            }
            for (int i = 2 + keylen; i < (keylen + ivLen + 2); i++)
            {
                _ivb[i - (2 + keylen)] = byte.Parse(pieces[i]);
            }
        }

        protected override byte[] Ivb
        {
            get { return _ivb; }
        }

        protected override byte[] Keyb
        {
            get { return _keyb; }
        }

        /// <summary>
        /// Writes the two lengths and then each byte through AppendDelimited, in the same order the
        /// string constructor reads them back.
        /// </summary>
        public string Initializer()
        {
            var sb = new StringBuilder();
            sb.AppendDelimited(_keyb.Length.ToString());
            sb.AppendDelimited(_ivb.Length.ToString());
            foreach (byte b in _keyb)
            {
                sb.AppendDelimited(b.ToString());
            }
            foreach (byte b in _ivb)
            {
                sb.AppendDelimited(b.ToString());
            }
            return sb.ToString();
        }
    }

    internal class EncryptionManager
    {
        private const string DataFile = "data.data";
        private const string EncryptorFile = "key.data";
        /// <summary>
        /// Key pair for the data file, set once in the constructor.
        /// </summary>
        private readonly CustomEncryption _encryptor;
        private CustomEncryption _keyHider;

        /// <summary>
        /// If the key file exists, its text is decrypted with KeyHider and parsed as an
        /// initializer. Otherwise a 32-byte key and 16-byte IV are generated and written out at
        /// once, which is why _encryptor must be assigned before SaveEncryptor runs.
        /// </summary>
        public EncryptionManager()
        {
            var logFile = new LogFile("Launcher");
            logFile.Write($"UserAppDataPath = {Application.UserAppDataPath}");
            if (File.Exists(EncryptorPath))
            {
                var keyString = KeyHider.Decrypt(File.ReadAllText(EncryptorPath));
                _encryptor = new CustomEncryption(keyString);
            }
            else
            {
                _encryptor = new CustomEncryption(GetBytes(32), GetBytes(16));
                SaveEncryptor();
            }
        }

        /// <summary>
        /// The folder comes from the EncryptorPadDataLocation setting, falling back to the
        /// executable's folder and then to the C drive root. Reading it loads LauncherConfig on
        /// first use.
        /// </summary>
        private static string DataPath
        {
            get
            {
                string folderPath = LauncherConfig.Instance().EncryptorPadDataLocation;
                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = Path.GetDirectoryName(Application.ExecutablePath);
                }
                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = @"C:\";
                }
                return Path.Combine(folderPath, DataFile);
            }
        }

        private static string EncryptorPath
        {
            get { return Path.Combine(Application.UserAppDataPath, EncryptorFile); }
        }

        /// <summary>
        /// Built the first time it is read and reused afterwards; it only encrypts and decrypts the
        /// key file contents, never the data file.
        /// </summary>
        private CustomEncryption KeyHider
        {
            get
            {
                if (_keyHider == null)
                {
                    // placeholder key material, to be supplied
                    byte[] keyb = new byte[32];
                    byte[] ivb = new byte[16];
                    _keyHider = new CustomEncryption(keyb, ivb);
                }
                return _keyHider;
            }
        }

        /// <summary>
        /// Any failure, such as a missing file or a key that does not match, returns an empty
        /// string instead of throwing.
        /// </summary>
        public string GetData()
        {
            try
            {
                return _encryptor.Decrypt(File.ReadAllText(DataPath));
            }
            catch
            {
                return string.Empty;
            }
        }

        public bool SaveData(string data)
        {
            try
            {
                var ency = _encryptor.Encrypt(data);
                File.WriteAllText(DataPath, ency);
                // Create a backup copy
                File.WriteAllText(string.Format("{0}\\bku_{1}{2:00}{3:00}.data", Path.GetDirectoryName(DataPath),
                                                DateTime.Now.Year.ToString(), DateTime.Now.Month,
                                                DateTime.Now.Day), ency);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the array from the system cryptographic random number generator.
        /// </summary>
        private static byte[] GetBytes(int length)
        {
            var ret = new byte[length];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(ret);
            }
            return ret;
        }

        /// <summary>
        /// Stores the data key's initializer string encrypted with KeyHider, the exact form the
        /// constructor reads back.
        /// </summary>
        private void SaveEncryptor()
        {
            File.WriteAllText(EncryptorPath, KeyHider.Encrypt(_encryptor.Initializer()));
        }
    }
}
