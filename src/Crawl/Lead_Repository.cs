/*
 * Reads Lead rows from the crawl database, filling each Lead property whose name matches a column.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mono.Data.Sqlite;

namespace Obsalin
{
    public static class Lead_Repository
    {
        /// <summary>The stored leads that match the given WHERE text.</summary>
        public static async Task<List<Lead>> Select(string where)
        {
            var leads = new List<Lead>();
            // The text is appended after WHERE as given, e.g. "Progres = 0" selects the rows whose
            // Progres is 0.
            using (var connection = CrawlDatabase.Open())
            using (var command = new SqliteCommand("SELECT * FROM Lead WHERE " + where, connection))
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    var lead = new Lead();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var property = typeof(Lead).GetProperty(reader.GetName(i));
                        // Columns without a matching property and NULL values are skipped and
                        // leave the property's default; Convert.ChangeType converts the stored
                        // value to the property's type.
                        if (property != null && !reader.IsDBNull(i))
                            property.SetValue(lead, Convert.ChangeType(reader.GetValue(i), property.PropertyType));
                    }
                    leads.Add(lead);
                }
            }
            return leads;
        }
    }
}
