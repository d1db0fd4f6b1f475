// Stand-in for Sunny.UI's UIProgressIndicator: a small painted arc that turns while Spinning.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIProgressIndicator : Control
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private int angle;

        public UIProgressIndicator()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) =>
            {
                angle = (angle + 30) % 360;
                Invalidate();
            };
        }

        public UIStyle Style { get; set; }

        public bool Spinning
        {
            get => timer.Enabled;
            set => timer.Enabled = value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The arc is always this blue whatever Style holds; Sunny.UI colours its indicator
            // from the theme.
            using (var pen = new Pen(Color.FromArgb(80, 160, 255), 3))
                e.Graphics.DrawArc(pen, 3, 3, Width - 7, Height - 7, angle, 270);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
