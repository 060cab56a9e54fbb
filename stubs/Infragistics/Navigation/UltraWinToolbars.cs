// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinToolbars (the ribbon of the main window) on Windows Forms tool
// strips. The top dock area shows a strip of tabs (with the application menu and the tab item
// toolbar) above a strip of the selected tab's groups. ToolbarStyle lives in the core assembly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Models the main window's ribbon in memory and redraws it on Windows Forms tool strips. Tool,
    /// group and tab collections get back references to their owner when filled by AddRange, and
    /// through these any tool reaches the manager. A placed tool's SharedProps resolve to the
    /// manager's tool with the same key, so all instances share its caption and its enabled and
    /// visible state. Changing those, a tab's visibility or the selected tab calls UpdateRibbon.
    /// Outside BeginUpdate and BeginInit pairs, this has the top dock area rebuild its tab and
    /// group strips and route clicks to ToolClick. A dock area registers only if its DockedPosition
    /// is already Top when ToolbarsManager is set.
    /// </summary>
    public static class Resources
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer { get { return customizer; } }
    }

    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum FormDisplayStyle { Default, StandardWithStatusBar }
    public enum MenuAnimationStyle { Default, SlideInLeft }
    public enum RibbonToolSize { Default, Large }
    public enum RuntimeCustomizationOptions { Default, None }
    public enum ToolDisplayStyle { Default, TextOnlyAlways }

    public class SharedProps
    {
        private readonly AppearancesHolder appearancesLarge = new AppearancesHolder();
        private readonly AppearancesHolder appearancesSmall = new AppearancesHolder();
        private readonly ToolBase tool;
        private bool enabled = true;
        private bool visible = true;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
        }

        public string Caption { get; set; }
        public string Category { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; tool.OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; tool.OnChanged(); } }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearancesHolder AppearancesLarge { get { return appearancesLarge; } }
        public AppearancesHolder AppearancesSmall { get { return appearancesSmall; } }
    }

    public class InstanceProps
    {
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public DefaultableBoolean Visible { get; set; }
        public bool RecentlyUsed { get; set; }
    }

    /// <summary>
    /// A tool. The manager's Tools hold one tool per key; a tool placed in a group, menu or toolbar is
    /// an instance of it, sharing its SharedProps.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly SharedProps sharedPropsInternal;
        private readonly InstanceProps instanceProps = new InstanceProps();

        protected ToolBase(string key)
        {
            Key = key;
            sharedPropsInternal = new SharedProps(this);
        }

        public string Key { get; private set; }

        internal ToolsCollection Owner;

        public SharedProps SharedProps
        {
            get
            {
                UltraToolbarsManager manager = Owner != null ? Owner.Manager : null;
                ToolBase root = manager != null ? manager.Tools[Key] : null;
                return root != null ? root.sharedPropsInternal : sharedPropsInternal;
            }
        }

        public SharedProps SharedPropsInternal { get { return sharedPropsInternal; } }

        public InstanceProps InstanceProps { get { return instanceProps; } }

        internal void OnChanged()
        {
            UltraToolbarsManager manager = Owner != null ? Owner.Manager : null;
            if (manager != null) manager.UpdateRibbon();
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key)
            : base(key)
        {
        }
    }

    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        private readonly List<ToolBase> list = new List<ToolBase>();

        internal ToolsCollection(Func<UltraToolbarsManager> manager)
        {
            this.manager = manager;
        }

        internal UltraToolbarsManager Manager { get { return manager(); } }

        public ToolBase this[string key] { get { return list.FirstOrDefault(t => t.Key == key); } }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.Owner = this;
                list.Add(tool);
            }
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RibbonGroup
    {
        private readonly ToolsCollection tools;

        public RibbonGroup(string key)
        {
            Key = key;
            tools = new ToolsCollection(() => Tab != null && Tab.Ribbon != null ? Tab.Ribbon.Manager : null);
        }

        internal RibbonTab Tab;

        public string Key { get; private set; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get { return tools; } }
    }

    public class RibbonGroupsCollection : IEnumerable<RibbonGroup>
    {
        private readonly RibbonTab tab;
        private readonly List<RibbonGroup> list = new List<RibbonGroup>();

        internal RibbonGroupsCollection(RibbonTab tab)
        {
            this.tab = tab;
        }

        public RibbonGroup this[string key] { get { return list.FirstOrDefault(g => g.Key == key); } }

        public void AddRange(RibbonGroup[] groups)
        {
            foreach (RibbonGroup group in groups)
            {
                group.Tab = tab;
                list.Add(group);
            }
        }

        public IEnumerator<RibbonGroup> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RibbonTab
    {
        private readonly RibbonGroupsCollection groups;
        private bool visible = true;

        public RibbonTab(string key)
        {
            Key = key;
            groups = new RibbonGroupsCollection(this);
        }

        internal Ribbon Ribbon;

        public string Key { get; private set; }
        public string Caption { get; set; }
        public RibbonGroupsCollection Groups { get { return groups; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Ribbon != null) Ribbon.Manager.UpdateRibbon();
            }
        }
    }

    public class RibbonTabsCollection : IEnumerable<RibbonTab>
    {
        private readonly Ribbon ribbon;
        private readonly List<RibbonTab> list = new List<RibbonTab>();

        internal RibbonTabsCollection(Ribbon ribbon)
        {
            this.ribbon = ribbon;
        }

        public RibbonTab this[string key] { get { return list.FirstOrDefault(t => t.Key == key); } }

        public void AddRange(RibbonTab[] tabs)
        {
            foreach (RibbonTab tab in tabs)
            {
                tab.Ribbon = ribbon;
                list.Add(tab);
            }
        }

        public IEnumerator<RibbonTab> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A tool area (of the application menu or the tab item toolbar).
    /// </summary>
    public class ToolArea
    {
        private readonly ToolsCollection nonInheritedTools;

        internal ToolArea(UltraToolbarsManager manager)
        {
            nonInheritedTools = new ToolsCollection(() => manager);
        }

        public ToolsCollection NonInheritedTools { get { return nonInheritedTools; } }
    }

    public class ApplicationMenu
    {
        internal ApplicationMenu(UltraToolbarsManager manager)
        {
            FooterToolbar = new ToolArea(manager);
            ToolAreaLeft = new ToolArea(manager);
        }

        public ToolArea FooterToolbar { get; private set; }
        public ToolArea ToolAreaLeft { get; private set; }
    }

    public class Ribbon
    {
        private readonly RibbonTabsCollection tabs;
        private RibbonTab selectedTab;
        private string caption;

        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            tabs = new RibbonTabsCollection(this);
            ApplicationMenu = new ApplicationMenu(manager);
            TabItemToolbar = new ToolArea(manager);
        }

        internal UltraToolbarsManager Manager { get; private set; }

        public RibbonTabsCollection Tabs { get { return tabs; } }
        public RibbonTabsCollection NonInheritedRibbonTabs { get { return tabs; } }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public ToolArea TabItemToolbar { get; private set; }
        public Image ApplicationMenuButtonImage { get; set; }
        public bool Visible { get; set; }

        /// <summary>
        /// The caption the ribbon shows in the form's title bar.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Manager.ShowCaption();
            }
        }

        public RibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                Manager.UpdateRibbon();
            }
        }

        /// <summary>
        /// The selected tab, or the first visible one when the selected tab is hidden.
        /// </summary>
        internal RibbonTab ShownTab
        {
            get
            {
                if (selectedTab == null || !selectedTab.Visible) selectedTab = tabs.FirstOrDefault(t => t.Visible);
                return selectedTab;
            }
        }
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly ToolsCollection tools;
        private readonly Ribbon ribbon;
        private Control dockWithinContainer;
        private UltraToolbarsDockArea topDockArea;
        private int updating;

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            tools = new ToolsCollection(() => this);
            ribbon = new Ribbon(this);
        }

        public ToolsCollection Tools { get { return tools; } }
        public Ribbon Ribbon { get { return ribbon; } }
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        public Control DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                dockWithinContainer = value;
                ShowCaption();
            }
        }

        public event ToolClickEventHandler ToolClick;

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate(bool forceRecalc)
        {
            updating--;
            UpdateRibbon();
        }

        public void BeginInit()
        {
            updating++;
        }

        public void EndInit()
        {
            updating--;
            UpdateRibbon();
        }

        internal void ShowCaption()
        {
            if (dockWithinContainer != null && ribbon.Caption != null) dockWithinContainer.Text = ribbon.Caption;
        }

        internal void SetDockArea(UltraToolbarsDockArea area)
        {
            topDockArea = area;
            UpdateRibbon();
        }

        internal void OnToolClick(ToolBase tool)
        {
            if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool));
        }

        /// <summary>
        /// Shows the tabs, groups and tools as they now are, unless an update or initialisation is under way.
        /// </summary>
        internal void UpdateRibbon()
        {
            if (updating == 0 && topDockArea != null) topDockArea.ShowRibbon(this);
        }
    }

    /// <summary>
    /// The area at one edge of the form where the manager shows its bars. The top area shows the
    /// ribbon; the others stay empty and hidden.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private readonly ToolStrip tabStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Padding = new Padding(2, 2, 2, 0) };
        private readonly ToolStrip groupStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, Padding = new Padding(4, 2, 4, 18), AutoSize = false };
        private readonly List<KeyValuePair<string, ToolStripItem[]>> groupItems = new List<KeyValuePair<string, ToolStripItem[]>>();
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public UltraToolbarsDockArea()
        {
            groupStrip.Paint += GroupStrip_Paint;
            Controls.Add(groupStrip);
            Controls.Add(tabStrip);
        }

        public int InitialResizeAreaExtent { get; set; }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
                Visible = value == DockedPosition.Top;
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                toolbarsManager = value;
                if (dockedPosition == DockedPosition.Top) value.SetDockArea(this);
            }
        }

        internal void ShowRibbon(UltraToolbarsManager manager)
        {
            Ribbon ribbon = manager.Ribbon;
            RibbonTab shown = ribbon.ShownTab;
            Clear(tabStrip);
            Clear(groupStrip);
            groupItems.Clear();

            var menuButton = new ToolStripDropDownButton { Image = ribbon.ApplicationMenuButtonImage, ImageScaling = ToolStripItemImageScaling.None, ShowDropDownArrow = false, Margin = new Padding(0, 0, 8, 0) };
            AddMenuItems(menuButton, ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools);
            menuButton.DropDownItems.Add(new ToolStripSeparator());
            AddMenuItems(menuButton, ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools);
            tabStrip.Items.Add(menuButton);
            foreach (RibbonTab tab in ribbon.Tabs.Where(t => t.Visible))
            {
                RibbonTab clicked = tab;
                var tabButton = new ToolStripButton(tab.Caption) { Checked = tab == shown, Padding = new Padding(6, 0, 6, 0) };
                tabButton.Click += delegate { ribbon.SelectedTab = clicked; };
                tabStrip.Items.Add(tabButton);
            }
            foreach (ToolBase tool in ribbon.TabItemToolbar.NonInheritedTools.Where(IsVisible))
            {
                ToolStripItem item = CreateItem(tool, false);
                item.Alignment = ToolStripItemAlignment.Right;
                tabStrip.Items.Add(item);
            }

            if (shown != null)
            {
                foreach (RibbonGroup group in shown.Groups)
                {
                    ToolStripItem[] items = group.Tools.Where(IsVisible).Select(t => CreateItem(t, true)).ToArray();
                    if (items.Length == 0) continue;
                    if (groupItems.Count > 0) groupStrip.Items.Add(new ToolStripSeparator());
                    groupStrip.Items.AddRange(items);
                    // A group is at least as wide as its caption.
                    int width = items.Sum(i => i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal);
                    int captionWidth = TextRenderer.MeasureText(group.Caption ?? string.Empty, groupStrip.Font).Width + 8;
                    ToolStripItem last = items[items.Length - 1];
                    if (captionWidth > width) last.Margin = new Padding(last.Margin.Left, last.Margin.Top, last.Margin.Right + captionWidth - width, last.Margin.Bottom);
                    groupItems.Add(new KeyValuePair<string, ToolStripItem[]>(group.Caption, items));
                }
            }
            int itemHeight = groupStrip.Items.Cast<ToolStripItem>().Select(i => i.GetPreferredSize(Size.Empty).Height).DefaultIfEmpty(0).Max();
            groupStrip.Height = itemHeight + groupStrip.Padding.Vertical + 4;
            Height = tabStrip.GetPreferredSize(Size.Empty).Height + groupStrip.Height;
            groupStrip.Invalidate();
        }

        private static void Clear(ToolStrip strip)
        {
            ToolStripItem[] old = strip.Items.Cast<ToolStripItem>().ToArray();
            strip.Items.Clear();
            foreach (ToolStripItem item in old) item.Dispose();
        }

        private static bool IsVisible(ToolBase tool)
        {
            return tool.SharedProps.Visible && tool.InstanceProps.Visible != DefaultableBoolean.False;
        }

        private static Image GetImage(AppearancesHolder holder)
        {
            return holder.Appearance != null ? holder.Appearance.Image as Image : null;
        }

        /// <summary>
        /// A button for the tool: on the ribbon large (image above caption) or normal (image before
        /// caption) as the tool prefers, elsewhere its image alone; text alone when the tool says so.
        /// </summary>
        private ToolStripItem CreateItem(ToolBase tool, bool onRibbon)
        {
            SharedProps props = tool.SharedProps;
            bool large = onRibbon && tool.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large;
            var button = new ToolStripButton(large ? TwoLines(props.Caption) : props.Caption) { Enabled = props.Enabled, ToolTipText = props.Caption, ImageScaling = ToolStripItemImageScaling.None };
            button.Image = large ? GetImage(props.AppearancesLarge) ?? GetImage(props.AppearancesSmall) : GetImage(props.AppearancesSmall);
            if (props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways)
            {
                button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            else if (large)
            {
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                button.ImageAlign = ContentAlignment.TopCenter;
                button.TextAlign = ContentAlignment.TopCenter;
            }
            else if (!onRibbon && button.Image != null)
            {
                button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
            button.Click += delegate { toolbarsManager.OnToolClick(tool); };
            return button;
        }

        /// <summary>
        /// A long caption of a large tool, broken at the space nearest its middle.
        /// </summary>
        private static string TwoLines(string caption)
        {
            if (caption == null || caption.Length < 12) return caption;
            int middle = caption.Length / 2;
            int space = Enumerable.Range(0, caption.Length).Where(i => caption[i] == ' ').OrderBy(i => Math.Abs(i - middle)).DefaultIfEmpty(-1).First();
            return space < 0 ? caption : caption.Substring(0, space) + "\n" + caption.Substring(space + 1);
        }

        private void AddMenuItems(ToolStripDropDownButton menuButton, ToolsCollection tools)
        {
            foreach (ToolBase tool in tools.Where(IsVisible))
            {
                SharedProps props = tool.SharedProps;
                ToolBase clicked = tool;
                var item = new ToolStripMenuItem(props.Caption, GetImage(props.AppearancesSmall)) { Enabled = props.Enabled };
                if (props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways) item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                item.Click += delegate { toolbarsManager.OnToolClick(clicked); };
                menuButton.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Writes each group's caption under its tools.
        /// </summary>
        private void GroupStrip_Paint(object sender, PaintEventArgs e)
        {
            foreach (KeyValuePair<string, ToolStripItem[]> group in groupItems)
            {
                if (group.Value.Any(i => i.Placement != ToolStripItemPlacement.Main)) continue;
                int left = group.Value.Min(i => i.Bounds.Left - i.Margin.Left);
                int right = group.Value.Max(i => i.Bounds.Right + i.Margin.Right);
                var rect = new Rectangle(left, groupStrip.Height - groupStrip.Padding.Bottom, right - left, groupStrip.Padding.Bottom - 2);
                TextRenderer.DrawText(e.Graphics, group.Key, groupStrip.Font, rect, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
