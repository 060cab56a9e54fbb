/*
 * Declares the control's public surface: conversionType chooses which conversions LoadData fetches
 * and the menu wording, and a ShowDetail subscriber replaces the built-in detail dialog.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class ConversionBook : UserControl
    {
        public delegate void ShowDetailDeleagate();
        public event ShowDetailDeleagate ShowDetail;
        public Global.eConversionType conversionType { get; set; }
    }
}
