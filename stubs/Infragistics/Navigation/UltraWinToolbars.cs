// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinToolbars (the ribbon of the main window). The tools, groups and
// tabs are kept; showing them on the form is not yet written. ToolbarStyle lives in the core assembly.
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

        internal SharedProps()
        {
            Enabled = true;
            Visible = true;
        }

        public string Caption { get; set; }
        public string Category { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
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

    public abstract class ToolBase
    {
        private readonly SharedProps sharedPropsInternal = new SharedProps();
        private readonly InstanceProps instanceProps = new InstanceProps();

        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        internal UltraToolbarsManager Manager;

        /// <summary>
        /// The properties every instance of the tool shares: those of the manager's tool of the same key.
        /// </summary>
        public SharedProps SharedProps
        {
            get
            {
                ToolBase root = Manager != null ? Manager.Tools[Key] : null;
                return root != null ? root.sharedPropsInternal : sharedPropsInternal;
            }
        }

        public SharedProps SharedPropsInternal { get { return sharedPropsInternal; } }

        public InstanceProps InstanceProps { get { return instanceProps; } }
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
        private readonly UltraToolbarsManager manager;
        private readonly List<ToolBase> list = new List<ToolBase>();

        internal ToolsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public ToolBase this[string key] { get { return list.FirstOrDefault(t => t.Key == key); } }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                tool.Manager = manager;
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
            tools = new ToolsCollection(null);
        }

        public string Key { get; private set; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get { return tools; } }
    }

    public class RibbonGroupsCollection : IEnumerable<RibbonGroup>
    {
        private readonly List<RibbonGroup> list = new List<RibbonGroup>();

        public RibbonGroup this[string key] { get { return list.FirstOrDefault(g => g.Key == key); } }

        public void AddRange(RibbonGroup[] groups)
        {
            list.AddRange(groups);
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
        private readonly RibbonGroupsCollection groups = new RibbonGroupsCollection();

        public RibbonTab(string key)
        {
            Key = key;
            Visible = true;
        }

        public string Key { get; private set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public RibbonGroupsCollection Groups { get { return groups; } }
    }

    public class RibbonTabsCollection : IEnumerable<RibbonTab>
    {
        private readonly List<RibbonTab> list = new List<RibbonTab>();

        public RibbonTab this[string key] { get { return list.FirstOrDefault(t => t.Key == key); } }

        public void AddRange(RibbonTab[] tabs)
        {
            list.AddRange(tabs);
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
            nonInheritedTools = new ToolsCollection(manager);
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
        private readonly RibbonTabsCollection tabs = new RibbonTabsCollection();

        internal Ribbon(UltraToolbarsManager manager)
        {
            ApplicationMenu = new ApplicationMenu(manager);
            TabItemToolbar = new ToolArea(manager);
        }

        public RibbonTabsCollection Tabs { get { return tabs; } }
        public RibbonTabsCollection NonInheritedRibbonTabs { get { return tabs; } }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public ToolArea TabItemToolbar { get; private set; }
        public string Caption { get; set; }
        public RibbonTab SelectedTab { get; set; }
        public Image ApplicationMenuButtonImage { get; set; }
        public bool Visible { get; set; }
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

        public UltraToolbarsManager(IContainer container)
        {
            container.Add(this);
            tools = new ToolsCollection(this);
            ribbon = new Ribbon(this);
        }

        public ToolsCollection Tools { get { return tools; } }
        public Ribbon Ribbon { get { return ribbon; } }
        public int DesignerFlags { get; set; }
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        public event ToolClickEventHandler ToolClick;

        public void BeginUpdate()
        {
        }

        public void EndUpdate(bool forceRecalc)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraToolbarsDockArea : Control
    {
        public DockedPosition DockedPosition { get; set; }
        public UltraToolbarsManager ToolbarsManager { get; set; }
        public int InitialResizeAreaExtent { get; set; }
    }
}
