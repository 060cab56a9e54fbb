namespace SecurePack.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SecurePack.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Alerts16
        {
            get
            {
                object obj = ResourceManager.GetObject("Alerts16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Alerts32
        {
            get
            {
                object obj = ResourceManager.GetObject("Alerts32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Audit
        {
            get
            {
                object obj = ResourceManager.GetObject("Audit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AuditLog
        {
            get
            {
                object obj = ResourceManager.GetObject("AuditLog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Certificate16
        {
            get
            {
                object obj = ResourceManager.GetObject("Certificate16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Certificate32
        {
            get
            {
                object obj = ResourceManager.GetObject("Certificate32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateAdd16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateAdd16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateAdd32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateAdd32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateCheck16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateCheck16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateCheck32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateCheck32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateConfigure16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateConfigure16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateConfigure32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateConfigure32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateDelete16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateDelete16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateDelete32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateDelete32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateEdit16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateEdit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateEdit32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateEdit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRefresh16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRefresh16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRefresh32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRefresh32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRestricted16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRestricted16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRestricted32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRestricted32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRun16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRun16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateRun32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateRun32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateSearch16
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateSearch16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CertificateSearch32
        {
            get
            {
                object obj = ResourceManager.GetObject("CertificateSearch32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CodeBreakpoint16
        {
            get
            {
                object obj = ResourceManager.GetObject("CodeBreakpoint16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CodeBreakpoint32
        {
            get
            {
                object obj = ResourceManager.GetObject("CodeBreakpoint32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cross1
        {
            get
            {
                object obj = ResourceManager.GetObject("cross1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap detail_32
        {
            get
            {
                object obj = ResourceManager.GetObject("detail_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Document_Add_icon16
        {
            get
            {
                object obj = ResourceManager.GetObject("Document_Add_icon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Document_Add_icon32
        {
            get
            {
                object obj = ResourceManager.GetObject("Document_Add_icon32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_arrow_down_icon_16
        {
            get
            {
                object obj = ResourceManager.GetObject("document_arrow_down_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_arrow_down_icon_32
        {
            get
            {
                object obj = ResourceManager.GetObject("document_arrow_down_icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_arrow_down_icon_64
        {
            get
            {
                object obj = ResourceManager.GetObject("document_arrow_down_icon_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Document_Delete_icon16
        {
            get
            {
                object obj = ResourceManager.GetObject("Document_Delete_icon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Document_Delete_icon32
        {
            get
            {
                object obj = ResourceManager.GetObject("Document_Delete_icon32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_open_icon_16
        {
            get
            {
                object obj = ResourceManager.GetObject("document_open_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_open_icon_32
        {
            get
            {
                object obj = ResourceManager.GetObject("document_open_icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap document_open_icon_64
        {
            get
            {
                object obj = ResourceManager.GetObject("document_open_icon_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_icon_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Download_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_icon_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Download_icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_icon_64
        {
            get
            {
                object obj = ResourceManager.GetObject("Download_icon_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Exclamation16
        {
            get
            {
                object obj = ResourceManager.GetObject("Exclamation16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fo16
        {
            get
            {
                object obj = ResourceManager.GetObject("fo16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Help16
        {
            get
            {
                object obj = ResourceManager.GetObject("Help16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Help32
        {
            get
            {
                object obj = ResourceManager.GetObject("Help32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Information16
        {
            get
            {
                object obj = ResourceManager.GetObject("Information16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Information32
        {
            get
            {
                object obj = ResourceManager.GetObject("Information32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysCheck16
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysCheck16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysCheck32
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysCheck32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysRun16
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysRun16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysRun32
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysRun32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysSecure16
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysSecure16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KeysSecure32
        {
            get
            {
                object obj = ResourceManager.GetObject("KeysSecure32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_isdoc
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_isdoc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MakeFavoriteGreen16
        {
            get
            {
                object obj = ResourceManager.GetObject("MakeFavoriteGreen16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MakeFavoriteGreen32
        {
            get
            {
                object obj = ResourceManager.GetObject("MakeFavoriteGreen32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MoveDownArrowRed16
        {
            get
            {
                object obj = ResourceManager.GetObject("MoveDownArrowRed16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MoveDownArrowYellow16
        {
            get
            {
                object obj = ResourceManager.GetObject("MoveDownArrowYellow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MoveUpArrowGreen16
        {
            get
            {
                object obj = ResourceManager.GetObject("MoveUpArrowGreen16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MoveUpArrowGreen32
        {
            get
            {
                object obj = ResourceManager.GetObject("MoveUpArrowGreen32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap New16
        {
            get
            {
                object obj = ResourceManager.GetObject("New16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NewLockedYellow16
        {
            get
            {
                object obj = ResourceManager.GetObject("NewLockedYellow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap nova_EL_32
        {
            get
            {
                object obj = ResourceManager.GetObject("nova_EL_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap nova_LE_32
        {
            get
            {
                object obj = ResourceManager.GetObject("nova_LE_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Office_icon16
        {
            get
            {
                object obj = ResourceManager.GetObject("Office_icon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Office_icon24
        {
            get
            {
                object obj = ResourceManager.GetObject("Office_icon24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Office_icon32
        {
            get
            {
                object obj = ResourceManager.GetObject("Office_icon32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Office2010Blue
        {
            get
            {
                object obj = ResourceManager.GetObject("Office2010Blue", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap PcDesktopUpArrow16
        {
            get
            {
                object obj = ResourceManager.GetObject("PcDesktopUpArrow16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PcDesktopUpArrow32
        {
            get
            {
                object obj = ResourceManager.GetObject("PcDesktopUpArrow32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PdfLogo16
        {
            get
            {
                object obj = ResourceManager.GetObject("PdfLogo16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PdfLogo32
        {
            get
            {
                object obj = ResourceManager.GetObject("PdfLogo32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Printer16
        {
            get
            {
                object obj = ResourceManager.GetObject("Printer16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Printer32
        {
            get
            {
                object obj = ResourceManager.GetObject("Printer32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remove
        {
            get
            {
                object obj = ResourceManager.GetObject("remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap report_key
        {
            get
            {
                object obj = ResourceManager.GetObject("report_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RubberStamp16
        {
            get
            {
                object obj = ResourceManager.GetObject("RubberStamp16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Scanner32
        {
            get
            {
                object obj = ResourceManager.GetObject("Scanner32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SecurePackAbout
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurePackAbout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SecurePackLoginLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurePackLoginLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SecurePackSplash
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurePackSplash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Send_icon_16
        {
            get
            {
                object obj = ResourceManager.GetObject("Send_icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Send_icon_32
        {
            get
            {
                object obj = ResourceManager.GetObject("Send_icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Settings16
        {
            get
            {
                object obj = ResourceManager.GetObject("Settings16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Settings32
        {
            get
            {
                object obj = ResourceManager.GetObject("Settings32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SettingsEdit16
        {
            get
            {
                object obj = ResourceManager.GetObject("SettingsEdit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SettingsEdit32
        {
            get
            {
                object obj = ResourceManager.GetObject("SettingsEdit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap tick1
        {
            get
            {
                object obj = ResourceManager.GetObject("tick1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_group_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("user_group_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap user_icon
        {
            get
            {
                object obj = ResourceManager.GetObject("user_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserAdd16
        {
            get
            {
                object obj = ResourceManager.GetObject("UserAdd16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserAdd32
        {
            get
            {
                object obj = ResourceManager.GetObject("UserAdd32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserDelete16
        {
            get
            {
                object obj = ResourceManager.GetObject("UserDelete16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserDelete32
        {
            get
            {
                object obj = ResourceManager.GetObject("UserDelete32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserEdit16
        {
            get
            {
                object obj = ResourceManager.GetObject("UserEdit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserEdit32
        {
            get
            {
                object obj = ResourceManager.GetObject("UserEdit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserGroup
        {
            get
            {
                object obj = ResourceManager.GetObject("UserGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MeldeVik24
        {
            get
            {
                object obj = ResourceManager.GetObject("MeldeVik24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MeldeVikIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("MeldeVikIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MeldeVikLoginLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("MeldeVikLoginLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MeldeVikSplash
        {
            get
            {
                object obj = ResourceManager.GetObject("MeldeVikSplash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap xml16
        {
            get
            {
                object obj = ResourceManager.GetObject("xml16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap xml24
        {
            get
            {
                object obj = ResourceManager.GetObject("xml24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap xml32
        {
            get
            {
                object obj = ResourceManager.GetObject("xml32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zfo16
        {
            get
            {
                object obj = ResourceManager.GetObject("zfo16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zfo24
        {
            get
            {
                object obj = ResourceManager.GetObject("zfo24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap zfo32
        {
            get
            {
                object obj = ResourceManager.GetObject("zfo32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
