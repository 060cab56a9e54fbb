/*
 * Collects a record filter (whose records to show, whether to limit them by date, and a from and
 * to date) and shows two counts that the host sets. Any change to the user combo, the check box or
 * either date copies the control values into the shared NavigatorPanelInfo and then raises
 * NavigatorPanelInfoUpdated. The date handlers keep From no later than To. The user choice is
 * shown only when a main form instance exists and the logged user's role is not
 * User.UserRole.user.
 */
using Infragistics.Win.UltraWinGrid;
using SecurePack.Logic;
using SecurePackLibrary.Verification;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Constants = SecurePackLibrary.Core.Constants;

namespace SecurePack.Controls
{
  public partial class SignNavigatorPanel : UserControl
  {
    public SignNavigatorPanel()
    {
      InitializeComponent();

      m_NavigatorPanelInfo = new NavigatorPanelInfo();

      // No handler can be subscribed while the constructor runs, so any update raised by these
      // settings reaches no host.
      dtpDateFrom.Value = DateTime.Now;
      dtpDateTo.Value = DateTime.Now;

      chkUseCustomDateRange.Value = false;

      dtpDateFrom.Visible = chkUseCustomDateRange.Value;
      dtpDateTo.Visible = chkUseCustomDateRange.Value;

      CheckBackgroundColor();

      pnlUsers.Visible = false;

      if (SMainForm._Instance != null)
      {
        FillUserCombo();
      }
    }

    private void FillUserCombo()
    {
      var users = SecurePack.Logic.UsersOperations.GetUsers().ToList();

      // An extra entry whose value is Constants.ALLUSERSGUID goes at the end of the list, so
      // choosing it makes that guid the combo value.
      User dummyAll = new User();
      dummyAll.FullName = "všichni";
      dummyAll.UserGuid = Constants.ALLUSERSGUID;
      users.Add(dummyAll);

      cbUsers.DataSource = users;
      cbUsers.DisplayMember = "FullName";
      cbUsers.ValueMember = "UserGuid";

      cbUsers.Value = SMainForm._Instance._LoggedUser.UserGuid;

      pnlUsers.Visible = SMainForm._Instance._LoggedUser.Role != User.UserRole.user;
    }

    public event EventHandler NavigatorPanelInfoUpdated;

    /// <summary>
    /// The snapshot is refreshed only when there is a listener and the control is not in design
    /// mode, and always before the handlers run, so they read the current control values.
    /// </summary>
    protected virtual void OnNavigatorPanelInfoUpdated()
    {
      EventHandler h = NavigatorPanelInfoUpdated;

      if (h != null && !DesignMode)
      {
        UpdateNavigatorPanelInfo();
        h(this, EventArgs.Empty);
      }
    }


    #region Public Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public NavigatorPanelInfo _NavigatorPanelInfo
    {
      // Returns the same instance each time after refreshing it from the controls, so a held
      // reference reflects the values as of its last read or update event.
      get
      {
        UpdateNavigatorPanelInfo();
        return m_NavigatorPanelInfo;
      }
    }

    private void UpdateNavigatorPanelInfo()
    {
      if (m_NavigatorPanelInfo == null)
        m_NavigatorPanelInfo = new NavigatorPanelInfo();

      m_NavigatorPanelInfo.UserGuid = cbUsers.Value.ToString();
      m_NavigatorPanelInfo.UseCustomDateTimeRange = chkUseCustomDateRange.Value;
      m_NavigatorPanelInfo.DateFrom = dtpDateFrom.Value;
      m_NavigatorPanelInfo.DateTo = dtpDateTo.Value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int _SignActionsActualView
    {
      set { lblSignActionsActualView.Value = value.ToString(); }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int _SignActionsTotal
    {
      set { lblSignActionsTotal.Value = value.ToString(); }
    }

    #endregion


    #region Nested Events

    private void chkUseCustomDateRange_CheckStateChanged(object sender, EventArgs e)
    {
      dtpDateFrom.Visible = chkUseCustomDateRange.Value;
      dtpDateTo.Visible = chkUseCustomDateRange.Value;

      OnNavigatorPanelInfoUpdated();
    }

    private void dtpDateFrom_ValueChanged(object sender, EventArgs e)
    {
      // Moving From past To drags To along with it: From 12 May with To 10 May sets To to 12 May,
      // and the To handler then finds no conflict.
      if (dtpDateFrom.Value > dtpDateTo.Value)
        dtpDateTo.Value = dtpDateFrom.Value;

      CheckBackgroundColor();
      OnNavigatorPanelInfoUpdated();
    }

    private void dtpDateTo_ValueChanged(object sender, EventArgs e)
    {
      if (dtpDateTo.Value < dtpDateFrom.Value)
        dtpDateFrom.Value = dtpDateTo.Value;

      CheckBackgroundColor();
      OnNavigatorPanelInfoUpdated();
    }

    #region Nested Events

    /// <summary>
    /// Compares calendar days only, so 09:00 and 17:00 on the same day count as equal and both
    /// pickers get AliceBlue; otherwise both are given null.
    /// </summary>
    private void CheckBackgroundColor()
    {
      if (dtpDateTo.Value.Date == dtpDateFrom.Value.Date)
      {
        dtpDateFrom._SetBackgroundColor(Color.AliceBlue);
        dtpDateTo._SetBackgroundColor(Color.AliceBlue);
      }
      else
      {
        dtpDateFrom._SetBackgroundColor(null);
        dtpDateTo._SetBackgroundColor(null);
      }
    }

    #endregion

    private NavigatorPanelInfo m_NavigatorPanelInfo;

    #endregion

    private void CbUsers_ValueChanged(object sender, EventArgs e)
    {
      OnNavigatorPanelInfoUpdated();
    }
  }
}
