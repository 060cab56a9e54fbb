// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinExplorerBar (the navigation pane of the main window). Groups and
// their containers are kept; showing them is not yet written.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public static class Resources
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer { get { return customizer; } }
    }

    public enum AnimationSpeed { Default, Fast }
    public enum GroupStyle { Default, ControlContainer }
    public enum UltraExplorerBarStyle { Default, OutlookNavigationPane }
    public enum UltraExplorerBarViewStyle { Default, Office2007 }

    public class NavigationOverflowButtonAreaUIElement : UIElement
    {
        public NavigationOverflowButtonAreaUIElement(UIElement parent)
            : base(parent)
        {
        }
    }

    public class NavigationOverflowQuickCustomizeButtonUIElement : UIElement
    {
        public NavigationOverflowQuickCustomizeButtonUIElement(UIElement parent)
            : base(parent)
        {
        }
    }

    /// <summary>
    /// The panel a group shows.
    /// </summary>
    public class UltraExplorerBarContainerControl : Panel
    {
    }

    public class GroupSettings
    {
        private readonly AppearancesHolder appearancesLarge = new AppearancesHolder();
        private readonly AppearancesHolder appearancesSmall = new AppearancesHolder();

        public AppearancesHolder AppearancesLarge { get { return appearancesLarge; } }
        public AppearancesHolder AppearancesSmall { get { return appearancesSmall; } }
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarGroup
    {
        private readonly GroupSettings settings = new GroupSettings();

        public UltraExplorerBarGroup()
        {
            Visible = true;
        }

        public string Key { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
        public UltraExplorerBarContainerControl Container { get; set; }
        public GroupSettings Settings { get { return settings; } }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();

        public UltraExplorerBarGroup this[int index] { get { return list[index]; } }

        public UltraExplorerBarGroup this[string key] { get { return list.FirstOrDefault(g => g.Key == key); } }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            list.AddRange(groups);
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup group)
        {
            Group = group;
        }

        public UltraExplorerBarGroup Group { get; private set; }
    }

    public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly GroupsCollection groups = new GroupsCollection();
        private readonly GroupSettings groupSettings = new GroupSettings();

        public GroupsCollection Groups { get { return groups; } }
        public GroupSettings GroupSettings { get { return groupSettings; } }
        public UltraExplorerBarGroup ActiveGroup { get; set; }
        public UltraExplorerBarGroup SelectedGroup { get { return ActiveGroup; } }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public bool NavigationAllowGroupReorder { get; set; }
        public int NavigationCurrentGroupAreaMinHeight { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public UltraExplorerBarStyle Style { get; set; }
        public bool UseAppStyling { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
