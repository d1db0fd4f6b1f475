// Stand-in for Sunny.UI's UIEditForm: a UIForm with an OK / Cancel bar at the bottom and IsOK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : UIForm
    {
        protected UIButton btnOK;
        protected UIButton btnCancel;
        private readonly Panel pnlBtm;

        public UIEditForm()
        {
            btnOK = new UIButton { Text = "OK", Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnCancel = new UIButton { Text = "Cancel", Size = new Size(90, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            pnlBtm = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            btnOK.Location = new Point(pnlBtm.Width - 196, 8);
            btnCancel.Location = new Point(pnlBtm.Width - 100, 8);
            // OK closes the form at once; Sunny.UI's edit form first calls its overridable
            // CheckData and stays open when that returns false.
            btnOK.Click += (s, e) =>
            {
                IsOK = true;
                DialogResult = DialogResult.OK;
            };
            btnCancel.Click += (s, e) =>
            {
                IsOK = false;
                DialogResult = DialogResult.Cancel;
            };
            pnlBtm.Controls.Add(btnOK);
            pnlBtm.Controls.Add(btnCancel);
            Controls.Add(pnlBtm);
        }

        public bool IsOK { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            pnlBtm.SendToBack();
            base.OnLoad(e);
        }
    }
}
