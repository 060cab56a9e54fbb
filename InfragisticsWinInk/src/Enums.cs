namespace Infragistics.Win.Ink
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Ink;

    #region CommandButtonAction enumeration

    /// <summary>
    /// Members have implicit values from 0 in declaration order, so reordering them changes the
    /// stored numbers.
    /// </summary>
    internal enum CommandButtonAction
    {
        /// <summary>
        /// None is 0, so an unassigned field of this type reads as no action rather than as Undo.
        /// </summary>
        None,
        Undo,
        Redo,
        Cut,
        Copy,
        Paste,
        Commit,
        Cancel,
        InkMode,
        KeyboardMode,
        /// <summary>
        /// Send sits between KeyboardMode and Numbers, so its value is 10. Moving it would renumber
        /// Numbers and Symbols.
        /// </summary>
        Send,               
        Numbers,
        Symbols
    }
    #endregion CommandButtonAction enumeration

    #region CommandButtonDisplayStyle enumeration

    /// <summary>
    /// DisplayTextOnly is 0 and so is what an uninitialised field of this type holds.
    /// </summary>
    internal enum CommandButtonDisplayStyle
    {
        DisplayTextOnly,
        DisplayImageOnly,
        DisplayKeycode,
        DisplayKeycodeEnhanced
    }
    #endregion CommandButtonDisplayStyle enumeration

    #region CommandButtonFontSize enumeration

    /// <summary>
    /// Only two sizes exist. Small is 0 and is the default value.
    /// </summary>
    internal enum CommandButtonFontSize
    {
        Small,
        Large
    }
    #endregion // CommandButtonFontSize enumeration

    #region CommandButtonRole enumeration

    /// <summary>
    /// PerformAction is 0, so a button whose role is never set behaves as an action button rather
    /// than a simulated key.
    /// </summary>
    internal enum CommandButtonRole
    {
        PerformAction,
        SimulateKey
    }
    #endregion CommandButtonRole enumeration

    #region EditingMode enumeration

    /// <summary>
    /// FreeForm is 0 and is the value of an unset field. The trailing comma leaves room to append
    /// members without renumbering.
    /// </summary>
    internal enum EditingMode
    {
        FreeForm,
        Boxed,

    }
    #endregion EditingMode enumeration

    #region InputMode enumeration

    /// <summary>
    /// Ink is 0, so default(InputMode) selects stylus input.
    /// </summary>
    public enum InputMode
    {
        /// <summary>
        /// Characters are entered by drawing with the stylus on the input area.
        /// </summary>
		Ink,

        /// <summary>
        /// Characters are entered by tapping the keys on keyboards.
        /// </summary>
        Keyboard,

    }
    #endregion InputMode enumeration

    #region PenInputPanelClosedUpEventHandler delegate

    /// <summary>
    /// Handlers receive the typed closed-up arguments, not plain EventArgs, so subscribers must
    /// match this exact signature.
    /// </summary>
    public delegate void PenInputPanelClosedUpEventHandler(object sender, PenInputPanelClosedUpEventArgs e);
    #endregion PenInputPanelClosedUpEventHandler delegate

    #region PenInputPanelDroppingDownEventHandler delegate

    /// <summary>
    /// Handlers receive the typed dropping-down arguments. The signature must match for a method to
    /// subscribe to the dropping-down event.
    /// </summary>
    public delegate void PenInputPanelDroppingDownEventHandler(object sender, PenInputPanelDroppingDownEventArgs e);
    #endregion PenInputPanelDroppingDownEventHandler delegate

    #region PropertyIds enumeration

    /// <summary>
    /// Values start at 1, so default(PropertyIds), which is 0, matches no member and can't be
    /// mistaken for a real property. Later members take implicit values in declaration order, so
    /// add new ones only at the end to keep existing ids stable.
    /// </summary>
    public enum PropertyIds
    {
        /// <summary>
        /// The Appearance property indicates the appearance for a control.
        /// </summary>
        Appearance = 1,

        /// <summary>
        /// The Appearances property indicates the appearance holder collection for a control.
        /// </summary>
        Appearances,

        /// <summary>
        /// The InputMode property determines whether the pen input control allows users to input characters by drawing with the stylus or by tapping the keys on a keyboard.
        /// </summary>
        InputMode,

        /// <summary>        
        /// The InputModeSelectable indicates whether users can change the input mode.
        /// </summary>
        InputModeSelectable,

        /// <summary>
        /// The ShowGesturePanel property indicates whether the gesture panel will be displayed.
        /// </summary>
        ShowGesturePanel,
        /// <summary>
        /// GesturePanelAppearance get or sets the appearance of the gesture panel button area.
        /// </summary>
        GesturePanelAppearance,

        /// <summary>
        /// The InkAreaAppearance property indicates the appearance of the ink area in pen input control.
        /// </summary>
        InkAreaAppearance,

        /// <summary>
        /// The TextAreaAppearance property indicates the appearance of the recognized text area in pen input control.
        /// </summary>
        TextAreaAppearance,

        /// <summary>
        /// The TextRecognitionDelay property indicates how long in milliseconds the control will wait after the stylus stops moving before sending the ink for text recognition.
        /// </summary>
        TextRecognitionDelay,

        /// <summary>
        /// The PenThickness property indicates the size of the tip of pen.
        /// </summary>
        PenThickness,

        /// <summary>
        /// The PenPressureIgnored property indicates whether a stylus sends pressure data or the duration of time as amplitude when writing or drawing.
        /// </summary>
        PenPressureIgnored,

        /// <summary>
        /// The MaskCharacterAppearance property indicates the appearance of the common mask characters.
        /// </summary>
        MaskCharacterAppearance,
        /// <summary>
        /// The ActiveMaskCharacterAppearance property indicates the appearance of the active mask character.
        /// </summary>
        ActiveMaskCharacterAppearance,
        /// <summary>
        /// The InvalidMaskCharacterAppearance property indicates the appearence of the invalid masked character.
        /// </summary>
        InvalidMaskCharacterAppearance,

        /// <summary>
        /// Takes the implicit value 15, one after InvalidMaskCharacterAppearance (14). Inserting a
        /// member above it would shift this value.
        /// </summary>
        ShowInkButton,
    }

    #endregion PropertyIds enumeration

    #region SegmentType enumeration

    /// <summary>
    /// Text is 0 and Space is 1. Any code that stores or compares these as numbers depends on this
    /// order.
    /// </summary>
    internal enum SegmentType
    {
        Text,
        Space,
    }
    #endregion // SegmentType enumeration

    #region UltraInkProviderEventGroups enumeration

    /// <summary>
    /// Enumeration whose values can be used to indicate whether an event should be toggled for all events, for <b>Before</b> events or for <b>After</b> events.
    /// </summary>
    public enum UltraInkProviderEventGroups
    {
        /// <summary>
        /// The event setting applies to all events.
        /// </summary>
        AllEvents = 0,

        /// <summary>
        /// The event setting applies to all <b>Before</b> events.
        /// </summary>
        BeforeEvents,

        /// <summary>
        /// The event setting applies to all <b>After</b> events.
        /// </summary>
        AfterEvents,

    }

    #endregion UltraInkProviderEventGroups enumeration

    #region UltraInkProviderEventIds enumeration

    /// <summary>
    /// The list of id's for all the events provided by the UltraInkProvider object.
    /// </summary>
    public enum UltraInkProviderEventIds
    {
        /// <summary>
        /// Occurs when the mouse enters the bounds of the Element object 
        /// </summary>
		MouseEnterElement,

		/// <summary>
		/// Occurs when the mouse leaves the bounds of the Element object 
		/// </summary>
		MouseLeaveElement,

		/// <summary>
		/// Occurs before the pen input panel drops down on this control.
		/// </summary>
		PenInputPanelDroppingDown,

		/// <summary>
		/// Occurs after the pen input panel closes up on this control.
		/// </summary>
		PenInputPanelClosedUp,

		/// <summary>
		/// Do not refer to this member. It exists for internal bounds checking purposes only and its value is that of the last member of the enum
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		LastEventId = PenInputPanelClosedUp,
	}

    #endregion UltraInkProviderEventIds enumeration
}
