/*
 * Hosts one ConversionSettingsCtrl for a single conversion type: the constructor sets the type and
 * then loads the control's values from the database. OK saves the control's changes and closes
 * with OK, while Cancel closes without saving. GetInfo reads whatever the control holds at that
 * moment.
 */
using System;
using AutorizovanaKonverze.Global;
using AutorizovanaKonverze.Global.Service;
using AutorizovanaKonverze.GUI.Controls;

namespace AutorizovanaKonverze.GUI
{
    /// <summary>
    /// Clause and evidence settings of one conversion type (ConversionSettingsCtrl), loaded from
    /// the database; OK saves them.
    /// </summary>
    public class MoreDetailsDialog : SettingsBase
    {
        private ConversionSettingsCtrl conversionSettingsCtrl;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;

        public MoreDetailsDialog(eConversionType conversionType)
        {
            InitializeComponent();
            // The type must be set before LoadFromDb, which loads the values for that type.
            conversionSettingsCtrl.conversionType = conversionType;
            conversionSettingsCtrl.LoadFromDb();
        }

        /// <summary>
        /// Returns the control's current values, whether or not OK was pressed.
        /// </summary>
        public ConversionInfo GetInfo()
        {
            return conversionSettingsCtrl.GetConversionInfo();
        }

        /// <summary>
        /// Only OK has a click handler, so closing with Cancel or Esc never saves.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            conversionSettingsCtrl.SaveChanges();
        }

        private void InitializeComponent()
        {
            this.conversionSettingsCtrl = new ConversionSettingsCtrl();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // conversionSettingsCtrl
            // 
            this.conversionSettingsCtrl.Location = new System.Drawing.Point(12, 12);
            this.conversionSettingsCtrl.Name = "conversionSettingsCtrl";
            this.conversionSettingsCtrl.Size = new System.Drawing.Size(619, 204);
            this.conversionSettingsCtrl.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(475, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(556, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Zrušit";
            // 
            // MoreDetailsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(643, 261);
            this.Controls.Add(this.conversionSettingsCtrl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "MoreDetailsDialog";
            this.Text = "Další údaje";
            this.ResumeLayout(false);
        }
    }
}
