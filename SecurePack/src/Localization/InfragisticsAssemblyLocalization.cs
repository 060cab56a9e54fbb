using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Printing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;

namespace SecurePack.Localization
{
    /// <summary>
    /// Lokalizace řetězců, jenž obsahují části assembly Infragistics.
    /// </summary>
    public static class InfragisticsAssemblyLocalization
    {
        /// <summary>
        /// Holds whichever customizer the current method works on; each method reassigns it before
        /// its first call, so the four methods may run in any order, but not on several threads at
        /// once.
        /// </summary>
        private static Infragistics.Shared.ResourceCustomizer rc;

        /// <summary>
        /// Lokalizuje všechny řetězce, obsahující části assembly Infragistics.
        /// </summary>
        public static void LocalizeAllResourceStrings()
        {
            // Every replacement here is global to its assembly, so this should run once at
            // startup, before the first grid, preview, toolbar or navigation bar is created; a
            // control built earlier may already show the built-in texts.
            LocalizeResourceStrings_WinGrid();
            LocalizeResourceStrings_WinPrintPreviewDialog();
            LocalizeResourceStrings_WinToolbarsManager();
            LocalizeResourceStrings_WinExplorerBar();
        }

        /// <summary>
        /// Lokalizuje řetězce, obsahující UltraGridy, používaných v aplikaci
        /// </summary>
        private static void LocalizeResourceStrings_WinGrid()
        {
            // Each Infragistics assembly has its own customizer, and a key only takes effect on
            // the customizer of the assembly that defines it. Putting a grid key on the printing
            // customizer would leave the grid untranslated.
            rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            // Keys must match the resource names of the library exactly. A misspelled key adds
            // nothing visible and leaves the built-in text in place.
            rc.SetCustomizedString("ColumnChooserButtonToolTip", "Klikněte zde pro výběr zobrazených sloupců.");
            rc.SetCustomizedString("FilterClearButtonToolTip_RowSelector", "Klikněte zde pro zrušení všech filtrovacích kritérií.");
            // The {0} placeholder is filled by the grid with the column caption, for example
            // "Klikněte zde pro zrušení filtrovacích kritérií pro sloupec: Název." A translation
            // must keep the placeholder or the column name is lost.
            rc.SetCustomizedString("FilterClearButtonToolTip_FilterCell", "Klikněte zde pro zrušení filtrovacích kritérií pro sloupec: {0}.");
            rc.SetCustomizedString("RowFilterDropDownNonBlanksItem", "(Neprázdné)");
            rc.SetCustomizedString("RowFilterDropDownCustomItem", "(Vlastní)");
            rc.SetCustomizedString("RowFilterDropDownBlanksItem", "(Prázdné)");
            rc.SetCustomizedString("RowFilterDropDownEquals", "Rovná se");
            rc.SetCustomizedString("RowFilterDropDownGreaterThan", "Větší než");
            rc.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", "Větší než nebo rovno");
            rc.SetCustomizedString("RowFilterDropDownLessThan", "Menší než");
            rc.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", "Menší než nebo rovno");
            rc.SetCustomizedString("RowFilterDropDownLike", "Jako");
            rc.SetCustomizedString("RowFilterDropDownMatch", "Odpovídá regulárnímu výrazu");
            rc.SetCustomizedString("RowFilterDropDownNotEquals", "Nerovná se");
            // The grid puts the column name after this prefix, so the text ends with a colon and
            // no trailing placeholder.
            rc.SetCustomizedString("RowFilterDialogTitlePrefix", "Zadejte filtrovací kritéria pro sloupec:");
            rc.SetCustomizedString("RowFilterDropDown_Operator_Contains", "Obsahuje");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", "Neobsahuje");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", "Nekončí na");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", "Neodpovídá");
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", "Nezačíná na");
            rc.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", "Končí na");
            rc.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", "Začíná na");
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotLike", "Ne jako");
            rc.SetCustomizedString("RowFilterDialogDBNullItem", "(Nic)");
            rc.SetCustomizedString("RowFilterDialogOperandHeaderCaption", "Operand");
            rc.SetCustomizedString("RowFilterDialogOperatorHeaderCaption", "Operátor");
            rc.SetCustomizedString("RowFilterDialogBlanksItem", "(Prázdné)");
            rc.SetCustomizedString("RowFilterDialogEmptyTextItem", "(Prázdný text)");
            // The ampersand marks the next letter as the keyboard shortcut, so &Zrušit gives
            // Alt+Z. Shortcuts on one dialog should differ from each other.
            rc.SetCustomizedString("FilterDialogOkButtonText", "&OK");
            rc.SetCustomizedString("FilterDialogCancelButtonText", "&Zrušit");
            rc.SetCustomizedString("FilterDialogDeleteButtonText", "Smazat podmínku");
            rc.SetCustomizedString("FilterDialogAddConditionButtonText", "Přidat podmínku");
            // Accessible descriptions are read by screen readers and are never painted, so a
            // mistake here does not show on screen.
            rc.SetCustomizedString("FilterDialogAndRadio_AccessibleDescription", "Kombinovat podmínky s logickým A");
            rc.SetCustomizedString("FilterDialogOrRadio_AccessibleDescription", "Kombinovat podmínky s logickým NEBO");
            rc.SetCustomizedString("FilterDialogOrRadioText", "Podmínky NEBO");
            rc.SetCustomizedString("FilterDialogAndRadioText", "Podmínky A ZÁROVEŇ");
            rc.SetCustomizedString("FilterDialogOkButtonNoFiltersText", "Bez filtrů");
            rc.SetCustomizedString("GroupByBoxDefaultPrompt", "Pro seskupení dle sloupce sem přetáhněte jeho záhlaví.");
            rc.SetCustomizedString("ColumnChooserDialogCaption", "Výběr sloupců");
        }

        /// <summary>
        /// Lokalizuje řetězce, obsahující UltraPrintPreviewDialogy, používaných v aplikaci
        /// </summary>
        private static void LocalizeResourceStrings_WinPrintPreviewDialog()
        {
            // From here on, keys go to the printing assembly, which owns the print preview dialog
            // and its status bar.
            rc = Infragistics.Win.Printing.Resources.Customizer;
            rc.SetCustomizedString("PrintPreview_Tool_Snapshot_Tool_AccessibleDescription", "Uloží snímek náhledu do schránky");
            rc.SetCustomizedString("PrintPreview_Tool_Print", "Tisk");
            rc.SetCustomizedString("PrintPreview_Tool_ClosePreview", "Zavřít");
            rc.SetCustomizedString("PrintPreview_Tool_ClosePreview_AccessibleDescription", "Zavřít okno náhledu");
            rc.SetCustomizedString("PrintPreview_Tool_Continuous", "Zobrazovat stránky průběžně");
            rc.SetCustomizedString("PrintPreview_Tool_Continuous_AccessibleDescription", "Při rolování zobrazovat stránky průběžně");
            rc.SetCustomizedString("PrintPreview_Tool_Current_Page", "Aktuální stránka");
            rc.SetCustomizedString("PrintPreview_Tool_Current_Page_AccessibleDescription", "Aktuálně zobrazená stránka v náhledu");
            rc.SetCustomizedString("PrintPreview_Tool_Dynamic_Zoom_Tool", "Dynamický zoom");
            rc.SetCustomizedString("PrintPreview_Tool_Dynamic_Zoom_Tool_AccessibleDescription", "Pro přiblížení nebo oddálení použijte myš");
            rc.SetCustomizedString("PrintPreview_Tool_Enlarge_Page_Thumbnails", "Zvětšit miniatury");
            rc.SetCustomizedString("PrintPreview_Tool_Enlarge_Page_Thumbnails_AccessibleDescription", "Zvětšit miniatury stránek");
            // Exit and ClosePreview are separate tools that show the same text, so both keys are
            // set.
            rc.SetCustomizedString("PrintPreview_Tool_Exit", "Zavřít");
            rc.SetCustomizedString("PrintPreview_Tool_Exit_AccessibleDescription", "Zavřít okno náhledu");
            rc.SetCustomizedString("PrintPreview_Tool_File", "Soubor");
            rc.SetCustomizedString("PrintPreview_Tool_File_AccessibleDescription", "Položka nabídky Soubor");
            rc.SetCustomizedString("PrintPreview_Tool_First_Page", "První stránka");
            rc.SetCustomizedString("PrintPreview_Tool_First_Page_AccessibleDescription", "Zobrazit první stránku");
            rc.SetCustomizedString("PrintPreview_Tool_Go_To", "Přejít na");
            rc.SetCustomizedString("PrintPreview_Tool_Go_To_AccessibleDescription", "Přejít na jinou stránku");
            rc.SetCustomizedString("PrintPreview_Tool_Hand_Tool", "Nástroj ručička");
            rc.SetCustomizedString("PrintPreview_Tool_Hand_Tool_AccessibleDescription", "Umožní rolovat pomocí myši");
            rc.SetCustomizedString("PrintPreview_Tool_Last_Page", "Poslední stránka");
            rc.SetCustomizedString("PrintPreview_Tool_Last_Page_AccessibleDescription", "Zobrazit poslední stránku");
            // Both placeholders are filled by the dialog, for example 2 x 3 gives "2 x 3 Stránky"
            // for two rows and three columns of pages. Their order must stay {0} then {1}.
            rc.SetCustomizedString("PreviewRowColSelection_SelectedPages", "{0} x {1} Stránky");
            rc.SetCustomizedString("PrintPreview_Tool_Thumbnails", "Miniatury");
            rc.SetCustomizedString("AccessibleDescription_StatusBar", "Stavový řádek");
            rc.SetCustomizedString("PrintPreview_ToolCategory_Context_Menus", "Kontextové menu");
            // {0} is the current page and {1} the page count, for example "Stránka: 3 z 10".
            rc.SetCustomizedString("StatusBar_Page_X_OF_X", "Stránka: {0} z {1}");
            rc.SetCustomizedString("StatusBar_SnapShot_Instructions", "Kliknutím zkopírujete celou oblast do schránky, stisknutím tlačítka myši a tažením pouze daný výběr");
            rc.SetCustomizedString("StatusBar_ZoomIn_Instructions", "Stisknutím tlačítka myši a tažením přiblížíte pohled nebo pouhým kliknutím jej přiblížíte o jednu úroveň");
            rc.SetCustomizedString("StatusBar_ZoomOut_Instructions", "Stisknutím tlačítka myši a tažením oddálíte pohled nebo pouhým kliknutím jej oddálíte o jednu úroveň");
            rc.SetCustomizedString("StatusBar_Hand_Instructions", "Stisknutím tlačítka myši a tažením rolujete obsah stránky");
            rc.SetCustomizedString("StatusBar_DynamicZoom_Instructions", "Stisknutím tlačítka myši a tažením nahoru pohled přiblížíte, tažením dolů jej oddálíte");
            rc.SetCustomizedString("PrintPreview_Tool_Reduce_Page_Thumbnails", "Zmenšit miniatury");
            rc.SetCustomizedString("PrintPreview_Tool_Reduce_Page_Thumbnails_AccessibleDescription", "Zmenšit miniatury stránek");
            rc.SetCustomizedString("PrintPreview_Tool_Page_Layout", "Rozvržení stránky");
            rc.SetCustomizedString("PreviewRowColSelection_Cancel", "Zrušit");
            rc.SetCustomizedString("PrintPreview_ToolTip_ClosePreview", "Zavřít náhled");
            rc.SetCustomizedString("PrintPreview_Tool_Snapshot_Tool", "Nástroj snímek");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_In", "Přiblížit");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_In_AccessibleDescription", "Přiblížit náhled");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_In_Tool", "Nástroj příblížení");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_In_Tool_AccessibleDescription", "Použijte myš pro přiblížení náhledu");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_Increments", "Úrovně přiblížení");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_Out", "Oddálit");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_Out_AccessibleDescription", "Oddálit náhled");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_Out_Tool", "Nástroj oddálení");
            rc.SetCustomizedString("PrintPreview_Tool_Zoom_Out_Tool_AccessibleDescription", "Použijte myš pro oddálení náhledu");
            rc.SetCustomizedString("PrintPreview_DialogCaption", "Náhled tisku");
            rc.SetCustomizedString("PrintPreview_Tool_Page_Setup", "Nastavení stránky...");
            rc.SetCustomizedString("PrintPreview_Tool_Page_Setup_AccessibleDescription", "Zobrazit dialog nastavení stránky");
            rc.SetCustomizedString("PrintPreview_Tool_View", "Pohled");
            rc.SetCustomizedString("PrintPreview_Tool_Page_Width", "Šířka stránky");
            rc.SetCustomizedString("PrintPreview_ZoomListItem_MarginWidth", "Na šířku okrajů");
            rc.SetCustomizedString("PrintPreview_ZoomListItem_PageWidth", "Na šířku stránky");
            rc.SetCustomizedString("PrintPreview_ZoomListItem_WholePage", "Celou stránku");
            rc.SetCustomizedString("PrintPreview_Tool_Previous_Page", "Předchozí stránka");
            rc.SetCustomizedString("PrintPreview_Tool_Next_Page", "Následující stránka");
            rc.SetCustomizedString("PrintPreview_Tool_Previous_View", "Předchozí pohled");
            rc.SetCustomizedString("PrintPreview_Tool_Previous_View_AccessibleDescription", "Zobrazí předchozí pohled v historii pohledů");
            rc.SetCustomizedString("PrintPreview_Tool_Next_View", "Následující pohled");
            rc.SetCustomizedString("PrintPreview_Tool_Next_View_AccessibleDescription", "Zobrazí následující pohled v historii pohledů");
            rc.SetCustomizedString("PrintPreview_Tool_Next_Page_AccessibleDescription", "Zobrazit další stránku pohledu");
            rc.SetCustomizedString("PrintPreview_Tool_Previous_Page_AccessibleDescription", "Zobrazit předchozí stránku pohledu");
            // This key sits on the printing customizer, so it only affects the toolbar inside the
            // preview dialog.
            rc.SetCustomizedString("CustomizeImg_ToolBar_Standard", "Standardní");
            rc.SetCustomizedString("PrintPreview_Tool_Tools", "Nástroje");
            rc.SetCustomizedString("PrintPreview_Tool_Show_Page_Numbers", "Zobrazovat čísla stránek");
            rc.SetCustomizedString("PrintPreview_Tool_Whole_Page", "Celou stránku");
            rc.SetCustomizedString("PrintPreview_Tool_Margin_Width", "Na šířku okrajů");
            // The colon is part of the label shown before the zoom list, so it is kept in the
            // text.
            rc.SetCustomizedString("PrintPreview_Tool_Zoom", "Lupa:");
        }

        /// <summary>
        /// Lokalizuje řetězce, obsahující UltraToolbarsManagery, používaných v aplikaci
        /// </summary>
        private static void LocalizeResourceStrings_WinToolbarsManager()
        {
            // Toolbar keys apply to every toolbar manager and ribbon in the process, including the
            // main window.
            rc = Infragistics.Win.UltraWinToolbars.Resources.Customizer;
            rc.SetCustomizedString("LockToolbars", "Uzamknout panel nástrojů");
            rc.SetCustomizedString("Customize", "Upravit");
            rc.SetCustomizedString("QuickCustomizeToolTipXP", "Volby panelu nástrojů");
            rc.SetCustomizedString("CustomizeImg_Tool_View", "Zobrazení");
            rc.SetCustomizedString("ResetToolbar", "Obnovit panel nástrojů");
            rc.SetCustomizedString("AddRemoveButtons", "Přidat nebo odebrat tlačítka");
            // The short form appears in the quick customize menu of the quick access toolbar; the
            // longer form is set under a different key and is not a duplicate.
            rc.SetCustomizedString("QuickAccessToolbarBelowRibbonCustomize", "Umístit pod Ribbon");
            rc.SetCustomizedString("QuickAccessToolbarAboveRibbonCustomize", "Umístit nad Ribbon");
            rc.SetCustomizedString("QatQuickCustomizeHeader", "Upravit panel nástrojů pro rychlý přístup");
            rc.SetCustomizedString("QatQuickCustomizeToolTip", "Upravit panel nástrojů pro rychlý přístup");
            rc.SetCustomizedString("MinimizeRibbon", "Minimalizovat Ribbon");
            rc.SetCustomizedString("QuickAccessToolbarAboveRibbon", "Umístit panel nástrojů pro rychlý přístup nad Ribbon");
            rc.SetCustomizedString("QuickAccessToolbarBelowRibbon", "Umístit panel nástrojů pro rychlý přístup pod Ribbon");
        }

        /// <summary>
        /// Lokalizuje řetězce, obsahující UltraExplorerBary, používaných v aplikaci
        /// </summary>
        private static void LocalizeResourceStrings_WinExplorerBar()
        {
            // Explorer bar keys cover the navigation pane mode, its quick customize menu and its
            // options dialog.
            rc = Infragistics.Win.UltraWinExplorerBar.Resources.Customizer;
            rc.SetCustomizedString("NavigationQuickCustomizeMenu_ShowMoreButtons", "Zobrazit více tlačítek");
            rc.SetCustomizedString("NavigationQuickCustomizeMenu_ShowFewerButtons", "Zobrazit méně tlačítek");
            // The trailing ellipsis marks that the item opens a dialog.
            rc.SetCustomizedString("NavigationQuickCustomizeMenu_NavigationPaneOptions", "Možnosti navigačního panelu...");
            rc.SetCustomizedString("NavigationPaneOptionsDialog_Caption", "Možnosti navigačního panelu");
            rc.SetCustomizedString("NavigationQuickCustomizeMenu_AddOrRemoveButtons", "Přidat nebo odebrat tlačítka");
            rc.SetCustomizedString("NavigationPaneOptionsDialog_Label", "Zobrazovat v tomto pořadí");
            rc.SetCustomizedString("NavigationPaneOptionsDialog_CancelButton", "Zrušit");
            // This dialog button text has no ampersand, so it has no Alt shortcut.
            rc.SetCustomizedString("NavigationPaneOptionsDialog_OKButton", "OK");
            rc.SetCustomizedString("NavigationQuickCustomizeButton_Tooltip", "Nastavení");
        }
    }
}
