/*
 * Lets the user choose whose verification actions to show and optionally limit them to a date
 * range, and displays two counts pushed in by the host. Every change of user, checkbox or date
 * goes through OnNavigatorPanelInfoUpdated. That call refreshes one shared NavigatorPanelInfo
 * snapshot from the controls and then raises NavigatorPanelInfoUpdated. Hosts can also read the
 * snapshot at any time through _NavigatorPanelInfo. The two date pickers keep each other in order
 * and are highlighted when they fall on the same day. The user combo is filled only when the main
 * form exists, and its panel is shown only for roles other than plain user.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Constants = SecurePackLibrary.Core.Constants;

namespace SecurePack.Controls
{
    /// <summary>
    /// Side panel that filters verification actions by user and by an optional date range, and
    /// shows how many actions are in view and in total.
    /// </summary>
    public class VerificationNavigatorPanel : UserControl
    {
        /// <summary>
        /// One instance is reused and overwritten in place, so a reference a consumer keeps changes
        /// on every refresh.
        /// </summary>
        private NavigatorPanelInfo m_NavigatorPanelInfo;
        private IContainer components;
        private CheckEditor chkUseCustomDateRange;
        private Label lblVerificationActionsActualView;
        private DateTimePicker dtpDateTo;
        private DateTimePicker dtpDateFrom;
        private Label lblVerificationActionsTotal;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel3;
        private UltraPanel pnlUsers;
        private UltraLabel ultraLabel1;
        private UltraComboEditor cbUsers;

        /// <summary>
        /// Raised with this panel as sender and empty args; subscribers get the filter values by
        /// reading _NavigatorPanelInfo.
        /// </summary>
        public event EventHandler NavigatorPanelInfoUpdated;
        
        protected virtual void OnNavigatorPanelInfoUpdated()
        {
            EventHandler handler = NavigatorPanelInfoUpdated;
            // Nothing is raised in design mode or without subscribers, and then the snapshot is
            // not refreshed either.
            if (handler != null && !DesignMode)
            {
                // Refreshed before raising so handlers reading the snapshot see the current
                // control values.
                UpdateNavigatorPanelInfo();
                handler(this, EventArgs.Empty);
            }
        }

        public VerificationNavigatorPanel()
        {
            InitializeComponent();
            m_NavigatorPanelInfo = new NavigatorPanelInfo();
            // No subscribers exist during construction, so the ValueChanged handlers fired here
            // raise nothing.
            this.dtpDateFrom.Value = DateTime.Now;
            this.dtpDateTo.Value = DateTime.Now;
            // The pickers start hidden to match the unchecked box.
            this.chkUseCustomDateRange.Value = false;
            this.dtpDateFrom.Visible = this.chkUseCustomDateRange.Value;
            this.dtpDateTo.Visible = this.chkUseCustomDateRange.Value;
            // Both pickers now hold the same day, so they start highlighted.
            CheckBackgroundColor();
            // Stays hidden unless FillUserCombo finds a role other than plain user.
            pnlUsers.Visible = false;
            // Without the main form the combo stays empty.
            if (SMainForm._Instance != null)
            {
                FillUserCombo();
            }
            
        }

        private void FillUserCombo()
        {
            // ToList gives a separate list, so adding the sentinel does not touch the source
            // sequence.
            List<User> users = SecurePack.Logic.UsersOperations.GetUsers().ToList<User>();
            // A sentinel entry carrying Constants.ALLUSERSGUID is appended last so the filter can
            // cover every user.
            User u = new User();
            u.FullName = "všichni";
            u.UserGuid = Constants.ALLUSERSGUID;
            users.Add(u);
            cbUsers.DataSource = users;
            cbUsers.DisplayMember = "FullName";
            cbUsers.ValueMember = "UserGuid";
            // Defaults the filter to the logged-in user.
            cbUsers.Value = SMainForm._Instance._LoggedUser.UserGuid;
            // Plain users never see the combo, so their filter stays fixed on their own GUID.
            pnlUsers.Visible = SMainForm._Instance._LoggedUser.Role != User.UserRole.user;


        }

        private void UpdateNavigatorPanelInfo()
        {
            if (m_NavigatorPanelInfo == null)
            {
                m_NavigatorPanelInfo = new NavigatorPanelInfo();
            }

            // Requires a selected combo value; a null value throws here.
            m_NavigatorPanelInfo.UserGuid = cbUsers.Value.ToString();
            m_NavigatorPanelInfo.UseCustomDateTimeRange = chkUseCustomDateRange.Value;
            // Dates are copied even when the custom range is off, so consumers must check
            // UseCustomDateTimeRange.
            m_NavigatorPanelInfo.DateFrom = dtpDateFrom.Value;
            m_NavigatorPanelInfo.DateTo = dtpDateTo.Value;
        }

        #region Properties

        /// <summary>
        /// Write-only: the host sets the number of actions in the current view, shown as text, e.g.
        /// 42 becomes "42".
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _VerificationActionsActualView
        {
            set
            {
                this.lblVerificationActionsActualView.Value = value.ToString();
            }
        }

        /// <summary>
        /// Write-only counterpart for the overall number of actions, shown the same way.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int _VerificationActionsTotal
        {
            set
            {
                lblVerificationActionsTotal.Value = value.ToString();
            }
        }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// Raises an update even though the dates are unchanged, so consumers can apply or drop the
        /// range by reading UseCustomDateTimeRange.
        /// </summary>
        private void chkUseCustomDateRange_CheckStateChanged(object sender, EventArgs e)
        {
            this.dtpDateFrom.Visible = this.chkUseCustomDateRange.Value;
            this.dtpDateTo.Visible = this.chkUseCustomDateRange.Value;
            OnNavigatorPanelInfoUpdated();
        }

        private void dtpDateFrom_ValueChanged(object sender, EventArgs e)
        {
            // Keeps From <= To. Assigning To fires its own handler, so one edit can raise the
            // update event twice.
            if (dtpDateFrom.Value > dtpDateTo.Value)
            {
                dtpDateTo.Value = dtpDateFrom.Value;
            }
            CheckBackgroundColor();
            OnNavigatorPanelInfoUpdated();
        }

        private void dtpDateTo_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the From rule. With From at 10 May and To moved to 8 May, From becomes 8
            // May. From's handler then finds From equal to To and assigns nothing, so the two
            // handlers do not loop.
            if (dtpDateTo.Value < dtpDateFrom.Value)
            {
                dtpDateFrom.Value = dtpDateTo.Value;
            }
            CheckBackgroundColor();
            OnNavigatorPanelInfoUpdated();
        }

        private void CheckBackgroundColor()
        {
            // Compares calendar days only: 5 May 08:00 and 5 May 17:00 count as the same day and
            // get highlighted.
            if (this.dtpDateTo.Value.Date == this.dtpDateFrom.Value.Date)
            {
                this.dtpDateFrom._SetBackgroundColor(Color.AliceBlue);
                this.dtpDateTo._SetBackgroundColor(Color.AliceBlue);
            }
            else
            {
                // Days differ, so the same-day highlight is cleared on both pickers.
                this.dtpDateFrom._SetBackgroundColor(null);
                this.dtpDateTo._SetBackgroundColor(null);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public NavigatorPanelInfo _NavigatorPanelInfo
        {
            get
            {
                // Refreshed on every read, so the result is current even when no event handler is
                // attached.
                UpdateNavigatorPanelInfo();
                return m_NavigatorPanelInfo;
            }
        }

        /// <summary>
        /// The snapshot's UserGuid follows the combo's ValueMember: a user's GUID or the sentinel's
        /// ALLUSERSGUID.
        /// </summary>
        private void CbUsers_ValueChanged(object sender, EventArgs e)
        {
            OnNavigatorPanelInfoUpdated();
        }

        #endregion Event Handlers

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; the base call handles the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Each picker gets its designer date before its ValueChanged handler is attached, so those
        /// assignments never reach the handlers. The constructor's later assignments of the current
        /// time do reach them.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel3 = new UltraPanel();
            this.chkUseCustomDateRange = new CheckEditor();
            this.dtpDateFrom = new DateTimePicker();
            this.dtpDateTo = new DateTimePicker();
            this.pnlUsers = new UltraPanel();
            this.ultraLabel1 = new UltraLabel();
            this.cbUsers = new UltraComboEditor();
            this.lblVerificationActionsActualView = new Label();
            this.lblVerificationActionsTotal = new Label();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.pnlUsers.ClientArea.SuspendLayout();
            this.pnlUsers.SuspendLayout();
            ((ISupportInitialize)(this.cbUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.pnlUsers);
            this.ultraPanel1.Location = new Point(9, 81);
            this.ultraPanel1.Margin = new Padding(2, 2, 2, 2);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(177, 119);
            this.ultraPanel1.TabIndex = 12;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.chkUseCustomDateRange);
            this.ultraPanel3.ClientArea.Controls.Add(this.dtpDateFrom);
            this.ultraPanel3.ClientArea.Controls.Add(this.dtpDateTo);
            this.ultraPanel3.Dock = DockStyle.Top;
            this.ultraPanel3.Location = new Point(0, 41);
            this.ultraPanel3.Margin = new Padding(2, 2, 2, 2);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new Size(177, 76);
            this.ultraPanel3.TabIndex = 1;
            // 
            // chkUseCustomDateRange
            // 
            this.chkUseCustomDateRange.BackColor = Color.Transparent;
            this.chkUseCustomDateRange.ControlHeight = 26;
            this.chkUseCustomDateRange.ControlWidth = 158;
            this.chkUseCustomDateRange.LabelText = "Filtrovat pohled v časovém rozmezí";
            this.chkUseCustomDateRange.Location = new Point(2, 2);
            this.chkUseCustomDateRange.Margin = new Padding(2, 2, 2, 2);
            this.chkUseCustomDateRange.MinimumSize = new Size(16, 17);
            this.chkUseCustomDateRange.Name = "chkUseCustomDateRange";
            this.chkUseCustomDateRange.Size = new Size(158, 26);
            this.chkUseCustomDateRange.TabIndex = 11;
            this.chkUseCustomDateRange.CheckStateChanged += new EventHandler<EventArgs>(this.chkUseCustomDateRange_CheckStateChanged);
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.BackColor = Color.Transparent;
            this.dtpDateFrom.ControlHeight = 17;
            this.dtpDateFrom.ControlWidth = 158;
            this.dtpDateFrom.LabelText = "Od:";
            this.dtpDateFrom.LabelWidth = 30;
            this.dtpDateFrom.Location = new Point(2, 33);
            this.dtpDateFrom.Margin = new Padding(2, 2, 2, 2);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new Size(158, 17);
            this.dtpDateFrom.TabIndex = 8;
            this.dtpDateFrom.Value = new DateTime(2010, 5, 5, 0, 0, 0, 0);
            this.dtpDateFrom.ValueChanged += new EventHandler<EventArgs>(this.dtpDateFrom_ValueChanged);
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.BackColor = Color.Transparent;
            this.dtpDateTo.ControlHeight = 17;
            this.dtpDateTo.ControlWidth = 158;
            this.dtpDateTo.LabelText = "Do:";
            this.dtpDateTo.LabelWidth = 30;
            this.dtpDateTo.Location = new Point(2, 55);
            this.dtpDateTo.Margin = new Padding(2, 2, 2, 2);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new Size(158, 17);
            this.dtpDateTo.TabIndex = 9;
            this.dtpDateTo.Value = new DateTime(2010, 5, 5, 0, 0, 0, 0);
            this.dtpDateTo.ValueChanged += new EventHandler<EventArgs>(this.dtpDateTo_ValueChanged);
            // 
            // pnlUsers
            // 
            this.pnlUsers.ClientArea.Controls.Add(this.ultraLabel1);
            this.pnlUsers.ClientArea.Controls.Add(this.cbUsers);
            this.pnlUsers.Dock = DockStyle.Top;
            this.pnlUsers.Location = new Point(0, 0);
            this.pnlUsers.Margin = new Padding(2, 2, 2, 2);
            this.pnlUsers.Name = "pnlUsers";
            this.pnlUsers.Size = new Size(177, 41);
            this.pnlUsers.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.ultraLabel1.Location = new Point(2, 2);
            this.ultraLabel1.Margin = new Padding(2, 2, 2, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(143, 15);
            this.ultraLabel1.TabIndex = 11;
            this.ultraLabel1.Text = "Zobrazit záznamy uživatelů:";
            // 
            // cbUsers
            // 
            appearance1.BackColorDisabled = Color.WhiteSmoke;
            appearance1.ForeColorDisabled = Color.Gray;
            this.cbUsers.Appearance = appearance1;
            this.cbUsers.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cbUsers.AutoSize = false;
            this.cbUsers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbUsers.Location = new Point(2, 20);
            this.cbUsers.Margin = new Padding(2, 2, 2, 2);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Size = new Size(150, 17);
            this.cbUsers.TabIndex = 10;
            this.cbUsers.ValueChanged += new EventHandler(this.CbUsers_ValueChanged);
            // 
            // lblVerificationActionsActualView
            // 
            this.lblVerificationActionsActualView.AlignmentRight = false;
            this.lblVerificationActionsActualView.BackColor = Color.Transparent;
            this.lblVerificationActionsActualView.ControlHeight = 30;
            this.lblVerificationActionsActualView.ControlWidth = 197;
            this.lblVerificationActionsActualView.Emphasized = true;
            this.lblVerificationActionsActualView.LabelColor = Color.Empty;
            this.lblVerificationActionsActualView.LabelText = "Ověřovacích akcí v pohledu:";
            this.lblVerificationActionsActualView.LabelWidth = 170;
            this.lblVerificationActionsActualView.Location = new Point(9, 45);
            this.lblVerificationActionsActualView.Margin = new Padding(2, 2, 2, 2);
            this.lblVerificationActionsActualView.Name = "lblVerificationActionsActualView";
            this.lblVerificationActionsActualView.Size = new Size(197, 30);
            this.lblVerificationActionsActualView.TabIndex = 10;
            this.lblVerificationActionsActualView.Value = "0";
            this.lblVerificationActionsActualView.ValueColor = Color.Empty;
            // 
            // lblVerificationActionsTotal
            // 
            this.lblVerificationActionsTotal.AlignmentRight = false;
            this.lblVerificationActionsTotal.BackColor = Color.Transparent;
            this.lblVerificationActionsTotal.ControlHeight = 30;
            this.lblVerificationActionsTotal.ControlWidth = 197;
            this.lblVerificationActionsTotal.Emphasized = true;
            this.lblVerificationActionsTotal.LabelColor = Color.Empty;
            this.lblVerificationActionsTotal.LabelText = "Ověřovacích akcí celkem:";
            this.lblVerificationActionsTotal.LabelWidth = 170;
            this.lblVerificationActionsTotal.Location = new Point(9, 10);
            this.lblVerificationActionsTotal.Margin = new Padding(2, 2, 2, 2);
            this.lblVerificationActionsTotal.Name = "lblVerificationActionsTotal";
            this.lblVerificationActionsTotal.Size = new Size(197, 30);
            this.lblVerificationActionsTotal.TabIndex = 7;
            this.lblVerificationActionsTotal.Value = "0";
            this.lblVerificationActionsTotal.ValueColor = Color.Empty;
            // 
            // VerificationNavigatorPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.lblVerificationActionsActualView);
            this.Controls.Add(this.lblVerificationActionsTotal);
            this.Margin = new Padding(2, 2, 2, 2);
            this.MinimumSize = new Size(158, 171);
            this.Name = "VerificationNavigatorPanel";
            this.Size = new Size(218, 282);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.pnlUsers.ClientArea.ResumeLayout(false);
            this.pnlUsers.ClientArea.PerformLayout();
            this.pnlUsers.ResumeLayout(false);
            ((ISupportInitialize)(this.cbUsers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
