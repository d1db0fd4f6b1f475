using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>Per-website counters and settings, kept in crawl-settings.json in the data folder.</summary>
    public static class SettingHelper
    {
        static string FilePath => Path.Combine(App.PathData, "crawl-settings.json");

        /// <summary>The places searched for a location of the settings form; any other location is searched as itself.</summary>
        static readonly Dictionary<string, string[]> Places = new Dictionary<string, string[]>
        {
            { "Maharashtra", new[] { "Pune", "Mumbai" } }
        };

        static Dictionary<string, Dictionary<string, string>> Load()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(FilePath))
                : new Dictionary<string, Dictionary<string, string>>();
        }

        static void Set(string name, IEnumerable<KeyValuePair<string, string>> values)
        {
            var settings = Load();
            if (!settings.TryGetValue(name, out var setting))
                settings[name] = setting = new Dictionary<string, string>();
            foreach (var value in values)
                setting[value.Key] = value.Value;
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        internal static string Get(string name, string key)
        {
            return Load().TryGetValue(name, out var setting) && setting.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>How many values are saved for name; -1 when none.</summary>
        public static int GetCount(string name)
        {
            return Load().TryGetValue(name, out var setting) ? setting.Count : -1;
        }

        /// <summary>The number saved for name and key; -1 when none.</summary>
        public static int GetCount(string name, string key)
        {
            return int.TryParse(Get(name, key), out var count) ? count : -1;
        }

        public static void SetCount(string name, string key, int count)
        {
            Set(name, new Dictionary<string, string> { { key, count.ToString() } });
        }

        public static void Save(string name, VDataTable values)
        {
            Set(name, values);
        }

        public static void Save(string name, Hashtable values)
        {
            Set(name, values.Cast<DictionaryEntry>().Select(x => new KeyValuePair<string, string>(x.Key.ToString(), x.Value?.ToString())));
        }

        /// <summary>The places searched for the location ("India" is searched as one place).</summary>
        public static List<string> GetKeyword(string name, string location)
        {
            return Places.TryGetValue(location, out var places) ? places.ToList() : new List<string> { location };
        }

        /// <summary>The places searched for the location saved by the site settings.</summary>
        public static List<string> GetKeyword(string website)
        {
            return GetKeyword(website, Get("GeoName", "Location") ?? "India");
        }

        /// <summary>The website whose site settings were saved last.</summary>
        public static string GetWebsite()
        {
            return Get("GeoName", "Website");
        }

        public static string GetUser()
        {
            return App.AccountCode;
        }

        /// <summary>Asks for the location and saves it as the setting "GeoName".</summary>
        public static void SetSetting(string name)
        {
            if (FrmMain.FrmSetting.ShowDialog() == DialogResult.OK)
                Set("GeoName", new Dictionary<string, string> { { "Location", FrmMain.FrmSetting.cmbLocation.Text }, { "Website", name } });
        }
    }
}
