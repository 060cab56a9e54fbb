namespace SecurePack.MainForms
{
    public partial class MainForm : SMainForm
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer
        //Do not modify it using the code editor.
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCommon");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSettingsActionEditSettings");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolActualize");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountUserGroups");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab2 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabVerification");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartVerification");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartExport");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab3 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabSign");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup4 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionSign");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignForCUZK");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab4 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabSettings");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup5 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSettingsActionEditSettings");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab5 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabPdf");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup6 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdfActionStartConversion");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1aConversion");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab6 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCaManager");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup7 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailQCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCaManagerActionUpdate");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab7 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCustomCaManager");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup8 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionAddCertCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionRemoveCertCA");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab8 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabAuthorizedConversion");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup9 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newELConversion");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newLEConversion");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup10 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAuthorizedConversionDetail");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportovat");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup11 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scan");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab9 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCertificationManagement");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup12 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewCertificateRequest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenewCertificateRequest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CertificateRequests");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab10 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabAudits");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup13 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateAudit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAuditLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAddAuditFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolRemoveAuditFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditAuditUsers");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSendAuditEmail");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup14 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAllAuditFiles");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpenAuditFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAuditFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartVerification");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionSign");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSettingsActionEditSettings");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdfActionStartConversion");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCaManagerActionUpdate");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionStartExport");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionPrint");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionPrint");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartExport");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailCA");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionAddCertCA");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionRemoveCertCA");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailQCA");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionEdit");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionAdd");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolActualize");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newELConversion");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newLEConversion");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAuthorizedConversionDetail");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scan");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignExport");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportovat");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewCertificateRequest");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenewCertificateRequest");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CertificateRequests");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateAudit");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountUserGroups");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAuditLog");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1aConversion");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1bConversion");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignForCUZK");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAddAuditFiles");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolRemoveAuditFile");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolEditAuditUsers");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSendAuditEmail");
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAuditFile");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolOpenAuditFile");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSaveAllAuditFiles");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab11 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCommon");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup15 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool103 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool104 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool105 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool106 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolActualize");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup16 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool108 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool109 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountUserGroups");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab12 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabVerification");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup17 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool111 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartVerification");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool112 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool113 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartExport");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab13 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabSign");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup18 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool114 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionSign");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool115 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool116 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignForCUZK");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab14 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabSettings");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup19 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool117 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSettingsActionEditSettings");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab15 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabPdf");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup20 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool118 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdfActionStartConversion");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool119 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1aConversion");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab16 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCaManager");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup21 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool120 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailQCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool121 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCaManagerActionUpdate");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab17 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCustomCaManager");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup22 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool122 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool123 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionAddCertCA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool124 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionRemoveCertCA");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab18 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabAuthorizedConversion");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup23 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool125 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newELConversion");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool126 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newLEConversion");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup24 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool127 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAuthorizedConversionDetail");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool128 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportovat");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup25 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool129 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scan");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab19 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabCertificationManagement");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup26 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool130 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewCertificateRequest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool131 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenewCertificateRequest");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool132 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CertificateRequests");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab20 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbonTabAudits");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup27 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("ribbonGroup1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool133 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateAudit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool134 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAuditLog");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool135 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool136 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolHelp");
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool137 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolExit");
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool138 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartVerification");
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool139 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionSign");
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool140 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSettingsActionEditSettings");
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool141 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdfActionStartConversion");
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool142 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCaManagerActionUpdate");
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool143 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionStartExport");
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool144 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignActionPrint");
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool145 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionPrint");
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool146 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolVerificationActionStartExport");
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool147 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAbout");
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool148 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolErrorActionShowLog");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool149 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailCA");
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool150 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionAddCertCA");
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool151 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionRemoveCertCA");
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool152 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCertManagerActionOpenDetailQCA");
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool153 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionEdit");
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool154 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountActionAdd");
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool155 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLicence");
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool156 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolActualize");
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool157 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newELConversion");
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool158 = new Infragistics.Win.UltraWinToolbars.ButtonTool("newLEConversion");
            Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool159 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowAuthorizedConversionDetail");
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool160 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scan");
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool161 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignExport");
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool162 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportovat");
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool163 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewCertificateRequest");
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool164 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RenewCertificateRequest");
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool165 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CertificateRequests");
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool166 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolLogout");
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool167 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool168 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Odhlásit se");
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool169 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolCreateAudit");
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool170 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAccountUserGroups");
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool171 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolAuditLog");
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool172 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1aConversion");
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool173 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolPdf1bConversion");
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool174 = new Infragistics.Win.UltraWinToolbars.ButtonTool("toolSignForCUZK");
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.conversionBookEL = new AutorizovanaKonverze.GUI.Controls.ConversionBook();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.conversionBookLE = new AutorizovanaKonverze.GUI.Controls.ConversionBook();
            this.mainTabControl_utpcVerification = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.verificationPanel1 = new SecurePack.Controls.Verification.VerificationPanel();
            this.TopContextLabelPanelVerification = new SecurePack.Misc.STopContextLabelPanel();
            this.mainTabControl_utpcSigning = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.signPanel1 = new SecurePack.Controls.Sign.SignPanel();
            this.TopContextLabelPanelSign = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.settingsPanel1 = new SecurePack.Controls.Settings.SettingsPanel();
            this.TopContextLabelPanelSettings = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pdfConversionPanel1 = new SecurePack.Controls.PDFConversionPanel();
            this.TopContextLabelPanelPdf = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.certManagementPanel1 = new SecurePack.Controls.CA.CertManagementPanel();
            this.TopContextLabelPanelCaManager = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.customCertManagementPanel1 = new SecurePack.Controls.CA.CustomCertManagementPanel();
            this.TopContextLabelPanelCustomCaManager = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabControlAuthorizedConversion = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TopContextLabelPanelAuthorizedConversion = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.certManagement = new SecurePack.Controls.Settings.CertManagement();
            this.TopContextLabelPanelCertsManagement = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.auditsPanel = new SecurePack.Controls.Audits.AuditsPanel();
            this.TopContextLabelPanelAudits = new SecurePack.Misc.STopContextLabelPanel();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.signNavigatorPanel1 = new SecurePack.Controls.SignNavigatorPanel();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.verificationNavigatorPanel1 = new SecurePack.Controls.VerificationNavigatorPanel();
            this.ultraExplorerBarContainerControl9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.btnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.rbAudits = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.customCertManagementNavigatorPanel1 = new SecurePack.Controls.CertManagementNavigatorPanel();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.certManagementNavigatorPanel1 = new SecurePack.Controls.CertManagementNavigatorPanel();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.conversionToPdfNavigatorPanel1 = new SecurePack.Controls.ConversionToPdfNavigatorPanel();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.MainToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.SMainForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.MainTabControl = new SecurePack.Controls.UltraTabControl2();
            this.mainTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.MainSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.MainExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.MainStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._SMainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SMainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SMainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SMainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.SecurePackNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.NotifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.itemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.DragAndDropTimer = new System.Windows.Forms.Timer(this.components);
            this.ApplicationArgsTimer = new System.Windows.Forms.Timer(this.components);
            this.InitialConfigTimer = new System.Windows.Forms.Timer(this.components);
            this.fbdSaveIncludedFiles = new System.Windows.Forms.FolderBrowserDialog();
            this.bwCheckNewAppVersion = new System.ComponentModel.BackgroundWorker();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.mainTabControl_utpcVerification.SuspendLayout();
            this.mainTabControl_utpcSigning.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAuthorizedConversion)).BeginInit();
            this.tabControlAuthorizedConversion.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            this.ultraExplorerBarContainerControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAudits)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).BeginInit();
            this.SMainForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).BeginInit();
            this.MainTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainExplorerBar)).BeginInit();
            this.MainExplorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainStatusBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.conversionBookEL);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 31);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(683, 484);
            // 
            // conversionBookEL
            // 
            this.conversionBookEL.conversionType = AutorizovanaKonverze.Global.eConversionType.EL;
            this.conversionBookEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionBookEL.Location = new System.Drawing.Point(0, 0);
            this.conversionBookEL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.conversionBookEL.Name = "conversionBookEL";
            this.conversionBookEL.Size = new System.Drawing.Size(683, 484);
            this.conversionBookEL.TabIndex = 6;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.conversionBookLE);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(683, 484);
            // 
            // conversionBookLE
            // 
            this.conversionBookLE.conversionType = AutorizovanaKonverze.Global.eConversionType.LE;
            this.conversionBookLE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionBookLE.Location = new System.Drawing.Point(0, 0);
            this.conversionBookLE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.conversionBookLE.Name = "conversionBookLE";
            this.conversionBookLE.Size = new System.Drawing.Size(683, 484);
            this.conversionBookLE.TabIndex = 0;
            // 
            // mainTabControl_utpcVerification
            // 
            this.mainTabControl_utpcVerification.Controls.Add(this.verificationPanel1);
            this.mainTabControl_utpcVerification.Controls.Add(this.TopContextLabelPanelVerification);
            this.mainTabControl_utpcVerification.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl_utpcVerification.Name = "mainTabControl_utpcVerification";
            this.mainTabControl_utpcVerification.Size = new System.Drawing.Size(685, 542);
            // 
            // verificationPanel1
            // 
            this.verificationPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verificationPanel1.Location = new System.Drawing.Point(0, 26);
            this.verificationPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.verificationPanel1.Name = "verificationPanel1";
            this.verificationPanel1.Size = new System.Drawing.Size(685, 516);
            this.verificationPanel1.TabIndex = 2;
            this.verificationPanel1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.verificationPanel1_GridItemCounterValueChanged);
            this.verificationPanel1.StartVerificationWizardActionRequired += new System.EventHandler(this.verificationPanel1_StartVerificationWizardActionRequired);
            this.verificationPanel1.StartPrintActionRequired += new System.EventHandler(this.verificationPanel1_StartPrintActionRequired);
            this.verificationPanel1.StartExportActionRequired += new System.EventHandler(this.verificationPanel1_StartExportActionRequired);
            // 
            // TopContextLabelPanelVerification
            // 
            this.TopContextLabelPanelVerification._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelVerification._FontSize = 12F;
            this.TopContextLabelPanelVerification._LabelText = "Ověřovací kniha";
            this.TopContextLabelPanelVerification._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelVerification._SubLabelFontSize = 9F;
            this.TopContextLabelPanelVerification._SubTextVisible = false;
            this.TopContextLabelPanelVerification.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelVerification.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelVerification.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelVerification.Name = "TopContextLabelPanelVerification";
            this.TopContextLabelPanelVerification.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelVerification.TabIndex = 1;
            // 
            // mainTabControl_utpcSigning
            // 
            this.mainTabControl_utpcSigning.Controls.Add(this.signPanel1);
            this.mainTabControl_utpcSigning.Controls.Add(this.TopContextLabelPanelSign);
            this.mainTabControl_utpcSigning.Location = new System.Drawing.Point(-10000, -10000);
            this.mainTabControl_utpcSigning.Name = "mainTabControl_utpcSigning";
            this.mainTabControl_utpcSigning.Size = new System.Drawing.Size(685, 542);
            // 
            // signPanel1
            // 
            this.signPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signPanel1.Location = new System.Drawing.Point(0, 26);
            this.signPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.signPanel1.Name = "signPanel1";
            this.signPanel1.Size = new System.Drawing.Size(685, 516);
            this.signPanel1.TabIndex = 3;
            this.signPanel1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.signPanel1_GridItemCounterValueChanged);
            this.signPanel1.StartSignWizardActionRequired += new System.EventHandler(this.signPanel1_StartSignWizardActionRequired);
            this.signPanel1.StartPrintActionRequired += new System.EventHandler(this.signPanel1_StartPrintActionRequired);
            this.signPanel1.StartExportActionRequired += new System.EventHandler(this.signPanel1_StartExportActionRequired);
            // 
            // TopContextLabelPanelSign
            // 
            this.TopContextLabelPanelSign._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelSign._FontSize = 12F;
            this.TopContextLabelPanelSign._LabelText = "Podpisová kniha";
            this.TopContextLabelPanelSign._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelSign._SubLabelFontSize = 9F;
            this.TopContextLabelPanelSign._SubTextVisible = false;
            this.TopContextLabelPanelSign.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelSign.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelSign.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelSign.Name = "TopContextLabelPanelSign";
            this.TopContextLabelPanelSign.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelSign.TabIndex = 2;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.settingsPanel1);
            this.ultraTabPageControl1.Controls.Add(this.TopContextLabelPanelSettings);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(685, 542);
            // 
            // settingsPanel1
            // 
            this.settingsPanel1._PermanentMode = false;
            this.settingsPanel1._ReadOnlyMode = true;
            this.settingsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel1.Location = new System.Drawing.Point(0, 26);
            this.settingsPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.settingsPanel1.Name = "settingsPanel1";
            this.settingsPanel1.Size = new System.Drawing.Size(685, 516);
            this.settingsPanel1.TabIndex = 4;
            // 
            // TopContextLabelPanelSettings
            // 
            this.TopContextLabelPanelSettings._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelSettings._FontSize = 12F;
            this.TopContextLabelPanelSettings._LabelText = "Nastavení";
            this.TopContextLabelPanelSettings._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelSettings._SubLabelFontSize = 9F;
            this.TopContextLabelPanelSettings._SubTextVisible = false;
            this.TopContextLabelPanelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelSettings.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelSettings.Name = "TopContextLabelPanelSettings";
            this.TopContextLabelPanelSettings.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelSettings.TabIndex = 3;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.pdfConversionPanel1);
            this.ultraTabPageControl2.Controls.Add(this.TopContextLabelPanelPdf);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(685, 542);
            // 
            // pdfConversionPanel1
            // 
            this.pdfConversionPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pdfConversionPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfConversionPanel1.Location = new System.Drawing.Point(0, 26);
            this.pdfConversionPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdfConversionPanel1.MinimumSize = new System.Drawing.Size(550, 360);
            this.pdfConversionPanel1.Name = "pdfConversionPanel1";
            this.pdfConversionPanel1.Size = new System.Drawing.Size(685, 516);
            this.pdfConversionPanel1.TabIndex = 4;
            // 
            // TopContextLabelPanelPdf
            // 
            this.TopContextLabelPanelPdf._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelPdf._FontSize = 12F;
            this.TopContextLabelPanelPdf._LabelText = "Konverze PDF";
            this.TopContextLabelPanelPdf._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelPdf._SubLabelFontSize = 9F;
            this.TopContextLabelPanelPdf._SubTextVisible = false;
            this.TopContextLabelPanelPdf.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelPdf.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelPdf.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelPdf.Name = "TopContextLabelPanelPdf";
            this.TopContextLabelPanelPdf.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelPdf.TabIndex = 3;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.certManagementPanel1);
            this.ultraTabPageControl3.Controls.Add(this.TopContextLabelPanelCaManager);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(685, 542);
            // 
            // certManagementPanel1
            // 
            this.certManagementPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certManagementPanel1.Location = new System.Drawing.Point(0, 26);
            this.certManagementPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.certManagementPanel1.Name = "certManagementPanel1";
            this.certManagementPanel1.Size = new System.Drawing.Size(685, 516);
            this.certManagementPanel1.TabIndex = 5;
            this.certManagementPanel1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.certManagementPanel1_GridItemCounterValueChanged);
            this.certManagementPanel1.GridDataUpdateRequested += new System.EventHandler(this.certManagementPanel1_GridDataUpdateRequested);
            // 
            // TopContextLabelPanelCaManager
            // 
            this.TopContextLabelPanelCaManager._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelCaManager._FontSize = 12F;
            this.TopContextLabelPanelCaManager._LabelText = "Správa QCA";
            this.TopContextLabelPanelCaManager._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelCaManager._SubLabelFontSize = 9F;
            this.TopContextLabelPanelCaManager._SubTextVisible = false;
            this.TopContextLabelPanelCaManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelCaManager.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelCaManager.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelCaManager.Name = "TopContextLabelPanelCaManager";
            this.TopContextLabelPanelCaManager.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelCaManager.TabIndex = 4;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.customCertManagementPanel1);
            this.ultraTabPageControl4.Controls.Add(this.TopContextLabelPanelCustomCaManager);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(685, 542);
            // 
            // customCertManagementPanel1
            // 
            this.customCertManagementPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customCertManagementPanel1.Location = new System.Drawing.Point(0, 26);
            this.customCertManagementPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.customCertManagementPanel1.Name = "customCertManagementPanel1";
            this.customCertManagementPanel1.Size = new System.Drawing.Size(685, 516);
            this.customCertManagementPanel1.TabIndex = 6;
            this.customCertManagementPanel1.GridItemCounterValueChanged += new System.EventHandler<SecurePack.Controls.CustomGridEventArgs>(this.customCertManagementPanel1_GridItemCounterValueChanged);
            this.customCertManagementPanel1.DataChangedByUser += new System.EventHandler(this.customCertManagementPanel1_DataChangedByUser);
            // 
            // TopContextLabelPanelCustomCaManager
            // 
            this.TopContextLabelPanelCustomCaManager._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelCustomCaManager._FontSize = 12F;
            this.TopContextLabelPanelCustomCaManager._LabelText = "Správa CA";
            this.TopContextLabelPanelCustomCaManager._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelCustomCaManager._SubLabelFontSize = 9F;
            this.TopContextLabelPanelCustomCaManager._SubTextVisible = false;
            this.TopContextLabelPanelCustomCaManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelCustomCaManager.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelCustomCaManager.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelCustomCaManager.Name = "TopContextLabelPanelCustomCaManager";
            this.TopContextLabelPanelCustomCaManager.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelCustomCaManager.TabIndex = 5;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.tabControlAuthorizedConversion);
            this.ultraTabPageControl5.Controls.Add(this.TopContextLabelPanelAuthorizedConversion);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(685, 542);
            // 
            // tabControlAuthorizedConversion
            // 
            this.tabControlAuthorizedConversion.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControlAuthorizedConversion.Controls.Add(this.ultraTabPageControl6);
            this.tabControlAuthorizedConversion.Controls.Add(this.ultraTabPageControl7);
            this.tabControlAuthorizedConversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAuthorizedConversion.Location = new System.Drawing.Point(0, 26);
            this.tabControlAuthorizedConversion.Name = "tabControlAuthorizedConversion";
            this.tabControlAuthorizedConversion.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControlAuthorizedConversion.Size = new System.Drawing.Size(685, 516);
            this.tabControlAuthorizedConversion.TabIndex = 7;
            ultraTab1.Key = "EL";
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Elektronická do listinné";
            ultraTab2.Key = "LE";
            ultraTab2.TabPage = this.ultraTabPageControl7;
            ultraTab2.Text = "Listinná do elektronické";
            this.tabControlAuthorizedConversion.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControlAuthorizedConversion.TabSize = new System.Drawing.Size(0, 30);
            this.tabControlAuthorizedConversion.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(683, 484);
            // 
            // TopContextLabelPanelAuthorizedConversion
            // 
            this.TopContextLabelPanelAuthorizedConversion._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelAuthorizedConversion._FontSize = 12F;
            this.TopContextLabelPanelAuthorizedConversion._LabelText = "Autorizovaná konverze";
            this.TopContextLabelPanelAuthorizedConversion._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelAuthorizedConversion._SubLabelFontSize = 9F;
            this.TopContextLabelPanelAuthorizedConversion._SubTextVisible = false;
            this.TopContextLabelPanelAuthorizedConversion.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelAuthorizedConversion.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelAuthorizedConversion.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelAuthorizedConversion.Name = "TopContextLabelPanelAuthorizedConversion";
            this.TopContextLabelPanelAuthorizedConversion.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelAuthorizedConversion.TabIndex = 5;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.certManagement);
            this.ultraTabPageControl8.Controls.Add(this.TopContextLabelPanelCertsManagement);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(685, 542);
            // 
            // certManagement
            // 
            this.certManagement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certManagement.Location = new System.Drawing.Point(0, 26);
            this.certManagement.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.certManagement.Name = "certManagement";
            this.certManagement.Size = new System.Drawing.Size(685, 516);
            this.certManagement.TabIndex = 0;
            // 
            // TopContextLabelPanelCertsManagement
            // 
            this.TopContextLabelPanelCertsManagement._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelCertsManagement._FontSize = 12F;
            this.TopContextLabelPanelCertsManagement._LabelText = "Správa certifikátů";
            this.TopContextLabelPanelCertsManagement._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelCertsManagement._SubLabelFontSize = 9F;
            this.TopContextLabelPanelCertsManagement._SubTextVisible = false;
            this.TopContextLabelPanelCertsManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelCertsManagement.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelCertsManagement.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelCertsManagement.Name = "TopContextLabelPanelCertsManagement";
            this.TopContextLabelPanelCertsManagement.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelCertsManagement.TabIndex = 3;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.auditsPanel);
            this.ultraTabPageControl9.Controls.Add(this.TopContextLabelPanelAudits);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(685, 542);
            // 
            // auditsPanel
            // 
            this.auditsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditsPanel.Location = new System.Drawing.Point(0, 26);
            this.auditsPanel.Name = "auditsPanel";
            this.auditsPanel.Size = new System.Drawing.Size(685, 516);
            this.auditsPanel.TabIndex = 0;
            this.auditsPanel.RowSelected += new System.EventHandler(this.auditsPanel_RowSelected);
            this.auditsPanel.DeleteActiveAuditFile += new System.EventHandler(this.auditsPanel_DeleteActiveAuditFile);
            this.auditsPanel.DeleteActiveAudit += new System.EventHandler(this.auditsPanel_DeleteActiveAudit);
            // 
            // TopContextLabelPanelAudits
            // 
            this.TopContextLabelPanelAudits._ButtonSize = new System.Drawing.Size(134, 22);
            this.TopContextLabelPanelAudits._FontSize = 12F;
            this.TopContextLabelPanelAudits._LabelText = "Dokumenty k podpisu";
            this.TopContextLabelPanelAudits._SubLabelColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(55)))), ((int)(((byte)(114)))));
            this.TopContextLabelPanelAudits._SubLabelFontSize = 9F;
            this.TopContextLabelPanelAudits._SubTextVisible = false;
            this.TopContextLabelPanelAudits.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContextLabelPanelAudits.Location = new System.Drawing.Point(0, 0);
            this.TopContextLabelPanelAudits.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TopContextLabelPanelAudits.Name = "TopContextLabelPanelAudits";
            this.TopContextLabelPanelAudits.Size = new System.Drawing.Size(685, 26);
            this.TopContextLabelPanelAudits.TabIndex = 3;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.signNavigatorPanel1);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl1.TabIndex = 1;
            this.ultraExplorerBarContainerControl1.Visible = false;
            // 
            // signNavigatorPanel1
            // 
            this.signNavigatorPanel1.BackColor = System.Drawing.Color.White;
            this.signNavigatorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signNavigatorPanel1.Location = new System.Drawing.Point(0, 0);
            this.signNavigatorPanel1.MinimumSize = new System.Drawing.Size(220, 220);
            this.signNavigatorPanel1.Name = "signNavigatorPanel1";
            this.signNavigatorPanel1.Size = new System.Drawing.Size(248, 220);
            this.signNavigatorPanel1.TabIndex = 0;
            this.signNavigatorPanel1.NavigatorPanelInfoUpdated += new System.EventHandler(this.signNavigatorPanel1_NavigatorPanelInfoUpdated);
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.verificationNavigatorPanel1);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl2.TabIndex = 0;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // verificationNavigatorPanel1
            // 
            this.verificationNavigatorPanel1.BackColor = System.Drawing.Color.White;
            this.verificationNavigatorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verificationNavigatorPanel1.Location = new System.Drawing.Point(0, 0);
            this.verificationNavigatorPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.verificationNavigatorPanel1.MinimumSize = new System.Drawing.Size(220, 220);
            this.verificationNavigatorPanel1.Name = "verificationNavigatorPanel1";
            this.verificationNavigatorPanel1.Size = new System.Drawing.Size(248, 220);
            this.verificationNavigatorPanel1.TabIndex = 0;
            this.verificationNavigatorPanel1.NavigatorPanelInfoUpdated += new System.EventHandler(this.verificationNavigatorPanel1_NavigatorPanelInfoUpdated);
            // 
            // ultraExplorerBarContainerControl9
            // 
            this.ultraExplorerBarContainerControl9.Controls.Add(this.btnRefresh);
            this.ultraExplorerBarContainerControl9.Controls.Add(this.rbAudits);
            this.ultraExplorerBarContainerControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl9.Name = "ultraExplorerBarContainerControl9";
            this.ultraExplorerBarContainerControl9.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl9.TabIndex = 8;
            this.ultraExplorerBarContainerControl9.Visible = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 76);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(83, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Aktualizovat";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // rbAudits
            // 
            this.rbAudits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.rbAudits.BackColor = System.Drawing.Color.Transparent;
            this.rbAudits.BackColorInternal = System.Drawing.Color.Transparent;
            this.rbAudits.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rbAudits.CheckedIndex = 0;
            valueListItem1.DataValue = false;
            valueListItem1.DisplayText = "Mnou zadané dokumenty";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = true;
            valueListItem2.DisplayText = "Mnou podepisované dokumenty";
            this.rbAudits.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rbAudits.ItemSpacingVertical = 10;
            this.rbAudits.Location = new System.Drawing.Point(7, 12);
            this.rbAudits.Name = "rbAudits";
            this.rbAudits.Size = new System.Drawing.Size(236, 57);
            this.rbAudits.TabIndex = 0;
            this.rbAudits.Text = "Mnou zadané dokumenty";
            this.rbAudits.ValueChanged += new System.EventHandler(this.rbAudits_ValueChanged);
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl7.TabIndex = 6;
            this.ultraExplorerBarContainerControl7.Visible = false;
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.customCertManagementNavigatorPanel1);
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(1, 29);
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl6.TabIndex = 5;
            // 
            // customCertManagementNavigatorPanel1
            // 
            this.customCertManagementNavigatorPanel1.BackColor = System.Drawing.Color.White;
            this.customCertManagementNavigatorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customCertManagementNavigatorPanel1.Location = new System.Drawing.Point(0, 0);
            this.customCertManagementNavigatorPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.customCertManagementNavigatorPanel1.MinimumSize = new System.Drawing.Size(220, 220);
            this.customCertManagementNavigatorPanel1.Name = "customCertManagementNavigatorPanel1";
            this.customCertManagementNavigatorPanel1.Size = new System.Drawing.Size(248, 220);
            this.customCertManagementNavigatorPanel1.TabIndex = 0;
            this.customCertManagementNavigatorPanel1.NavigatorPanelInfoUpdated += new System.EventHandler(this.customCertManagementNavigatorPanel1_NavigatorPanelInfoUpdated);
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.certManagementNavigatorPanel1);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(248, 128);
            this.ultraExplorerBarContainerControl5.TabIndex = 4;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // certManagementNavigatorPanel1
            // 
            this.certManagementNavigatorPanel1.BackColor = System.Drawing.Color.White;
            this.certManagementNavigatorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certManagementNavigatorPanel1.Location = new System.Drawing.Point(0, 0);
            this.certManagementNavigatorPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.certManagementNavigatorPanel1.MinimumSize = new System.Drawing.Size(220, 220);
            this.certManagementNavigatorPanel1.Name = "certManagementNavigatorPanel1";
            this.certManagementNavigatorPanel1.Size = new System.Drawing.Size(248, 220);
            this.certManagementNavigatorPanel1.TabIndex = 0;
            this.certManagementNavigatorPanel1.NavigatorPanelInfoUpdated += new System.EventHandler(this.certManagementNavigatorPanel1_NavigatorPanelInfoUpdated);
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(248, 96);
            this.ultraExplorerBarContainerControl8.TabIndex = 7;
            this.ultraExplorerBarContainerControl8.Visible = false;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.conversionToPdfNavigatorPanel1);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // conversionToPdfNavigatorPanel1
            // 
            this.conversionToPdfNavigatorPanel1.BackColor = System.Drawing.Color.White;
            this.conversionToPdfNavigatorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.conversionToPdfNavigatorPanel1.Location = new System.Drawing.Point(0, 0);
            this.conversionToPdfNavigatorPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.conversionToPdfNavigatorPanel1.MinimumSize = new System.Drawing.Size(220, 220);
            this.conversionToPdfNavigatorPanel1.Name = "conversionToPdfNavigatorPanel1";
            this.conversionToPdfNavigatorPanel1.Size = new System.Drawing.Size(248, 220);
            this.conversionToPdfNavigatorPanel1.TabIndex = 0;
            this.conversionToPdfNavigatorPanel1.NavigatorPanelInfoUpdated += new System.EventHandler(this.conversionToPdfNavigatorPanel1_NavigatorPanelInfoUpdated);
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(248, 114);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // MainToolbarsManager
            // 
            this.MainToolbarsManager.DesignerFlags = 0;
            this.MainToolbarsManager.DockWithinContainer = this;
            this.MainToolbarsManager.DockWithinContainerBaseType = typeof(SecurePack.SMainForm);
            this.MainToolbarsManager.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.StandardWithStatusBar;
            this.MainToolbarsManager.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.SlideInLeft;
            this.MainToolbarsManager.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.MainToolbarsManager.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            this.MainToolbarsManager.Ribbon.ApplicationMenuButtonImage = global::SecurePack.Properties.Resources.MeldeVik24;
            this.MainToolbarsManager.Ribbon.Caption = "app name";
            ribbonTab1.Caption = "Obecné";
            ribbonGroup1.Caption = "Obecné funkce";
            buttonTool8.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool11.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool12.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool13.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool14.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool15.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15});
            ribbonGroup2.Caption = "Správa účtů";
            buttonTool16.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool17.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool18.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            ribbonTab2.Caption = "Ověřovací kniha";
            ribbonGroup3.Caption = "Funkce k ověřování podpisů";
            buttonTool19.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool20.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool20.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            buttonTool21.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool21.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21});
            ribbonTab2.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup3});
            ribbonTab3.Caption = "Podpisová kniha";
            ribbonGroup4.Caption = "Funkce k podepisování";
            buttonTool22.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool23.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool23});
            ribbonTab3.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup4});
            ribbonTab4.Caption = "Nastavení";
            ribbonGroup5.Caption = "Funkce k nastavení aplikace";
            buttonTool24.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24});
            ribbonTab4.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup5});
            ribbonTab5.Caption = "Konverze PDF";
            ribbonGroup6.Caption = "Funkce ke konverzi do PDF";
            buttonTool25.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool26.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool25,
            buttonTool26});
            ribbonTab5.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup6});
            ribbonTab6.Caption = "Správa QCA";
            ribbonGroup7.Caption = "Funkce ke správě QCA";
            buttonTool27.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool28.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool27,
            buttonTool28});
            ribbonTab6.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup7});
            ribbonTab7.Caption = "Správa CA";
            ribbonGroup8.Caption = "Funkce ke správě CA";
            buttonTool29.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool30.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool31.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool29,
            buttonTool30,
            buttonTool31});
            ribbonTab7.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup8});
            ribbonTab8.Caption = "Autorizovaná konverze";
            ribbonGroup9.Caption = "Nová konverze";
            buttonTool32.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool33.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool32,
            buttonTool33});
            ribbonGroup10.Caption = "Detail";
            buttonTool34.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool35.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool34,
            buttonTool35});
            ribbonGroup11.Caption = "Skenování";
            buttonTool36.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool36});
            ribbonTab8.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup9,
            ribbonGroup10,
            ribbonGroup11});
            ribbonTab9.Caption = "Správa certifikátů";
            ribbonGroup12.Caption = "Žádost o certifikát POSTSIGNUM";
            buttonTool37.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool38.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool39.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool37,
            buttonTool38,
            buttonTool39});
            ribbonTab9.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup12});
            ribbonTab10.Caption = "Dokumenty k podpisu";
            ribbonGroup13.Caption = "Správa dokumentů k podpisu";
            buttonTool40.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool41.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool42.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool43.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool44.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool45.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45});
            ribbonGroup14.Caption = "Soubory dokumentů k podpisu";
            buttonTool46.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool47.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool48.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup14.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool46,
            buttonTool47,
            buttonTool48});
            ribbonTab10.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup13,
            ribbonGroup14});
            this.MainToolbarsManager.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1,
            ribbonTab2,
            ribbonTab3,
            ribbonTab4,
            ribbonTab5,
            ribbonTab6,
            ribbonTab7,
            ribbonTab8,
            ribbonTab9,
            ribbonTab10});
            buttonTool49.InstanceProps.RecentlyUsed = false;
            this.MainToolbarsManager.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool49});
            this.MainToolbarsManager.Ribbon.Visible = true;
            this.MainToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.MainToolbarsManager.ShowFullMenusDelay = 500;
            this.MainToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            appearance1.Image = global::SecurePack.Properties.Resources.Help32;
            buttonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = global::SecurePack.Properties.Resources.Help16;
            buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool50.SharedPropsInternal.Caption = "Nápověda";
            buttonTool50.SharedPropsInternal.Category = "General";
            appearance3.Image = global::SecurePack.Properties.Resources.CodeBreakpoint32;
            buttonTool51.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = global::SecurePack.Properties.Resources.CodeBreakpoint16;
            buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool51.SharedPropsInternal.Caption = "Ukončit";
            buttonTool51.SharedPropsInternal.Category = "General";
            buttonTool51.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance5.Image = global::SecurePack.Properties.Resources.CertificateRun32;
            buttonTool52.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = global::SecurePack.Properties.Resources.CertificateRun16;
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool52.SharedPropsInternal.Caption = "Ověřit";
            buttonTool52.SharedPropsInternal.Category = "Verification";
            appearance7.Image = global::SecurePack.Properties.Resources.KeysRun32;
            buttonTool53.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = global::SecurePack.Properties.Resources.KeysRun16;
            buttonTool53.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool53.SharedPropsInternal.Caption = "Podepsat";
            buttonTool53.SharedPropsInternal.Category = "Sign";
            appearance9.Image = global::SecurePack.Properties.Resources.Settings32;
            buttonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = global::SecurePack.Properties.Resources.Settings16;
            buttonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool54.SharedPropsInternal.Caption = "Nastavení";
            buttonTool54.SharedPropsInternal.Category = "General";
            buttonTool54.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance11.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool55.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = global::SecurePack.Properties.Resources.PdfLogo16;
            buttonTool55.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool55.SharedPropsInternal.Caption = "Konvertovat do PDF";
            buttonTool55.SharedPropsInternal.Category = "Pdf";
            appearance13.Image = global::SecurePack.Properties.Resources.CertificateRefresh32;
            buttonTool56.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = global::SecurePack.Properties.Resources.CertificateRefresh16;
            buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool56.SharedPropsInternal.Caption = "Aktualizovat";
            buttonTool56.SharedPropsInternal.Category = "CaManager";
            appearance15.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool57.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool57.SharedPropsInternal.Caption = "Export";
            buttonTool57.SharedPropsInternal.Category = "Sign";
            appearance17.Image = global::SecurePack.Properties.Resources.Printer32;
            buttonTool58.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = global::SecurePack.Properties.Resources.Printer16;
            buttonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool58.SharedPropsInternal.Caption = "Tisk";
            buttonTool58.SharedPropsInternal.Category = "Sign";
            appearance19.Image = global::SecurePack.Properties.Resources.Printer32;
            buttonTool59.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = global::SecurePack.Properties.Resources.Printer16;
            buttonTool59.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool59.SharedPropsInternal.Caption = "Tisk";
            buttonTool59.SharedPropsInternal.Category = "Verification";
            appearance21.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool60.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool60.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool60.SharedPropsInternal.Caption = "Export";
            buttonTool60.SharedPropsInternal.Category = "Verification";
            appearance23.Image = global::SecurePack.Properties.Resources.Information32;
            buttonTool61.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = global::SecurePack.Properties.Resources.Information16;
            buttonTool61.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool61.SharedPropsInternal.Caption = "O aplikaci";
            buttonTool61.SharedPropsInternal.Category = "General";
            appearance25.Image = global::SecurePack.Properties.Resources.Alerts32;
            buttonTool62.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = global::SecurePack.Properties.Resources.Alerts16;
            buttonTool62.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool62.SharedPropsInternal.Caption = "Protokol chyb";
            buttonTool62.SharedPropsInternal.Category = "General";
            appearance27.Image = global::SecurePack.Properties.Resources.CertificateSearch32;
            buttonTool63.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = global::SecurePack.Properties.Resources.CertificateSearch16;
            buttonTool63.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool63.SharedPropsInternal.Caption = "Otevřít detail";
            buttonTool63.SharedPropsInternal.Category = "CaManager";
            appearance29.Image = global::SecurePack.Properties.Resources.CertificateAdd32;
            buttonTool64.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = global::SecurePack.Properties.Resources.CertificateAdd16;
            buttonTool64.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool64.SharedPropsInternal.Caption = "Přidat certifikát";
            buttonTool64.SharedPropsInternal.Category = "CaManager";
            appearance31.Image = global::SecurePack.Properties.Resources.CertificateDelete32;
            buttonTool65.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = global::SecurePack.Properties.Resources.CertificateDelete16;
            buttonTool65.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool65.SharedPropsInternal.Caption = "Odebrat certifikát";
            buttonTool65.SharedPropsInternal.Category = "CaManager";
            appearance33.Image = global::SecurePack.Properties.Resources.CertificateSearch32;
            buttonTool66.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = global::SecurePack.Properties.Resources.CertificateSearch16;
            buttonTool66.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool66.SharedPropsInternal.Caption = "Otevřít detail";
            buttonTool66.SharedPropsInternal.Category = "CaManager";
            appearance35.Image = global::SecurePack.Properties.Resources.UserEdit32;
            buttonTool67.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = global::SecurePack.Properties.Resources.UserEdit16;
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool67.SharedPropsInternal.Caption = "Editovat účet";
            buttonTool67.SharedPropsInternal.Category = "Account";
            appearance37.Image = global::SecurePack.Properties.Resources.UserAdd32;
            buttonTool68.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = global::SecurePack.Properties.Resources.UserAdd16;
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool68.SharedPropsInternal.Caption = "Přidat účet";
            buttonTool68.SharedPropsInternal.Category = "Account";
            appearance39.Image = global::SecurePack.Properties.Resources.MakeFavoriteGreen32;
            buttonTool69.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            appearance40.Image = global::SecurePack.Properties.Resources.MakeFavoriteGreen16;
            buttonTool69.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool69.SharedPropsInternal.Caption = "Licence";
            buttonTool69.SharedPropsInternal.Category = "General";
            appearance41.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool70.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
            appearance42.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool70.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            buttonTool70.SharedPropsInternal.Caption = "Aktualizovat";
            buttonTool70.SharedPropsInternal.Category = "General";
            buttonTool70.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance43.Image = global::SecurePack.Properties.Resources.nova_EL_32;
            buttonTool71.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
            buttonTool71.SharedPropsInternal.Caption = "Elektronická do listinné";
            appearance44.Image = global::SecurePack.Properties.Resources.nova_LE_32;
            buttonTool72.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
            buttonTool72.SharedPropsInternal.Caption = "Listinná do elektronické";
            appearance45.Image = global::SecurePack.Properties.Resources.detail_32;
            buttonTool73.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            buttonTool73.SharedPropsInternal.Caption = "Zobrazit detail";
            appearance46.Image = global::SecurePack.Properties.Resources.Scanner32;
            buttonTool74.SharedPropsInternal.AppearancesLarge.Appearance = appearance46;
            buttonTool74.SharedPropsInternal.Caption = "Skenovat";
            appearance47.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool75.SharedPropsInternal.AppearancesLarge.Appearance = appearance47;
            appearance48.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool75.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            buttonTool75.SharedPropsInternal.Caption = "Export";
            buttonTool75.SharedPropsInternal.Category = "Sign";
            appearance49.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool76.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
            appearance50.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            buttonTool76.SharedPropsInternal.Caption = "Exportovat";
            appearance51.Image = global::SecurePack.Properties.Resources.CertificateAdd32;
            buttonTool77.SharedPropsInternal.AppearancesLarge.Appearance = appearance51;
            buttonTool77.SharedPropsInternal.Caption = "Žádost o prvotní certifikát";
            buttonTool77.SharedPropsInternal.Enabled = false;
            appearance52.Image = global::SecurePack.Properties.Resources.CertificateRefresh32;
            buttonTool78.SharedPropsInternal.AppearancesLarge.Appearance = appearance52;
            buttonTool78.SharedPropsInternal.Caption = "Žádost o obnovení certifikátu";
            buttonTool78.SharedPropsInternal.Enabled = false;
            appearance53.Image = global::SecurePack.Properties.Resources.CertificateCheck32;
            buttonTool79.SharedPropsInternal.AppearancesLarge.Appearance = appearance53;
            buttonTool79.SharedPropsInternal.Caption = "Žádosti";
            buttonTool79.SharedPropsInternal.Enabled = false;
            appearance54.Image = global::SecurePack.Properties.Resources.UserDelete32;
            buttonTool80.SharedPropsInternal.AppearancesLarge.Appearance = appearance54;
            appearance55.Image = global::SecurePack.Properties.Resources.UserDelete16;
            buttonTool80.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            buttonTool80.SharedPropsInternal.Caption = "Odhlásit se";
            appearance56.Image = global::SecurePack.Properties.Resources.Audit;
            buttonTool81.SharedPropsInternal.AppearancesLarge.Appearance = appearance56;
            buttonTool81.SharedPropsInternal.Caption = "Vytvořit dokumenty k podpisu";
            appearance57.Image = global::SecurePack.Properties.Resources.UserGroup;
            buttonTool82.SharedPropsInternal.AppearancesLarge.Appearance = appearance57;
            buttonTool82.SharedPropsInternal.Caption = "Skupiny uživatelů";
            buttonTool82.SharedPropsInternal.Category = "Account";
            appearance58.Image = global::SecurePack.Properties.Resources.AuditLog;
            buttonTool83.SharedPropsInternal.AppearancesLarge.Appearance = appearance58;
            buttonTool83.SharedPropsInternal.Caption = "Log dokumentů k podpisu";
            appearance59.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool84.SharedPropsInternal.AppearancesLarge.Appearance = appearance59;
            buttonTool84.SharedPropsInternal.Caption = "Konvertovat z PDF do PDF-1a";
            buttonTool84.SharedPropsInternal.Category = "Pdf";
            appearance60.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool85.SharedPropsInternal.AppearancesLarge.Appearance = appearance60;
            buttonTool85.SharedPropsInternal.Caption = "Konvertovat z PDF do PDF-1b";
            appearance61.Image = global::SecurePack.Properties.Resources.KeysRun32;
            buttonTool86.SharedPropsInternal.AppearancesLarge.Appearance = appearance61;
            appearance62.Image = global::SecurePack.Properties.Resources.KeysRun16;
            buttonTool86.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            buttonTool86.SharedPropsInternal.Caption = "Podepsat ZPMZ";
            buttonTool86.SharedPropsInternal.Category = "Sign";
            appearance63.Image = global::SecurePack.Properties.Resources.Document_Add_icon32;
            buttonTool87.SharedPropsInternal.AppearancesLarge.Appearance = appearance63;
            appearance64.Image = global::SecurePack.Properties.Resources.Document_Add_icon16;
            buttonTool87.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            buttonTool87.SharedPropsInternal.Caption = "Přidat soubory";
            buttonTool87.SharedPropsInternal.Category = "Audits";
            appearance65.Image = global::SecurePack.Properties.Resources.Document_Delete_icon32;
            buttonTool88.SharedPropsInternal.AppearancesLarge.Appearance = appearance65;
            appearance66.Image = global::SecurePack.Properties.Resources.Document_Delete_icon16;
            buttonTool88.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            buttonTool88.SharedPropsInternal.Caption = "Odebrat soubor";
            buttonTool88.SharedPropsInternal.Category = "Audits";
            appearance67.Image = global::SecurePack.Properties.Resources.UserEdit32;
            buttonTool89.SharedPropsInternal.AppearancesLarge.Appearance = appearance67;
            appearance68.Image = global::SecurePack.Properties.Resources.UserEdit16;
            buttonTool89.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            buttonTool89.SharedPropsInternal.Caption = "Změnit uživatele";
            buttonTool89.SharedPropsInternal.Category = "Audits";
            appearance69.Image = global::SecurePack.Properties.Resources.Send_icon_32;
            buttonTool90.SharedPropsInternal.AppearancesLarge.Appearance = appearance69;
            appearance70.Image = global::SecurePack.Properties.Resources.Send_icon_16;
            buttonTool90.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
            buttonTool90.SharedPropsInternal.Caption = "Poslat email";
            buttonTool90.SharedPropsInternal.Category = "Audits";
            appearance71.Image = global::SecurePack.Properties.Resources.document_arrow_down_icon_32;
            buttonTool91.SharedPropsInternal.AppearancesLarge.Appearance = appearance71;
            appearance72.Image = global::SecurePack.Properties.Resources.document_arrow_down_icon_16;
            buttonTool91.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
            buttonTool91.SharedPropsInternal.Caption = "Uložit soubor";
            buttonTool91.SharedPropsInternal.Category = "Audits";
            appearance73.Image = global::SecurePack.Properties.Resources.document_open_icon_32;
            buttonTool92.SharedPropsInternal.AppearancesLarge.Appearance = appearance73;
            appearance74.Image = global::SecurePack.Properties.Resources.document_open_icon_16;
            buttonTool92.SharedPropsInternal.AppearancesSmall.Appearance = appearance74;
            buttonTool92.SharedPropsInternal.Caption = "Otevřít soubor";
            buttonTool92.SharedPropsInternal.Category = "Audits";
            appearance75.Image = global::SecurePack.Properties.Resources.Download_icon_32;
            buttonTool93.SharedPropsInternal.AppearancesLarge.Appearance = appearance75;
            appearance76.Image = global::SecurePack.Properties.Resources.Download_icon_16;
            buttonTool93.SharedPropsInternal.AppearancesSmall.Appearance = appearance76;
            buttonTool93.SharedPropsInternal.Caption = "Uložit soubory";
            buttonTool93.SharedPropsInternal.Category = "Audits";
            this.MainToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80,
            buttonTool81,
            buttonTool82,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87,
            buttonTool88,
            buttonTool89,
            buttonTool90,
            buttonTool91,
            buttonTool92,
            buttonTool93});
            this.MainToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.MainToolbarsManager_ToolClick);
            //
            // SMainForm_Fill_Panel
            //
            this.SMainForm_Fill_Panel.Controls.Add(this.MainTabControl);
            this.SMainForm_Fill_Panel.Controls.Add(this.MainSplitter);
            this.SMainForm_Fill_Panel.Controls.Add(this.MainExplorerBar);
            this.SMainForm_Fill_Panel.Controls.Add(this.MainStatusBar);
            this.SMainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SMainForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SMainForm_Fill_Panel.Location = new System.Drawing.Point(4, 169);
            this.SMainForm_Fill_Panel.Name = "SMainForm_Fill_Panel";
            this.SMainForm_Fill_Panel.Size = new System.Drawing.Size(942, 577);
            this.SMainForm_Fill_Panel.TabIndex = 0;
            // 
            // MainTabControl
            // 
            this.MainTabControl.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.MainTabControl.Controls.Add(this.mainTabSharedControlsPage);
            this.MainTabControl.Controls.Add(this.mainTabControl_utpcVerification);
            this.MainTabControl.Controls.Add(this.mainTabControl_utpcSigning);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl1);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl2);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl3);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl4);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl5);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl8);
            this.MainTabControl.Controls.Add(this.ultraTabPageControl9);
            this.MainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabControl.Location = new System.Drawing.Point(257, 0);
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.SharedControlsPage = this.mainTabSharedControlsPage;
            this.MainTabControl.Size = new System.Drawing.Size(685, 542);
            this.MainTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.MainTabControl.TabIndex = 1;
            ultraTab3.Key = "tabVerification";
            ultraTab3.TabPage = this.mainTabControl_utpcVerification;
            ultraTab3.Text = "Verifikace podpisů";
            ultraTab4.Key = "tabSign";
            ultraTab4.TabPage = this.mainTabControl_utpcSigning;
            ultraTab4.Text = "Podepisování";
            ultraTab5.Key = "tabSettings";
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "Nastavení";
            ultraTab6.Key = "tabPdf";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "Autorizovaná konverze PDF";
            ultraTab7.Key = "tabCaManager";
            ultraTab7.TabPage = this.ultraTabPageControl3;
            ultraTab7.Text = "Správa CA";
            ultraTab8.Key = "tabCustomCaManager";
            ultraTab8.TabPage = this.ultraTabPageControl4;
            ultraTab8.Text = "Správa CA";
            ultraTab9.Key = "tabAuthorizedConversion";
            ultraTab9.TabPage = this.ultraTabPageControl5;
            ultraTab9.Text = "Autorizovaná konverze";
            ultraTab10.Key = "tabCertificationManagement";
            ultraTab10.TabPage = this.ultraTabPageControl8;
            ultraTab10.Text = "Správa certifikátů";
            ultraTab11.Key = "tabAudits";
            ultraTab11.TabPage = this.ultraTabPageControl9;
            ultraTab11.Text = "Dokumenty k podpisu";
            this.MainTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
            this.MainTabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // mainTabSharedControlsPage
            // 
            this.mainTabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.mainTabSharedControlsPage.Name = "mainTabSharedControlsPage";
            this.mainTabSharedControlsPage.Size = new System.Drawing.Size(685, 542);
            // 
            // MainSplitter
            // 
            appearance77.BackColor = System.Drawing.Color.LightBlue;
            this.MainSplitter.Appearance = appearance77;
            this.MainSplitter.BackColor = System.Drawing.Color.LightBlue;
            appearance78.BackColor = System.Drawing.Color.LightBlue;
            this.MainSplitter.ButtonAppearance = appearance78;
            this.MainSplitter.Location = new System.Drawing.Point(250, 0);
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.RestoreExtent = 196;
            this.MainSplitter.Size = new System.Drawing.Size(7, 542);
            this.MainSplitter.TabIndex = 4;
            this.MainSplitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainSplitter_MouseUp);
            // 
            // MainExplorerBar
            // 
            this.MainExplorerBar.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fast;
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl8);
            this.MainExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl9);
            this.MainExplorerBar.Dock = System.Windows.Forms.DockStyle.Left;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Key = "groupSign";
            appearance79.Image = global::SecurePack.Properties.Resources.KeysSecure32;
            ultraExplorerBarGroup1.Settings.AppearancesLarge.HeaderAppearance = appearance79;
            appearance80.Image = global::SecurePack.Properties.Resources.KeysSecure16;
            ultraExplorerBarGroup1.Settings.AppearancesSmall.HeaderAppearance = appearance80;
            ultraExplorerBarGroup1.Text = "Podpisová kniha";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Key = "groupVerification";
            appearance81.Image = global::SecurePack.Properties.Resources.KeysCheck32;
            ultraExplorerBarGroup2.Settings.AppearancesLarge.HeaderAppearance = appearance81;
            appearance82.Image = global::SecurePack.Properties.Resources.KeysCheck16;
            ultraExplorerBarGroup2.Settings.AppearancesSmall.HeaderAppearance = appearance82;
            ultraExplorerBarGroup2.Text = "Ověřovací kniha";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl9;
            ultraExplorerBarGroup3.Key = "groupAudits";
            appearance83.Image = global::SecurePack.Properties.Resources.Audit;
            ultraExplorerBarGroup3.Settings.AppearancesLarge.HeaderAppearance = appearance83;
            ultraExplorerBarGroup3.Text = "Dokumenty k podpisu";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup4.Key = "groupAuthorizedConversion";
            appearance84.Image = global::SecurePack.Properties.Resources.report_key;
            ultraExplorerBarGroup4.Settings.AppearancesLarge.HeaderAppearance = appearance84;
            appearance85.Image = global::SecurePack.Properties.Resources.MakeFavoriteGreen16;
            ultraExplorerBarGroup4.Settings.AppearancesSmall.HeaderAppearance = appearance85;
            ultraExplorerBarGroup4.Text = "Autorizovaná konverze";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup5.Key = "groupCustomCaManager";
            appearance86.Image = global::SecurePack.Properties.Resources.CertificateEdit32;
            ultraExplorerBarGroup5.Settings.AppearancesLarge.HeaderAppearance = appearance86;
            appearance87.Image = global::SecurePack.Properties.Resources.CertificateEdit16;
            ultraExplorerBarGroup5.Settings.AppearancesSmall.HeaderAppearance = appearance87;
            ultraExplorerBarGroup5.Text = "Správa CA";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup6.Key = "groupCaManager";
            appearance88.Image = global::SecurePack.Properties.Resources.Certificate32;
            ultraExplorerBarGroup6.Settings.AppearancesLarge.HeaderAppearance = appearance88;
            appearance89.Image = global::SecurePack.Properties.Resources.Certificate16;
            ultraExplorerBarGroup6.Settings.AppearancesSmall.HeaderAppearance = appearance89;
            ultraExplorerBarGroup6.Text = "Správa QCA";
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup7.Key = "groupCertificationManagement";
            appearance90.Image = global::SecurePack.Properties.Resources.Certificate32;
            ultraExplorerBarGroup7.Settings.AppearancesLarge.HeaderAppearance = appearance90;
            appearance91.Image = global::SecurePack.Properties.Resources.Certificate16;
            ultraExplorerBarGroup7.Settings.AppearancesSmall.HeaderAppearance = appearance91;
            ultraExplorerBarGroup7.Text = "Správa certifikátů";
            ultraExplorerBarGroup8.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup8.Key = "groupPdf";
            appearance92.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            ultraExplorerBarGroup8.Settings.AppearancesLarge.HeaderAppearance = appearance92;
            appearance93.Image = global::SecurePack.Properties.Resources.PdfLogo16;
            ultraExplorerBarGroup8.Settings.AppearancesSmall.HeaderAppearance = appearance93;
            ultraExplorerBarGroup8.Text = "Konverze PDF";
            ultraExplorerBarGroup9.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup9.Key = "groupSettings";
            appearance94.Image = global::SecurePack.Properties.Resources.Settings32;
            ultraExplorerBarGroup9.Settings.AppearancesLarge.HeaderAppearance = appearance94;
            appearance95.Image = global::SecurePack.Properties.Resources.Settings16;
            ultraExplorerBarGroup9.Settings.AppearancesSmall.HeaderAppearance = appearance95;
            ultraExplorerBarGroup9.Text = "Nastavení";
            ultraExplorerBarGroup9.Visible = false;
            this.MainExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8,
            ultraExplorerBarGroup9});
            this.MainExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.MainExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.MainExplorerBar.Name = "MainExplorerBar";
            this.MainExplorerBar.NavigationAllowGroupReorder = false;
            this.MainExplorerBar.NavigationCurrentGroupAreaMinHeight = 50;
            this.MainExplorerBar.ShowDefaultContextMenu = false;
            this.MainExplorerBar.Size = new System.Drawing.Size(250, 542);
            this.MainExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.MainExplorerBar.TabIndex = 3;
            this.MainExplorerBar.UseAppStyling = false;
            this.MainExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.MainExplorerBar.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.MainExplorerBar_ActiveGroupChanged);
            // 
            // MainStatusBar
            // 
            this.MainStatusBar.Location = new System.Drawing.Point(0, 542);
            this.MainStatusBar.Name = "MainStatusBar";
            ultraStatusPanel1.Key = "mainStatusLabel";
            ultraStatusPanel1.Padding = new System.Drawing.Size(3, 0);
            ultraStatusPanel1.Text = "Status:";
            ultraStatusPanel1.Visible = false;
            ultraStatusPanel1.Width = 45;
            ultraStatusPanel2.Key = "mainStatusText";
            ultraStatusPanel2.MinWidth = m_MainSplitterMinDistanceAllowed;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.Text = "připraven";
            ultraStatusPanel2.Visible = false;
            this.MainStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.MainStatusBar.Size = new System.Drawing.Size(942, 35);
            this.MainStatusBar.SizeGripVisible = Infragistics.Win.DefaultableBoolean.False;
            this.MainStatusBar.TabIndex = 2;
            this.MainStatusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // _SMainForm_Toolbars_Dock_Area_Left
            // 
            this._SMainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SMainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SMainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SMainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SMainForm_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._SMainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 169);
            this._SMainForm_Toolbars_Dock_Area_Left.Name = "_SMainForm_Toolbars_Dock_Area_Left";
            this._SMainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(4, 577);
            this._SMainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _SMainForm_Toolbars_Dock_Area_Right
            // 
            this._SMainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SMainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SMainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SMainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SMainForm_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._SMainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(946, 169);
            this._SMainForm_Toolbars_Dock_Area_Right.Name = "_SMainForm_Toolbars_Dock_Area_Right";
            this._SMainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(4, 577);
            this._SMainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _SMainForm_Toolbars_Dock_Area_Top
            // 
            this._SMainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SMainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SMainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SMainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SMainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SMainForm_Toolbars_Dock_Area_Top.Name = "_SMainForm_Toolbars_Dock_Area_Top";
            this._SMainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(950, 169);
            this._SMainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainToolbarsManager;
            // 
            // _SMainForm_Toolbars_Dock_Area_Bottom
            // 
            this._SMainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SMainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SMainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SMainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SMainForm_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._SMainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 746);
            this._SMainForm_Toolbars_Dock_Area_Bottom.Name = "_SMainForm_Toolbars_Dock_Area_Bottom";
            this._SMainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(950, 4);
            this._SMainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainToolbarsManager;
            // 
            // SecurePackNotifyIcon
            // 
            this.SecurePackNotifyIcon.BalloonTipTitle = "app name";
            this.SecurePackNotifyIcon.ContextMenuStrip = this.NotifyIconMenu;
            this.SecurePackNotifyIcon.Text = "app name";
            this.SecurePackNotifyIcon.Visible = true;
            this.SecurePackNotifyIcon.DoubleClick += new System.EventHandler(this.SecurePackNotifyIcon_DoubleClick);
            // 
            // NotifyIconMenu
            // 
            this.NotifyIconMenu.Name = "NotifyIconMenu";
            this.NotifyIconMenu.Size = new System.Drawing.Size(61, 4);
            this.NotifyIconMenu.Opening += new System.ComponentModel.CancelEventHandler(this.NotifyIconMenu_Opening);
            // 
            // itemMinimize
            // 
            this.itemMinimize.Name = "itemMinimize";
            this.itemMinimize.Size = new System.Drawing.Size(152, 22);
            this.itemMinimize.Text = "Minimalizovat";
            this.itemMinimize.Click += new System.EventHandler(this.itemMinimize_Click);
            // 
            // itemRestore
            // 
            this.itemRestore.Name = "itemRestore";
            this.itemRestore.Size = new System.Drawing.Size(152, 22);
            this.itemRestore.Text = "Obnovit";
            this.itemRestore.Click += new System.EventHandler(this.itemRestore_Click);
            // 
            // itemExit
            // 
            this.itemExit.Name = "itemExit";
            this.itemExit.Size = new System.Drawing.Size(152, 22);
            this.itemExit.Text = "Ukončit";
            this.itemExit.Click += new System.EventHandler(this.itemExit_Click);
            // 
            // DragAndDropTimer
            // 
            this.DragAndDropTimer.Tick += new System.EventHandler(this.DragAndDropTimer_Tick);
            // 
            // ApplicationArgsTimer
            // 
            this.ApplicationArgsTimer.Interval = 500;
            this.ApplicationArgsTimer.Tick += new System.EventHandler(this.ApplicationArgsTimer_Tick);
            // 
            // InitialConfigTimer
            // 
            this.InitialConfigTimer.Interval = 1000;
            this.InitialConfigTimer.Tick += new System.EventHandler(this.InitialConfigTimer_Tick);
            // 
            // fbdSaveIncludedFiles
            // 
            this.fbdSaveIncludedFiles.Description = "Umístění souborů";
            // 
            // bwCheckNewAppVersion
            // 
            this.bwCheckNewAppVersion.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckNewAppVersion_DoWork);
            this.bwCheckNewAppVersion.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckNewAppVersion_RunWorkerCompleted);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(SecurePack.SMainForm);
            this.ultraToolbarsManager1.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.StandardWithStatusBar;
            this.ultraToolbarsManager1.MenuAnimationStyle = Infragistics.Win.UltraWinToolbars.MenuAnimationStyle.SlideInLeft;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.FooterToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool94});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool95,
            buttonTool96,
            buttonTool97,
            buttonTool98,
            buttonTool99,
            buttonTool100});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenuButtonImage = global::SecurePack.Properties.Resources.MeldeVik24;
            this.ultraToolbarsManager1.Ribbon.Caption = "app name";
            ribbonTab11.Caption = "Obecné";
            ribbonGroup15.Caption = "Obecné funkce";
            buttonTool101.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool102.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool103.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool104.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool105.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool106.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool107.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup15.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool101,
            buttonTool102,
            buttonTool103,
            buttonTool104,
            buttonTool105,
            buttonTool106,
            buttonTool107});
            ribbonGroup16.Caption = "Správa účtů";
            buttonTool108.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool109.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool110.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup16.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool108,
            buttonTool109,
            buttonTool110});
            ribbonTab11.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup15,
            ribbonGroup16});
            ribbonTab12.Caption = "Ověřovací kniha";
            ribbonGroup17.Caption = "Funkce k ověřování podpisů";
            buttonTool111.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool112.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool112.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            buttonTool113.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool113.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            ribbonGroup17.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool111,
            buttonTool112,
            buttonTool113});
            ribbonTab12.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup17});
            ribbonTab13.Caption = "Podpisová kniha";
            ribbonGroup18.Caption = "Funkce k podepisování";
            buttonTool114.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool115.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup18.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool114,
            buttonTool115,
            buttonTool116});
            ribbonTab13.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup18});
            ribbonTab14.Caption = "Nastavení";
            ribbonGroup19.Caption = "Funkce k nastavení aplikace";
            buttonTool117.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup19.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool117});
            ribbonTab14.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup19});
            ribbonTab15.Caption = "Konverze PDF";
            ribbonGroup20.Caption = "Funkce ke konverzi do PDF";
            buttonTool118.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool119.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup20.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool118,
            buttonTool119});
            ribbonTab15.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup20});
            ribbonTab16.Caption = "Správa QCA";
            ribbonGroup21.Caption = "Funkce ke správě QCA";
            buttonTool120.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool121.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup21.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool120,
            buttonTool121});
            ribbonTab16.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup21});
            ribbonTab17.Caption = "Správa CA";
            ribbonGroup22.Caption = "Funkce ke správě CA";
            buttonTool122.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool123.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool124.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup22.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool122,
            buttonTool123,
            buttonTool124});
            ribbonTab17.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup22});
            ribbonTab18.Caption = "Autorizovaná konverze";
            ribbonGroup23.Caption = "Nová konverze";
            buttonTool125.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool126.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup23.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool125,
            buttonTool126});
            ribbonGroup24.Caption = "Detail";
            buttonTool127.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool128.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup24.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool127,
            buttonTool128});
            ribbonGroup25.Caption = "Skenování";
            buttonTool129.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup25.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool129});
            ribbonTab18.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup23,
            ribbonGroup24,
            ribbonGroup25});
            ribbonTab19.Caption = "Správa certifikátů";
            ribbonGroup26.Caption = "Žádost o certifikát POSTSIGNUM";
            buttonTool130.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool131.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool132.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup26.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool130,
            buttonTool131,
            buttonTool132});
            ribbonTab19.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup26});
            ribbonTab20.Caption = "Dokumenty k podpisu";
            ribbonGroup27.Caption = "Správa dokumentů k podpisu";
            buttonTool133.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool134.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup27.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool133,
            buttonTool134});
            ribbonTab20.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup27});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab11,
            ribbonTab12,
            ribbonTab13,
            ribbonTab14,
            ribbonTab15,
            ribbonTab16,
            ribbonTab17,
            ribbonTab18,
            ribbonTab19,
            ribbonTab20});
            buttonTool135.InstanceProps.RecentlyUsed = false;
            this.ultraToolbarsManager1.Ribbon.TabItemToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool135});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            appearance96.Image = global::SecurePack.Properties.Resources.Help32;
            buttonTool136.SharedPropsInternal.AppearancesLarge.Appearance = appearance96;
            appearance97.Image = global::SecurePack.Properties.Resources.Help16;
            buttonTool136.SharedPropsInternal.AppearancesSmall.Appearance = appearance97;
            buttonTool136.SharedPropsInternal.Caption = "Nápověda";
            buttonTool136.SharedPropsInternal.Category = "General";
            appearance98.Image = global::SecurePack.Properties.Resources.CodeBreakpoint32;
            buttonTool137.SharedPropsInternal.AppearancesLarge.Appearance = appearance98;
            appearance99.Image = global::SecurePack.Properties.Resources.CodeBreakpoint16;
            buttonTool137.SharedPropsInternal.AppearancesSmall.Appearance = appearance99;
            buttonTool137.SharedPropsInternal.Caption = "Ukončit";
            buttonTool137.SharedPropsInternal.Category = "General";
            buttonTool137.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance100.Image = global::SecurePack.Properties.Resources.CertificateRun32;
            buttonTool138.SharedPropsInternal.AppearancesLarge.Appearance = appearance100;
            appearance101.Image = global::SecurePack.Properties.Resources.CertificateRun16;
            buttonTool138.SharedPropsInternal.AppearancesSmall.Appearance = appearance101;
            buttonTool138.SharedPropsInternal.Caption = "Ověřit";
            buttonTool138.SharedPropsInternal.Category = "Verification";
            appearance102.Image = global::SecurePack.Properties.Resources.KeysRun32;
            buttonTool139.SharedPropsInternal.AppearancesLarge.Appearance = appearance102;
            appearance103.Image = global::SecurePack.Properties.Resources.KeysRun16;
            buttonTool139.SharedPropsInternal.AppearancesSmall.Appearance = appearance103;
            buttonTool139.SharedPropsInternal.Caption = "Podepsat";
            buttonTool139.SharedPropsInternal.Category = "Sign";
            buttonTool139.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance104.Image = global::SecurePack.Properties.Resources.SettingsEdit32;
            buttonTool140.SharedPropsInternal.AppearancesLarge.Appearance = appearance104;
            appearance105.Image = global::SecurePack.Properties.Resources.SettingsEdit16;
            buttonTool140.SharedPropsInternal.AppearancesSmall.Appearance = appearance105;
            buttonTool140.SharedPropsInternal.Caption = "Změnit nastavení";
            buttonTool140.SharedPropsInternal.Category = "Settings";
            appearance106.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool141.SharedPropsInternal.AppearancesLarge.Appearance = appearance106;
            appearance107.Image = global::SecurePack.Properties.Resources.PdfLogo16;
            buttonTool141.SharedPropsInternal.AppearancesSmall.Appearance = appearance107;
            buttonTool141.SharedPropsInternal.Caption = "Konvertovat do PDF";
            buttonTool141.SharedPropsInternal.Category = "Pdf";
            appearance108.Image = global::SecurePack.Properties.Resources.CertificateRefresh32;
            buttonTool142.SharedPropsInternal.AppearancesLarge.Appearance = appearance108;
            appearance109.Image = global::SecurePack.Properties.Resources.CertificateRefresh16;
            buttonTool142.SharedPropsInternal.AppearancesSmall.Appearance = appearance109;
            buttonTool142.SharedPropsInternal.Caption = "Aktualizovat";
            buttonTool142.SharedPropsInternal.Category = "CaManager";
            appearance110.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool143.SharedPropsInternal.AppearancesLarge.Appearance = appearance110;
            appearance111.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool143.SharedPropsInternal.AppearancesSmall.Appearance = appearance111;
            buttonTool143.SharedPropsInternal.Caption = "Export";
            buttonTool143.SharedPropsInternal.Category = "Sign";
            appearance112.Image = global::SecurePack.Properties.Resources.Printer32;
            buttonTool144.SharedPropsInternal.AppearancesLarge.Appearance = appearance112;
            appearance113.Image = global::SecurePack.Properties.Resources.Printer16;
            buttonTool144.SharedPropsInternal.AppearancesSmall.Appearance = appearance113;
            buttonTool144.SharedPropsInternal.Caption = "Tisk";
            buttonTool144.SharedPropsInternal.Category = "Sign";
            appearance114.Image = global::SecurePack.Properties.Resources.Printer32;
            buttonTool145.SharedPropsInternal.AppearancesLarge.Appearance = appearance114;
            appearance115.Image = global::SecurePack.Properties.Resources.Printer16;
            buttonTool145.SharedPropsInternal.AppearancesSmall.Appearance = appearance115;
            buttonTool145.SharedPropsInternal.Caption = "Tisk";
            buttonTool145.SharedPropsInternal.Category = "Verification";
            appearance116.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool146.SharedPropsInternal.AppearancesLarge.Appearance = appearance116;
            appearance117.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool146.SharedPropsInternal.AppearancesSmall.Appearance = appearance117;
            buttonTool146.SharedPropsInternal.Caption = "Export";
            buttonTool146.SharedPropsInternal.Category = "Verification";
            appearance118.Image = global::SecurePack.Properties.Resources.Information32;
            buttonTool147.SharedPropsInternal.AppearancesLarge.Appearance = appearance118;
            appearance119.Image = global::SecurePack.Properties.Resources.Information16;
            buttonTool147.SharedPropsInternal.AppearancesSmall.Appearance = appearance119;
            buttonTool147.SharedPropsInternal.Caption = "O aplikaci";
            buttonTool147.SharedPropsInternal.Category = "General";
            appearance120.Image = global::SecurePack.Properties.Resources.Alerts32;
            buttonTool148.SharedPropsInternal.AppearancesLarge.Appearance = appearance120;
            appearance121.Image = global::SecurePack.Properties.Resources.Alerts16;
            buttonTool148.SharedPropsInternal.AppearancesSmall.Appearance = appearance121;
            buttonTool148.SharedPropsInternal.Caption = "Protokol chyb";
            buttonTool148.SharedPropsInternal.Category = "General";
            appearance122.Image = global::SecurePack.Properties.Resources.CertificateSearch32;
            buttonTool149.SharedPropsInternal.AppearancesLarge.Appearance = appearance122;
            appearance123.Image = global::SecurePack.Properties.Resources.CertificateSearch16;
            buttonTool149.SharedPropsInternal.AppearancesSmall.Appearance = appearance123;
            buttonTool149.SharedPropsInternal.Caption = "Otevřít detail";
            buttonTool149.SharedPropsInternal.Category = "CaManager";
            appearance124.Image = global::SecurePack.Properties.Resources.CertificateAdd32;
            buttonTool150.SharedPropsInternal.AppearancesLarge.Appearance = appearance124;
            appearance125.Image = global::SecurePack.Properties.Resources.CertificateAdd16;
            buttonTool150.SharedPropsInternal.AppearancesSmall.Appearance = appearance125;
            buttonTool150.SharedPropsInternal.Caption = "Přidat certifikát";
            buttonTool150.SharedPropsInternal.Category = "CaManager";
            appearance126.Image = global::SecurePack.Properties.Resources.CertificateDelete32;
            buttonTool151.SharedPropsInternal.AppearancesLarge.Appearance = appearance126;
            appearance127.Image = global::SecurePack.Properties.Resources.CertificateDelete16;
            buttonTool151.SharedPropsInternal.AppearancesSmall.Appearance = appearance127;
            buttonTool151.SharedPropsInternal.Caption = "Odebrat certifikát";
            buttonTool151.SharedPropsInternal.Category = "CaManager";
            appearance128.Image = global::SecurePack.Properties.Resources.CertificateSearch32;
            buttonTool152.SharedPropsInternal.AppearancesLarge.Appearance = appearance128;
            appearance129.Image = global::SecurePack.Properties.Resources.CertificateSearch16;
            buttonTool152.SharedPropsInternal.AppearancesSmall.Appearance = appearance129;
            buttonTool152.SharedPropsInternal.Caption = "Otevřít detail";
            buttonTool152.SharedPropsInternal.Category = "CaManager";
            appearance130.Image = global::SecurePack.Properties.Resources.UserEdit32;
            buttonTool153.SharedPropsInternal.AppearancesLarge.Appearance = appearance130;
            appearance131.Image = global::SecurePack.Properties.Resources.UserEdit16;
            buttonTool153.SharedPropsInternal.AppearancesSmall.Appearance = appearance131;
            buttonTool153.SharedPropsInternal.Caption = "Editovat účet";
            buttonTool153.SharedPropsInternal.Category = "Account";
            appearance132.Image = global::SecurePack.Properties.Resources.UserAdd32;
            buttonTool154.SharedPropsInternal.AppearancesLarge.Appearance = appearance132;
            appearance133.Image = global::SecurePack.Properties.Resources.UserAdd16;
            buttonTool154.SharedPropsInternal.AppearancesSmall.Appearance = appearance133;
            buttonTool154.SharedPropsInternal.Caption = "Přidat účet";
            buttonTool154.SharedPropsInternal.Category = "Account";
            appearance134.Image = global::SecurePack.Properties.Resources.MakeFavoriteGreen32;
            buttonTool155.SharedPropsInternal.AppearancesLarge.Appearance = appearance134;
            appearance135.Image = global::SecurePack.Properties.Resources.MakeFavoriteGreen16;
            buttonTool155.SharedPropsInternal.AppearancesSmall.Appearance = appearance135;
            buttonTool155.SharedPropsInternal.Caption = "Licence";
            buttonTool155.SharedPropsInternal.Category = "General";
            appearance136.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool156.SharedPropsInternal.AppearancesLarge.Appearance = appearance136;
            appearance137.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool156.SharedPropsInternal.AppearancesSmall.Appearance = appearance137;
            buttonTool156.SharedPropsInternal.Caption = "Aktualizovat";
            buttonTool156.SharedPropsInternal.Category = "General";
            buttonTool156.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance138.Image = global::SecurePack.Properties.Resources.nova_EL_32;
            buttonTool157.SharedPropsInternal.AppearancesLarge.Appearance = appearance138;
            buttonTool157.SharedPropsInternal.Caption = "Elektronická do listinné";
            appearance139.Image = global::SecurePack.Properties.Resources.nova_LE_32;
            buttonTool158.SharedPropsInternal.AppearancesLarge.Appearance = appearance139;
            buttonTool158.SharedPropsInternal.Caption = "Listinná do elektronické";
            appearance140.Image = global::SecurePack.Properties.Resources.detail_32;
            buttonTool159.SharedPropsInternal.AppearancesLarge.Appearance = appearance140;
            buttonTool159.SharedPropsInternal.Caption = "Zobrazit detail";
            appearance141.Image = global::SecurePack.Properties.Resources.Scanner32;
            buttonTool160.SharedPropsInternal.AppearancesLarge.Appearance = appearance141;
            buttonTool160.SharedPropsInternal.Caption = "Skenovat";
            appearance142.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool161.SharedPropsInternal.AppearancesLarge.Appearance = appearance142;
            appearance143.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool161.SharedPropsInternal.AppearancesSmall.Appearance = appearance143;
            buttonTool161.SharedPropsInternal.Caption = "Export";
            buttonTool161.SharedPropsInternal.Category = "Sign";
            appearance144.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow32;
            buttonTool162.SharedPropsInternal.AppearancesLarge.Appearance = appearance144;
            appearance145.Image = global::SecurePack.Properties.Resources.PcDesktopUpArrow16;
            buttonTool162.SharedPropsInternal.AppearancesSmall.Appearance = appearance145;
            buttonTool162.SharedPropsInternal.Caption = "Exportovat";
            appearance146.Image = global::SecurePack.Properties.Resources.CertificateAdd32;
            buttonTool163.SharedPropsInternal.AppearancesLarge.Appearance = appearance146;
            buttonTool163.SharedPropsInternal.Caption = "Žádost o prvotní certifikát";
            buttonTool163.SharedPropsInternal.Enabled = false;
            appearance147.Image = global::SecurePack.Properties.Resources.CertificateRefresh32;
            buttonTool164.SharedPropsInternal.AppearancesLarge.Appearance = appearance147;
            buttonTool164.SharedPropsInternal.Caption = "Žádost o obnovení certifikátu";
            buttonTool164.SharedPropsInternal.Enabled = false;
            appearance148.Image = global::SecurePack.Properties.Resources.CertificateCheck32;
            buttonTool165.SharedPropsInternal.AppearancesLarge.Appearance = appearance148;
            buttonTool165.SharedPropsInternal.Caption = "Žádosti";
            buttonTool165.SharedPropsInternal.Enabled = false;
            appearance149.Image = global::SecurePack.Properties.Resources.UserEdit32;
            buttonTool166.SharedPropsInternal.AppearancesLarge.Appearance = appearance149;
            appearance150.Image = global::SecurePack.Properties.Resources.UserEdit16;
            buttonTool166.SharedPropsInternal.AppearancesSmall.Appearance = appearance150;
            buttonTool166.SharedPropsInternal.Caption = "Odhlásit se";
            buttonTool167.SharedPropsInternal.Caption = "ButtonTool1";
            buttonTool167.SharedPropsInternal.Category = "General";
            appearance151.Image = global::SecurePack.Properties.Resources.UserEdit32;
            buttonTool168.SharedPropsInternal.AppearancesLarge.Appearance = appearance151;
            appearance152.Image = global::SecurePack.Properties.Resources.UserEdit16;
            buttonTool168.SharedPropsInternal.AppearancesSmall.Appearance = appearance152;
            buttonTool168.SharedPropsInternal.Caption = "Odhlásit se";
            buttonTool168.SharedPropsInternal.Visible = false;
            appearance153.Image = global::SecurePack.Properties.Resources.Audit;
            buttonTool169.SharedPropsInternal.AppearancesLarge.Appearance = appearance153;
            buttonTool169.SharedPropsInternal.Caption = "Vytvořit dokumenty k podpisu";
            appearance154.Image = global::SecurePack.Properties.Resources.UserGroup;
            buttonTool170.SharedPropsInternal.AppearancesLarge.Appearance = appearance154;
            buttonTool170.SharedPropsInternal.Caption = "Skupiny uživatelů";
            buttonTool170.SharedPropsInternal.Category = "Account";
            appearance155.Image = global::SecurePack.Properties.Resources.AuditLog;
            buttonTool171.SharedPropsInternal.AppearancesLarge.Appearance = appearance155;
            buttonTool171.SharedPropsInternal.Caption = "Log dokumentů k podpisu";
            appearance156.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool172.SharedPropsInternal.AppearancesLarge.Appearance = appearance156;
            buttonTool172.SharedPropsInternal.Caption = "Konvertovat z PDF do PDF-1a";
            buttonTool172.SharedPropsInternal.Category = "Pdf";
            appearance157.Image = global::SecurePack.Properties.Resources.PdfLogo32;
            buttonTool173.SharedPropsInternal.AppearancesLarge.Appearance = appearance157;
            buttonTool173.SharedPropsInternal.Caption = "Konvertovat z PDF do PDF-1b";
            appearance158.Image = global::SecurePack.Properties.Resources.KeysCheck32;
            buttonTool174.SharedPropsInternal.AppearancesLarge.Appearance = appearance158;
            appearance159.Image = global::SecurePack.Properties.Resources.KeysRun16;
            buttonTool174.SharedPropsInternal.AppearancesSmall.Appearance = appearance159;
            buttonTool174.SharedPropsInternal.Caption = "Podepsat pro ZPMZ";
            buttonTool174.SharedPropsInternal.Category = "Sign";
            buttonTool174.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool136,
            buttonTool137,
            buttonTool138,
            buttonTool139,
            buttonTool140,
            buttonTool141,
            buttonTool142,
            buttonTool143,
            buttonTool144,
            buttonTool145,
            buttonTool146,
            buttonTool147,
            buttonTool148,
            buttonTool149,
            buttonTool150,
            buttonTool151,
            buttonTool152,
            buttonTool153,
            buttonTool154,
            buttonTool155,
            buttonTool156,
            buttonTool157,
            buttonTool158,
            buttonTool159,
            buttonTool160,
            buttonTool161,
            buttonTool162,
            buttonTool163,
            buttonTool164,
            buttonTool165,
            buttonTool166,
            buttonTool167,
            buttonTool168,
            buttonTool169,
            buttonTool170,
            buttonTool171,
            buttonTool172,
            buttonTool173,
            buttonTool174});
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(950, 750);
            this.Controls.Add(this.SMainForm_Fill_Panel);
            this.Controls.Add(this._SMainForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SMainForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SMainForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SMainForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(950, 750);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.mainTabControl_utpcVerification.ResumeLayout(false);
            this.mainTabControl_utpcSigning.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAuthorizedConversion)).EndInit();
            this.tabControlAuthorizedConversion.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            this.ultraExplorerBarContainerControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbAudits)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainToolbarsManager)).EndInit();
            this.SMainForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainTabControl)).EndInit();
            this.MainTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainExplorerBar)).EndInit();
            this.MainExplorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainStatusBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
        
        #region Win Controls
        //NOTE: The following code is required by the Windows Form Designer
        //Do not change or move this section
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager MainToolbarsManager;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SMainForm_Toolbars_Dock_Area_Left;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SMainForm_Toolbars_Dock_Area_Right;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SMainForm_Toolbars_Dock_Area_Top;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SMainForm_Toolbars_Dock_Area_Bottom;
        public System.Windows.Forms.Panel SMainForm_Fill_Panel;
        public SecurePack.Controls.UltraTabControl2 MainTabControl;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl mainTabControl_utpcVerification;
        public SecurePack.Controls.Verification.VerificationPanel verificationPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelVerification;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl mainTabControl_utpcSigning;
        public SecurePack.Controls.Sign.SignPanel signPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelSign;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        public SecurePack.Controls.Settings.SettingsPanel settingsPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelSettings;
        public SecurePack.Controls.PDFConversionPanel pdfConversionPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelPdf;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        public SecurePack.Controls.CA.CertManagementPanel certManagementPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelCaManager;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        public SecurePack.Controls.CA.CustomCertManagementPanel customCertManagementPanel1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelCustomCaManager;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl tabControlAuthorizedConversion;
        public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelAuthorizedConversion;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        public SecurePack.Controls.Settings.CertManagement certManagement;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelCertsManagement;
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        public SecurePack.Controls.Audits.AuditsPanel auditsPanel;
        public SecurePack.Misc.STopContextLabelPanel TopContextLabelPanelAudits;
        public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage mainTabSharedControlsPage;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        public SecurePack.Controls.SignNavigatorPanel signNavigatorPanel1;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        public SecurePack.Controls.VerificationNavigatorPanel verificationNavigatorPanel1;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl9;
        public Infragistics.Win.Misc.UltraButton btnRefresh;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet rbAudits;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        public SecurePack.Controls.CertManagementNavigatorPanel customCertManagementNavigatorPanel1;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        public SecurePack.Controls.CertManagementNavigatorPanel certManagementNavigatorPanel1;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        public SecurePack.Controls.ConversionToPdfNavigatorPanel conversionToPdfNavigatorPanel1;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        public Infragistics.Win.Misc.UltraSplitter MainSplitter;
        public Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar MainExplorerBar;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar MainStatusBar;
        System.Windows.Forms.NotifyIcon SecurePackNotifyIcon;
        System.Windows.Forms.ContextMenuStrip NotifyIconMenu;
        public System.Windows.Forms.ToolStripMenuItem itemMinimize;
        System.Windows.Forms.ToolStripMenuItem itemRestore;
        System.Windows.Forms.ToolStripMenuItem itemExit;
        public System.Windows.Forms.Timer DragAndDropTimer;
        public System.Windows.Forms.Timer ApplicationArgsTimer;
        public System.Windows.Forms.Timer InitialConfigTimer;
        public System.Windows.Forms.FolderBrowserDialog fbdSaveIncludedFiles;
        System.ComponentModel.BackgroundWorker bwCheckNewAppVersion;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        AutorizovanaKonverze.GUI.Controls.ConversionBook conversionBookEL;
        AutorizovanaKonverze.GUI.Controls.ConversionBook conversionBookLE;
        #endregion //Win Controls
    }
}
