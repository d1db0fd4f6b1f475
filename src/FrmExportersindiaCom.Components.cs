/*
 * Builds the form's controls: a split container whose second panel holds a tab control with
 * process, result and log pages, the process page carrying the run, export, option, category, list
 * and settings controls, plus an actions menu with two items. Each control's events are wired to
 * handlers in the form's code file, and the form's Load and Activated events both go to
 * FromActivated. Layout is suspended before properties are set and resumed at the end, so it is
 * computed once.
 */
namespace Obsalin
{
    partial class FrmExportersindiaCom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // TimerWaiting is created with the components container, so disposing the container
            // also releases the timer; base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainContainer = new Sunny.UI.UISplitContainer();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabProcess = new System.Windows.Forms.TabPage();
            this.BtnProses = new Sunny.UI.UIButton();
            this.IsLoadImages = new Sunny.UI.UICheckBox();
            this.BtnExportToExcel = new Sunny.UI.UIButton();
            this.LblOptions = new Sunny.UI.UILabel();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.LblData = new Sunny.UI.UILabel();
            this.IsDebug = new Sunny.UI.UICheckBox();
            this.BtnActions = new Sunny.UI.UIButton();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.BtnOtherOptions = new Sunny.UI.UIButton();
            this.Waiting = new Sunny.UI.UIProgressIndicator();
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.Category = new Sunny.UI.UIComboBox();
            this.LblCategory = new Sunny.UI.UILabel();
            this.BtnContinue = new Sunny.UI.UIButton();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboTreeView();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.comboBoxAdv1 = new Sunny.UI.UIComboBox();
            this.uiComboTreeView1 = new Sunny.UI.UIComboTreeView();
            this.BtnFind = new Sunny.UI.UIButton();
            this.BtSetting = new Sunny.UI.UIButton();
            this.TabResult = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.MnActions = new Sunny.UI.UIContextMenuStrip();
            this.MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MainContainer.Panel2.SuspendLayout();
            this.MainContainer.SuspendLayout();
            this.Tab1.SuspendLayout();
            this.TabProcess.SuspendLayout();
            this.MnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainContainer.Panel2
            // 
            this.MainContainer.Panel2.Controls.Add(this.Tab1);
            this.MainContainer.Panel2.Size = new System.Drawing.Size(978, 74);
            // 
            // MainContainer
            // 
            this.MainContainer.Location = new System.Drawing.Point(0, 35);
            this.MainContainer.Size = new System.Drawing.Size(982, 623);
            // 
            // MainContainer
            // 
            this.MainContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MainContainer.Size = new System.Drawing.Size(978, 619);
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabProcess);
            this.Tab1.Controls.Add(this.TabResult);
            this.Tab1.Controls.Add(this.TabLogs);
            this.Tab1.DoubleBuffered = true;
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.FillColor = System.Drawing.Color.WhiteSmoke;
            this.Tab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Tab1.ItemSize = new System.Drawing.Size(100, 34);
            this.Tab1.Location = new System.Drawing.Point(0, 0);
            this.Tab1.MainPage = "";
            this.Tab1.Margin = new System.Windows.Forms.Padding(2);
            this.Tab1.Name = "Tab1";
            this.Tab1.SelectedIndex = 0;
            this.Tab1.Size = new System.Drawing.Size(978, 74);
            this.Tab1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.Tab1.Style = Sunny.UI.UIStyle.Custom;
            this.Tab1.TabIndex = 0;
            // 
            // TabProcess
            // 
            this.TabProcess.BackColor = System.Drawing.Color.White;
            this.TabProcess.Controls.Add(this.BtnProses);
            this.TabProcess.Controls.Add(this.IsLoadImages);
            this.TabProcess.Controls.Add(this.BtnExportToExcel);
            this.TabProcess.Controls.Add(this.LblOptions);
            this.TabProcess.Controls.Add(this.LblLimitResults);
            this.TabProcess.Controls.Add(this.LimitResults);
            this.TabProcess.Controls.Add(this.LblData);
            this.TabProcess.Controls.Add(this.IsDebug);
            this.TabProcess.Controls.Add(this.BtnActions);
            this.TabProcess.Controls.Add(this.Progres);
            this.TabProcess.Controls.Add(this.BtnOtherOptions);
            this.TabProcess.Controls.Add(this.Waiting);
            this.TabProcess.Controls.Add(this.Category);
            this.TabProcess.Controls.Add(this.LblCategory);
            this.TabProcess.Controls.Add(this.BtnContinue);
            this.TabProcess.Controls.Add(this.LblSaveToList);
            this.TabProcess.Controls.Add(this.SaveToList);
            this.TabProcess.Controls.Add(this.BtnAddList);
            this.TabProcess.Controls.Add(this.BtnRefreshList);
            this.TabProcess.Controls.Add(this.comboBoxAdv1);
            this.TabProcess.Controls.Add(this.uiComboTreeView1);
            this.TabProcess.Controls.Add(this.BtnFind);
            this.TabProcess.Controls.Add(this.BtSetting);
            this.TabProcess.Location = new System.Drawing.Point(0, 34);
            this.TabProcess.Margin = new System.Windows.Forms.Padding(0);
            this.TabProcess.Name = "TabProcess";
            this.TabProcess.Size = new System.Drawing.Size(978, 40);
            this.TabProcess.TabIndex = 0;
            this.TabProcess.Text = "Proses";
            // 
            // BtnProses
            // 
            this.BtnProses.FillColor = System.Drawing.Color.Orange;
            this.BtnProses.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnProses.Location = new System.Drawing.Point(4, 8);
            this.BtnProses.Margin = new System.Windows.Forms.Padding(2);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.RectColor = System.Drawing.Color.Transparent;
            this.BtnProses.Size = new System.Drawing.Size(73, 20);
            this.BtnProses.Style = Sunny.UI.UIStyle.Custom;
            this.BtnProses.TabIndex = 4;
            this.BtnProses.Text = "Proses";
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            // 
            // IsLoadImages
            // 
            this.IsLoadImages.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.IsLoadImages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.IsLoadImages.ForeColor = System.Drawing.Color.Black;
            this.IsLoadImages.Location = new System.Drawing.Point(279, 8);
            this.IsLoadImages.MinimumSize = new System.Drawing.Size(1, 1);
            this.IsLoadImages.Name = "IsLoadImages";
            this.IsLoadImages.Size = new System.Drawing.Size(107, 17);
            this.IsLoadImages.Style = Sunny.UI.UIStyle.Custom;
            this.IsLoadImages.TabIndex = 29;
            this.IsLoadImages.Text = "Load Gambar";
            this.IsLoadImages.CheckedChanged += new System.EventHandler(this.IsLoadImages_CheckedChanged);
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnExportToExcel.Location = new System.Drawing.Point(397, 8);
            this.BtnExportToExcel.Margin = new System.Windows.Forms.Padding(2);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(78, 20);
            this.BtnExportToExcel.Style = Sunny.UI.UIStyle.Custom;
            this.BtnExportToExcel.TabIndex = 5;
            this.BtnExportToExcel.Text = "Export Excel";
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            // 
            // LblOptions
            // 
            this.LblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblOptions.ForeColor = System.Drawing.Color.Black;
            this.LblOptions.Location = new System.Drawing.Point(61, 9);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new System.Drawing.Size(71, 16);
            this.LblOptions.Style = Sunny.UI.UIStyle.Custom;
            this.LblOptions.TabIndex = 10;
            this.LblOptions.Text = "Options:";
            // 
            // LblLimitResults
            // 
            this.LblLimitResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblLimitResults.ForeColor = System.Drawing.Color.Black;
            this.LblLimitResults.Location = new System.Drawing.Point(652, 7);
            this.LblLimitResults.Name = "LblLimitResults";
            this.LblLimitResults.Size = new System.Drawing.Size(60, 18);
            this.LblLimitResults.Style = Sunny.UI.UIStyle.Custom;
            this.LblLimitResults.TabIndex = 19;
            this.LblLimitResults.Text = "Limit Data:";
            // 
            // LimitResults
            // 
            this.LimitResults.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.LimitResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LimitResults.Location = new System.Drawing.Point(725, 7);
            this.LimitResults.MaximumSize = new System.Drawing.Size(250, 20);
            this.LimitResults.MaxLength = 3;
            this.LimitResults.Minimum = 1D;
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.RectColor = System.Drawing.SystemColors.AppWorkspace;
            this.LimitResults.Size = new System.Drawing.Size(170, 20);
            this.LimitResults.Style = Sunny.UI.UIStyle.Custom;
            this.LimitResults.TabIndex = 18;
            this.LimitResults.Text = "100";
            this.LimitResults.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.LimitResults.Watermark = "";
            this.LimitResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LimitResults_KeyDown);
            this.LimitResults.TextChanged += new System.EventHandler(this.LimitResults_TextChanged);
            // 
            // LblData
            // 
            this.LblData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblData.ForeColor = System.Drawing.Color.Black;
            this.LblData.Location = new System.Drawing.Point(382, 7);
            this.LblData.Name = "LblData";
            this.LblData.Size = new System.Drawing.Size(210, 18);
            this.LblData.Style = Sunny.UI.UIStyle.Custom;
            this.LblData.TabIndex = 16;
            this.LblData.Text = "Data: -";
            // 
            // IsDebug
            // 
            this.IsDebug.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.IsDebug.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.IsDebug.ForeColor = System.Drawing.Color.Black;
            this.IsDebug.Location = new System.Drawing.Point(826, 28);
            this.IsDebug.MinimumSize = new System.Drawing.Size(1, 1);
            this.IsDebug.Name = "IsDebug";
            this.IsDebug.Size = new System.Drawing.Size(70, 11);
            this.IsDebug.Style = Sunny.UI.UIStyle.Custom;
            this.IsDebug.TabIndex = 17;
            this.IsDebug.Text = "Debug";
            this.IsDebug.CheckedChanged += new System.EventHandler(this.IsDebug_CheckedChanged);
            // 
            // BtnActions
            // 
            this.BtnActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnActions.Location = new System.Drawing.Point(131, 7);
            this.BtnActions.Margin = new System.Windows.Forms.Padding(2);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new System.Drawing.Size(127, 20);
            this.BtnActions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnActions.StyleCustomMode = true;
            this.BtnActions.TabIndex = 15;
            this.BtnActions.Text = "Jumlah Data";
            this.BtnActions.TipsFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.BtnActions.Click += new System.EventHandler(this.BtnActions_Click);
            // 
            // Progres
            // 
            this.Progres.Corners = System.Drawing.ContentAlignment.BottomCenter;
            this.Progres.Location = new System.Drawing.Point(0, 30);
            this.Progres.Maximum = 50D;
            this.Progres.MaximumSize = new System.Drawing.Size(10000, 2);
            this.Progres.MinimumSize = new System.Drawing.Size(0, 2);
            this.Progres.Minimum = 1D;
            this.Progres.Name = "Progres";
            this.Progres.Padding = new System.Windows.Forms.Padding(1);
            this.Progres.ProgressColor = System.Drawing.Color.Green;
            this.Progres.Size = new System.Drawing.Size(10000, 2);
            this.Progres.Style = Sunny.UI.UIStyle.Custom;
            this.Progres.TabIndex = 20;
            this.Progres.Text = "Progres";
            this.Progres.ValueChanged += new System.EventHandler(this.Progres_ValueChanged);
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Checked = true;
            this.BtnOtherOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnOtherOptions.Location = new System.Drawing.Point(61, 7);
            this.BtnOtherOptions.Margin = new System.Windows.Forms.Padding(2);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new System.Drawing.Size(117, 20);
            this.BtnOtherOptions.Style = Sunny.UI.UIStyle.Custom;
            this.BtnOtherOptions.StyleCustomMode = true;
            this.BtnOtherOptions.TabIndex = 14;
            this.BtnOtherOptions.Text = "Opsi Lain";
            this.BtnOtherOptions.TipsFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            // 
            // Waiting
            // 
            this.Waiting.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Waiting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.Waiting.ForeColor = System.Drawing.Color.Black;
            this.Waiting.Location = new System.Drawing.Point(80, 7);
            this.Waiting.MinimumSize = new System.Drawing.Size(20, 20);
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new System.Drawing.Size(20, 20);
            this.Waiting.Spinning = true;
            this.Waiting.Style = Sunny.UI.UIStyle.Custom;
            this.Waiting.TabIndex = 24;
            this.Waiting.Text = "Waiting";
            // 
            // TimerWaiting
            // 
            this.TimerWaiting.Interval = 101;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // 
            // Category
            // 
            this.Category.DisplayMember = "Key";
            this.Category.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Category.ItemFont = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Category.Location = new System.Drawing.Point(461, 6);
            this.Category.Margin = new System.Windows.Forms.Padding(2);
            this.Category.MinimumSize = new System.Drawing.Size(63, 0);
            this.Category.Name = "Category";
            this.Category.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.Category.Size = new System.Drawing.Size(186, 23);
            this.Category.SpaceText = "";
            this.Category.Style = Sunny.UI.UIStyle.Custom;
            this.Category.TabIndex = 30;
            this.Category.SelectedIndexChanged += new System.EventHandler(this.Category_SelectedIndexChanged);
            // 
            // LblCategory
            // 
            this.LblCategory.BackColor = System.Drawing.Color.Transparent;
            this.LblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblCategory.ForeColor = System.Drawing.Color.Black;
            this.LblCategory.Location = new System.Drawing.Point(382, 8);
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Size = new System.Drawing.Size(75, 16);
            this.LblCategory.Style = Sunny.UI.UIStyle.Custom;
            this.LblCategory.TabIndex = 31;
            this.LblCategory.Text = "Category:";
            // 
            // BtnContinue
            // 
            this.BtnContinue.Enabled = false;
            this.BtnContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnContinue.Location = new System.Drawing.Point(4, 28);
            this.BtnContinue.Margin = new System.Windows.Forms.Padding(2);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new System.Drawing.Size(125, 11);
            this.BtnContinue.Style = Sunny.UI.UIStyle.Custom;
            this.BtnContinue.StyleCustomMode = true;
            this.BtnContinue.TabIndex = 32;
            this.BtnContinue.Text = "Lanjutkan...";
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // LblSaveToList
            // 
            this.LblSaveToList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LblSaveToList.ForeColor = System.Drawing.Color.Black;
            this.LblSaveToList.Location = new System.Drawing.Point(479, 31);
            this.LblSaveToList.Name = "LblSaveToList";
            this.LblSaveToList.Size = new System.Drawing.Size(167, 15);
            this.LblSaveToList.Style = Sunny.UI.UIStyle.Custom;
            this.LblSaveToList.TabIndex = 33;
            this.LblSaveToList.Text = "Simpan Ke List";
            // 
            // SaveToList
            // 
            this.SaveToList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveToList.EnabledCalcHeight = false;
            this.SaveToList.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.SaveToList.Location = new System.Drawing.Point(461, 32);
            this.SaveToList.Margin = new System.Windows.Forms.Padding(2);
            this.SaveToList.MinimumSize = new System.Drawing.Size(10, 0);
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            this.SaveToList.Size = new System.Drawing.Size(186, 23);
            this.SaveToList.SpaceText = "";
            this.SaveToList.Style = Sunny.UI.UIStyle.Custom;
            this.SaveToList.TabIndex = 28;
            this.SaveToList.Text = "Simpan Hasil Di List";
            this.SaveToList.TopToBottom = false;
            // 
            // BtnAddList
            // 
            this.BtnAddList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnAddList.Location = new System.Drawing.Point(397, 32);
            this.BtnAddList.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(17, 17);
            this.BtnAddList.Style = Sunny.UI.UIStyle.Custom;
            this.BtnAddList.Symbol = 61703;
            this.BtnAddList.TabIndex = 29;
            this.BtnAddList.Click += new System.EventHandler(this.BtnAddList_Click);
            // 
            // BtnRefreshList
            // 
            this.BtnRefreshList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnRefreshList.Location = new System.Drawing.Point(418, 32);
            this.BtnRefreshList.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new System.Drawing.Size(17, 17);
            this.BtnRefreshList.Style = Sunny.UI.UIStyle.Custom;
            this.BtnRefreshList.Symbol = 61473;
            this.BtnRefreshList.TabIndex = 30;
            this.BtnRefreshList.Click += new System.EventHandler(this.BtnRefreshList_Click);
            // 
            // comboBoxAdv1
            // 
            this.comboBoxAdv1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBoxAdv1.Location = new System.Drawing.Point(264, 32);
            this.comboBoxAdv1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxAdv1.Name = "comboBoxAdv1";
            this.comboBoxAdv1.Size = new System.Drawing.Size(128, 23);
            this.comboBoxAdv1.Style = Sunny.UI.UIStyle.Custom;
            this.comboBoxAdv1.TabIndex = 34;
            // 
            // uiComboTreeView1
            // 
            this.uiComboTreeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.uiComboTreeView1.Location = new System.Drawing.Point(140, 32);
            this.uiComboTreeView1.Margin = new System.Windows.Forms.Padding(2);
            this.uiComboTreeView1.Name = "uiComboTreeView1";
            this.uiComboTreeView1.Size = new System.Drawing.Size(120, 23);
            this.uiComboTreeView1.Style = Sunny.UI.UIStyle.Custom;
            this.uiComboTreeView1.TabIndex = 35;
            // 
            // BtnFind
            // 
            this.BtnFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtnFind.Location = new System.Drawing.Point(652, 32);
            this.BtnFind.Margin = new System.Windows.Forms.Padding(2);
            this.BtnFind.Name = "BtnFind";
            this.BtnFind.Size = new System.Drawing.Size(60, 20);
            this.BtnFind.Style = Sunny.UI.UIStyle.Custom;
            this.BtnFind.TabIndex = 36;
            this.BtnFind.Text = "Find";
            this.BtnFind.Click += new System.EventHandler(this.BtnFind_Click);
            // 
            // BtSetting
            // 
            this.BtSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.BtSetting.Location = new System.Drawing.Point(716, 32);
            this.BtSetting.Margin = new System.Windows.Forms.Padding(2);
            this.BtSetting.Name = "BtSetting";
            this.BtSetting.Size = new System.Drawing.Size(100, 20);
            this.BtSetting.Style = Sunny.UI.UIStyle.Custom;
            this.BtSetting.TabIndex = 37;
            this.BtSetting.Text = "Site Settings";
            this.BtSetting.Click += new System.EventHandler(this.BtSetting_Click);
            // 
            // TabResult
            // 
            this.TabResult.BackColor = System.Drawing.Color.White;
            this.TabResult.Location = new System.Drawing.Point(0, 34);
            this.TabResult.Margin = new System.Windows.Forms.Padding(0);
            this.TabResult.Name = "TabResult";
            this.TabResult.Size = new System.Drawing.Size(978, 40);
            this.TabResult.TabIndex = 2;
            this.TabResult.Text = "Hasil";
            // 
            // TabLogs
            // 
            this.TabLogs.BackColor = System.Drawing.Color.White;
            this.TabLogs.Location = new System.Drawing.Point(0, 34);
            this.TabLogs.Margin = new System.Windows.Forms.Padding(0);
            this.TabLogs.Name = "TabLogs";
            this.TabLogs.Size = new System.Drawing.Size(978, 40);
            this.TabLogs.TabIndex = 1;
            this.TabLogs.Text = "Log";
            // 
            // MnActions
            // 
            this.MnActions.ForeColor = System.Drawing.Color.Black;
            this.MnActions.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnClearCache,
            this.MnTest});
            this.MnActions.ItemPadding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MnActions.Name = "uiContextMenuStrip1";
            this.MnActions.Size = new System.Drawing.Size(169, 163);
            this.MnActions.Style = Sunny.UI.UIStyle.Custom;
            // 
            // MnClearCache
            // 
            this.MnClearCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.MnClearCache.ForeColor = System.Drawing.Color.White;
            this.MnClearCache.Name = "MnClearCache";
            this.MnClearCache.Size = new System.Drawing.Size(168, 26);
            this.MnClearCache.Text = "Bersihkan Cache";
            this.MnClearCache.Click += new System.EventHandler(this.MnClearCache_Click);
            // 
            // MnTest
            // 
            this.MnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.MnTest.Name = "MnTest";
            this.MnTest.Size = new System.Drawing.Size(168, 26);
            this.MnTest.Text = "MnTest";
            this.MnTest.Click += new System.EventHandler(this.MnTest_Click);
            // 
            // FrmExportersindiaCom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(982, 658);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.GhostPaint = true;
            this.HideRestoreMaximizeBox = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportersindiaCom";
            this.Text = "FrmExportersindiaCom";
            this.TitleHeight = 35;
            this.TitlePanVisible = true;
            this.Activated += new System.EventHandler(this.FromActivated);
            this.Load += new System.EventHandler(this.FromActivated);
            this.MainContainer.Panel2.ResumeLayout(false);
            this.MainContainer.ResumeLayout(false);
            this.Tab1.ResumeLayout(false);
            this.TabProcess.ResumeLayout(false);
            this.MnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Object
        private Sunny.UI.UISplitContainer MainContainer;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabProcess;
        private System.Windows.Forms.TabPage TabResult;
        private System.Windows.Forms.TabPage TabLogs;
        private Sunny.UI.UIButton BtnProses;
        private Sunny.UI.UICheckBox IsLoadImages;
        private Sunny.UI.UIButton BtnExportToExcel;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UILabel LblLimitResults;
        /// <summary>
        /// Starts at "100", accepts at most three characters and reacts to Enter and Tab.
        /// </summary>
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblData;
        private Sunny.UI.UICheckBox IsDebug;
        private Sunny.UI.UIButton BtnActions;
        /// <summary>
        /// Its range is 1 to 50, and TimerWaiting_Tick wraps the value back to 1 once it nears the
        /// top.
        /// </summary>
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UIButton BtnOtherOptions;
        private Sunny.UI.UIProgressIndicator Waiting;
        /// <summary>
        /// Uses a 101 ms interval and is not enabled here.
        /// </summary>
        private System.Windows.Forms.Timer TimerWaiting;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UILabel LblCategory;
        /// <summary>
        /// Starts hidden and disabled.
        /// </summary>
        private Sunny.UI.UIButton BtnContinue;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboTreeView SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UIContextMenuStrip MnActions;
        private System.Windows.Forms.ToolStripMenuItem MnClearCache;
        private System.Windows.Forms.ToolStripMenuItem MnTest;
        private Sunny.UI.UIComboBox comboBoxAdv1;
        private Sunny.UI.UIComboTreeView uiComboTreeView1;
        private Sunny.UI.UIButton BtnFind;
        private Sunny.UI.UIButton BtSetting;
        #endregion
    }
}
