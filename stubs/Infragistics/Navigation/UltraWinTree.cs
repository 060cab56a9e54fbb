// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinTree on the Windows Forms tree view. With a formatted-text
// editor component the node text is markup, drawn as styled text. Each node shown gets a UI element
// that passes the creation filter; elements the filter adds (buttons) are drawn beside the node
// and found by the hit-test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// ExpandAllType here lacks the library's Always member, so OnlyNodesWithChildren is the only
    /// value callers can pass.
    /// </summary>
    public enum ExpandAllType { OnlyNodesWithChildren }
    public enum ScrollBounds { Default, ScrollToLastItem }
    public enum Scrollbar { Default, Vertical }
    public enum UltraTreeDisplayStyle { Default, WindowsVista }

    public class Override
    {
        public DefaultableBoolean UseEditor { get; set; }
        public DefaultableBoolean LabelEdit { get; set; }
        public UltraFormattedLinkLabel EditorComponent { get; set; }
        public DefaultableBoolean HotTracking { get; set; }
        public int ItemHeight { get; set; }
        public Appearance SelectedNodeAppearance { get; set; }
    }

    public class UltraTreeNode
    {
        private readonly TreeNodesCollection nodes;
        private string text;

        internal UltraTreeNode(UltraTree tree, string key, string text)
        {
            Control = tree;
            Key = key;
            View = new TreeNode { Name = key, Tag = this };
            Text = text;
            nodes = new TreeNodesCollection(tree, View.Nodes);
        }

        internal readonly TreeNode View;

        public string Key { get; private set; }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get { return nodes; } }
        public UltraTree Control { get; private set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                View.Text = Control.Formatted ? FormattedText.ToPlainText(value) : value;
            }
        }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly UltraTree tree;
        private readonly TreeNodeCollection view;
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();

        internal TreeNodesCollection(UltraTree tree, TreeNodeCollection view)
        {
            this.tree = tree;
            this.view = view;
        }

        public int Count { get { return list.Count; } }

        public UltraTreeNode Add(string key, string text)
        {
            return Insert(list.Count, key, text);
        }

        public UltraTreeNode Insert(int index, string key, string text)
        {
            var node = new UltraTreeNode(tree, key, text);
            list.Insert(index, node);
            view.Insert(index, node.View);
            return node;
        }

        public void Clear()
        {
            list.Clear();
            view.Clear();
        }

        public IEnumerator<UltraTreeNode> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectedNodesCollection
    {
        private readonly UltraTree tree;

        internal SelectedNodesCollection(UltraTree tree)
        {
            this.tree = tree;
        }

        /// <summary>
        /// ActiveNode and the selection are both the TreeView's one SelectedNode here, so clearing
        /// the selection also clears ActiveNode, whereas UltraTree keeps the active node and the
        /// selected nodes apart.
        /// </summary>
        public void Clear()
        {
            tree.SelectedNode = null;
        }
    }

    public class UltraTreeColumnSet
    {
        public string Key { get; set; }
    }

    public class ColumnSetsCollection
    {
        private readonly List<UltraTreeColumnSet> list = new List<UltraTreeColumnSet>();

        public void Add(UltraTreeColumnSet columnSet)
        {
            list.Add(columnSet);
        }
    }

    public class ColumnSettings
    {
        private readonly ColumnSetsCollection columnSets = new ColumnSetsCollection();

        public ColumnSetsCollection ColumnSets { get { return columnSets; } }
    }

    public class TreeNodeUIElement : UIElement
    {
        public TreeNodeUIElement(UIElement parent, UltraTreeNode node)
            : base(parent, null, node)
        {
            Node = node;
        }

        public UltraTreeNode Node { get; private set; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
    }

    public class BeforeSelectEventArgs : CancelEventArgs
    {
    }

    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    public class UltraTree : TreeView, ISupportInitialize
    {
        private const int TextMargin = 3;
        private static readonly StringFormat RunFormat = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };

        private readonly TreeNodesCollection nodes;
        private readonly SelectedNodesCollection selectedNodes;
        private readonly ColumnSettings columnSettings = new ColumnSettings();
        private readonly AppearanceBinding appearance;
        private Override @override = new Override();

        public UltraTree()
        {
            nodes = new TreeNodesCollection(this, base.Nodes);
            selectedNodes = new SelectedNodesCollection(this);
            appearance = new AppearanceBinding(this, null);
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        public new TreeNodesCollection Nodes { get { return nodes; } }
        public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }
        public ColumnSettings ColumnSettings { get { return columnSettings; } }
        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        /// <summary>
        /// DisplayStyle, DrawsFocusRect, ImageTransparentColor, Scrollable and ScrollBounds are
        /// only stored in this stub and nothing reads them, while UltraTree acts on them; the new
        /// Scrollable also hides TreeView.Scrollable, which keeps its own value.
        /// </summary>
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean DrawsFocusRect { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Color NodeConnectorColor { get { return LineColor; } set { LineColor = value; } }
        public new Scrollbar Scrollable { get; set; }
        public ScrollBounds ScrollBounds { get; set; }

        /// <summary>
        /// Only ItemHeight takes effect, and only when a whole Override is assigned; changing the
        /// current Override's ItemHeight later, or its HotTracking or SelectedNodeAppearance, does
        /// nothing here, unlike in UltraTree.
        /// </summary>
        public Override Override
        {
            get { return @override; }
            set
            {
                @override = value;
                if (value.ItemHeight > 0) ItemHeight = value.ItemHeight;
            }
        }

        public UltraTreeNode ActiveNode
        {
            get { return SelectedNode != null ? (UltraTreeNode)SelectedNode.Tag : null; }
            set { SelectedNode = value != null ? value.View : null; }
        }

        /// <summary>
        /// The tree's area, with one element per node shown and what the creation filter adds.
        /// </summary>
        public UIElement UIElement
        {
            // A new element tree is built for the nodes shown now on every read, while the
            // library's control keeps its main element.
            get
            {
                var shown = new List<TreeNode>();
                for (TreeNode node = TopNode; node != null && node.Bounds.Top < ClientSize.Height; node = node.NextVisibleNode) shown.Add(node);
                return CreateElements(shown);
            }
        }

        /// <summary>
        /// Whether the node text is markup for the formatted-text editor.
        /// </summary>
        internal bool Formatted { get { return @override.EditorComponent != null; } }

        public event BeforeNodeChangedEventHandler BeforeActivate;
        public new event BeforeNodeSelectEventHandler BeforeSelect;

        /// <summary>
        /// The argument is ignored, and every node is expanded through TreeView.ExpandAll.
        /// </summary>
        public void ExpandAll(ExpandAllType expandAllType)
        {
            ExpandAll();
        }

        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so settings made between them apply at
        /// once, without the batching the library's ISupportInitialize gives.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private UIElement CreateElements(IEnumerable<TreeNode> shown)
        {
            var root = new UIElement(null, this, null) { Rect = ClientRectangle };
            using (Graphics g = CreateGraphics())
            {
                root.CreateChildElements(CreationFilter, () =>
                {
                    foreach (TreeNode node in shown)
                    {
                        Rectangle bounds = node.Bounds;
                        if (Formatted) bounds.Width = TextMargin + DrawText(g, node, false) + 4;
                        var element = new TreeNodeUIElement(root, (UltraTreeNode)node.Tag) { Rect = bounds };
                        root.ChildElements.Add(element);
                        element.CreateChildElements(CreationFilter, () => { });
                    }
                });
            }
            return root;
        }

        /// <summary>
        /// Draws (or only measures) the node's markup as styled runs; returns the width.
        /// </summary>
        private int DrawText(Graphics g, TreeNode node, bool draw)
        {
            Rectangle bounds = node.Bounds;
            float x = bounds.X + TextMargin;
            foreach (FormattedParagraph paragraph in FormattedText.Parse(((UltraTreeNode)node.Tag).Text, Font.SizeInPoints))
            {
                foreach (FormattedRun run in paragraph.Runs)
                {
                    using (Font font = run.CreateFont(Font.FontFamily.Name))
                    {
                        SizeF size = g.MeasureString(run.Text, font, PointF.Empty, RunFormat);
                        if (draw)
                        {
                            using (var brush = new SolidBrush(run.Color))
                                g.DrawString(run.Text, font, brush, x, bounds.Y + (bounds.Height - size.Height) / 2, RunFormat);
                        }
                        x += size.Width;
                    }
                }
            }
            return (int)Math.Ceiling(x - bounds.X - TextMargin);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            if (!Formatted)
            {
                e.DrawDefault = true;
            }
            else
            {
                DrawText(e.Graphics, e.Node, true);
                var drawParams = new UIElementDrawParams();
                // The draw filter is asked only about the BeforeDrawFocus phase, with default draw
                // parameters, while the library calls it for each phase of each element it draws.
                bool hideFocus = DrawFilter != null && (DrawFilter.GetPhasesToFilter(ref drawParams) & DrawPhase.BeforeDrawFocus) != 0 && DrawFilter.DrawElement(DrawPhase.BeforeDrawFocus, ref drawParams);
                if ((e.State & TreeNodeStates.Focused) != 0 && !hideFocus) ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
                // Buttons that the creation filter adds are only painted as pictures of buttons,
                // with no live control behind them.
                foreach (UltraButtonControlUIElement button in CreateElements(new[] { e.Node }).ChildElements.OfType<UltraButtonControlUIElement>())
                    ButtonRenderer.DrawButton(e.Graphics, button.Rect, button.Button.Text, Font, false, PushButtonState.Normal);
            }
            base.OnDrawNode(e);
        }

        /// <summary>
        /// Activation and selection happen only if neither BeforeActivate nor BeforeSelect cancels them.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // These arguments carry no node in this stub, unlike the library's, which name the
            // node about to be activated or selected.
            var activate = new CancelableNodeEventArgs();
            if (BeforeActivate != null) BeforeActivate(this, activate);
            var select = new BeforeSelectEventArgs();
            if (BeforeSelect != null) BeforeSelect(this, select);
            e.Cancel = activate.Cancel || select.Cancel;
            base.OnBeforeSelect(e);
        }
    }
}
