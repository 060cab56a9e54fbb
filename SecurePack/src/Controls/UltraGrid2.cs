using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SecurePack.Logic;

namespace SecurePack.Controls {
    public partial class UltraGrid2 : Infragistics.Win.UltraWinGrid.UltraGrid {
    }
}
