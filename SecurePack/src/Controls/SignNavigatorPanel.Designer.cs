namespace SecurePack.Controls
{
  partial class SignNavigatorPanel
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      Infragistics.Win.Appearance cbUsers_Appearance = new Infragistics.Win.Appearance();
      this.cbUsers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.pnlUsers = new Infragistics.Win.Misc.UltraPanel();
      this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
      this.chkUseCustomDateRange = new SecurePack.Controls.CheckEditor();
      this.dtpDateFrom = new SecurePack.Controls.DateTimePicker();
      this.dtpDateTo = new SecurePack.Controls.DateTimePicker();
      this.lblSignActionsActualView = new SecurePack.Controls.Label();
      this.lblSignActionsTotal = new SecurePack.Controls.Label();
      ((System.ComponentModel.ISupportInitialize)(this.cbUsers)).BeginInit();
      this.ultraPanel1.ClientArea.SuspendLayout();
      this.ultraPanel1.SuspendLayout();
      this.pnlUsers.ClientArea.SuspendLayout();
      this.pnlUsers.SuspendLayout();
      this.ultraPanel3.ClientArea.SuspendLayout();
      this.ultraPanel3.SuspendLayout();
      this.SuspendLayout();
      //
      // cbUsers
      //
      cbUsers_Appearance.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
      cbUsers_Appearance.ForeColorDisabled = System.Drawing.Color.Gray;
      this.cbUsers.Appearance = cbUsers_Appearance;
      this.cbUsers.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.cbUsers.AutoSize = false;
      this.cbUsers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.cbUsers.Location = new System.Drawing.Point(3, 24);
      this.cbUsers.Name = "cbUsers";
      this.cbUsers.Size = new System.Drawing.Size(200, 21);
      this.cbUsers.TabIndex = 8;
      this.cbUsers.ValueChanged += new System.EventHandler(this.CbUsers_ValueChanged);
      //
      // ultraLabel1
      //
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(179, 19);
      this.ultraLabel1.TabIndex = 9;
      this.ultraLabel1.Text = "Zobrazit záznamy uživatelů:";
      //
      // ultraPanel1
      //
      //
      // ultraPanel1.ClientArea
      //
      this.ultraPanel1.ClientArea.Controls.Add(this.chkUseCustomDateRange);
      this.ultraPanel1.ClientArea.Controls.Add(this.dtpDateFrom);
      this.ultraPanel1.ClientArea.Controls.Add(this.dtpDateTo);
      this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraPanel1.Location = new System.Drawing.Point(0, 50);
      this.ultraPanel1.Name = "ultraPanel1";
      this.ultraPanel1.Size = new System.Drawing.Size(236, 93);
      this.ultraPanel1.TabIndex = 10;
      //
      // pnlUsers
      //
      //
      // pnlUsers.ClientArea
      //
      this.pnlUsers.ClientArea.Controls.Add(this.ultraLabel1);
      this.pnlUsers.ClientArea.Controls.Add(this.cbUsers);
      this.pnlUsers.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlUsers.Location = new System.Drawing.Point(0, 0);
      this.pnlUsers.Name = "pnlUsers";
      this.pnlUsers.Size = new System.Drawing.Size(236, 50);
      this.pnlUsers.TabIndex = 11;
      //
      // ultraPanel3
      //
      //
      // ultraPanel3.ClientArea
      //
      this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel1);
      this.ultraPanel3.ClientArea.Controls.Add(this.pnlUsers);
      this.ultraPanel3.Location = new System.Drawing.Point(12, 100);
      this.ultraPanel3.Name = "ultraPanel3";
      this.ultraPanel3.Size = new System.Drawing.Size(236, 146);
      this.ultraPanel3.TabIndex = 12;
      //
      // chkUseCustomDateRange
      //
      this.chkUseCustomDateRange.BackColor = System.Drawing.Color.Transparent;
      this.chkUseCustomDateRange.ControlHeight = 32;
      this.chkUseCustomDateRange.ControlWidth = 210;
      this.chkUseCustomDateRange.LabelText = "Filtrovat pohled v časovém rozmezí";
      this.chkUseCustomDateRange.Location = new System.Drawing.Point(3, 3);
      this.chkUseCustomDateRange.Name = "chkUseCustomDateRange";
      this.chkUseCustomDateRange.Size = new System.Drawing.Size(210, 32);
      this.chkUseCustomDateRange.TabIndex = 6;
      this.chkUseCustomDateRange.CheckStateChanged += new System.EventHandler<System.EventArgs>(this.chkUseCustomDateRange_CheckStateChanged);
      //
      // dtpDateFrom
      //
      this.dtpDateFrom.BackColor = System.Drawing.Color.Transparent;
      this.dtpDateFrom.ControlHeight = 21;
      this.dtpDateFrom.ControlWidth = 210;
      this.dtpDateFrom.LabelText = "Od:";
      this.dtpDateFrom.LabelWidth = 30;
      this.dtpDateFrom.Location = new System.Drawing.Point(3, 41);
      this.dtpDateFrom.Name = "dtpDateFrom";
      this.dtpDateFrom.Size = new System.Drawing.Size(210, 21);
      this.dtpDateFrom.TabIndex = 2;
      this.dtpDateFrom.Value = new System.DateTime(2010, 5, 5, 0, 0, 0, 0);
      this.dtpDateFrom.ValueChanged += new System.EventHandler<System.EventArgs>(this.dtpDateFrom_ValueChanged);
      //
      // dtpDateTo
      //
      this.dtpDateTo.BackColor = System.Drawing.Color.Transparent;
      this.dtpDateTo.ControlHeight = 21;
      this.dtpDateTo.ControlWidth = 210;
      this.dtpDateTo.LabelText = "Do:";
      this.dtpDateTo.LabelWidth = 30;
      this.dtpDateTo.Location = new System.Drawing.Point(3, 68);
      this.dtpDateTo.Name = "dtpDateTo";
      this.dtpDateTo.Size = new System.Drawing.Size(210, 21);
      this.dtpDateTo.TabIndex = 4;
      this.dtpDateTo.Value = new System.DateTime(2010, 5, 5, 0, 0, 0, 0);
      this.dtpDateTo.ValueChanged += new System.EventHandler<System.EventArgs>(this.dtpDateTo_ValueChanged);
      //
      // lblSignActionsActualView
      //
      this.lblSignActionsActualView.AlignmentRight = false;
      this.lblSignActionsActualView.BackColor = System.Drawing.Color.Transparent;
      this.lblSignActionsActualView.ControlHeight = 37;
      this.lblSignActionsActualView.ControlWidth = 210;
      this.lblSignActionsActualView.Emphasized = true;
      this.lblSignActionsActualView.LabelColor = System.Drawing.Color.Empty;
      this.lblSignActionsActualView.LabelText = "Podpisových akcí v pohledu:";
      this.lblSignActionsActualView.LabelWidth = 170;
      this.lblSignActionsActualView.Location = new System.Drawing.Point(12, 55);
      this.lblSignActionsActualView.Name = "lblSignActionsActualView";
      this.lblSignActionsActualView.Size = new System.Drawing.Size(210, 37);
      this.lblSignActionsActualView.TabIndex = 5;
      this.lblSignActionsActualView.Value = "0";
      this.lblSignActionsActualView.ValueColor = System.Drawing.Color.Empty;
      //
      // lblSignActionsTotal
      //
      this.lblSignActionsTotal.AlignmentRight = false;
      this.lblSignActionsTotal.BackColor = System.Drawing.Color.Transparent;
      this.lblSignActionsTotal.ControlHeight = 37;
      this.lblSignActionsTotal.ControlWidth = 210;
      this.lblSignActionsTotal.Emphasized = true;
      this.lblSignActionsTotal.LabelColor = System.Drawing.Color.Empty;
      this.lblSignActionsTotal.LabelText = "Podpisových akcí celkem:";
      this.lblSignActionsTotal.LabelWidth = 170;
      this.lblSignActionsTotal.Location = new System.Drawing.Point(12, 12);
      this.lblSignActionsTotal.Name = "lblSignActionsTotal";
      this.lblSignActionsTotal.Size = new System.Drawing.Size(210, 37);
      this.lblSignActionsTotal.TabIndex = 0;
      this.lblSignActionsTotal.Value = "0";
      this.lblSignActionsTotal.ValueColor = System.Drawing.Color.Empty;
      //
      // SignNavigatorPanel
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.ultraPanel3);
      this.Controls.Add(this.lblSignActionsActualView);
      this.Controls.Add(this.lblSignActionsTotal);
      this.MinimumSize = new System.Drawing.Size(220, 220);
      this.Name = "SignNavigatorPanel";
      this.Size = new System.Drawing.Size(277, 347);
      ((System.ComponentModel.ISupportInitialize)(this.cbUsers)).EndInit();
      this.ultraPanel1.ClientArea.ResumeLayout(false);
      this.ultraPanel1.ResumeLayout(false);
      this.pnlUsers.ClientArea.ResumeLayout(false);
      this.pnlUsers.ClientArea.PerformLayout();
      this.pnlUsers.ResumeLayout(false);
      this.ultraPanel3.ClientArea.ResumeLayout(false);
      this.ultraPanel3.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private Label lblSignActionsTotal;
    private DateTimePicker dtpDateFrom;
    private SecurePack.Controls.DateTimePicker dtpDateTo;
    private SecurePack.Controls.Label lblSignActionsActualView;
    private SecurePack.Controls.CheckEditor chkUseCustomDateRange;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cbUsers;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraPanel pnlUsers;
    private Infragistics.Win.Misc.UltraPanel ultraPanel3;
  }
}
