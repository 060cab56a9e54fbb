using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using System.Text;
using System.Runtime.InteropServices;
using klicnikDLL;
using Infragistics.Win;

namespace SecurePack.Controls.Forms
{
    /// <summary>
    /// Five-page wizard that sends a new or renewal certificate request through the native token
    /// library and shows the outcome.
    /// </summary>
    public class PostSignumRequestForm : SForm
    {
        [DllImport("klicnikdll.dll")]
        public static extern int get_api_mode();

        [DllImport("klicnikdll.dll")]
        public static extern int get_slot_count();

        [DllImport("klicnikdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int get_slot_info(int slot_id, ref tSlot_Info info);

        [DllImport("klicnikdll.dll")]
        public static extern bool get_slot_available(int slot_id);

        [DllImport("klicnikdll.dll")]
        public static extern int get_container_count(int slot_id);

        [DllImport("klicnikdll.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int get_container_info(int slot_id, int container, ref tContainer_Info info);

        [DllImport("klicnikdll.dll")]
        public static extern bool get_container_available(int slot_id, int container);


        [DllImport("klicnikdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int create_new_certificate_request(int slot_id, int container_id, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex =2)]byte[] apin, ref tRequest_Result result, int flags);

        [DllImport("klicnikdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int create_new_certificate_reissue_request(int slot_id, int container_id, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] apin, ref tRequest_Result result, int flags);


        [DllImport("klicnikdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void dll_destroy();

        [DllImport("klicnikdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void dll_init();

        /// <summary>
        /// Holds the registration number after a successful new request; it is null otherwise,
        /// including after a renewal.
        /// </summary>
        public string RequestNumber;

        /// <summary>
        /// Combo entry pairing a display name with a native slot id; ToString supplies the text the
        /// ComboBox shows.
        /// </summary>
        private class cItem
        {
            public string Name;
            public int Value;
            public cItem(string name, int value)
            {
                this.Name = name;
                this.Value = value;
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Snapshot of user choices handed to the worker thread, so the worker never reads
        /// controls.
        /// </summary>
        private class cBackgroundWorkerArgs
        {
            public int Slot;
            public int Container;
            public byte[] PIN;
            public int flags;
        }

        private class cContainer
        {
            public string Name;
            public string CN;
            public int CertCount;
            public string Serial;
        }

        /// <summary>
        /// Fixed for the form's lifetime; chooses the renewal or new-certificate call and the pages
        /// that are shown.
        /// </summary>
        private bool _RenewRequest;

        private System.ComponentModel.IContainer components = null;


        private void btnNext_Click(object sender, EventArgs e)
        {
            MoveToNextPage(false);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            MoveBack();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public PostSignumRequestForm()
        {
            this._RenewRequest = false;
            this.InitializeComponent();
            this.Init();
        }

        public PostSignumRequestForm(bool reNewRequest)
        {
            this._RenewRequest = reNewRequest;
            this.InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// A renewal hides the help labels, which explain where a new key is stored. RequestNumber
        /// stays null until a new request succeeds.
        /// </summary>
        private void Init()
        {
            if (_RenewRequest)
            {
                lbHeader.Text = "Žádost o obnovu certifikátu";
                lbHelp1a.Visible = false;
                lbHelp1b.Visible = false;
                lbHelp2a.Visible = false;
                lbHelp2b.Visible = false;
                lbHelp2c.Visible = false;
            }
            else
            {
                lbHeader.Text = "Žádost o nový certifikát";
            }


            this.FillSlots();
            this.RequestNumber = null;
        }

        /// <summary>
        /// Lists only slots that are present and available. The combo item keeps the native slot
        /// id, because combo positions shift when slots are skipped. E.g. if only slots 0 and 2
        /// qualify, combo index 1 holds slot id 2.
        /// </summary>
        private void FillSlots()
        {
            int count = get_slot_count();

            for(int i = 0; i < count; i++)
            {
                tSlot_Info info = new tSlot_Info();
                get_slot_info(i, ref info);

                if (info.present == false) continue;

                if(get_slot_available(i) == false) continue;

                cbSlots.Items.Add(new cItem(info.name, i));

                int cCount = get_container_count(i);
            }
        }

        private void PostSignumRequestForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void ucWizzard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Tab indices fix the wizard order: 0 slot, 1 key exportability, 2 container to renew,
            // 3 PIN, 4 request and result. Changing the tab order in the designer breaks every
            // case below and WizzardValidate.
            int page = ucWizzard.SelectedTab.Index;

            switch(page)
            {
                case 2:
                    // plníme obsah
                    if(this._RenewRequest)
                    {
                        cItem slot = (cItem)cbSlots.SelectedItem;
                        int containers = get_container_count(slot.Value);

                        for (int c = 0; c < containers; c++)
                        {
                            if (get_container_available(slot.Value, c))
                            {
                                tContainer_Info cinfo = new tContainer_Info();
                                get_container_info(slot.Value, c, ref cinfo);

                                // zjistíme, jestli validní pro obnovu

                                bool include = true;

                                // Renewal needs a container with exactly one certificate.
                                // Containers with any other count, or with no CN, are left out of
                                // the list.
                                if(this._RenewRequest && cinfo.certcount != 1)
                                {
                                    include = false;
                                }

                                if(cinfo.cn != null)
                                {
                                    // The CN arrives as raw bytes and is decoded as UTF-8 for
                                    // display.
                                    string cn = System.Text.Encoding.UTF8.GetString(cinfo.cn);

                                    if (include)
                                    {
                                        Infragistics.Win.UltraWinListView.UltraListViewItem lItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(cinfo.name, new object[] { cn, cinfo.certcount, cinfo.serial });
                                        // The item tag holds the native container index that page
                                        // 4 passes to the renewal call.
                                        lItem.Tag = (object)c;
                                        this.lvContainers.Items.Add(lItem);
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // A new request has no container to choose, so page 2 is skipped without
                        // validation. Validation would look at page 2 and demand a selected
                        // container that never exists.
                        MoveToNextPage(true);
                    }


                    break;


                case 3:
                    // přihlašujeme k tokenu

                    cItem slot2 = (cItem)cbSlots.SelectedItem;

                    klicnikDLL.tSlot_Info info = new tSlot_Info();
                    get_slot_info(slot2.Value, ref info);

                    // Only slot type 1 asks for a PIN; any other type goes straight on to the
                    // request page.
                    if(info.slottype != 1)
                    {
                        MoveToNextPage(true);
                    }
                    break;


                case 4:
                    // API volání
                    this.lbStatus.Visible = true;
                    this.uaProgress.Visible = true;
                    this.uaProgress.Start();
                    this.btnNext.Visible = false;

                    BackgroundWorker bw = new BackgroundWorker() { WorkerSupportsCancellation = false };
                    bw.DoWork += new DoWorkEventHandler(worker_DoWork);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_Completed);

                    cBackgroundWorkerArgs args = new cBackgroundWorkerArgs();

                    cItem slot3 = (cItem)cbSlots.SelectedItem;

                    if (_RenewRequest)
                    {
                        args.Slot = slot3.Value;
                        Infragistics.Win.UltraWinListView.UltraListViewItem item = this.lvContainers.SelectedItems[0];
                        args.Container = (int)item.Tag;
                    }
                    else
                    {
                        // A new request is not tied to an existing container, so -1 is passed in
                        // place of a container index.
                        args.Container = -1;
                        args.Slot = slot3.Value;
                    }

                    args.PIN = null;
                    // The native flags value is 1 for an exportable key and 0 for a non-exportable
                    // one.
                    args.flags = rbExportableKey.Checked ? 1 : 0;

                    string pinText = string.Empty;

                    tSlot_Info si = new tSlot_Info();
                    get_slot_info(slot3.Value, ref si);

                    // The slot is read again here because pages may have been skipped. A PIN is
                    // taken only for slot type 1; for other types only the terminator is sent.
                    if (si.slottype == 1)
                    {
                        pinText = this.tbPin.Text;
                    }

                    ASCIIEncoding ascii = new ASCIIEncoding();
                    // The PIN goes out as ASCII bytes with a trailing NUL, e.g. "1234" becomes six
                    // bytes ending in 0. Characters outside ASCII turn into '?'. The text is not
                    // trimmed here, unlike in WizzardValidate.
                    args.PIN = ascii.GetBytes(pinText + "\0");

                    // The native call runs off the UI thread so the activity indicator keeps
                    // animating. The result comes back in worker_Completed on the UI thread.
                    bw.RunWorkerAsync(args);

                    break;
            }
        }

        /// <summary>
        /// skipValidation is used by the automatic page skips, where the current page has nothing
        /// to validate. The bounds check keeps Next on the last page from stepping past the final
        /// tab.
        /// </summary>
        private void MoveToNextPage(bool skipValidation)
        {
            int page = ucWizzard.SelectedTab.Index;

            page = page + 1;

            if(ucWizzard.Tabs.Count > page)
            {
                if(skipValidation == true)
                {
                    ucWizzard.SelectedTab = ucWizzard.Tabs[page];

                    return;
                }

                if(WizzardValidate())
                {
                    ucWizzard.SelectedTab = ucWizzard.Tabs[page];
                }
            }
        }

        /// <summary>
        /// Index 0 is never reached by going back, so the slot cannot be changed after leaving the
        /// first page. Back is hidden again after one step, and Next comes back.
        /// </summary>
        private void MoveBack()
        {
            int page = ucWizzard.SelectedTab.Index;

            page = page - 1;

            if(page > 0)
            {
                ucWizzard.SelectedTab = ucWizzard.Tabs[page];
                this.btnBack.Visible = false;
                this.btnNext.Visible = true;
            }          
        }

        /// <summary>
        /// Runs on the worker thread, so it must not touch controls. Everything it needs comes in
        /// through args, apart from _RenewRequest, which is set once in the constructor.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            
            cBackgroundWorkerArgs args = e.Argument as cBackgroundWorkerArgs;


            tRequest_Result result = new tRequest_Result();

            if (this._RenewRequest)
            {
                create_new_certificate_reissue_request(args.Slot, args.Container, args.PIN, ref result, args.flags);
            }
            else
            {
                create_new_certificate_request(args.Slot, args.Container, args.PIN, ref result, args.flags);
            }

            // The result struct is boxed into e.Result; worker_Completed unboxes it to read the
            // HTTP code and text.
            e.Result = result;
        }

        /// <summary>
        /// Maps the request outcome to a message. The specific codes must stay ahead of the range
        /// checks (&gt;600, &gt;500, &gt;400), or the ranges would swallow them. For codes not
        /// handled here, e.g. 300, lbResult is left unchanged.
        /// </summary>
        private void worker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.uaProgress.Stop();
            this.uaProgress.ResetAnimation();
            this.uaProgress.Visible = false;
            this.lbStatus.Visible = false;
            
            // z výsledku zjistím, co se děje
            tRequest_Result result = (tRequest_Result)e.Result;

            // ok
            if (result.httpresult == 200)
            {
                
                if (_RenewRequest) // jedná se o obnovu
                {
                    long lResult = -1;
                    // A renewal counts as sent only when the server text parses as the number 0.
                    // Any other number shows no message and no Close button.
                    if (long.TryParse(result.result, out lResult)) // v pořádku odeslaná žádost
                    {
                        if (lResult == 0)
                        {
                            this.lbResult.Text = "Žádost o obnovu certifikátu byla v pořádku odeslána";
                            this.btnClose.Visible = true;
                        }

                    }
                    else // chyba na webovém serveru
                    {
                        this.lbResult.Text = "Chyba: " + result.result;
                    }

                    

                }
                else // jedná se o novou žádost
                {
                    long id = 0;
                    // A new request succeeds when the server text is numeric; that text is the
                    // registration number handed back through RequestNumber.
                    if (long.TryParse(result.result, out id)) // v pořádku zaregistrovaná žádost
                    {
                        this.lbResult.Text = "Číslo registrace : " + result.result;
                        this.RequestNumber = result.result;
                        this.btnClose.Visible = true;
                    }
                    else
                    {
                        this.lbResult.Text = "Chyba: " + result.result;
                    }
                }

            }

            else if (result.httpresult == 500)
            {
                this.lbResult.Text = "Interní chyba – selhání spojení, k webovému serveru se vůbec nepodařilo připojit.";
            }
            else if (result.httpresult == 601)
            {
                this.lbResult.Text = "Při zpracování žádosti došlo k vyjímce." + result.result;
            }
            else if(result.httpresult == 602)
            {
                if (result.result.Contains("CKR_PIN_INCORRECT"))
                {
                    this.lbResult.Text = "Byl zadán nesprávný PIN";
                    // A wrong PIN shows Back so the user can return to the PIN page and retry. A
                    // blocked PIN gets no Back button, since retrying cannot help.
                    this.btnBack.Visible = true;
                }
                else if(result.result.Contains("CKR_PIN_INVALID"))
                {
                    this.lbResult.Text = "Byl zadán nesprávný PIN";
                    this.btnBack.Visible = true;
                }
                else if(result.result.Contains("CKR_PIN_BLOCKED"))
                {
                    this.lbResult.Text = "PIN je blokovaný";
                }
            }
            else if (result.httpresult == 609)
            {
                this.lbResult.Text = "Kontejner je z neurčeného důvodu nepoužitelný pro vystavení následné žádosti";
            }
            else if (result.httpresult == 610)
            {
                this.lbResult.Text = "Kontejner neobsahuje právě jeden certifikát";
            }
            else if (result.httpresult == 611)
            {
                this.lbResult.Text = "Kontejner není dostupny";
            }
            else if (result.httpresult == 612)
            {
                this.lbResult.Text = "Certifikát v kontejneru se nepodařilo najít nebo načíst";
            }
            else if (result.httpresult == 613)
            {
                this.lbResult.Text = "Certifikát v kontejneru není vystaven Českou Poštou/PostSignum";
            }
            else if (result.httpresult == 614)
            {
                this.lbResult.Text = "Certifikát v kontejneru není platný";
            }
            else if (result.httpresult == 615)
            {
                this.lbResult.Text = "Certifikát v kontejneru má nastaven příznak „Certifikát je pro CA“";
            }
            else if (result.httpresult > 600)
            {
                this.lbResult.Text = "Interní chyba při zpracování/generování žádosti: " + result.result;
            }
            else if(result.httpresult > 500)
            {
                this.lbResult.Text = "Interní chyba HTTP: " + result.result;
            }
            else if(result.httpresult > 400)
            {
                this.lbResult.Text = "HTTP chyba: " + result.result;
            }
            
        }

        /// <summary>
        /// Checks the page being left: page 0 needs a slot, page 2 exactly one container, page 3 a
        /// PIN that is not blank after trimming. Other pages always pass.
        /// </summary>
        private bool WizzardValidate()
        {
            switch(ucWizzard.SelectedTab.Index)
            {
                case 0:
                    return cbSlots.SelectedIndex == -1 ? false : true;
                    
                case 2:
                    return lvContainers.SelectedItems.Count == 1;
                 
                case 3:
                    return string.IsNullOrEmpty(this.tbPin.Text.Trim()) == false; 
                    
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("CN");
            UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new UltraListViewSubItemColumn("# certifikátů");
            UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new UltraListViewSubItemColumn("Serial");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lbHelp2c = new Infragistics.Win.Misc.UltraLabel();
            this.lbHelp2b = new Infragistics.Win.Misc.UltraLabel();
            this.lbHelp2a = new Infragistics.Win.Misc.UltraLabel();
            this.lbHelp1b = new Infragistics.Win.Misc.UltraLabel();
            this.lbHelp1a = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbSlots = new System.Windows.Forms.ComboBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnBack = new Infragistics.Win.Misc.UltraButton();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rbNonexportableKey = new System.Windows.Forms.RadioButton();
            this.rbExportableKey = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lvContainers = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lbStatus = new Infragistics.Win.Misc.UltraLabel();
            this.uaProgress = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
            this.lbResult = new Infragistics.Win.Misc.UltraLabel();
            this.lbHeader = new Infragistics.Win.Misc.UltraLabel();
            this.ucWizzard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvContainers)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPin)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucWizzard)).BeginInit();
            this.ucWizzard.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lbHelp2c);
            this.ultraTabPageControl1.Controls.Add(this.lbHelp2b);
            this.ultraTabPageControl1.Controls.Add(this.lbHelp2a);
            this.ultraTabPageControl1.Controls.Add(this.lbHelp1b);
            this.ultraTabPageControl1.Controls.Add(this.lbHelp1a);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Controls.Add(this.cbSlots);
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(488, 225);
            // 
            // lbHelp2c
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            this.lbHelp2c.Appearance = appearance1;
            this.lbHelp2c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelp2c.Location = new System.Drawing.Point(310, 129);
            this.lbHelp2c.Name = "lbHelp2c";
            this.lbHelp2c.Size = new System.Drawing.Size(57, 15);
            this.lbHelp2c.TabIndex = 11;
            this.lbHelp2c.Text = "iKey4000";
            // 
            // lbHelp2b
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BackColor2 = System.Drawing.Color.Transparent;
            this.lbHelp2b.Appearance = appearance3;
            this.lbHelp2b.Location = new System.Drawing.Point(44, 129);
            this.lbHelp2b.Name = "lbHelp2b";
            this.lbHelp2b.Size = new System.Drawing.Size(282, 15);
            this.lbHelp2b.TabIndex = 10;
            this.lbHelp2b.Text = "(např.: 91296308) - privátní klíč bude uložen na token";
            // 
            // lbHelp2a
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackColor2 = System.Drawing.Color.Transparent;
            this.lbHelp2a.Appearance = appearance4;
            this.lbHelp2a.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelp2a.Location = new System.Drawing.Point(12, 129);
            this.lbHelp2a.Name = "lbHelp2a";
            this.lbHelp2a.Size = new System.Drawing.Size(39, 15);
            this.lbHelp2a.TabIndex = 9;
            this.lbHelp2a.Text = "Číslo";
            // 
            // lbHelp1b
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            this.lbHelp1b.Appearance = appearance2;
            this.lbHelp1b.Location = new System.Drawing.Point(38, 95);
            this.lbHelp1b.Name = "lbHelp1b";
            this.lbHelp1b.Size = new System.Drawing.Size(438, 23);
            this.lbHelp1b.TabIndex = 8;
            this.lbHelp1b.Text = "- privátní klíč bude uložen v počítači";
            // 
            // lbHelp1a
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.BackColor2 = System.Drawing.Color.Transparent;
            this.lbHelp1a.Appearance = appearance5;
            this.lbHelp1a.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHelp1a.Location = new System.Drawing.Point(13, 95);
            this.lbHelp1a.Name = "lbHelp1a";
            this.lbHelp1a.Size = new System.Drawing.Size(29, 17);
            this.lbHelp1a.TabIndex = 7;
            this.lbHelp1a.Text = "MY";
            // 
            // ultraLabel2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(416, 17);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Zvolte prosím slot";
            // 
            // cbSlots
            // 
            this.cbSlots.FormattingEnabled = true;
            this.cbSlots.Location = new System.Drawing.Point(12, 53);
            this.cbSlots.Name = "cbSlots";
            this.cbSlots.Size = new System.Drawing.Size(467, 21);
            this.cbSlots.TabIndex = 1;
            // 
            // ultraPanel1
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraPanel1.Appearance = appearance12;
            this.ultraPanel1.Location = new System.Drawing.Point(190, 187);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(286, 26);
            this.ultraPanel1.TabIndex = 1;
            this.ultraPanel1.ClientArea.Controls.Add(this.btnBack);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnClose);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnNext);
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBack.Location = new System.Drawing.Point(61, 0);
            this.btnBack.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 26);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "Zpět";
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(136, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Zavřít";
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnNext.Location = new System.Drawing.Point(211, 0);
            this.btnNext.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 26);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "Pokračovat";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.rbNonexportableKey);
            this.ultraTabPageControl2.Controls.Add(this.rbExportableKey);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(488, 225);
            // 
            // rbNonexportableKey
            // 
            this.rbNonexportableKey.AutoSize = true;
            this.rbNonexportableKey.BackColor = System.Drawing.Color.Transparent;
            this.rbNonexportableKey.Location = new System.Drawing.Point(40, 87);
            this.rbNonexportableKey.Name = "rbNonexportableKey";
            this.rbNonexportableKey.Size = new System.Drawing.Size(168, 17);
            this.rbNonexportableKey.TabIndex = 12;
            this.rbNonexportableKey.Text = "Neexportovatelný privátní klíč";
            this.rbNonexportableKey.UseVisualStyleBackColor = false;
            // 
            // rbExportableKey
            // 
            this.rbExportableKey.AutoSize = true;
            this.rbExportableKey.BackColor = System.Drawing.Color.Transparent;
            this.rbExportableKey.Checked = true;
            this.rbExportableKey.Location = new System.Drawing.Point(40, 52);
            this.rbExportableKey.Name = "rbExportableKey";
            this.rbExportableKey.Size = new System.Drawing.Size(155, 17);
            this.rbExportableKey.TabIndex = 11;
            this.rbExportableKey.TabStop = true;
            this.rbExportableKey.Text = "Exportovatelný privátní klíč";
            this.rbExportableKey.UseVisualStyleBackColor = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.lvContainers);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(488, 225);
            // 
            // lvContainers
            // 
            this.lvContainers.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvContainers.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvContainers.Location = new System.Drawing.Point(12, 22);
            this.lvContainers.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
            this.lvContainers.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header;
            this.lvContainers.MainColumn.Key = "Name";
            this.lvContainers.MainColumn.Text = "Název";
            this.lvContainers.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvContainers.MainColumn.Width = 100;
            this.lvContainers.Name = "lvContainers";
            this.lvContainers.Size = new System.Drawing.Size(467, 159);
            ultraListViewSubItemColumn2.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn2.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header;
            ultraListViewSubItemColumn2.Key = "CN";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn2.Width = 100;
            ultraListViewSubItemColumn3.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn3.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header;
            ultraListViewSubItemColumn3.Key = "# certifikátů";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Width = 70;
            ultraListViewSubItemColumn4.Key = "Serial";
            ultraListViewSubItemColumn4.Text = "ser. číslo";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 2;
            this.lvContainers.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lvContainers.TabIndex = 10;
            this.lvContainers.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvContainers.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvContainers.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvContainers.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvContainers.ViewSettingsDetails.ColumnHeaderImageSize = new System.Drawing.Size(0, 0);
            this.lvContainers.ViewSettingsDetails.FullRowSelect = true;
            this.lvContainers.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl4.Controls.Add(this.tbPin);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(488, 225);
            // 
            // ultraLabel3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.Location = new System.Drawing.Point(30, 52);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(155, 23);
            this.ultraLabel3.TabIndex = 12;
            this.ultraLabel3.Text = "Zadejte prosím pin k tokenu:";
            // 
            // tbPin
            // 
            this.tbPin.Location = new System.Drawing.Point(191, 48);
            this.tbPin.Name = "tbPin";
            this.tbPin.PasswordChar = '*';
            this.tbPin.Size = new System.Drawing.Size(145, 21);
            this.tbPin.TabIndex = 11;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.lbStatus);
            this.ultraTabPageControl5.Controls.Add(this.uaProgress);
            this.ultraTabPageControl5.Controls.Add(this.lbResult);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(488, 225);
            // 
            // lbStatus
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Appearance = appearance8;
            this.lbStatus.Location = new System.Drawing.Point(39, 132);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(154, 23);
            this.lbStatus.TabIndex = 15;
            this.lbStatus.Text = "Probíhá generování žádosti";
            // 
            // uaProgress
            // 
            this.uaProgress.AnimationEnabled = true;
            this.uaProgress.AnimationSpeed = 500;
            this.uaProgress.CausesValidation = true;
            this.uaProgress.Location = new System.Drawing.Point(199, 132);
            this.uaProgress.Name = "uaProgress";
            this.uaProgress.Size = new System.Drawing.Size(255, 23);
            this.uaProgress.TabIndex = 14;
            this.uaProgress.TabStop = true;
            // 
            // lbResult
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lbResult.Appearance = appearance9;
            this.lbResult.Location = new System.Drawing.Point(39, 46);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(415, 80);
            this.lbResult.TabIndex = 13;
            // 
            // lbHeader
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            this.lbHeader.Appearance = appearance10;
            this.lbHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHeader.Location = new System.Drawing.Point(0, 0);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new System.Drawing.Size(488, 40);
            this.lbHeader.TabIndex = 0;
            // 
            // ucWizzard
            // 
            this.ucWizzard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ucWizzard.Controls.Add(this.ultraTabPageControl1);
            this.ucWizzard.Controls.Add(this.ultraTabPageControl2);
            this.ucWizzard.Controls.Add(this.ultraTabPageControl3);
            this.ucWizzard.Controls.Add(this.ultraTabPageControl4);
            this.ucWizzard.Controls.Add(this.ultraTabPageControl5);
            this.ucWizzard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucWizzard.Location = new System.Drawing.Point(0, 40);
            this.ucWizzard.Name = "ucWizzard";
            this.ucWizzard.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraPanel1});
            this.ucWizzard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ucWizzard.Size = new System.Drawing.Size(488, 225);
            this.ucWizzard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.NoBreaks;
            this.ucWizzard.TabIndex = 1;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tabSlots";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tabContainer";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "tabSelectContainer";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "tabPIN";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "tabResult";
            this.ucWizzard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.ucWizzard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ucWizzard_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ultraPanel1);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(488, 225);
            // 
            // PostSignumRequestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 265);
            this.Controls.Add(this.ucWizzard);
            this.Controls.Add(this.lbHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostSignumRequestForm";
            this.Text = "Žádost o certifikát POSTSIGNUM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PostSignumRequestForm_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvContainers)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbPin)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucWizzard)).EndInit();
            this.ucWizzard.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel lbHeader;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ucWizzard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        
        private System.Windows.Forms.ComboBox cbSlots;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.RadioButton rbNonexportableKey;
        private System.Windows.Forms.RadioButton rbExportableKey;
        private Infragistics.Win.UltraWinListView.UltraListView lvContainers;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lbStatus;
        private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator uaProgress;
        private Infragistics.Win.Misc.UltraLabel lbResult;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnBack;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnNext;
        private Infragistics.Win.Misc.UltraLabel lbHelp1b;
        private Infragistics.Win.Misc.UltraLabel lbHelp1a;
        private Infragistics.Win.Misc.UltraLabel lbHelp2a;
        private Infragistics.Win.Misc.UltraLabel lbHelp2b;
        private Infragistics.Win.Misc.UltraLabel lbHelp2c;
    }

}
