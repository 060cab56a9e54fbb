// Stand-in for the Infragistics WinForms suite (v12.1), written from the callers in the tree (the
// suite's own pieces 012 and 013): the editor and owner bases, the conversion direction and the pen
// input panel event arguments they name.
using System;

namespace Infragistics.Win
{
    public enum ConversionDirection { }

    public abstract class EmbeddableEditorBase
    {
    }

    public abstract class EmbeddableEditorOwnerBase
    {
        /// <summary>
        /// The object of the data source behind the owner's context.
        /// </summary>
        public virtual object GetExternalContext(object ownerContext)
        {
            return ownerContext;
        }
    }
}

namespace Infragistics.Win.Ink
{
    public class PenInputPanelClosedUpEventArgs : EventArgs
    {
    }

    public class PenInputPanelDroppingDownEventArgs : EventArgs
    {
    }
}
