/*
 * Stores Pluginsetting records in the Wbsetting table over one connection, opened when the
 * repository is created and closed by Dispose. CreateAsync inserts a record and writes the new row
 * id back into its ID, which UpdateAsync later uses to find the row. RetrieveAsync reads every
 * row, newest first, and filters them in memory. Inserts and updates build their parameters
 * through Command, so its parameter names must match both SQL texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mono.Data.Sqlite;

namespace Obsalin
{
    /// <summary>The website settings (Pluginsetting rows) in the local database; CatDT is stored joined by '|'.</summary>
    public class Wbsetting_Repository : IDisposable
    {
        /// <summary>
        /// Opened in the field initializer, so constructing a repository throws if the database
        /// can't be opened.
        /// </summary>
        readonly SqliteConnection Connection = CrawlDatabase.Open();

        public async Task CreateAsync(Pluginsetting setting)
        {
            using (var command = Command("INSERT INTO Wbsetting (ProjectName, Website, DateTime, Name, Username, Location, Page_URL, CatDT, TitleDT, SLSNo) " +
                "VALUES (@ProjectName, @Website, @DateTime, @Name, @Username, @Location, @Page_URL, @CatDT, @TitleDT, @SLSNo); SELECT last_insert_rowid()", setting))
                setting.ID = (long)await command.ExecuteScalarAsync();
        }

        /// <summary>The stored settings that match, newest first.</summary>
        public async Task<List<Pluginsetting>> RetrieveAsync(Func<Pluginsetting, bool> predicate)
        {
            var settings = new List<Pluginsetting>();
            using (var command = new SqliteCommand("SELECT * FROM Wbsetting ORDER BY ID DESC", Connection))
            using (var reader = await command.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    settings.Add(new Pluginsetting
                    {
                        ID = Convert.ToInt64(reader["ID"]),
                        ProjectName = reader["ProjectName"] as string,
                        Website = reader["Website"] as string,
                        DateTime = reader["DateTime"] as string,
                        Name = reader["Name"] as string,
                        Username = reader["Username"] as string,
                        Location = reader["Location"] as string,
                        Page_URL = reader["Page_URL"] as string,
                        CatDT = (reader["CatDT"] as string ?? "").Split('|').ToList(),
                        TitleDT = reader["TitleDT"] as string,
                        SLSNo = Convert.ToInt32(reader["SLSNo"])
                    });
                }
            }
            // The predicate runs after all rows are loaded, so the whole table is read on each
            // call.
            return settings.Where(predicate).ToList();
        }

        public async Task UpdateAsync(Pluginsetting setting)
        {
            using (var command = Command("UPDATE Wbsetting SET ProjectName = @ProjectName, Website = @Website, DateTime = @DateTime, Name = @Name, Username = @Username, " +
                "Location = @Location, Page_URL = @Page_URL, CatDT = @CatDT, TitleDT = @TitleDT, SLSNo = @SLSNo WHERE ID = @ID", setting))
                await command.ExecuteNonQueryAsync();
        }

        SqliteCommand Command(string sql, Pluginsetting setting)
        {
            var command = new SqliteCommand(sql, Connection);
            // @ID is added for the insert too, where the SQL doesn't use it.
            command.Parameters.AddWithValue("@ID", setting.ID);
            command.Parameters.AddWithValue("@ProjectName", setting.ProjectName);
            command.Parameters.AddWithValue("@Website", setting.Website);
            command.Parameters.AddWithValue("@DateTime", setting.DateTime);
            command.Parameters.AddWithValue("@Name", setting.Name);
            command.Parameters.AddWithValue("@Username", setting.Username);
            command.Parameters.AddWithValue("@Location", setting.Location);
            command.Parameters.AddWithValue("@Page_URL", setting.Page_URL);
            // Categories are joined with '|', so a category that contains '|' comes back as two on
            // reading.
            command.Parameters.AddWithValue("@CatDT", string.Join("|", setting.CatDT));
            command.Parameters.AddWithValue("@TitleDT", setting.TitleDT);
            command.Parameters.AddWithValue("@SLSNo", setting.SLSNo);
            return command;
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
