/*
 * Supplies tooltips for value-list item elements inside a list view. When the element maps to an
 * UltraListViewItem, the default tooltip info gets that item's text and is moved to the element's
 * position on screen. In every other case the default info is returned unchanged.
 * ToolTipItemCreationFilter attaches it to the elements.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System.Drawing;

namespace SecurePack.Controls {

    /// <summary>
    /// IToolTipITem implementation used to create custom tooltips.
    /// </summary>
    public class ListViewToolTipItem : IToolTipItem {

        ToolTipInfo IToolTipItem.GetToolTipInfo(
                Point mousePosition,
                UIElement element,
                UIElement previousToolTipElement,
                ToolTipInfo toolTipInfoDefault) {
            // Only show tooltips on valuelist items.
            if (element is ValueListItemUIElement) {

                // Get the context UltraListViewItem.
                UltraListViewItem item = element.GetContext(
                    typeof(UltraListViewItem)) as UltraListViewItem;

                // If we didn't find it, return the default info.
                if (item == null) {
                    return toolTipInfoDefault;
                }

                // Show the tooltip on the specified item.
                toolTipInfoDefault.ToolTipText =
                    "This is a node. It's text is: " + item.Text;

                // Set the location of the tooltip to the element
                // position on the screen.
                toolTipInfoDefault.Location =
                    ((Control)item.Control).PointToScreen(
                        element.Rect.Location);
            }

            // The same default object is returned on every path. It is changed in place only for
            // matched items.
            return toolTipInfoDefault;
        }

    }
}
