/*
 * Results-tab tests. AddResults puts two leads into the result list on the UI thread. Each test
 * then works on those rows: one exports them to an xlsx file and reads it back with ClosedXML, one
 * clears the cache, and one opens a row in the browser.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Obsalin;
using Xunit;

namespace ExportersindiaCom.Tests
{
    [Collection("Program")]
    public class ResultsTests
    {
        static void AddResults()
        {
            Tool.Ready();
            Ui.Run(() =>
            {
                Tool.Result.AddData(new Lead { Name = "Greenfield Agro Traders", Url = "http://127.0.0.1:5077/supplier/greenfield-agro-traders", City = "Mumbai", Phone = "+91 22 5550 1401" });
                Tool.Result.AddData(new Lead { Name = "Blue River Grains", Url = "http://127.0.0.1:5077/supplier/blue-river-grains", City = "Mumbai" });
            });
        }

        [Fact]
        public void ExportedFileReadsBackWithTheLeads()
        {
            AddResults();
            // A new Guid per run keeps the export from meeting a file left by an earlier run.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Ui.Run(() => Tool.Result.ExportData(file));
            using (var book = new XLWorkbook(file))
            {
                var rows = book.Worksheet(1).RowsUsed().ToList();
                // Row 0 is the header, so data rows start at index 1. Their order must match
                // Tool.Result.Datas exactly, and the phone of the first lead is looked for in
                // column 2.
                var names = rows.Skip(1).Select(r => r.Cell(1).GetString()).ToList();
                Assert.Equal("Name", rows[0].Cell(1).GetString());
                Assert.Equal(Ui.Run(() => Tool.Result.Datas.Select(x => x.Name).ToList()), names);
                Assert.Contains("+91 22 5550 1401", rows.Select(r => r.Cell(2).GetString()));
            }
        }

        [Fact]
        public void ClearCacheEmptiesTheResultsAndRemovesTheSessionFolder()
        {
            AddResults();
            var folder = Tool.Session.AppDir(">session*" + Tool.Session.Account.Id);
            // The session is written out first so that its folder exists. The later check then
            // shows that clearing the cache removed it, rather than that it never existed.
            Ui.Run(() => Tool.Session.UpdateToDb());
            Assert.True(Directory.Exists(folder));
            Ui.Run(() => Tool.Get<System.Windows.Forms.ToolStripMenuItem>("MnClearCache").PerformClick());
            Assert.Empty(Tool.Result.Datas);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void OpeningAResultShowsItsPage()
        {
            AddResults();
            var grid = Ui.Run(() => Tool.Get<System.Windows.Forms.TabPage>("TabResult").Controls.OfType<System.Windows.Forms.DataGridView>().First());
            // The grid fills after the data changes, so the test waits until it has as many rows
            // as Datas before picking a row index.
            Ui.Until(() => grid.Rows.Count == Tool.Result.Datas.Count);
            // The index is found by name rather than assumed from the order the leads were added.
            var row = Ui.Run(() => Tool.Result.Datas.FindIndex(x => x.Name == "Blue River Grains"));
            // OnCellDoubleClick is a protected DataGridView method, so it is called through
            // Ui.Call with column 0 and the found row. The wait ends when the browser shows that
            // lead's page title.
            Ui.Run(() => Ui.Call(grid, "OnCellDoubleClick", new System.Windows.Forms.DataGridViewCellEventArgs(0, row)));
            Ui.Until(() => Tool.Browser.WebView.CoreWebView2.DocumentTitle == "Blue River Grains");
        }
    }
}
