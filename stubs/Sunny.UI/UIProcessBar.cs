// Stand-in for Sunny.UI's UIProcessBar: a thin painted progress bar with a clamped Value.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIProcessBar : Control
    {
        private double value;

        public event EventHandler ValueChanged;

        public UIStyle Style { get; set; }

        public ContentAlignment Corners { get; set; }

        public Color ProgressColor { get; set; } = Color.Green;

        public double Maximum { get; set; } = 100;

        public double Minimum { get; set; }

        public double Value
        {
            get => value;
            set
            {
                var clamped = Math.Max(Minimum, Math.Min(Maximum, value));
                if (clamped == this.value)
                    return;
                this.value = clamped;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void Close()
        {
            Visible = false;
            Value = (int)Minimum;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var range = Maximum - Minimum;
            // Only the fill is painted, with no value text; Sunny.UI's bar also shows the
            // percentage unless ShowValue is turned off.
            var width = range > 0 ? (int)(Width * (value - Minimum) / range) : 0;
            using (var brush = new SolidBrush(ProgressColor))
                e.Graphics.FillRectangle(brush, 0, 0, width, Height);
        }
    }
}
