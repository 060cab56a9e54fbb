// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// element tree a control is drawn from, the creation and draw filters and tool tip items the
// program implements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// One rectangle of a control's surface with the object it shows (its context).
    /// </summary>
    public class UIElement
    {
        private readonly UIElementsCollection childElements = new UIElementsCollection();
        private readonly object context;
        private readonly Control control;

        public UIElement(UIElement parent)
            : this(parent, null, null)
        {
        }

        internal UIElement(UIElement parent, Control control, object context)
        {
            Parent = parent;
            this.control = control;
            this.context = context;
        }

        public UIElement Parent { get; private set; }

        public UIElementsCollection ChildElements { get { return childElements; } }

        public Rectangle Rect { get; set; }

        public virtual Rectangle RectInsideBorders { get { return Rect; } }

        /// <summary>
        /// The control this element is drawn on.
        /// </summary>
        public virtual Control Control { get { return control ?? (Parent != null ? Parent.Control : null); } }

        /// <summary>
        /// An element is made with its children (its owner builds the tree when asked for it), so
        /// there is nothing to create again.
        /// </summary>
        public void VerifyChildElements(bool recursive)
        {
        }

        /// <summary>
        /// The innermost element at the point.
        /// </summary>
        public UIElement ElementFromPoint(Point point)
        {
            foreach (UIElement child in childElements)
            {
                if (child.Rect.Contains(point)) return child.ElementFromPoint(point);
            }
            return this;
        }

        /// <summary>
        /// The object of the given type this element or one of its ancestors shows.
        /// </summary>
        public object GetContext(Type type)
        {
            for (UIElement e = this; e != null; e = e.Parent)
            {
                if (e.context != null && type.IsInstanceOfType(e.context)) return e.context;
            }
            return null;
        }

        /// <summary>
        /// Creates the child elements: by createDefault unless the creation filter takes that
        /// over, then the filter adds to them.
        /// </summary>
        internal void CreateChildElements(IUIElementCreationFilter filter, Action createDefault)
        {
            if (filter == null || !filter.BeforeCreateChildElements(this)) createDefault();
            if (filter != null) filter.AfterCreateChildElements(this);
        }

        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in childElements)
            {
                if (type.IsInstanceOfType(child)) return child;
                UIElement found = child.GetDescendant(type);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class UIElementsCollection : IEnumerable<UIElement>
    {
        private readonly List<UIElement> list = new List<UIElement>();

        public void Add(UIElement element)
        {
            list.Add(element);
        }

        public void Remove(UIElement element)
        {
            list.Remove(element);
        }

        public IEnumerator<UIElement> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A control drawn from an element tree.
    /// </summary>
    public interface IUltraControlElement
    {
        UIElement MainUIElement { get; }
    }

    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);

        bool BeforeCreateChildElements(UIElement parent);
    }

    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawFocus = 1
    }

    public struct UIElementDrawParams
    {
        /// <summary>
        /// Glyph sets for option sets and check editors; the stand-in draws the system glyphs.
        /// </summary>
        public static readonly object Office2007RadioButtonGlyphInfo = "Office2007RadioButton";

        public static readonly object Office2007CheckBoxGlyphInfo = "Office2007CheckBox";
    }

    public interface IUIElementDrawFilter
    {
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);

        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    }

    public class ToolTipInfo
    {
        public string ToolTipText { get; set; }

        public Point Location { get; set; }
    }

    public interface IToolTipItem
    {
        ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
    }

    /// <summary>
    /// The element of one value list item (in a list view's sub-item or a drop-down).
    /// </summary>
    public class ValueListItemUIElement : UIElement
    {
        internal ValueListItemUIElement(UIElement parent, object context)
            : base(parent, null, context)
        {
        }

        public IToolTipItem ToolTipItem { get; set; }
    }
}
