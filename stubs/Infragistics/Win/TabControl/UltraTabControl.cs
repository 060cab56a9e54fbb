// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the tab
// control of namespace Infragistics.Win.UltraWinTabControl, composed of a painted tab strip and one
// panel per tab; the controls of the shared page show on whichever tab is selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Default, Office2007, VisualStudio2005 }

    public enum UltraTabControlStyle { Default, NoBreaks, VisualStudio, Office2013, Office2010, Office2007Ribbon }

    /// <summary>
    /// Carries nothing in this stub; in Infragistics these arguments give the newly selected tab
    /// and the one selected before it.
    /// </summary>
    public class SelectedTabChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>
    /// The panel of one tab.
    /// </summary>
    public class UltraTabPageControl : Panel
    {
        internal UltraTab Tab;
    }

    /// <summary>
    /// The panel holding the controls every tab shows.
    /// </summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private UltraTabPageControl tabPage;
        private string text;
        private bool visible = true;

        public UltraTab()
        {
        }

        public UltraTab(bool isDefault)
        {
        }

        internal UltraTabControl Control;

        public string Key { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; if (Control != null) Control.Invalidate(); }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (tabPage != null) tabPage.Tab = this;
            }
        }

        /// <summary>
        /// Only this appearance's BackColor and ForeColor are used when the header is painted here;
        /// Infragistics also applies its other settings, such as its image.
        /// </summary>
        public Appearance Appearance { get; set; }

        public int Index { get { return Control != null ? Control.Tabs.IndexOf(this) : -1; } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Control != null) Control.OnTabVisibleChanged(this);
            }
        }

        public bool Selected
        {
            get { return Control != null && Control.SelectedTab == this; }
            set { if (value && Control != null) Control.SelectedTab = this; }
        }

        public bool Active
        {
            get { return Selected; }
            set { Selected = value; }
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> list = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public int Count { get { return list.Count; } }

        public UltraTab this[int index] { get { return list[index]; } }

        public UltraTab this[string key] { get { return list.FirstOrDefault(t => t.Key == key); } }

        /// <summary>
        /// The tabs, in order.
        /// </summary>
        public object[] All { get { return list.Cast<object>().ToArray(); } }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                tab.Control = owner;
                list.Add(tab);
            }
            owner.OnTabsChanged();
        }

        internal int IndexOf(UltraTab tab)
        {
            return list.IndexOf(tab);
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SharedControlsCollection
    {
        private readonly UltraTabControl owner;

        internal SharedControlsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        internal readonly List<Control> Pending = new List<Control>();

        public void AddRange(Control[] controls)
        {
            Pending.AddRange(controls);
            owner.TakeSharedControls();
        }
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;
        private readonly SharedControlsCollection sharedControls;
        private readonly List<Control> movedSharedControls = new List<Control>();
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTab selectedTab;
        private Size tabSize;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
            sharedControls = new SharedControlsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public UltraTabsCollection Tabs { get { return tabs; } }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab || (value != null && !value.Visible)) return;
                UltraTab previous = selectedTab;
                selectedTab = value;
                MoveSharedControls();
                PerformLayout();
                Invalidate();
                if (previous != null && SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs());
            }
        }

        /// <summary>
        /// Active and selected are always the same tab in this stub; in Infragistics the active
        /// tab, the one with the input focus, can differ from the selected one.
        /// </summary>
        public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set
            {
                sharedControlsPage = value;
                TakeSharedControls();
            }
        }

        public SharedControlsCollection SharedControls { get { return sharedControls; } }

        /// <summary>
        /// The size of a tab header; a zero width sizes each header to its text.
        /// </summary>
        public Size TabSize
        {
            get { return tabSize; }
            set { tabSize = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>
        /// Only stored: OnPaint draws the same flat headers whatever view style or style is set,
        /// while in Infragistics these choose the look of the tabs.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }

        public UltraTabControlStyle Style { get; set; }

        /// <summary>
        /// No close button is ever drawn or handled in this stub; in Infragistics a location of Tab
        /// puts a close button on each tab.
        /// </summary>
        public TabCloseButtonLocation CloseButtonLocation { get; set; }

        /// <summary>
        /// Never called in this stub; in Infragistics the control hands its UI elements to the draw
        /// filter, which can change or replace their drawing.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnTabsChanged();
        }

        private int StripHeight { get { return tabSize.Height > 0 ? tabSize.Height : Font.Height + 10; } }

        internal void TakeSharedControls()
        {
            if (sharedControlsPage == null) return;
            foreach (Control c in sharedControls.Pending)
            {
                if (c.Parent == null) sharedControlsPage.Controls.Add(c);
            }
            sharedControls.Pending.Clear();
            MoveSharedControls();
        }

        /// <summary>
        /// Puts the shared page's controls on the selected tab's page, in front of its own controls.
        /// </summary>
        private void MoveSharedControls()
        {
            if (sharedControlsPage == null || selectedTab == null || selectedTab.TabPage == null) return;
            movedSharedControls.AddRange(sharedControlsPage.Controls.Cast<Control>());
            foreach (Control c in movedSharedControls)
            {
                selectedTab.TabPage.Controls.Add(c);
                c.BringToFront();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            MoveSharedControls();
        }

        internal void OnTabsChanged()
        {
            if (selectedTab == null || !selectedTab.Visible) SelectFirstVisible();
            PerformLayout();
            Invalidate();
        }

        internal void OnTabVisibleChanged(UltraTab tab)
        {
            if (tab == selectedTab && !tab.Visible) SelectFirstVisible();
            PerformLayout();
            Invalidate();
        }

        private void SelectFirstVisible()
        {
            UltraTab first = tabs.FirstOrDefault(t => t.Visible);
            if (selectedTab == null)
            {
                selectedTab = first;
                MoveSharedControls();
            }
            else SelectedTab = first;
        }

        private IEnumerable<KeyValuePair<UltraTab, Rectangle>> Headers()
        {
            int x = 2;
            foreach (UltraTab tab in tabs.Where(t => t.Visible))
            {
                int width = tabSize.Width > 0 ? tabSize.Width : TextRenderer.MeasureText(tab.Text ?? string.Empty, Font).Width + 16;
                yield return new KeyValuePair<UltraTab, Rectangle>(tab, new Rectangle(x, 0, width, StripHeight));
                x += width;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var pageArea = new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));
            foreach (Control c in Controls)
            {
                var page = c as UltraTabPageControl;
                if (page != null)
                {
                    page.Bounds = pageArea;
                    page.Visible = selectedTab != null && page.Tab == selectedTab;
                }
                else if (c is UltraTabSharedControlsPage)
                {
                    c.Visible = false;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var line = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawLine(line, 0, StripHeight - 1, Width, StripHeight - 1);
                foreach (KeyValuePair<UltraTab, Rectangle> header in Headers())
                {
                    Rectangle r = header.Value;
                    bool selected = header.Key == selectedTab;
                    Appearance a = header.Key.Appearance;
                    Color back = a != null && !a.BackColor.IsEmpty ? a.BackColor : selected ? SystemColors.Window : SystemColors.Control;
                    using (var brush = new SolidBrush(back))
                        e.Graphics.FillRectangle(brush, r.X, r.Y + (selected ? 0 : 2), r.Width, r.Height - (selected ? 0 : 2));
                    e.Graphics.DrawRectangle(line, r.X, r.Y + (selected ? 0 : 2), r.Width - 1, r.Height - (selected ? 1 : 3));
                    Color fore = a != null && !a.ForeColor.IsEmpty ? a.ForeColor : ForeColor;
                    TextRenderer.DrawText(e.Graphics, header.Key.Text, Font, r, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<UltraTab, Rectangle> header in Headers())
            {
                if (header.Value.Contains(e.Location)) SelectedTab = header.Key;
            }
        }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { Default, Tab }
}
