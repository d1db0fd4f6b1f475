// Stand-in for Sunny.UI's UIForm: a plain Form with a title strip painted at the top
// and small modal message dialogs (UIMessageForm) that hand back the user's answer.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        private int titleHeight;

        public UIForm()
        {
            TitleHeight = 35;
        }

        public UIStyle Style { get; set; } = UIStyle.Blue;

        public UIStyle UIStyle
        {
            get => Style;
            set => Style = value;
        }

        public int TitleHeight
        {
            get => titleHeight;
            set
            {
                titleHeight = value;
                Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom);
                Invalidate();
            }
        }

        public void Render()
        {
            Refresh();
        }

        public bool ShowAskDialog(string title, string message, UIStyle style = UIStyle.Blue, bool showMask = false)
        {
            // style and showMask are ignored in this stub; Sunny.UI colours the dialog by the
            // style and can cover the owner with a mask.
            return ShowMessage(title, message, true);
        }

        public void ShowWarningDialog(string message, bool showMask = false)
        {
            ShowMessage("Warning", message, false);
        }

        public void ShowSuccessDialog(string message, bool showMask = false)
        {
            ShowMessage("Success", message, false);
        }

        private bool ShowMessage(string title, string message, bool ask)
        {
            if (InvokeRequired)
                return (bool)Invoke(new Func<bool>(() => ShowMessage(title, message, ask)));
            using (var frm = new UIMessageForm(title, message, ask))
                return frm.ShowDialog(this) == DialogResult.OK;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The strip is always the same blue and the form keeps its system border; Sunny.UI's
            // UIForm draws its own borderless frame coloured by Style.
            var strip = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
            using (var brush = new SolidBrush(Color.FromArgb(80, 160, 255)))
                e.Graphics.FillRectangle(brush, strip);
            TextRenderer.DrawText(e.Graphics, Text, Font, strip, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class UIMessageForm : Form
    {
        public UIMessageForm(string title, string message, bool ask)
        {
            Text = title;
            Message = message;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 160);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            BtnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            bar.Controls.Add(BtnOK);
            AcceptButton = BtnOK;
            if (ask)
            {
                BtnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                bar.Controls.Add(BtnCancel);
                CancelButton = BtnCancel;
            }
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Controls.Add(bar);
        }

        public string Message { get; }

        public Button BtnOK { get; }

        public Button BtnCancel { get; }
    }
}
