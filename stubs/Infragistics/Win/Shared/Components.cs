// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 006 and 007): the component and sub-object bases with their property change
// notices, the localised attributes and the suite's string table.
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Shared
{
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    /// <summary>
    /// A changed property: the object, its property id and the change that caused it, if any.
    /// </summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source, Enum propId, PropChangeInfo trigger)
        {
            Source = source;
            PropId = propId;
            Trigger = trigger;
        }

        public object Source { get; private set; }

        public Enum PropId { get; private set; }

        public PropChangeInfo Trigger { get; private set; }
    }

    /// <summary>
    /// A settings object of a component; it tells its owner when a property changes.
    /// </summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }

        public event SubObjectPropChangeEventHandler SubObjectPropChanged;

        protected void NotifyPropChange(Enum propId)
        {
            if (SubObjectPropChanged != null) SubObjectPropChanged(new PropChangeInfo(this, propId, null));
        }

        protected bool ShouldSerializeTag()
        {
            return Tag != null;
        }

        public void ResetTag()
        {
            Tag = null;
        }
    }

    /// <summary>
    /// The suite's string table; a customised string stands for its name, other names for themselves.
    /// </summary>
    public static class SR
    {
        private static readonly ResourceCustomizer customizer = new ResourceCustomizer();

        public static ResourceCustomizer Customizer { get { return customizer; } }

        public static string GetString(string name)
        {
            return customizer.GetString(name, name);
        }

        public static string GetString(string name, params object[] args)
        {
            return string.Format(GetString(name), args);
        }

        public static object GetObject(string name)
        {
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string id)
            : base(id)
        {
        }

        public override string Description { get { return SR.GetString(DescriptionValue); } }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string id)
            : base(id)
        {
        }

        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value);
        }
    }

    /// <summary>
    /// The designer's About box; there is no designer here.
    /// </summary>
    public class AboutDialogEditor : UITypeEditor
    {
    }
}

namespace Infragistics.Win
{
    using Infragistics.Shared;

    /// <summary>
    /// A component of the suite; it tells listeners when one of its properties changes.
    /// </summary>
    public abstract class UltraComponentBase : Component
    {
        public event SubObjectPropChangeEventHandler PropertyChanged;

        protected void NotifyPropChange(Enum propId)
        {
            NotifyPropChange(propId, null);
        }

        protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
        {
            if (PropertyChanged != null) PropertyChanged(new PropChangeInfo(this, propId, trigger));
        }
    }
}
