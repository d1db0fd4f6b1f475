using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace Obsalin
{
    /// <summary>
    /// One collected supplier: the scrape run fills the first group from its target and the
    /// supplier page; the crawl path fills the second group and stores it in the local database.
    /// </summary>
    public partial class Lead
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Location { get; set; }
        public string ExtId { get; set; }
        public string IdExt { get; set; }
        public string Tool { get; set; }
        public string Category { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Website { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Photo { get; set; }
        /// <summary>0 new, 1 sent, 2 taken by the server.</summary>
        public int Progres { get; set; }

        public long ID { get; set; }
        public string RSNo { get; set; }
        public string DateTime { get; set; }
        public string ProjectName { get; set; }
        public string ModifyTime { get; set; }
        public string CalledTime { get; set; }
        public string IsCalled { get; set; }
        public string Called { get; set; }
        public string CallCount { get; set; }
        public string ICallCount { get; set; }
        public string ICalled { get; set; }
        public string ICalledTime { get; set; }
        public string IModifyTime { get; set; }
        public string TelNo { get; set; }
        public string TelNo1 { get; set; }
        public string TelNo2 { get; set; }
        public string MobileNo { get; set; }
        public string MobileNo1 { get; set; }
        public string MobileNo2 { get; set; }
        public string MobileNoType { get; set; }
        public string Area { get; set; }
        public string GeoState { get; set; }
        public string GeoLocation { get; set; }
        public string GeoName { get; set; }
        public string LocationMatch { get; set; }
        public string Username { get; set; }
        public string ContactPerson { get; set; }
        public string ContactPersonTitle { get; set; }
        public string CoLinkedinUrl { get; set; }
        public string CoLocation { get; set; }
        public string CoTwitter { get; set; }
        public string CoWebsite { get; set; }
        public string CoUrl { get; set; }
        public string CoPhone { get; set; }
        public string CompanyName { get; set; }
        public string Email { get; set; }
        public string EmailNo { get; set; }
        public string Email0 { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Email3 { get; set; }
        public string Email4 { get; set; }
        public string Email5 { get; set; }
        public string Email6 { get; set; }
        public string Email7 { get; set; }
        public string Email8 { get; set; }
        public string Email9 { get; set; }
        public string EmailA { get; set; }
        public string EmailB { get; set; }
        public string EmailC { get; set; }
        public string EmailD { get; set; }
        public string EmailE { get; set; }
        public string Industry { get; set; }
        public string Keyword { get; set; }
        public string LeadUrl { get; set; }
        public string LinkedInUrl { get; set; }
        public string Source { get; set; }
        public string Title { get; set; }
        public string Skill { get; set; }
        public string Speciality { get; set; }
        public string Fax { get; set; }
        public string GoogleMap { get; set; }
        public string EstablishedBy { get; set; }
        public string Income { get; set; }
        public string NoOfEmp { get; set; }

        /// <summary>Stamps the lead with the time and the account of the form that took it.</summary>
        public void updatedt(FrmExportersindiaCom form)
        {
            ModifyTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Username = form.Account.Code;
        }

        /// <summary>Copies every property of the other lead.</summary>
        public void Mapping(Lead other)
        {
            foreach (var property in typeof(Lead).GetProperties())
                property.SetValue(this, property.GetValue(other));
        }

        /// <summary>Stores the leads not stored yet (ID 0 or long.MinValue) in the local database and sets their ID.</summary>
        public static void Put(string website, string note, List<Lead> leads)
        {
            var properties = typeof(Lead).GetProperties().Where(x => x.Name != nameof(ID)).ToList();
            var sql = $"INSERT INTO Lead ({string.Join(", ", properties.Select(x => x.Name))}) VALUES ({string.Join(", ", properties.Select(x => "@" + x.Name))}); SELECT last_insert_rowid()";
            int count = 0;
            using (var connection = CrawlDatabase.Open())
            {
                foreach (var lead in leads.Where(x => x.ID == 0 || x.ID == long.MinValue))
                {
                    using (var command = new SqliteCommand(sql, connection))
                    {
                        foreach (var property in properties)
                            command.Parameters.AddWithValue("@" + property.Name, property.GetValue(lead));
                        lead.ID = (long)command.ExecuteScalar();
                    }
                    count++;
                }
            }
            Console.WriteLine($"{website}: {count} lead(s) stored. {note}");
        }
    }
}
