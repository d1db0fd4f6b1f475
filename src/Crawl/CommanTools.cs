using System;
using System.IO;

namespace Obsalin
{
    public static class CommanTools
    {
        /// <summary>Appends a timestamped line to the error file at path.</summary>
        public static void InsertError(string message, string path)
        {
            File.AppendAllText(path, $"{Timelog.CurrentTime} {message}{Environment.NewLine}");
        }
    }
}
