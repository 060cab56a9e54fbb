using System;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using SecurePackCommon;
using DBSqlLibrary;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Net.Sockets;
using Infragistics.Win.FormattedLinkLabel;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win.UltraWinToolbars;
using AutorizovanaKonverze;
using System.Runtime.Remoting;
using SecureBlackbox;
using AutorizovanaKonverzeGUI;

namespace SecurePack.MainForms
{
    /// <summary>
    /// Hlavní okno aplikace.
    /// </summary>
    public partial class MainForm : SMainForm
    {
        /// <summary>
        /// Bundles the result of a new application version check into one value, so it can be
        /// handed on as a single object.
        /// </summary>
        private struct CheckNewAppVersionParams
        {
            /// <summary>
            /// True only when the version found is newer than the running one; version is then the
            /// one to offer.
            /// </summary>
            public bool isNewerAppVersion;
            public Version version;
        }

        /// <summary>
        /// Signature for work passed in from another process, carrying one file name.
        /// </summary>
        public delegate void RemoteFunctionDelegate(string filename);
        /// <summary>
        /// Signature for a call from another process that only asks this window to come forward.
        /// </summary>
        public delegate void RemoteActivationDelegate();
    }
}
