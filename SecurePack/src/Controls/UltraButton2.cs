/*
 * Button subclass whose only added behaviour is taking the draw filter held in
 * AppUITweaks.HideFocusRect when it is constructed.
 */
using Infragistics.Win;


namespace SecurePack.Controls
{
    public class UltraButton2 : Infragistics.Win.Misc.UltraButton
    {
        public UltraButton2() : base()
        {
            // Set in the constructor so every instance, including designer-created ones, uses the
            // shared filter.
            this.DrawFilter = SecurePack.Logic.AppUITweaks.HideFocusRect;
        }

        #region Members
        System.ComponentModel.IContainer components = null;
        #endregion

        #region Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
