namespace SecurePack.Controls
{
  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinTabControl;
  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows.Forms;

  /// <summary>
  /// Panel pro ověření souboru.
  /// </summary>
  public class WizardNewVerificationPanel : System.Windows.Forms.UserControl
  {
    private SecurePackLibrary.Verification.MultipleVerification m_MultipleVerificationResult;

    /// <summary>
    /// Určuje zda je operace spuštěna v tichém módu (předvolené vlastnosti).
    /// </summary>
    public bool silent = false;

    #region Events

    /// <summary>
    /// Událost nastává, když dojde k nějaké akci.
    /// </summary>
    public event EventHandler<ActionEventArgs> ActionCompleted;

    /// <summary>
    /// Vyvolá <see cref="ActionCompleted"/> event, když je dostiženo podmínek.
    /// </summary>
    protected void OnActionCompleted(object sender, ActionEventArgs e)
    {
      if (ActionCompleted != null)
        ActionCompleted(sender, e);
    }

    /// <summary>
    /// Událost nastává, když se změní počet vybraných souborů.
    /// </summary>
    public event System.EventHandler<SecurePack.Controls.ListView.ListViewFilesCountEventArgs> FilesCountChanged;

    /// <summary>
    /// Vyvolá <see cref="FilesCountChanged"/> event, když je dostiženo podmínek.
    /// </summary>
    protected virtual void OnFilesCountChanged(object sender, SecurePack.Controls.ListView.ListViewFilesCountEventArgs e)
    {
      if (this.FilesCountChanged != null)
        this.FilesCountChanged(sender, e);
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Inicializuje instanci <see cref="WizardNewVerificationPanel"/>.
    /// </summary>
    public WizardNewVerificationPanel()
    {
      InitializeComponent();

      this.listView1.ListViewFilesCountChanged += new EventHandler<ListView.ListViewFilesCountEventArgs>(ListViewFilesCountChanged);
      if (SMainForm._Instance == null) return;

      this.listView1._LastDirectory = SMainForm._Instance._ConfigUser.ModuleVerificationWizardLastDirectory;

      this.ultraTabControl1.Style = UltraTabControlStyle.Office2013;
      this.verificationProgressPanel1.Visible = true;
    }
    #endregion

    #region Private methods

    private void ListViewFilesCountChanged(object sender, ListView.ListViewFilesCountEventArgs e)
    {
      OnFilesCountChanged(this, e);
    }
    #endregion

    #region Public methods

    /// <summary>
    /// Nastavení názvů souborů k ověření.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public string[] _Filenames
    {
      set
      {
        System.Collections.Generic.List<string> files = new System.Collections.Generic.List<string>();

        if (value != null)
        {
          files.AddRange(value);
        }

        this.listView1._SelectedFiles = files;
      }
    }

    /// <summary>
    /// Ověří soubory uvedené v <see cref="listView1"/>.
    /// </summary>
    /// <returns>prázdný <see cref="string"/>, pokud je vše v pořádku, pokud ne, vrací <see cref="string"/> s chybovou událostí.</returns>
    public string Verify()
    {
      string returnValue = string.Empty;

      SMainForm._Instance._ConfigUser.ModuleVerificationWizardLastDirectory = this.listView1._LastDirectory;
      SMainForm._Instance._ConfigUser.Save();
      this.verificationProgressPanel1.Visible = true;

      var multipleVerification = new SecurePackLibrary.Verification.MultipleVerification(
          SMainForm._Instance._LoggedUser.UserGuid,
          SMainForm._Instance._LoggedUser.Login,
          this.tbDescription.Value,
          this.listView1._SelectedFiles.ToArray(),
          SMainForm._Instance._ConfigUser.Config.Misc.TimeConfig,
          SMainForm._Instance._ConfigUser.Config.FileExtensions);

      var bolBackgroundBusy = !this.backgroundWorker1.IsBusy;
      if (bolBackgroundBusy)
      {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        multipleVerification.UnpairedFilesAppeared += new SecurePackLibrary.Verification.MultipleVerification.MultipleVerificationPairingEventHandler(this.UnpairedFilesAppeared);
        this.backgroundWorker1.RunWorkerAsync(multipleVerification);
      }
      else
      {
        returnValue = "Operace probíhá!";
      }

      return returnValue;
    }

    /// <summary>
    /// Nastala situace, kdy nelze automaticky spárovat soubory podpisů se soubory pro ověření.
    /// </summary>
    private void UnpairedFilesAppeared(object sender, SecurePackLibrary.Verification.MultipleVerification.MultipleVerificationPairingEventArgs e)
    {
      using (var pairingDialog = new SecurePack.Controls.Verification.VerificationManualPairingDialog(e))
      {
        if (this.InvokeRequired)
        {
          VerificationDelegate del = UnpairedFilesAppeared;
          this.Invoke(del, new object[] { sender, e });
        }
        else
        {
          pairingDialog.ShowDialog(this);
        }
      }
    }

    /// <summary>
    /// Vrací počet vybraných souborů k ověření.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int _Count
    {
      get { return this.listView1._SelectedFiles.Count; }
    }

    /// <summary>
    /// Vrací, zda je na záložce Ověření
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool _LastTabActive
    {
      get { return this.ultraTabControl1.SelectedTab.Index == ((UltraTab)this.ultraTabControl1.Tabs.All.Last()).Index; }
    }

    /// <summary>
    /// Vrací, zda je na první záložce
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool _FirstTabActive
    {
      get { return this.ultraTabControl1.SelectedTab.Index == ((UltraTab)this.ultraTabControl1.Tabs.All.First()).Index; }
    }

    /// <summary>
    /// Vrací aktuální index záložky
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int _SelectedTabIndex
    {
      get { return this.ultraTabControl1.SelectedTab.Index; }
    }

    /// <summary>
    /// Aktivuje první záložku
    /// </summary>
    public bool _NavigateToFirst()
    {
      return _NavigateToTabOnIndex(0);
    }

    /// <summary>
    /// Aktivuje zállžku na daném indexu
    /// </summary>
    /// <param name="index">index záložky kterou chcete aktivovat</param>
    public bool _NavigateToTabOnIndex(int index)
    {
      var returnValue = false;

      if (index < 0) return returnValue;
      if (index > this.ultraTabControl1.Tabs.Count - 1) return returnValue;

      foreach (var tab in this.ultraTabControl1.Tabs)
      {
        if (tab.Index == index)
        {
          tab.Selected = true;
          tab.Active = true;
          returnValue = true;
          break;
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Aktivuje další v pořadí záložku
    /// </summary>
    public bool _NavigateToNextTab()
    {
      if (this.listView1._SelectedFiles.Count == 0) return false;

      return _NavigateToTabOnIndex(this._SelectedTabIndex + 1);
    }

    /// <summary>
    /// Aktivuje předchozí záložku
    /// </summary>
    public bool _NavigateToPreviousTab()
    {
      return _NavigateToTabOnIndex(this._SelectedTabIndex - 1);
    }

    #endregion

    private void btnAdd_Click(object sender, EventArgs e)
    {
      this.listView1._ActionAddDocuments();
    }

    private void btnDeleteAll_Click(object sender, EventArgs e)
    {
      this.listView1._ActionDeleteAll();
    }

    private void btnDeleteSelected_Click(object sender, EventArgs e)
    {
      this.listView1._ActionDelete();
    }
    private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
      System.Windows.Forms.Application.DoEvents();
      var multipleVerification = (SecurePackLibrary.Verification.MultipleVerification)e.Argument;
      multipleVerification.ProgressChanged += new SecurePackLibrary.Verification.MultipleVerification.MultipleVerificationProgressEventHandler(this.MultipleVerificationProgressChanged);
      multipleVerification.NTPTimeNotAvailable += new SecurePackLibrary.Verification.MultipleVerification.BooleanQuestionEventHandler(this.multipleVerification_NTPTimeNotAvailable);
      try
      {
        var verified = multipleVerification.Verify(DBLibrary.DBOperations.SelectCACerts(SMainForm._Instance._LoggedUser.Login, false));
        if (!string.IsNullOrEmpty(multipleVerification.VerificationErrors))
          System.Windows.Forms.MessageBox.Show(multipleVerification.VerificationErrors, "Chyby ověřování", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

        if (verified)
        {
          if ((multipleVerification.FilesVerifications.Count > 0) || (multipleVerification.UnpairedFiles.Count > 0 &&
              (this.silent ||
              System.Windows.Forms.MessageBox.Show("Žádný z vybraných souborů není podepsaný. Uložit přesto záznam do ověřovací knihy?", "Ověřování podpisů", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)))
          {
            this.backgroundWorker1.ReportProgress(100, "Kopírování souborů do úložiště a vytváření záznamu do ověřovací knihy...");
            DBLibrary.DBOperations.InsertMultipleVerification(multipleVerification);
            this.backgroundWorker1.ReportProgress(100, "Hotovo!");
          }
        }
      }
      catch (SecurePackLibrary.EncapsulatingException ex)
      {
        SecurePackCommon.Logging.Log.Error(ex.Message, ex, true);
        return;
      }
      catch (System.IO.IOException)
      {
        System.Windows.Forms.MessageBox.Show("Soubor nelze uložit, protože úložiště není dostupné.", "Úložiště není dostupné.",
            MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      e.Result = multipleVerification;
    }

    /// <summary>
    /// Zeptá se na dotaz o nemožnosti získání NTP času ze serveru.
    /// </summary>
    private void multipleVerification_NTPTimeNotAvailable(object sender, SecurePackLibrary.BooleanQuestionEventArgs e)
    {
      e.Answer = (MessageBox.Show("Nepodařilo se získat NTP čas ze serveru, bude použit lokální čas. Pokračovat?", "Certifikáty CA", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);
    }

    /// <summary>
    /// Pokrok ověřování všech souborů.
    /// </summary>
    private void MultipleVerificationProgressChanged(object sender, SecurePackLibrary.Verification.MultipleVerification.MultipleVerificationProgressEventArgs e)
    {
      this.backgroundWorker1.ReportProgress(e.Percent, e.FilePath);
    }

    private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      this.verificationProgressPanel1._Action = (string)e.UserState;
      this.verificationProgressPanel1._ProgressValue = e.ProgressPercentage;
    }

    /// <summary>
    /// Ukončení pracovního vlákna.
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      this.m_MultipleVerificationResult = null;

      this.Cursor = Cursors.Default;
      if (e.Error != null)
      {
        SecurePackCommon.Logging.Log.Error(e.Error);
        System.Windows.Forms.MessageBox.Show("Při ověřování nastala chyba: " + e.Error.ToString(), "Chyba", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        this.OnActionCompleted(this, new ActionEventArgs(false, string.Empty));
      }
      else if (e.Cancelled)
      {
        System.Windows.Forms.MessageBox.Show("Operace zrušena uživatelem!", "Průvodce ověřováním podpisů", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        this.OnActionCompleted(this, new ActionEventArgs(true, string.Empty));
      }
      else
      {
        this.m_MultipleVerificationResult = (SecurePackLibrary.Verification.MultipleVerification)e.Result;
        if (this.m_MultipleVerificationResult == null)
        {
          this.OnActionCompleted(this, new ActionEventArgs(false, string.Empty));
          return;
        }
        if (!this.silent)
          System.Windows.Forms.MessageBox.Show("Ověřování dokončeno!", "Průvodce ověřováním podpisů", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        this.OnActionCompleted(this, new ActionEventArgs(true, string.Empty));
      }
    }

    /// <summary>
    /// Vrací výsledek ověření souborů ve formě <see cref="SecurePackLibrary.Verification.MultipleVerification"/>.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public SecurePackLibrary.Verification.MultipleVerification _MultipleVerificationResult
    {
      get { return m_MultipleVerificationResult; }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.tbDescription = new SecurePack.Controls.TextEditor();
      this.btnDeleteAll = new UltraButton2();
      this.btnDeleteSelected = new UltraButton2();
      this.btnAdd = new UltraButton2();
      this.listView1 = new SecurePack.Controls.ListView();
      this.pnlHeaderPanel1 = new Infragistics.Win.Misc.UltraPanel();
      this.lblHeaderText1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.verificationProgressPanel1 = new SecurePack.Controls.VerificationProgressPanel();
      this.ultraTabControl1 = new SecurePack.Controls.UltraTabControl2();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
      this.ultraTabPageControl1.SuspendLayout();
      this.pnlHeaderPanel1.ClientArea.SuspendLayout();
      this.pnlHeaderPanel1.SuspendLayout();
      this.ultraTabPageControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
      this.ultraTabControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this.tbDescription);
      this.ultraTabPageControl1.Controls.Add(this.btnDeleteAll);
      this.ultraTabPageControl1.Controls.Add(this.btnDeleteSelected);
      this.ultraTabPageControl1.Controls.Add(this.btnAdd);
      this.ultraTabPageControl1.Controls.Add(this.listView1);
      this.ultraTabPageControl1.Controls.Add(this.pnlHeaderPanel1);
      this.ultraTabPageControl1.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
      this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(1034, 649);
      // 
      // tbDescription
      // 
      this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tbDescription.BackColor = System.Drawing.Color.Transparent;
      this.tbDescription.ControlHeight = 53;
      this.tbDescription.ControlWidth = 898;
      this.tbDescription.HorizontalOrientation = false;
      this.tbDescription.LabelText = "Popis ověřovací akce:";
      this.tbDescription.LabelWidth = 120;
      this.tbDescription.Location = new System.Drawing.Point(4, 593);
      this.tbDescription.Margin = new System.Windows.Forms.Padding(4);
      this.tbDescription.Name = "tbDescription";
      this.tbDescription.PasswordChar = '\0';
      this.tbDescription.Size = new System.Drawing.Size(898, 53);
      this.tbDescription.TabIndex = 15;
      // 
      // btnDeleteAll
      // 
      this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeleteAll.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
      this.btnDeleteAll.Location = new System.Drawing.Point(910, 209);
      this.btnDeleteAll.Margin = new System.Windows.Forms.Padding(4);
      this.btnDeleteAll.Name = "btnDeleteAll";
      this.btnDeleteAll.Size = new System.Drawing.Size(120, 37);
      this.btnDeleteAll.TabIndex = 14;
      this.btnDeleteAll.Text = "Odebrat vše";
      this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
      // 
      // btnDeleteSelected
      // 
      this.btnDeleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDeleteSelected.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
      this.btnDeleteSelected.Location = new System.Drawing.Point(910, 165);
      this.btnDeleteSelected.Margin = new System.Windows.Forms.Padding(4);
      this.btnDeleteSelected.Name = "btnDeleteSelected";
      this.btnDeleteSelected.Size = new System.Drawing.Size(120, 37);
      this.btnDeleteSelected.TabIndex = 13;
      this.btnDeleteSelected.Text = "Odebrat";
      this.btnDeleteSelected.Click += new System.EventHandler(this.btnDeleteSelected_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
      this.btnAdd.Location = new System.Drawing.Point(910, 94);
      this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(120, 37);
      this.btnAdd.TabIndex = 12;
      this.btnAdd.Text = "Přidat";
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // listView1
      // 
      this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listView1.Location = new System.Drawing.Point(4, 94);
      this.listView1.Margin = new System.Windows.Forms.Padding(5);
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(898, 492);
      this.listView1.TabIndex = 11;
      this.listView1.UseGlobalShellList = true;
      // 
      // pnlHeaderPanel1
      // 
      appearance1.BackColor = System.Drawing.Color.White;
      this.pnlHeaderPanel1.Appearance = appearance1;
      this.pnlHeaderPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      // 
      // pnlHeaderPanel1.ClientArea
      // 
      this.pnlHeaderPanel1.ClientArea.Controls.Add(this.lblHeaderText1);
      this.pnlHeaderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlHeaderPanel1.Location = new System.Drawing.Point(0, 0);
      this.pnlHeaderPanel1.Margin = new System.Windows.Forms.Padding(4);
      this.pnlHeaderPanel1.Name = "pnlHeaderPanel1";
      this.pnlHeaderPanel1.Size = new System.Drawing.Size(1034, 86);
      this.pnlHeaderPanel1.TabIndex = 10;
      // 
      // lblHeaderText1
      // 
      this.lblHeaderText1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      appearance2.TextHAlignAsString = "Left";
      appearance2.TextVAlignAsString = "Middle";
      this.lblHeaderText1.Appearance = appearance2;
      this.lblHeaderText1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lblHeaderText1.Location = new System.Drawing.Point(19, 4);
      this.lblHeaderText1.Margin = new System.Windows.Forms.Padding(4);
      this.lblHeaderText1.Name = "lblHeaderText1";
      this.lblHeaderText1.Size = new System.Drawing.Size(1012, 79);
      this.lblHeaderText1.TabIndex = 0;
      this.lblHeaderText1.Text = "Zadejte soubory k ověření, včetně jejich podpisů a externích časových razítek...";
      // 
      // ultraTabPageControl2
      // 
      this.ultraTabPageControl2.Controls.Add(this.verificationProgressPanel1);
      this.ultraTabPageControl2.Location = new System.Drawing.Point(-13333, -12308);
      this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";
      this.ultraTabPageControl2.Size = new System.Drawing.Size(1034, 649);
      // 
      // verificationProgressPanel1
      // 
      this.verificationProgressPanel1.BackColor = System.Drawing.Color.Transparent;
      this.verificationProgressPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.verificationProgressPanel1.Location = new System.Drawing.Point(0, 0);
      this.verificationProgressPanel1.Margin = new System.Windows.Forms.Padding(5);
      this.verificationProgressPanel1.MinimumSize = new System.Drawing.Size(333, 123);
      this.verificationProgressPanel1.Name = "verificationProgressPanel1";
      this.verificationProgressPanel1.Size = new System.Drawing.Size(1034, 649);
      this.verificationProgressPanel1.TabIndex = 12;
      // 
      // ultraTabControl1
      // 
      this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
      this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
      this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
      this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
      this.ultraTabControl1.Margin = new System.Windows.Forms.Padding(4);
      this.ultraTabControl1.Name = "ultraTabControl1";
      this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl1.Size = new System.Drawing.Size(1036, 673);
      this.ultraTabControl1.TabIndex = 0;
      ultraTab4.TabPage = this.ultraTabPageControl1;
      ultraTab4.Text = "Výběr souborů";
      ultraTab5.TabPage = this.ultraTabPageControl2;
      ultraTab5.Text = "Ověření";
      this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5});
      this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1034, 649);
      // 
      // backgroundWorker1
      // 
      this.backgroundWorker1.WorkerReportsProgress = true;
      this.backgroundWorker1.WorkerSupportsCancellation = true;
      this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
      this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
      this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
      // 
      // WizardNewVerificationPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraTabControl1);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "WizardNewVerificationPanel";
      this.Size = new System.Drawing.Size(1036, 673);
      this.ultraTabPageControl1.ResumeLayout(false);
      this.pnlHeaderPanel1.ClientArea.ResumeLayout(false);
      this.pnlHeaderPanel1.ResumeLayout(false);
      this.ultraTabPageControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
      this.ultraTabControl1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private Infragistics.Win.Misc.UltraPanel pnlHeaderPanel1;
    private Infragistics.Win.Misc.UltraLabel lblHeaderText1;
    private SecurePack.Controls.ListView listView1;
    private SecurePack.Controls.VerificationProgressPanel verificationProgressPanel1;
    private SecurePack.Controls.TextEditor tbDescription;
    private SecurePack.Controls.UltraTabControl2 ultraTabControl1;
    private UltraButton2 btnDeleteAll;
    private UltraButton2 btnDeleteSelected;
    private UltraButton2 btnAdd;
    private System.ComponentModel.BackgroundWorker backgroundWorker1;

    #region VerificationDelegate

    /// <summary>
    /// Delegát zpracování párování souborů k ověření a párovacích souborů.
    /// </summary>
    public delegate void VerificationDelegate(object sender, SecurePackLibrary.Verification.MultipleVerification.MultipleVerificationPairingEventArgs e);
    #endregion
  }
}
