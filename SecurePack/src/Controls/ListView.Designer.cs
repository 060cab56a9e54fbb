namespace SecurePack.Controls
{
    partial class ListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.itemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallIconList = new System.Windows.Forms.ImageList(this.components);
            this.LargeIconList = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ShellTimer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraListView1
            // 
            this.ultraListView1.AllowDrop = true;
            this.ultraListView1.ContextMenuStrip = this.contextMenuStrip1;
            this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ultraListView1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListView1.ItemSettings.HideSelection = false;
            this.ultraListView1.ItemSettings.LassoSelectMode = Infragistics.Win.UltraWinListView.LassoSelectMode.LeftMouseButton;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.LightSkyBlue;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.SkyBlue;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.ultraListView1.ItemSettings.SelectedAppearance = appearance1;
            this.ultraListView1.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
            this.ultraListView1.Location = new System.Drawing.Point(0, 0);
            this.ultraListView1.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListView1.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListView1.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            this.ultraListView1.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListView1.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ultraListView1.MainColumn.Width = 400;
            this.ultraListView1.Name = "ultraListView1";
            this.ultraListView1.Size = new System.Drawing.Size(674, 387);
            this.ultraListView1.TabIndex = 0;
            this.ultraListView1.Text = "ultraListView1";
            this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListView1.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListView1.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraListView1.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListView1.ViewSettingsDetails.ImageSize = new System.Drawing.Size(16, 16);
            this.ultraListView1.ViewSettingsIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraListView1.ViewSettingsIcons.MaxLines = 2;
            this.ultraListView1.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ultraListView1_ItemDoubleClick);
            this.ultraListView1.ViewChanged += new System.EventHandler(this.ultraListView1_ViewChanged);
            this.ultraListView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraListView1_DragDrop);
            this.ultraListView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.ultraListView1_DragEnter);
            this.ultraListView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraListView1_KeyUp);
            this.ultraListView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraListView1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAdd,
            this.itemDelete,
            this.itemDeleteAll,
            this.itemSeparator1,
            this.itemOpenFile});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 106);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // itemAdd
            // 
            this.itemAdd.Name = "itemAdd";
            this.itemAdd.Size = new System.Drawing.Size(153, 24);
            this.itemAdd.Text = "Přidat";
            this.itemAdd.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDelete
            // 
            this.itemDelete.Name = "itemDelete";
            this.itemDelete.Size = new System.Drawing.Size(153, 24);
            this.itemDelete.Text = "Odebrat";
            this.itemDelete.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // itemDeleteAll
            // 
            this.itemDeleteAll.Name = "itemDeleteAll";
            this.itemDeleteAll.Size = new System.Drawing.Size(153, 24);
            this.itemDeleteAll.Text = "Odebrat vše";
            this.itemDeleteAll.Click += new System.EventHandler(this.itemDeleteAll_Click);
            // 
            // itemSeparator1
            // 
            this.itemSeparator1.Name = "itemSeparator1";
            this.itemSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // itemOpenFile
            // 
            this.itemOpenFile.Name = "itemOpenFile";
            this.itemOpenFile.Size = new System.Drawing.Size(153, 24);
            this.itemOpenFile.Text = "Otevřít";
            this.itemOpenFile.Click += new System.EventHandler(this.itemOpenFile_Click);
            // 
            // SmallIconList
            // 
            this.SmallIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.SmallIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.SmallIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // LargeIconList
            // 
            this.LargeIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.LargeIconList.ImageSize = new System.Drawing.Size(16, 16);
            this.LargeIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.Filter = "Soubory MS Office|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.pps;*.ppsx|Soubory PDF|*.pdf|Všechny soubory|*.*";
            this.openFileDialog1.FilterIndex = 3;
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.SupportMultiDottedExtensions = true;
            this.openFileDialog1.Title = "Výběr dokumentů k podepsání";
            // 
            // ShellTimer
            // 
            this.ShellTimer.Interval = 750;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Výběr složky";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // ListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraListView1);
            this.Name = "ListView";
            this.Size = new System.Drawing.Size(674, 387);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
        private System.Windows.Forms.ImageList SmallIconList;
        private System.Windows.Forms.ImageList LargeIconList;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem itemOpenFile;
        private System.Windows.Forms.ToolStripMenuItem itemAdd;
        private System.Windows.Forms.ToolStripMenuItem itemDelete;
        private System.Windows.Forms.ToolStripMenuItem itemDeleteAll;
        private System.Windows.Forms.ToolStripSeparator itemSeparator1;
        private System.Windows.Forms.Timer ShellTimer;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
