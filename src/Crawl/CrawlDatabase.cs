/*
 * Opens connections to the SQLite file crawl.db in the data folder and makes sure its two tables
 * exist. The first Open in the process runs Schema, whose IF NOT EXISTS clauses leave an existing
 * database unchanged; later calls skip it. Each call returns a new open connection that the caller
 * must dispose.
 */
using System.IO;
using Mono.Data.Sqlite;

namespace Obsalin
{
    /// <summary>The crawl path's local SQLite database (crawl.db in the data folder); the schema is created on first use.</summary>
    public static class CrawlDatabase
    {
        /// <summary>
        /// Lead_Repository.Select maps each Lead column to the Lead property of the same name and
        /// skips columns that have none; Wbsetting holds Pluginsetting records.
        /// </summary>
        public const string Schema = @"
CREATE TABLE IF NOT EXISTS Lead (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT, Url TEXT, Location TEXT, ExtId TEXT, IdExt TEXT, Tool TEXT, Category TEXT, Address TEXT,
    City TEXT, State TEXT, Country TEXT, Website TEXT, Phone TEXT, Phone2 TEXT, Photo TEXT, Progres INTEGER,
    RSNo TEXT, DateTime TEXT, ProjectName TEXT, ModifyTime TEXT, CalledTime TEXT, IsCalled TEXT, Called TEXT,
    CallCount TEXT, ICallCount TEXT, ICalled TEXT, ICalledTime TEXT, IModifyTime TEXT,
    TelNo TEXT, TelNo1 TEXT, TelNo2 TEXT, MobileNo TEXT, MobileNo1 TEXT, MobileNo2 TEXT, MobileNoType TEXT,
    Area TEXT, GeoState TEXT, GeoLocation TEXT, GeoName TEXT, LocationMatch TEXT, Username TEXT,
    ContactPerson TEXT, ContactPersonTitle TEXT, CoLinkedinUrl TEXT, CoLocation TEXT, CoTwitter TEXT,
    CoWebsite TEXT, CoUrl TEXT, CoPhone TEXT, CompanyName TEXT, Email TEXT, EmailNo TEXT,
    Email0 TEXT, Email1 TEXT, Email2 TEXT, Email3 TEXT, Email4 TEXT, Email5 TEXT, Email6 TEXT, Email7 TEXT,
    Email8 TEXT, Email9 TEXT, EmailA TEXT, EmailB TEXT, EmailC TEXT, EmailD TEXT, EmailE TEXT,
    Industry TEXT, Keyword TEXT, LeadUrl TEXT, LinkedInUrl TEXT, Source TEXT, Title TEXT, Skill TEXT,
    Speciality TEXT, Fax TEXT, GoogleMap TEXT, EstablishedBy TEXT, Income TEXT, NoOfEmp TEXT);
CREATE TABLE IF NOT EXISTS Wbsetting (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ProjectName TEXT, Website TEXT, DateTime TEXT, Name TEXT, Username TEXT, Location TEXT,
    Page_URL TEXT, CatDT TEXT, TitleDT TEXT, SLSNo INTEGER);";

        /// <summary>
        /// Set after the first schema run and kept per process, not per database file.
        /// </summary>
        static bool Created;

        public static SqliteConnection Open()
        {
            // App.PathData creates the data folder if needed, so the file can be created there.
            var connection = new SqliteConnection("Data Source=" + Path.Combine(App.PathData, "crawl.db"));
            connection.Open();
            if (!Created)
            {
                using (var command = new SqliteCommand(Schema, connection))
                    command.ExecuteNonQuery();
                Created = true;
            }
            return connection;
        }
    }
}
