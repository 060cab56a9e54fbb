// Stand-in for the Infragistics WinForms suite (v12.1), written from the program's callers:
// namespace Infragistics.Win.UltraWinSchedule (the calendar combo) on a Windows Forms DateTimePicker.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule
{
    public class DateButtonsCollection
    {
        private readonly List<DateButton> list = new List<DateButton>();

        public void Add(DateButton dateButton)
        {
            list.Add(dateButton);
        }
    }

    /// <summary>
    /// A date drop-down; null shows an empty field.
    /// </summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        private readonly AppearanceBinding appearance;
        private readonly NullableDate date;
        private readonly DateButtonsCollection dateButtons = new DateButtonsCollection();

        public UltraCalendarCombo()
        {
            appearance = new AppearanceBinding(this, null);
            date = new NullableDate(this);
            Format = DateTimePickerFormat.Short;
        }

        public Appearance Appearance { get { return appearance.Appearance; } set { appearance.Appearance = value; } }

        /// <summary>
        /// The date, or null when none is chosen.
        /// </summary>
        public new object Value { get { return date.Value; } set { date.Value = value; } }

        public bool ReadOnly { get { return date.ReadOnly; } set { date.ReadOnly = value; } }

        public DateButtonsCollection DateButtons { get { return dateButtons; } }

        public int NonAutoSizeHeight { get; set; }

        public TextRenderingMode TextRenderingMode { get; set; }

        public event EventHandler AfterCloseUp;

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (date.OnPickerChanged()) base.OnValueChanged(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            if (AfterCloseUp != null) AfterCloseUp(this, eventargs);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    /// <summary>
    /// A button of the calendar drop-down (the designers add the Today button).
    /// </summary>
    public class DateButton
    {
    }
}
