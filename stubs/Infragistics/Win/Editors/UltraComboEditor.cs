// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers: the
// combo editor of namespace Infragistics.Win.UltraWinEditors on a Windows Forms ComboBox. Its items
// are value list items, filled by the program or built from a bound list; in the checked-list mode
// picking an item toggles its check box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class CheckedListSettings
    {
        private CheckStyle checkBoxStyle;

        internal event EventHandler Changed;

        public CheckStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set
            {
                checkBoxStyle = value;
                if (Changed != null) Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// EditorValueSource and ItemCheckArea are only stored in this stub, so Value returns the
        /// checked items whenever CheckBoxStyle is CheckBox and only picking an item toggles it,
        /// while Infragistics takes the checked items as the value only when EditorValueSource asks
        /// for them and lets ItemCheckArea choose where a click toggles.
        /// </summary>
        public EditorWithComboValueSource EditorValueSource { get; set; }

        public ItemCheckArea ItemCheckArea { get; set; }
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private readonly CheckedListSettings checkedListSettings = new CheckedListSettings();
        private DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
        private object dataSource;
        private string displayMember, valueMember;
        private bool readOnly, filling, toggling;
        private int readOnlyIndex = -1;

        public UltraComboEditor()
        {
            appearance = new AppearanceBinding(this, null);
            items.Changed += delegate { FillItems(); };
            checkedListSettings.Changed += delegate { if (IsCheckedList) base.DropDownStyle = ComboBoxStyle.DropDownList; };
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        public new ValueListItemsCollection Items { get { return items; } }

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public new AutoCompleteMode AutoCompleteMode
        {
            get
            {
                return base.AutoCompleteMode == System.Windows.Forms.AutoCompleteMode.SuggestAppend ? Infragistics.Win.AutoCompleteMode.SuggestAppend
                    : base.AutoCompleteMode == System.Windows.Forms.AutoCompleteMode.Suggest ? Infragistics.Win.AutoCompleteMode.Suggest : Infragistics.Win.AutoCompleteMode.None;
            }
            set
            {
                // The source goes first: a drop-down list completes only from its items.
                if (value == Infragistics.Win.AutoCompleteMode.None || value == Infragistics.Win.AutoCompleteMode.Default)
                {
                    base.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
                    base.AutoCompleteSource = AutoCompleteSource.None;
                }
                else
                {
                    base.AutoCompleteSource = AutoCompleteSource.ListItems;
                    base.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend : System.Windows.Forms.AutoCompleteMode.Suggest;
                }
            }
        }

        /// <summary>
        /// A list whose elements become the items, their DisplayMember and ValueMember properties
        /// giving the texts and values.
        /// </summary>
        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; BuildItemsFromDataSource(); }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; BuildItemsFromDataSource(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; BuildItemsFromDataSource(); }
        }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>
        /// The selected item's data value; in the checked-list mode the checked items' values; with a
        /// free-text drop-down the typed text when no item matches.
        /// </summary>
        public object Value
        {
            get
            {
                if (IsCheckedList) return CheckedItems.Select(i => i.DataValue).ToList();
                if (SelectedItem != null) return SelectedItem.DataValue;
                if (dropDownStyle != Infragistics.Win.DropDownStyle.DropDownList && !string.IsNullOrEmpty(Text)) return Text;
                return null;
            }
            set
            {
                ValueListItem match = value == null ? null : items.FirstOrDefault(i => Equals(i.DataValue, value) || (i.DataValue != null && i.DataValue.ToString() == value.ToString()));
                if (match != null)
                    SelectedItem = match;
                else
                {
                    SelectedIndex = -1;
                    if (dropDownStyle != Infragistics.Win.DropDownStyle.DropDownList) Text = value == null ? string.Empty : value.ToString();
                }
            }
        }

        public event EventHandler ValueChanged;

        public event EventHandler AfterCloseUp;

        public event CancelEventHandler BeforeDropDown;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; readOnlyIndex = SelectedIndex; }
        }

        public CheckedListSettings CheckedListSettings { get { return checkedListSettings; } }

        public IEnumerable<ValueListItem> CheckedItems { get { return items.Where(i => i.CheckState == CheckState.Checked).ToList(); } }

        /// <summary>
        /// Sets the check state of every item.
        /// </summary>
        public void SetCheckState(CheckState checkState)
        {
            foreach (ValueListItem item in items) item.CheckState = checkState;
        }

        /// <summary>
        /// DropDownResizeHandleStyle, DisplayStyle, TextRenderingMode and DrawFilter are only
        /// stored in this stub, so the drop-down has no resize handle whatever the setting and
        /// painting never calls the filter, unlike in Infragistics.
        /// </summary>
        public DropDownResizeHandleStyle DropDownResizeHandleStyle { get; set; }

        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        public IUIElementDrawFilter DrawFilter { get; set; }

        private bool IsCheckedList { get { return checkedListSettings.CheckBoxStyle == CheckStyle.CheckBox; } }

        private void BuildItemsFromDataSource()
        {
            var list = dataSource as IEnumerable;
            if (list == null) return;
            var built = new List<ValueListItem>();
            foreach (object element in list)
            {
                built.Add(new ValueListItem(Member(element, valueMember), Convert.ToString(Member(element, displayMember))));
            }
            filling = true;
            items.Clear();
            filling = false;
            items.AddRange(built.ToArray());
        }

        private static object Member(object element, string member)
        {
            if (string.IsNullOrEmpty(member)) return element;
            PropertyDescriptor property = TypeDescriptor.GetProperties(element).Find(member, true);
            return property != null ? property.GetValue(element) : element;
        }

        private void FillItems()
        {
            if (filling) return;
            BeginUpdate();
            base.Items.Clear();
            foreach (ValueListItem item in items)
            {
                base.Items.Add(item);
                item.CheckStateChanged -= OnItemCheckStateChanged;
                item.CheckStateChanged += OnItemCheckStateChanged;
            }
            EndUpdate();
        }

        private void OnItemCheckStateChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            bool editArea = e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0;
            Rectangle textBounds = e.Bounds;
            string text = null;
            if (IsCheckedList && editArea)
                text = string.Join(", ", CheckedItems.Select(i => i.DisplayText));
            else if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = (ValueListItem)base.Items[e.Index];
                if (IsCheckedList)
                {
                    ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Height - 2, e.Bounds.Height - 2,
                        item.CheckState == CheckState.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                    textBounds.X += e.Bounds.Height + 2;
                }
                text = item.ToString();
            }
            if (text != null) TextRenderer.DrawText(e.Graphics, text, e.Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (readOnly && !toggling)
            {
                if (SelectedIndex != readOnlyIndex) SelectedIndex = readOnlyIndex;
                return;
            }
            if (IsCheckedList && SelectedIndex >= 0 && !toggling)
            {
                // Picking an item toggles its check; the edit portion shows the checked items.
                toggling = true;
                ValueListItem item = SelectedItem;
                item.CheckState = item.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                SelectedIndex = -1;
                toggling = false;
            }
            base.OnSelectedIndexChanged(e);
            if (!toggling && ValueChanged != null) ValueChanged(this, e);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (ValueChanged != null && SelectedIndex < 0) ValueChanged(this, e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (BeforeDropDown != null)
            {
                var args = new CancelEventArgs();
                BeforeDropDown(this, args);
                if (args.Cancel)
                {
                    DroppedDown = false;
                    return;
                }
            }
            if (readOnly)
            {
                DroppedDown = false;
                return;
            }
            base.OnDropDown(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            if (AfterCloseUp != null) AfterCloseUp(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
