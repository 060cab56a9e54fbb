using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;

namespace SecurePack.Logic {
    /// <summary>
    /// Removes the quick-customize button from the navigation overflow area each time that area
    /// builds its children.
    /// </summary>
    public class DisabledQuickCustomizeButtonCreationFilter : IUIElementCreationFilter {
        #region IUIElementCreationFilter Members

        void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent) {
            if (parent is NavigationOverflowButtonAreaUIElement) {
                NavigationOverflowQuickCustomizeButtonUIElement btn = (parent.GetDescendant(typeof(NavigationOverflowQuickCustomizeButtonUIElement)) as NavigationOverflowQuickCustomizeButtonUIElement);
                if (btn!=null) {
                    parent.ChildElements.Remove(btn);
                }
            }
        }

        /// <summary>
        /// false keeps the default creation of child elements; the button is removed only
        /// afterwards.
        /// </summary>
        bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent) {
            return false;
        }

        #endregion
    }


    /// <summary>
    /// Trida, ktera umoznuje konfigurovat vzhled ultratree(node images), znemoznit focus rect pro obrazky v ultratree atd.
    /// Vyuziti: napr. : https://forums.infragistics.com/forums/t/35624.aspx
    /// V tomto pripade focus rect zahazuje, pokud je setrizeno method name = NoFocusRect
    /// </summary>

    public static class AppUITweaks {
        private static NoFocusRect m_NoFocusRect;

        /// <summary>
        /// Odstrani focus rect z prvku nad kterymi trida zasahuje, viz komentar tridy AppUITweaks
        /// </summary>
        public static NoFocusRect HideFocusRect {
            // Lazily created single shared instance. There is no locking, so it is meant to be
            // used from the UI thread.
            get {
                if (m_NoFocusRect == null) m_NoFocusRect = new NoFocusRect();
                return m_NoFocusRect;

            }

        }
                 /// <summary>
                 /// Potomek tridy IUIElementDrawFilter, zajistuje zahazovani focus rectu
          /// </summary>
        public class NoFocusRect : IUIElementDrawFilter {

            #region IUIElementDrawFilter Members

            /// <summary>
            /// Vykresleni carky ramecku probehne pokud je vraceno false. Nechceme vykreslit takze return true;
            /// </summary>
            public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams) {
                /* Vraceni true -> neprovede se DrawPhase.BeforeDrawFocus*/
                return true;
            }

            /// <summary>
            /// Definujeme nad kterym prvkem zamerime vykreslovani a nad kterymi body budme zasahavat, v nasem pripade DrawPhase.BeforeDrawFocus
            /// </summary>
            public DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams) {
                // Only the BeforeDrawFocus phase is filtered. DrawElement returning true for it
                // suppresses just the focus rectangle, and everything else draws normally.
                return DrawPhase.BeforeDrawFocus;
            }

            #endregion
        }
    }


}
