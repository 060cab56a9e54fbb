// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinTree. Nodes and settings are kept; showing them is not yet written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.UltraWinTree
{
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

        internal UltraTreeNode(UltraTree tree, string key, string text)
        {
            Control = tree;
            Key = key;
            Text = text;
            nodes = new TreeNodesCollection(tree);
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get { return nodes; } }
        public UltraTree Control { get; private set; }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly UltraTree tree;
        private readonly List<UltraTreeNode> list = new List<UltraTreeNode>();

        internal TreeNodesCollection(UltraTree tree)
        {
            this.tree = tree;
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
            return node;
        }

        public void Clear()
        {
            list.Clear();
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
        public void Clear()
        {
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
            : base(parent)
        {
            Node = node;
        }

        public UltraTreeNode Node { get; private set; }
    }

    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node)
        {
            TreeNode = node;
        }

        public UltraTreeNode TreeNode { get; private set; }
    }

    public class BeforeSelectEventArgs : CancelEventArgs
    {
    }

    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    public class UltraTree : Control, ISupportInitialize
    {
        private readonly TreeNodesCollection nodes;
        private readonly SelectedNodesCollection selectedNodes = new SelectedNodesCollection();
        private readonly ColumnSettings columnSettings = new ColumnSettings();
        private Override @override = new Override();
        private Appearance appearance;

        public UltraTree()
        {
            nodes = new TreeNodesCollection(this);
        }

        public TreeNodesCollection Nodes { get { return nodes; } }
        public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }
        public ColumnSettings ColumnSettings { get { return columnSettings; } }
        public Override Override { get { return @override; } set { @override = value; } }
        public Appearance Appearance { get { return appearance ?? (appearance = new Appearance()); } set { appearance = value; } }
        public UltraTreeNode ActiveNode { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public UltraTreeDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean DrawsFocusRect { get; set; }
        public bool HideSelection { get; set; }
        public Color ImageTransparentColor { get; set; }
        public int Indent { get; set; }
        public Color NodeConnectorColor { get; set; }
        public Scrollbar Scrollable { get; set; }
        public ScrollBounds ScrollBounds { get; set; }

        /// <summary>
        /// The tree's element tree (not yet written: an element without children).
        /// </summary>
        public UIElement UIElement { get { return new UIElement(null, this, null); } }

        public event BeforeNodeChangedEventHandler BeforeActivate;
        public event BeforeNodeSelectEventHandler BeforeSelect;

        public void ExpandAll(ExpandAllType expandAllType)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
