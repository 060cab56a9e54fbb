/*
 * A creation filter that gives every value-list item element the same lazily created
 * ListViewToolTipItem once the element's children exist. The tooltip logic therefore lives in one
 * object shared by all items. The filter does not change how child elements are built.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

namespace SecurePack.Controls {
    /// <summary>
    /// This is a UIElementCreationFilter object that we use to add
    /// our ToolTipItem to the elements as they are created.
    /// </summary>
    public class ToolTipItemCreationFilter : IUIElementCreationFilter {

        private IToolTipItem toolTipItem;

        #region IUIElementCreationFilter Members

        void IUIElementCreationFilter.AfterCreateChildElements(
            UIElement parent) {
            // Check to see if this is a ValueListItemUIElement.
            // if it is, we called our ToolTipItem property and set
            // the ToolTipItem property.
            if (parent is ValueListItemUIElement) {
                ((ValueListItemUIElement)parent).ToolTipItem =
                    this.ToolTipItem;
            }
        }

        // Note: At this point in creation, the child elements have not
        // been created so we always return false.
        bool IUIElementCreationFilter.BeforeCreateChildElements(
            UIElement parent) {
            // Returning false lets the control create the child elements itself, and
            // AfterCreateChildElements then runs on the result.
            return false;
        }

        #endregion IUIElementCreationFilter Members

        // Creates our ToolTipItem object if it has not been already
        // created.
        private IToolTipItem ToolTipItem {
            get {
                // Created on first access and reused afterwards, so all elements share one
                // instance.
                if (this.toolTipItem == null) {
                    this.toolTipItem = new ListViewToolTipItem();
                }
                return this.toolTipItem;
            }
        }


    }
}
