using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class Extensions
    {
        public static string[] Split(string text, string separator, StringSplitOptions options)
        {
            return (text ?? "").Split(new[] { separator }, options);
        }

        public static string ReplaceByEmpty(string text, params string[] values)
        {
            foreach (var value in values)
                text = text.Replace(value, "");
            return text;
        }

        public static bool IsNullOrEmpty(this string text) => string.IsNullOrEmpty(text);

        /// <summary>The separators the code splits lines on, handed over as one array.</summary>
        public static string[] P7(this string text) => new[] { text };

        public static string P8(this string text) => text;

        public static void DeleteFolder(this string path)
        {
            path = FileHelper.LocalPath(path);
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }

        public static string EncryptRSA(this string text, string keyName)
        {
            using (var rsa = Rsa(keyName))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string keyName)
        {
            using (var rsa = Rsa(keyName))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        /// <summary>The tool's RSA key pair, made once and kept in the data folder.</summary>
        static RSACryptoServiceProvider Rsa(string keyName)
        {
            var file = App.PathData + (string.IsNullOrEmpty(keyName) ? "tool" : keyName) + ".key";
            var rsa = new RSACryptoServiceProvider(2048);
            if (File.Exists(file))
                rsa.FromXmlString(File.ReadAllText(file));
            else
                File.WriteAllText(file, rsa.ToXmlString(true));
            return rsa;
        }
    }
}
