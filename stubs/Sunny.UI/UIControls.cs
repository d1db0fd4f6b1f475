// Stand-ins for Sunny.UI's simple controls: thin subclasses of the WinForms controls; the theme
// properties the designer files set (Style, FillColor, RectColor, ...) are only stored.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIButton : Button
    {
        public UIStyle Style { get; set; }

        public bool StyleCustomMode { get; set; }

        public Color FillColor { get; set; }

        public Color RectColor { get; set; }

        public Font TipsFont { get; set; }

        public bool Checked { get; set; }

        public void ShowContextMenuStrip(ContextMenuStrip menu, int x, int y)
        {
            menu.Show(this, new Point(x, y));
        }

        // Painted flat, with the text centred and no padding, so it shows in the low buttons the designer makes.
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(FillColor.IsEmpty || !Enabled ? SystemColors.Control : FillColor);
            // The border is always ControlDark, so RectColor has no effect here; in Sunny.UI
            // RectColor is the colour of the button's border.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
    }

    public class UITextBox : TextBox
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public UIStyle Style { get; set; }

        public Color RectColor { get; set; }

        public double Minimum { get; set; }

        /// <summary>
        /// The watermark is stored only and never drawn, whereas Sunny.UI shows it while the box is
        /// empty.
        /// </summary>
        public string Watermark { get; set; }

        public ContentAlignment TextAlignment
        {
            get => textAlignment;
            set
            {
                textAlignment = value;
                var name = value.ToString();
                TextAlign = name.EndsWith("Right") ? HorizontalAlignment.Right
                    : name.EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
    }

    public class UICheckBox : CheckBox
    {
        public UIStyle Style { get; set; }

        public ContentAlignment CheckAlignment
        {
            get => CheckAlign;
            set => CheckAlign = value;
        }
    }

    public class UIComboBox : ComboBox
    {
        public UIStyle Style { get; set; }

        public Font ItemFont { get; set; }

        public string SpaceText { get; set; }

        public Control EditorControl => this;
    }

    public class UITabControl : TabControl
    {
        public UIStyle Style { get; set; }

        public Color FillColor { get; set; }

        public string MainPage { get; set; }

        public new bool DoubleBuffered
        {
            get => base.DoubleBuffered;
            set => base.DoubleBuffered = value;
        }
    }

    public class UISplitContainer : SplitContainer
    {
        public UISplitContainer()
        {
            Orientation = Orientation.Horizontal;
        }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIStyle Style { get; set; }

        public Padding ItemPadding { get; set; }

        public UIContextMenuStrip()
        {
            Renderer = new TextInMenuColor();
        }

        // The items' texts are drawn in the menu's own ForeColor, so that they show on the light menu.
        class TextInMenuColor : ToolStripProfessionalRenderer
        {
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (e.Item.Enabled)
                    e.TextColor = e.ToolStrip.ForeColor;
                base.OnRenderItemText(e);
            }
        }
    }
}
