using System;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// The suite's base of a tool window: a settings button in the title strip and the callbacks
    /// the suite calls on its tools.
    /// </summary>
    public abstract class FrmWithCallBack : UIForm
    {
        protected readonly UIButton BtnSetting = new UIButton { Text = "Setting", Width = 70, Height = 24, Anchor = AnchorStyles.Top | AnchorStyles.Right };

        protected FrmWithCallBack()
        {
            BtnSetting.Click += (sender, e) => BtnSetting_Click(sender, e);
            Controls.Add(BtnSetting);
            Resize += (sender, e) => BtnSetting.Location = new System.Drawing.Point(ClientSize.Width - BtnSetting.Width - 6, 5);
        }

        /// <summary>The form waits for the browser or the server: shown with the wait cursor.</summary>
        public bool IsProcessing
        {
            get => UseWaitCursor;
            set => UseWaitCursor = value;
        }

        /// <summary>Whether the end of the run is told with an alert.</summary>
        public bool IsMessageAlert { get; set; }

        public string InstallCode { get; set; } = "";

        public bool GhostPaint { get; set; }
        public bool HideRestoreMaximizeBox { get; set; }
        public bool TitlePanVisible { get; set; }

        public abstract void PrepareSession();

        public abstract void BtnSetting_Click(object sender, EventArgs e);

        public abstract void CrawlData(bool SaveData = true);
    }
}
