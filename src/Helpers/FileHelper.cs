using System.IO;

namespace Obsalin
{
    public static class FileHelper
    {
        /// <summary>The path with the code's backslashes turned into this system's separator.</summary>
        public static string LocalPath(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        /// <summary>The file's text, or "" when there is no such file.</summary>
        public static string ReadAllText(string path)
        {
            path = LocalPath(path);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static void WriteAllText(string path, string text)
        {
            path = LocalPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
