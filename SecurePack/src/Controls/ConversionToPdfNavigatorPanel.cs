/*
 * A user control that shows a conversion-type selection panel under a caption label and exposes
 * the selected type through _PDFConversionType. It raises NavigatorPanelInfoUpdated when the type
 * is set, changed in the child panel, reloaded from the main form's user configuration, or when
 * the control loads.
 */
using SecurePack.Controls.PDF;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurePack.Controls
{
    public class ConversionToPdfNavigatorPanel : UserControl
    {
        /// <summary>
        /// A cache only; the getter overwrites it from the child panel on each read, so the child
        /// panel holds the real value.
        /// </summary>
        private PDFConversionType m_PDFConversionType;
        private IContainer components;
        private PDFConversionTypeSelectionPanel pdfConversionTypeSelectionPanel1;
        private Label lblConversionTypeLabel;

        public event EventHandler NavigatorPanelInfoUpdated;
        protected virtual void OnNavigatorPanelInfoUpdated()
        {
            EventHandler handler = NavigatorPanelInfoUpdated;
            // Suppressed in design mode so designer hosts do not run subscriber code.
            if (handler != null && !DesignMode)
                handler(this, EventArgs.Empty);
        }

        public ConversionToPdfNavigatorPanel()
        {
            InitializeComponent();

            this.lblConversionTypeLabel.Value = string.Empty;
            // Without a main form instance, the child panel keeps its own default type.
            if (SMainForm._Instance == null)
                return;

            this.pdfConversionTypeSelectionPanel1._ConversionType = SMainForm._Instance._ConfigUser.Config.Conversion;
        }


        #region Properties 

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PDFConversionType _PDFConversionType
        {
            get
            {
                // Reading from the child panel picks up user selections even if no event was
                // handled.
                m_PDFConversionType = this.pdfConversionTypeSelectionPanel1._ConversionType;
                return m_PDFConversionType;
            }
            set 
            {
                m_PDFConversionType = value;
                this.pdfConversionTypeSelectionPanel1._ConversionType = m_PDFConversionType;
                OnNavigatorPanelInfoUpdated();
            }
        }


        #endregion Properties

        #region Event Handlers

        private void pdfConversionTypeSelectionPanel1_ConversionTypeChanged(object sender, EventArgs e)
        {
            OnNavigatorPanelInfoUpdated();
        }

        #endregion Event Handlers


        /// <summary>
        /// Re-applies the saved conversion type and notifies listeners; does nothing when no main
        /// form instance exists.
        /// </summary>
        public void _LoadSettings()
        {
            if (SMainForm._Instance != null)
            {
                this.pdfConversionTypeSelectionPanel1._ConversionType = SMainForm._Instance._ConfigUser.Config.Conversion;
                OnNavigatorPanelInfoUpdated();
            }
        }

        /// <summary>
        /// Lets listeners read the initial selection once the control is loaded.
        /// </summary>
        private void ConversionToPdfNavigatorPanel_Load(object sender, EventArgs e)
        {
            OnNavigatorPanelInfoUpdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pdfConversionTypeSelectionPanel1 = new PDFConversionTypeSelectionPanel();
            this.lblConversionTypeLabel = new Label();
            this.SuspendLayout();
            // 
            // pdfConversionTypeSelectionPanel1
            // 
            this.pdfConversionTypeSelectionPanel1.Location = new Point(12, 39);
            this.pdfConversionTypeSelectionPanel1.Margin = new Padding(4, 4, 4, 4);
            this.pdfConversionTypeSelectionPanel1.Name = "pdfConversionTypeSelectionPanel1";
            this.pdfConversionTypeSelectionPanel1.Size = new Size(287, 70);
            this.pdfConversionTypeSelectionPanel1.TabIndex = 17;
            this.pdfConversionTypeSelectionPanel1.ConversionTypeChanged += new EventHandler<EventArgs>(this.pdfConversionTypeSelectionPanel1_ConversionTypeChanged);
            // 
            // lblConversionTypeLabel
            // 
            this.lblConversionTypeLabel.AlignmentRight = false;
            this.lblConversionTypeLabel.BackColor = Color.Transparent;
            this.lblConversionTypeLabel.ControlHeight = 21;
            this.lblConversionTypeLabel.ControlWidth = 126;
            this.lblConversionTypeLabel.Emphasized = true;
            this.lblConversionTypeLabel.LabelColor = Color.Empty;
            this.lblConversionTypeLabel.LabelText = "Typ konverze:";
            this.lblConversionTypeLabel.LabelWidth = 120;
            this.lblConversionTypeLabel.Location = new Point(12, 12);
            this.lblConversionTypeLabel.Name = "lblConversionTypeLabel";
            this.lblConversionTypeLabel.Size = new Size(126, 21);
            this.lblConversionTypeLabel.TabIndex = 18;
            this.lblConversionTypeLabel.Value = "lblTextValue";
            this.lblConversionTypeLabel.ValueColor = Color.Empty;
            // 
            // ConversionToPdfNavigatorPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblConversionTypeLabel);
            this.Controls.Add(this.pdfConversionTypeSelectionPanel1);
            this.MinimumSize = new Size(220, 220);
            this.Name = "ConversionToPdfNavigatorPanel";
            this.Size = new Size(332, 389);
            this.Load += new EventHandler(this.ConversionToPdfNavigatorPanel_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
