/*
 * Option set offering the two PDF converters, with the enum values themselves as item data and
 * their descriptions as the shown text. _ConversionType reads and writes the option set's value,
 * and each change of that value raises ConversionTypeChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurePack.Controls.PDF
{
    /// <summary>
    /// Choice of the program that converts documents to PDF: Microsoft Office or OpenOffice.
    /// </summary>
    public class PDFConversionTypeSelectionPanel : UserControl
    {
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optConversionType;

        public event EventHandler<EventArgs> ConversionTypeChanged;

        public PDFConversionTypeSelectionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// None while no converter is chosen.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFConversionType _ConversionType
        {
            // A null value (nothing ticked) reads as None; otherwise the item data casts straight
            // to the enum.
            get { return optConversionType.Value == null ? PDFConversionType.None : (PDFConversionType)optConversionType.Value; }
            set { optConversionType.Value = value; }
        }

        private void optConversionType_ValueChanged(object sender, EventArgs e)
        {
            if (ConversionTypeChanged != null)
                ConversionTypeChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.optConversionType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.optConversionType)).BeginInit();
            this.SuspendLayout();
            // 
            // optConversionType
            // 
            this.optConversionType.BackColor = System.Drawing.Color.Transparent;
            this.optConversionType.BackColorInternal = System.Drawing.Color.Transparent;
            this.optConversionType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optConversionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optConversionType.Items.Add(PDFConversionType.MSOffice, PDFConversionType.MSOffice.ToStringDescription());
            this.optConversionType.Items.Add(PDFConversionType.OpenOffice, PDFConversionType.OpenOffice.ToStringDescription());
            this.optConversionType.ItemSpacingVertical = 10;
            this.optConversionType.Location = new System.Drawing.Point(0, 0);
            this.optConversionType.Name = "optConversionType";
            this.optConversionType.Size = new System.Drawing.Size(287, 70);
            this.optConversionType.TabIndex = 0;
            this.optConversionType.ValueChanged += new System.EventHandler(this.optConversionType_ValueChanged);
            // 
            // PDFConversionTypeSelectionPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.optConversionType);
            this.Name = "PDFConversionTypeSelectionPanel";
            this.Size = new System.Drawing.Size(287, 70);
            ((System.ComponentModel.ISupportInitialize)(this.optConversionType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
