// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 006 and 007): the component and sub-object bases with their property change
// notices and the suite's string table.
using System;
using System.ComponentModel;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>
    /// Base of the suite's components; nothing here listens to a component's own changes.
    /// </summary>
    public abstract class UltraComponentBase : Component
    {
        protected void NotifyPropChange(Enum propId)
        {
        }

        protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
        {
        }
    }
}

namespace Infragistics.Shared
{
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChange);

    /// <summary>
    /// A property change: the object whose property changed.
    /// </summary>
    public class PropChangeInfo
    {
        public PropChangeInfo(object source)
        {
            Source = source;
        }

        public object Source { get; private set; }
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
            if (SubObjectPropChanged != null) SubObjectPropChanged(new PropChangeInfo(this));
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
    /// The suite's string table; the pieces here ship no strings, so a name stands for itself.
    /// </summary>
    public static class SR
    {
        public static string GetString(string name)
        {
            return name;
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
}
