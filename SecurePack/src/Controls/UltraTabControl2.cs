/*
 * A tab control subclass that sets its draw filter to AppUITweaks.HideFocusRect on construction.
 * Every instance therefore draws with the application's shared tweak, and no form has to configure
 * it.
 */
using System.ComponentModel;

using SecurePack.Logic;

namespace SecurePack.Controls
{
    public class UltraTabControl2 : Infragistics.Win.UltraWinTabControl.UltraTabControl
    {
        public UltraTabControl2()
        {
            // nastaveni nase UI
            this.DrawFilter = AppUITweaks.HideFocusRect;
        }

        #region Designer Support

        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Designer Support

    }
}
