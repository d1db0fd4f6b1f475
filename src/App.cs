/*
 * Exposes the tool's settings as static properties read from the config file's appSettings, along
 * with the data-folder paths, a debug log and a code lookup table. Every setting goes through
 * Setting, so a missing key reads as an empty string rather than null. PathData resolves the data
 * folder against the program's folder and creates it on each access; PathSessions and Debug build
 * on it. IsiListKode fills a shared table that ProsesCode reads back, falling back to the code
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The suite's settings for this tool, read from the program's config file.</summary>
    public static class App
    {
        /// <summary>
        /// Keys join tool id and code with '|', e.g. tool 3 and code "X" give "3|X".
        /// </summary>
        static readonly Dictionary<string, string> ListKode = new Dictionary<string, string>();

        public static string UrlHttpPost => Setting("url_http_post");
        public static string AppId => Setting("app_id");
        public static string WebApiKey => Setting("webapikey");
        public static string AccountCode => Setting("account_code");
        /// <summary>
        /// Builds a new Account on each read, with only Code set.
        /// </summary>
        public static Account Company => new Account { Code = Setting("company_code") };
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>The data folder (absolute, ending with a separator), created when first asked for.</summary>
        public static string PathData
        {
            get
            {
                var path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Setting("data_folder"))) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string PathSessions => PathData + "sessions" + Path.DirectorySeparatorChar;

        public static string Setting(string key) => ConfigurationManager.AppSettings[key] ?? "";

        public static void Debug(string message, string source)
        {
            // Appends to debug.log in the data folder, creating the file if needed.
            File.AppendAllText(PathData + "debug.log", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {source}: {message}{Environment.NewLine}");
        }

        public static void IsiListKode(int toolId, int group, string code, string value)
        {
            // A repeated tool id and code overwrites the earlier value.
            ListKode[toolId + "|" + code] = value;
        }

        /// <summary>What IsiListKode stored for that tool and code, else the code itself.</summary>
        public static string ProsesCode(int toolId, string code)
        {
            return ListKode.TryGetValue(toolId + "|" + code, out var value) ? value : code;
        }
    }
}
