using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// A read-only grid filling a tab page, over a list that any thread may add to. A timer on the
    /// UI thread rebinds the grid from Datas when AdaPerubahan is set, and shows the newest row.
    /// </summary>
    public class AxGrid<T>
    {
        protected readonly DataGridView Grid;
        protected readonly object Lock = new object();
        readonly Timer Timer = new Timer() { Interval = 300 };

        public List<T> Datas { get; set; } = new List<T>();
        public bool AdaPerubahan { get; set; }

        public AxGrid(TabPage page, params string[] columns)
        {
            Grid = new DataGridView()
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            foreach (var c in columns)
            {
                Grid.Columns.Add(new DataGridViewTextBoxColumn() { Name = c, HeaderText = c, DataPropertyName = c });
            }
            page.Controls.Add(Grid);
            Timer.Tick += (s, e) =>
            {
                if (!AdaPerubahan) return;
                AdaPerubahan = false;
                Rebind();
            };
            Timer.Start();
        }

        protected List<T> Snapshot()
        {
            lock (Lock) return Datas.ToList();
        }

        protected void Rebind()
        {
            Grid.DataSource = Snapshot();
            if (Grid.Rows.Count > 0) Grid.FirstDisplayedScrollingRowIndex = Grid.Rows.Count - 1;
        }

        public void AddData(T row)
        {
            lock (Lock) Datas.Add(row);
            AdaPerubahan = true;
        }

        public void ClearData()
        {
            lock (Lock) Datas.Clear();
            AdaPerubahan = true;
        }

        public void Stop()
        {
            Timer.Stop();
        }
    }

    /// <summary>The log grid of the Log tab; rows marked Color are shown in blue.</summary>
    public class AxLog : AxGrid<Log>
    {
        public AxLog(TabPage page) : base(page, "Time", "Type", "Message")
        {
            Grid.Columns["Time"].DefaultCellStyle.Format = "HH:mm:ss";
            Grid.Columns["Message"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Grid.CellFormatting += (s, e) =>
            {
                if (((Log)Grid.Rows[e.RowIndex].DataBoundItem).Color) e.CellStyle.ForeColor = Color.Blue;
            };
        }
    }
}
