// Stand-in for Sunny.UI's UIComboTreeView: an edit box with a drop-down tree of check-box nodes.
// Text reads the checked nodes ("; "-joined); set, it is only the watermark shown when none is checked.
// While the edit box is idle and holds no typed text, it shows that summary (refreshed when the UI is idle).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// Style is stored only, so the edit box and tree keep the system colours; Sunny.UI's combo
    /// tree view takes its colours from the theme.
    /// </summary>
    public class UIComboTreeView : Control
    {
        private readonly TextBox edit = new TextBox { Dock = DockStyle.Fill };
        private readonly Button dropButton = new Button { Dock = DockStyle.Right, Width = 24, Text = "▼" };
        private readonly TreeView tree = new TreeView { CheckBoxes = true, DrawMode = TreeViewDrawMode.OwnerDrawText, Size = new Size(260, 220) };
        private readonly ToolStripDropDown dropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private UIComboTreeView source;
        private string watermark = "";
        private bool showingSummary;

        public UIComboTreeView()
        {
            Controls.Add(edit);
            Controls.Add(dropButton);
            dropDown.Items.Add(new ToolStripControlHost(tree) { Padding = Padding.Empty, AutoSize = false, Size = tree.Size });
            dropButton.Click += (s, e) => dropDown.Show(this, 0, Height);
            tree.DrawNode += Tree_DrawNode;
            tree.NodeMouseClick += (s, e) =>
            {
                if (RelatedComboControl != null)
                    RelatedComboControl.Text = e.Node.Text;
            };
            edit.Enter += (s, e) =>
            {
                if (!showingSummary)
                    return;
                showingSummary = false;
                edit.Text = "";
                edit.ForeColor = SystemColors.WindowText;
            };
            Application.Idle += OnIdle;
        }

        public UIStyle Style { get; set; }

        public bool EnabledCalcHeight { get; set; }

        public string SpaceText { get; set; }

        public bool TopToBottom { get; set; }

        public Control RelatedComboControl { get; set; }

        public TreeNodeCollection Nodes => tree.Nodes;

        public string InputText => showingSummary ? "" : edit.Text;

        public override string Text
        {
            get => string.Join("; ", tree.Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text));
            set => watermark = value ?? "";
        }

        public override Rectangle DisplayRectangle => ClientRectangle;

        public UIComboTreeView bindingSource1
        {
            get => source;
            set
            {
                source = value;
                Nodes.Clear();
                foreach (TreeNode node in value.Nodes)
                    Nodes.Add((TreeNode)node.Clone());
            }
        }

        public void Init(IEnumerable<string> items, int level)
        {
            var nodes = Nodes;
            for (var i = 0; i < level && nodes.Count > 0; i++)
                nodes = nodes[nodes.Count - 1].Nodes;
            foreach (var item in items)
                nodes.Add(item);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.Idle -= OnIdle;
                dropDown.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnIdle(object sender, EventArgs e)
        {
            if (edit.Focused || (!showingSummary && edit.Text != ""))
                return;
            var text = Text;
            showingSummary = true;
            edit.ForeColor = text == "" ? Color.Gray : SystemColors.WindowText;
            if (edit.Text != (text == "" ? watermark : text))
                edit.Text = text == "" ? watermark : text;
        }

        private void Tree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            var selected = (e.State & TreeNodeStates.Selected) != 0;
            var font = e.Node.NodeFont ?? tree.Font;
            var size = TextRenderer.MeasureText(e.Node.Text, font);
            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X, e.Bounds.Y, size.Width, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds.Location, selected ? SystemColors.HighlightText : tree.ForeColor);
            TextRenderer.DrawText(e.Graphics, e.Node.ImageKey, font, new Point(e.Bounds.X + size.Width, e.Bounds.Y), Color.Gray);
        }
    }
}
