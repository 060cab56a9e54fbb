/*
 * A labelled drop-down that binds integer–text pairs to an Infragistics combo editor and exposes
 * the choice as an integer Value or as its display text. Callers load items through the
 * _SetCustomDataSource overloads, which funnel into the list-pair overload or into
 * _ClearDataSource, and each load resets m_Validity and recolours the editor. Each change of the
 * inner editor's value runs IsValid and SetBackColor before SelectionChanged is raised, so
 * subscribers already see the new colour. Layout properties rerun NastavGrafiku, Required restyles
 * the caption font, and the value -1 stands for no choice throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace SecurePack.Controls {
	public partial class ComboEditor : UserControl {

        /// <summary>
        /// Written by IsValid and by both data-loading methods; a fresh load sets it to !Required.
        /// </summary>
        private bool m_Validity = false;
        /// <summary>
        /// Background captured in the constructor and restored by SetBackColor whenever the control
        /// is not Required.
        /// </summary>
        private Color m_oOriginalColor;
        private bool m_FreeText = false;
        private bool m_Required = false;
        private bool m_TextPortionEditable = false;
        /// <summary>
        /// Background used while the inner editor is read-only; SetBackColor applies it last, so it
        /// overrides the required colours.
        /// </summary>
        private Color m_oReadOnlyColor = SystemColors.Control;
        private bool m_ReadOnly = false;
        private bool m_Disabled = false;
        private bool m_AlignmentRight = true;
        private bool m_HorizontalOrientation = false;
        /// <summary>
        /// Used by NastavGrafiku only in horizontal layout, where the combo starts at this width
        /// plus 3 pixels.
        /// </summary>
        private int m_LabelWidth = 100;

        public event EventHandler<EventArgs> SelectionChanged;
        /// <summary>
        /// Suppressed in design mode, so handlers attached in the designer do not fire while the
        /// form is edited.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs e){
            if (this.DesignMode) return;
            if (SelectionChanged != null) {
                SelectionChanged(this, e);
            }
        }

        public event EventHandler<EventArgs> FlagValueEditableChanged;
        /// <summary>
        /// Raised from the ReadOnly setter after the colour update; suppressed in design mode like
        /// SelectionChanged.
        /// </summary>
        protected virtual void OnFlagValueEditableChanged(EventArgs e){
            if (this.DesignMode) return;
            if (FlagValueEditableChanged != null) {
                FlagValueEditableChanged(this, e);
            }
        }

        public event EventHandler<System.ComponentModel.CancelEventArgs> BeforeDropDown;
        /// <summary>
        /// Unlike the other two events this one also fires in design mode; the same CancelEventArgs
        /// instance travels back to the inner editor, so a handler that sets Cancel stops the list
        /// from opening.
        /// </summary>
        protected virtual void OnBeforeDropDown(System.ComponentModel.CancelEventArgs e){
            if (BeforeDropDown != null) {
                BeforeDropDown(this, e);
            }
        }

		public ComboEditor() {
			InitializeComponent();

            // Set before the SMainForm check so the draw filter is applied even when the
            // constructor stops early.
            ultraComboEditor1.DrawFilter = SecurePack.Logic.AppUITweaks.HideFocusRect;

            // When SMainForm._Instance is null the layout, colour capture and validation below are
            // skipped, leaving m_oOriginalColor at its default.
            if (SMainForm._Instance==null) {
                return;
            }

            ultraComboEditor1.DropDownStyle = DropDownStyle.DropDownList;
            NastavGrafiku();
            // Captured after NastavGrafiku and before SetBackColor, which overwrites
            // Appearance.BackColor; reversing the order would store a red or green colour as the
            // original.
            m_oOriginalColor = ultraComboEditor1.Appearance.BackColor;
            IsValid();
            SetBackColor();
		}

        /// <summary>
        /// Binding row for the combo; the property names Value and Text must match the
        /// DisplayMember and ValueMember strings set in the loading methods, or binding breaks.
        /// </summary>
        private class MyDsObj {
            private int value = 0;
            private string text = "";
            public MyDsObj(int value, string text) {
                this.value = value;
                this.text = text;
            }

            public int Value { get { return this.value; } }
            public string Text { get { return this.text; } }
        }

        /// <summary>
        /// Required controls turn ValidGreen when a non -1 item is selected and InvalidRed
        /// otherwise; optional ones get m_oOriginalColor back. The read-only check runs last so
        /// read-only always wins over the required colours.
        /// </summary>
        private void SetBackColor() {
            if (m_Required) {
                if (ultraComboEditor1.SelectedItem != null && ((int)ultraComboEditor1.SelectedItem.DataValue != -1)) {
                    ultraComboEditor1.Appearance.BackColor = Colors.ValidGreen;
                }
                else {
                    ultraComboEditor1.Appearance.BackColor = Colors.InvalidRed;
                }
            }
            else {
                ultraComboEditor1.Appearance.BackColor = m_oOriginalColor;
            }
            if (ultraComboEditor1.ReadOnly) {
                ultraComboEditor1.Appearance.BackColor = m_oReadOnlyColor;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public int Value {
            get {
                // No selection reads as -1, the same value as the "-- nezadáno --" item, so
                // callers cannot tell the two apart.
                if (ultraComboEditor1.SelectedItem == null) return -1;
                return Convert.ToInt32(ultraComboEditor1.SelectedItem.DataValue);
            }
            set {
                // With an empty list the setter does nothing and the current value is kept.
                if (ultraComboEditor1.Items.Count > 0) {
                    // The first item whose DataValue converts to the requested integer is
                    // selected; e.g. items -1, 5, 7 and value 7 select the third item.
                    foreach (ValueListItem item in ultraComboEditor1.Items) {
                        if (Convert.ToInt32(item.DataValue) == value) {
                            ultraComboEditor1.SelectedItem = item;
                            return;
                        }
                    }
                    // No matching item clears the selection instead of keeping the previous one.
                    ultraComboEditor1.Value = null;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public string Value_text {
            get {
                // In editable mode the raw typed text is returned, even if it matches no item.
                if(m_TextPortionEditable){
                    return this.ultraComboEditor1.Text;
                }
                if (ultraComboEditor1.SelectedItem == null) return null;
                return ultraComboEditor1.SelectedItem.DisplayText;
            }
            set {
                // Matching is an exact, case-sensitive comparison of display text; the first match
                // wins.
                foreach (ValueListItem item in ultraComboEditor1.Items) {
                    if (item.DisplayText == value) {
                        ultraComboEditor1.SelectedItem = item;
                        return;
                    }
                }
                // Unmatched text is written into the editor only when FreeText is set; otherwise
                // the selection is cleared.
                if (this.FreeText) {
                    ultraComboEditor1.Text = value;
                    return;
                }


                ultraComboEditor1.SelectedIndex = -1;

            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Text nad comboboxem")]
        [System.ComponentModel.Category("_ComboEditor")]
        [DefaultValue("")]
        public string LabelText {
            get {
                return ultraLabel1.Text;
            }
            set {
                ultraLabel1.Text = value;
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Flag zda se do textové části může dát položka která není v seznamu")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool FreeText {
            get {
                return m_FreeText;
            }
            set {
                m_FreeText = value;
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Flag zda musí být v controlu zadána hodnota")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool Required {
            get {
                return m_Required;
            }
            set {
                m_Required = value;
                // The caption becomes bold when required and regular otherwise, built from the
                // label's current font.
                SetCaptionFont();
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Povolit editaci zobrazeneho textu")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool TextPortionEditable {
            get {
                // The field is resynchronised from the editor's DropDownStyle on every read, so
                // the style, not the stored flag, is authoritative.
                if (ultraComboEditor1.DropDownStyle == DropDownStyle.DropDown) {
                    m_TextPortionEditable = true;
                }
                else {
                    m_TextPortionEditable = false;
                }
                return m_TextPortionEditable;
            }
            set {
                m_TextPortionEditable = value;
                if (m_TextPortionEditable == true) {
                    ultraComboEditor1.DropDownStyle = DropDownStyle.DropDown;
                }
                else {
                    ultraComboEditor1.DropDownStyle = DropDownStyle.DropDownList;
                }   
            }
        }

        /// <summary>
        /// Zapne do combo boxu data v podobe textu, cislo se prirazuje poradove
        /// </summary>
        /// <param name="texts">Lidske texty z nichz se bude delat DataSource</param>
        /// <param name="add_item_unspecified">Zda se ma do seznamu pridat "-- nezadano --"</param>
        public void _SetCustomDataSource(List<String> texts, bool add_item_unspecified) {
            // Values are the list positions; e.g. texts "A", "B", "C" bind as 0, 1, 2.
            List<int> values = new List<int>();
            if (texts != null) {
                for (int i = 0; i < texts.Count; i++) {
                    values.Add(i);
                }    
            }
            
            this._SetCustomDataSource(values, texts, add_item_unspecified);

        }

        /// <summary>
        /// Zapne do combo boxu data v podobe klic a text, kde klic je Int32.
        /// </summary>
        /// <param name="data">Dictionary, kde Key==Value pro vybrany item v combo boxu a Value== Text pro combo box</param>
        /// <param name="add_item_unspecified">Zda se ma do seznamu pridat "-- nezadano --"</param>
        public void _SetCustomDataSource(Dictionary<int, string> data, bool add_item_unspecified) {
            List<int> values = new List<int>();
            List<string> texts = new List<string>();

            // An empty dictionary goes to _ClearDataSource(false), so no unspecified item is added
            // even when requested.
            if(data!=null && data.Count==0){
                this._ClearDataSource(false);
                return;
            }

            if (data != null && data.Count > 0) {
                // Keys and texts are copied in dictionary enumeration order into two parallel
                // lists.
                foreach(KeyValuePair<int, string> entry in data){
                    values.Add(entry.Key);
                    texts.Add(entry.Value);
                }
            }
            else {
                // A null dictionary passes nulls, which the list-pair overload treats as no data.
                values = null;
                texts = null;
            }

            this._SetCustomDataSource(values, texts, add_item_unspecified);
            
        }


        /// <summary>
        /// Zapne do combo boxu data v podobe dvou seznamu, kde jeden je cisla a druhej je text.
        /// </summary>
        /// <param name="values">Int32 Lit</param>
        /// <param name="texts">String List</param>
        /// <param name="add_item_unspecified">Zda se ma do seznamu pridat "-- nezadano --"</param>
        public void _SetCustomDataSource(List<int> values, List<string> texts, bool add_item_unspecified) {
            // Items are cleared first in every branch; for null lists or unequal counts only the
            // value is cleared afterwards and DataSource is not reassigned.
            ultraComboEditor1.Items.Clear();
            List<MyDsObj> ds = new List<MyDsObj>();
            if (values != null && texts != null) {
                if (values.Count == texts.Count) {
                    for (int i = 0; i < values.Count; i++) {
                        ds.Insert(i, new MyDsObj(values[i], texts[i]));
                    }
                    if (add_item_unspecified) {
                        // The unspecified row is added only when -1 is not already a value, so
                        // there is never a second -1. E.g. values 5, 7 with the flag bind as -1,
                        // 5, 7.
                        if (!values.Contains(-1)) {
                            ds.Insert(0, new MyDsObj(-1, "-- nezadáno --"));
                        }
                    }
                    // DisplayMember and ValueMember are set before DataSource so the new list
                    // binds to the MyDsObj properties.
                    ultraComboEditor1.DisplayMember = "Text";
                    ultraComboEditor1.ValueMember = "Value";
                    ultraComboEditor1.DataSource = ds;
                }
                else {
                    ultraComboEditor1.Value = null;
                }
            }
            else {
                ultraComboEditor1.Value = null;
            }
            // A reload with no selection counts as valid only for an optional control.
            m_Validity = !this.Required;
            SetBackColor();
        }


        /// <summary>
        /// Inicializuje combo box bez dat.
        /// </summary>
        /// <param name="add_item_unspecified">Zda se ma do seznamu pridat "-- nezadano --"</param>
        public void _ClearDataSource(bool add_item_unspecified) {
            ultraComboEditor1.Items.Clear();
            List<MyDsObj> ds = new List<MyDsObj>();
            if (add_item_unspecified) {
                // With the flag the bound list holds just the -1 row; without it the list is
                // empty.
                ds.Insert(0, new MyDsObj(-1, "-- nezadáno --"));

            }
            ultraComboEditor1.DisplayMember = "Text";
            ultraComboEditor1.ValueMember = "Value";
            ultraComboEditor1.DataSource = ds;
            // The value is cleared after binding, so even the unspecified row starts unselected.
            ultraComboEditor1.Value = null;
            m_Validity = !this.Required;
            SetBackColor();
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Hodnota editovatelna uzivatelem")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool ReadOnly {
            get {
                // The getter reads the inner editor's state, so the field follows ReadOnly changes
                // made directly on the editor.
                m_ReadOnly = ultraComboEditor1.ReadOnly;
                return m_ReadOnly;
            }
            set {
                m_ReadOnly = value;
                ultraComboEditor1.ReadOnly = m_ReadOnly;
                // Recolouring runs before the event, so handlers see the read-only colour already
                // applied.
                SetBackColor();
                OnFlagValueEditableChanged(EventArgs.Empty);
            }
        }
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("disabled")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool Disabled {
            get {
                // The property is the inverse of the inner editor's Enabled, reread on every get.
                m_Disabled = !ultraComboEditor1.Enabled;
                return m_Disabled;
            }
            set {
                m_Disabled= value;
                // Only the inner editor is disabled; the caption label stays enabled.
                ultraComboEditor1.Enabled = !value;
            }
        }
        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Zarovnat titulek doprava")]
        [DefaultValue(true)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool AlignmentRight {
            get {
                return m_AlignmentRight;
            }
            set {
                m_AlignmentRight = value;
                NastavGrafiku();
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Umístit titulek na stejnou úroveň jako ostatní komponenty")]
        [DefaultValue(false)]
        [System.ComponentModel.Category("_ComboEditor")]
        public bool HorizontalOrientation {
            get {
                return m_HorizontalOrientation;
            }
            set {
                m_HorizontalOrientation = value;
                NastavGrafiku();
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Šířka titulku")]
        [DefaultValue(100)]
        [System.ComponentModel.Category("_ComboEditor")]
        public int LabelWidth {
            get {
                return m_LabelWidth;
            }
            set {
                m_LabelWidth = value;
                NastavGrafiku();
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Šířka celé komponenty")]
        [DefaultValue(200)]
        [System.ComponentModel.Category("_ComboEditor")]
        public int ControlWidth {
            get {
                // A plain proxy for Width; resizing does not rerun NastavGrafiku, but the designer
                // anchors the combo left and right so it stretches with the control.
                return this.Width;
            }
            set {
                this.Width = value;
            }
        }

        [Localizable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Description("Výška celé komponenty")]
        [DefaultValue(43)]
        [System.ComponentModel.Category("_ComboEditor")]
        public int ControlHeight {
            get {
                return this.Height;
            }
            set {
                this.Height = value;
            }
        }

        private void SetCaptionFont() {
            if (Required) {
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, FontStyle.Bold);
            }
            else {
                ultraLabel1.Font = new System.Drawing.Font(ultraLabel1.Font, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Horizontal layout is one row 21 pixels high: the label takes LabelWidth and the combo
        /// fills the rest after a 3-pixel gap. E.g. Width 200 and LabelWidth 100 put the combo at
        /// left 103 with width 97. Vertical layout is 43 pixels high, with the label on top and the
        /// combo full width at top 22.
        /// </summary>
        private void NastavGrafiku() {
            if (HorizontalOrientation) {
                this.Height = 21;
                ultraLabel1.Height = this.Height;
                ultraLabel1.Width = this.LabelWidth;
                // AlignmentRight affects only horizontal layout; vertical layout always
                // left-aligns the caption at the bottom.
                ultraLabel1.Appearance.TextHAlign = AlignmentRight ? Infragistics.Win.HAlign.Right : Infragistics.Win.HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                ultraLabel1.Top = 0;
                ultraLabel1.Left = 0;
                ultraComboEditor1.Top = 0;
                ultraComboEditor1.Left = this.LabelWidth + 3;
                ultraComboEditor1.Width = this.Width - ultraComboEditor1.Left;
            }
            else {
                this.Height = 43;
                ultraLabel1.Height = 21;
                ultraLabel1.Width = this.Width;
                ultraLabel1.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                ultraLabel1.Appearance.TextVAlign = Infragistics.Win.VAlign.Bottom;
                ultraLabel1.Top = 0;
                ultraLabel1.Left = 0;
                ultraComboEditor1.Top = 22;
                ultraComboEditor1.Left = 0;
                ultraComboEditor1.Width = this.Width;                
            }
        }

        /// <summary>
        /// A required control is valid only when the value converts to an integer above zero, so a
        /// bound value of 0, such as the first item of the texts-only overload, counts as invalid
        /// here while SetBackColor shows it green.
        /// </summary>
        private bool IsValid() {
            bool isValid = true;

            if (this.Required) {
                isValid = isValid && (ultraComboEditor1.Value != null && Convert.ToInt32(ultraComboEditor1.Value)>0);
            }

            m_Validity = isValid;
            return isValid;
        }

        /// <summary>
        /// Runs on Load to recolour after designer-set properties such as Required and ReadOnly are
        /// applied.
        /// </summary>
        private void RComboEditor_Load(object sender, EventArgs e) {
            IsValid();
            SetBackColor();
        }

        private void ultraComboEditor1_ValueChanged(object sender, EventArgs e) {
            // Validation and colour run before SelectionChanged so handlers see the updated state.
            IsValid();
            SetBackColor();
            OnSelectionChanged(e);
        }

        private void ultraComboEditor1_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e) {
            OnBeforeDropDown(e);
        }
        /// <summary>
        /// Nastavi focus do komponenty
        /// </summary>
        public void SetInputFocus() {
            // Focus goes to the inner editor rather than the user control itself.
            this.ultraComboEditor1.Select();
        }
	}
}
