using System.IO;
using System.Threading.Tasks;

namespace Obsalin
{
    /// <summary>The crawl path's error file in the data folder: one timestamped line an entry.</summary>
    public static class ErrorFile
    {
        public static string Path => System.IO.Path.Combine(App.PathData, "crawl-error.log");

        public static async Task AddAsync(string message)
        {
            using (var writer = File.AppendText(Path))
                await writer.WriteLineAsync($"{Timelog.CurrentTime} {message}");
        }
    }
}
