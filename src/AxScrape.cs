/*
 * Shows scraped leads in a grid on a tab page and writes them to an Excel workbook.
 * Double-clicking a data row raises OpenUrl with that lead's Url. Clear empties the list and
 * rebinds at once instead of waiting for the timer. ExportData writes one sheet with the grid's
 * headers in row 1 and one row per lead below, reading each column's value from the Lead property
 * named by its data property name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Obsalin
{
    /// <summary>The results grid of the Hasil tab: opens a row's page on double-click, exports to Excel.</summary>
    public class AxScrape : AxGrid<Lead>
    {
        public event EventHandler<string> OpenUrl;

        public AxScrape(TabPage page)
            : base(page, "Name", "Phone", "City", "Address", "Category", "Website", "Url", "Location", "State", "Country")
        {
            Grid.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0) OpenUrl?.Invoke(this, ((Lead)Grid.Rows[e.RowIndex].DataBoundItem).Url);
            };
        }

        public void Clear()
        {
            ClearData();
            Rebind();
        }

        public void ExportData(string path)
        {
            // A null or empty path asks the user for one; cancelling exports nothing.
            if (string.IsNullOrEmpty(path))
            {
                using (var dlg = new SaveFileDialog() { Filter = "Excel (*.xlsx)|*.xlsx" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    path = dlg.FileName;
                }
            }
            // Works on a snapshot, so rows added meanwhile don't change the export.
            var rows = Snapshot();
            var cols = Grid.Columns.Cast<DataGridViewColumn>().ToList();
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Hasil");
                for (int c = 0; c < cols.Count; c++)
                {
                    var prop = typeof(Lead).GetProperty(cols[c].DataPropertyName);
                    ws.Cell(1, c + 1).SetValue(cols[c].HeaderText);
                    for (int r = 0; r < rows.Count; r++)
                    {
                        ws.Cell(r + 2, c + 1).SetValue((string)prop.GetValue(rows[r]));
                    }
                }
                ws.Columns().AdjustToContents();
                wb.SaveAs(path);
            }
        }
    }
}
