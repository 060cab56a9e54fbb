// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinExplorerBar, the explorer bar in the Outlook navigation pane
// style: the active group's caption over its container control, below them one large button per
// group and an overflow area with small buttons for the groups that do not fit and the
// quick-customize button. The bar is drawn from its UI elements, which pass the creation filter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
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
    /// The button of a group, in the large button area or (small) in the overflow area.
    /// </summary>
    internal class GroupButtonUIElement : UIElement
    {
        internal GroupButtonUIElement(UIElement parent, UltraExplorerBarGroup group, bool large)
            : base(parent, null, group)
        {
            Group = group;
            Large = large;
        }

        internal UltraExplorerBarGroup Group { get; private set; }

        internal bool Large { get; private set; }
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
        /// <summary>
        /// Never read in this stub: any group's container is shown when the group is active,
        /// whatever its Style. Infragistics hosts a container only for the ControlContainer style.
        /// </summary>
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarGroup
    {
        private readonly GroupSettings settings = new GroupSettings();
        private bool visible = true;

        internal UltraExplorerBar ExplorerBar;

        public string Key { get; set; }
        public string Text { get; set; }
        public UltraExplorerBarContainerControl Container { get; set; }
        public GroupSettings Settings { get { return settings; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (ExplorerBar != null) ExplorerBar.PerformLayout();
            }
        }

        /// <summary>
        /// The small header image, or the large one.
        /// </summary>
        internal Image Image
        {
            get
            {
                Appearance a = settings.AppearancesSmall.HeaderAppearance ?? settings.AppearancesLarge.HeaderAppearance;
                return a != null ? a.Image as Image : null;
            }
        }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar owner;
        private readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();

        internal GroupsCollection(UltraExplorerBar owner)
        {
            this.owner = owner;
        }

        public UltraExplorerBarGroup this[int index] { get { return list[index]; } }

        public UltraExplorerBarGroup this[string key] { get { return list.FirstOrDefault(g => g.Key == key); } }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups) group.ExplorerBar = owner;
            list.AddRange(groups);
            owner.PerformLayout();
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
        private const int HeaderHeight = 28;
        private const int LargeButtonHeight = 32;
        private const int OverflowHeight = 30;
        private const int SmallButtonWidth = 26;

        private readonly GroupsCollection groups;
        private readonly GroupSettings groupSettings = new GroupSettings();
        private UltraExplorerBarGroup activeGroup;
        private UIElement uiElement;
        private int maxLargeButtons = int.MaxValue;
        private int largeButtons;

        public UltraExplorerBar()
        {
            groups = new GroupsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public GroupsCollection Groups { get { return groups; } }
        public GroupSettings GroupSettings { get { return groupSettings; } }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        /// <summary>
        /// Never read: this stub keeps the groups in the order they were added and offers no way to
        /// reorder them. In Infragistics, true lets the user change the group order.
        /// </summary>
        public bool NavigationAllowGroupReorder { get; set; }
        public int NavigationCurrentGroupAreaMinHeight { get; set; }
        /// <summary>
        /// Never read: a right-click shows nothing in this stub, whereas Infragistics shows its
        /// default context menu when this is true.
        /// </summary>
        public bool ShowDefaultContextMenu { get; set; }
        /// <summary>
        /// Never read: this stub always lays out the Outlook navigation pane. Infragistics draws
        /// the classic explorer bar of expandable groups unless this is OutlookNavigationPane.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        /// <summary>
        /// Never read: no application style applies here, whereas Infragistics styles the control
        /// from the loaded application style when this is true.
        /// </summary>
        public bool UseAppStyling { get; set; }
        /// <summary>
        /// Never read: this stub always paints with the Office 2007 color table, whereas
        /// Infragistics picks its look from this setting.
        /// </summary>
        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public UltraExplorerBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                PerformLayout();
                Invalidate();
                if (ActiveGroupChanged != null) ActiveGroupChanged(this, new GroupEventArgs(value));
            }
        }

        /// <summary>
        /// The group whose container shows; in the navigation pane the active group.
        /// </summary>
        public UltraExplorerBarGroup SelectedGroup { get { return activeGroup; } }

        public event ActiveGroupChangedEventHandler ActiveGroupChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Places the active group's container and builds the elements: header, large buttons as
        /// many as fit above the minimum height of the group area, the overflow area with the rest.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<UltraExplorerBarGroup> shown = groups.Where(g => g.Visible).ToList();
            int fit = (Height - HeaderHeight - OverflowHeight - Math.Max(NavigationCurrentGroupAreaMinHeight, 0)) / LargeButtonHeight;
            largeButtons = Math.Max(0, Math.Min(Math.Min(shown.Count, maxLargeButtons), fit));
            int buttonsTop = Height - OverflowHeight - largeButtons * LargeButtonHeight;

            var root = new UIElement(null, this, null) { Rect = ClientRectangle };
            root.CreateChildElements(CreationFilter, () =>
            {
                for (int i = 0; i < largeButtons; i++)
                    root.ChildElements.Add(new GroupButtonUIElement(root, shown[i], true) { Rect = new Rectangle(0, buttonsTop + i * LargeButtonHeight, Width, LargeButtonHeight) });
                var overflow = new NavigationOverflowButtonAreaUIElement(root) { Rect = new Rectangle(0, Height - OverflowHeight, Width, OverflowHeight) };
                root.ChildElements.Add(overflow);
                overflow.CreateChildElements(CreationFilter, () =>
                {
                    int x = Width - SmallButtonWidth;
                    overflow.ChildElements.Add(new NavigationOverflowQuickCustomizeButtonUIElement(overflow) { Rect = new Rectangle(x, overflow.Rect.Y, SmallButtonWidth, OverflowHeight) });
                    for (int i = shown.Count - 1; i >= largeButtons; i--)
                    {
                        x -= SmallButtonWidth;
                        overflow.ChildElements.Add(new GroupButtonUIElement(overflow, shown[i], false) { Rect = new Rectangle(x, overflow.Rect.Y, SmallButtonWidth, OverflowHeight) });
                    }
                });
            });
            uiElement = root;
            // An overflow area left empty (every group large, the quick-customize button taken away) is not shown.
            UIElement overflowArea = root.GetDescendant(typeof(NavigationOverflowButtonAreaUIElement));
            if (overflowArea != null && !overflowArea.ChildElements.Any())
            {
                root.ChildElements.Remove(overflowArea);
                foreach (UIElement button in root.ChildElements) button.Rect = new Rectangle(button.Rect.X, button.Rect.Y + OverflowHeight, button.Rect.Width, button.Rect.Height);
                buttonsTop += OverflowHeight;
            }

            foreach (UltraExplorerBarGroup group in groups)
            {
                if (group.Container == null) continue;
                group.Container.Visible = group == activeGroup;
                if (group == activeGroup) group.Container.Bounds = new Rectangle(1, HeaderHeight, Math.Max(0, Width - 2), Math.Max(0, buttonsTop - HeaderHeight));
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Office2007ColorTable colors = Office2007ColorTable.Colors;
            Graphics g = e.Graphics;
            g.Clear(colors.OutlookNavPaneGroupHeaderGradientLight);
            var header = new Rectangle(0, 0, Width, HeaderHeight);
            FillGradient(g, header, false);
            if (activeGroup != null)
            {
                using (var font = new Font(Font, FontStyle.Bold))
                    TextRenderer.DrawText(g, activeGroup.Text, font, new Rectangle(6, 0, Width - 12, HeaderHeight), colors.OutlookNavPaneCurrentGroupHeaderForecolor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if (uiElement != null) DrawElements(g, uiElement);
            using (var pen = new Pen(colors.OutlookNavPaneBorder))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }

        private void DrawElements(Graphics g, UIElement parent)
        {
            foreach (UIElement element in parent.ChildElements)
            {
                Rectangle r = element.Rect;
                var button = element as GroupButtonUIElement;
                if (element is NavigationOverflowButtonAreaUIElement)
                {
                    FillGradient(g, r, false);
                }
                else if (button != null)
                {
                    FillGradient(g, r, button.Group == activeGroup);
                    Image image = button.Group.Image;
                    if (button.Large)
                    {
                        if (image != null) g.DrawImage(image, new Rectangle(r.X + 8, r.Y + (r.Height - 16) / 2, 16, 16));
                        using (var font = new Font(Font, FontStyle.Bold))
                            TextRenderer.DrawText(g, button.Group.Text, font, new Rectangle(r.X + 30, r.Y, r.Width - 34, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                    else if (image != null)
                    {
                        g.DrawImage(image, new Rectangle(r.X + (r.Width - 16) / 2, r.Y + (r.Height - 16) / 2, 16, 16));
                    }
                }
                else if (element is NavigationOverflowQuickCustomizeButtonUIElement)
                {
                    TextRenderer.DrawText(g, "\u00bb", Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                using (var pen = new Pen(Office2007ColorTable.Colors.OutlookNavPaneBorder))
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                DrawElements(g, element);
            }
        }

        private static void FillGradient(Graphics g, Rectangle r, bool selected)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Office2007ColorTable colors = Office2007ColorTable.Colors;
            Color light = selected ? Color.FromArgb(255, 243, 190) : colors.OutlookNavPaneGroupHeaderGradientLight;
            Color dark = selected ? Color.FromArgb(255, 213, 120) : colors.OutlookNavPaneGroupHeaderGradientDark;
            using (var brush = new LinearGradientBrush(r, light, dark, 90f))
                g.FillRectangle(brush, r);
        }

        /// <summary>
        /// A group button activates its group; the quick-customize button offers more or fewer large buttons.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (uiElement == null || e.Button != MouseButtons.Left) return;
            UIElement element = uiElement.ElementFromPoint(e.Location);
            var button = element as GroupButtonUIElement;
            if (button != null)
            {
                ActiveGroup = button.Group;
            }
            else if (element is NavigationOverflowQuickCustomizeButtonUIElement)
            {
                var menu = new ContextMenuStrip();
                // This stub's menu has only these two items. The Infragistics quick-customize menu
                // also offers navigation pane options and adding or removing buttons.
                menu.Items.Add(Resources.Customizer.GetString("NavigationQuickCustomizeMenu_ShowMoreButtons", "Show More Buttons"), null, delegate { maxLargeButtons = largeButtons + 1; PerformLayout(); });
                menu.Items.Add(Resources.Customizer.GetString("NavigationQuickCustomizeMenu_ShowFewerButtons", "Show Fewer Buttons"), null, delegate { maxLargeButtons = Math.Max(0, largeButtons - 1); PerformLayout(); });
                menu.Show(this, e.Location);
            }
        }
    }
}
