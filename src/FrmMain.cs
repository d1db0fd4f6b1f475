using System;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The suite's main window, as far as this tool needs it: it hosts the tool in its tab, shows what
    /// the tool tells it, holds the crawl's settings form and starts the crawl.
    /// </summary>
    public class FrmMain : Form
    {
        public static FrmSetting FrmSetting = new FrmSetting();

        public FrmExportersindiaCom Tool { get; private set; }

        readonly TabControl Tabs = new TabControl { Dock = DockStyle.Fill };
        readonly StatusStrip Status = new StatusStrip();
        readonly ToolStripStatusLabel LblWorking = new ToolStripStatusLabel();
        readonly ToolStripStatusLabel LblNotif = new ToolStripStatusLabel();
        readonly ToolStripStatusLabel LblAccount = new ToolStripStatusLabel();

        public FrmMain()
        {
            Text = "Obsalin";
            Width = 1000;
            Height = 760;
            var crawl = new ToolStripButton("Crawl Data");
            crawl.Click += (sender, e) => Tool?.CrawlData();
            var menu = new ToolStrip();
            menu.Items.Add(crawl);
            Status.Items.AddRange(new ToolStripItem[] { LblAccount, LblWorking, LblNotif });
            // The home tab keeps the tab control from being left without tabs when a tool's tab is closed.
            Tabs.TabPages.Add(new TabPage("Home"));
            Controls.Add(Tabs);
            Controls.Add(menu);
            Controls.Add(Status);
            Load += (sender, e) => OpenTool();
        }

        /// <summary>Opens the tool for the configured account in its tab (in place of the one before) and starts it.</summary>
        public FrmExportersindiaCom OpenTool()
        {
            TabWindowManager.CloseTab(TabWindowManager.CrawlTabPage);
            var account = new Account { Code = App.AccountCode, Id = Convert.ToInt32(App.Setting("account_id")) };
            Tool = new FrmExportersindiaCom(account, this) { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            TabWindowManager.CrawlTabPage = new TabPage(App.Setting("tool_name"));
            TabWindowManager.CrawlTabPage.Controls.Add(Tool);
            Tabs.TabPages.Add(TabWindowManager.CrawlTabPage);
            Tabs.SelectedTab = TabWindowManager.CrawlTabPage;
            Tool.Show();
            Tool.Start();
            return Tool;
        }

        public void AddWorkingExportersindiaCom(Account account, string status)
        {
            Show(LblWorking, account.Code + ": " + status);
        }

        public void ShowingNotif(Account account, string count)
        {
            Show(LblNotif, account.Code + ": " + count);
        }

        public void SetAccountForm(Account account, string count)
        {
            Show(LblAccount, account.Code + " (" + count + ")");
        }

        void Show(ToolStripStatusLabel label, string text)
        {
            if (InvokeRequired)
                Invoke(new Action(() => label.Text = text));
            else
                label.Text = text;
        }
    }
}
