/*
 * Keeps a list of file paths and shows them as rows of an UltraListView, with the folder, size,
 * modified time, attributes, an optional PDF-conversion icon and an optional per-file timestamp
 * toggle. Files come in through the open-file or folder dialog, drag and drop, or the
 * _SelectedFiles and _SelectedFolder setters. Every change goes through m_SelectedFiles and then
 * BindData, which clears the view and the icon lists, rebuilds every row from the paths, and
 * raises ListViewFilesCountChanged with the new count. The context menu, the Delete key and
 * double-click call the public _Action methods. When UseGlobalShellList is on, additions and
 * removals are also applied to SMainForm._Instance.ShellFilesList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;

using SecurePack.Logic;
using SecurePackLibrary;
using Infragistics.Shared;

namespace SecurePack.Controls
{
    public partial class ListView : UserControl
    {
        /// <summary>
        /// Raised at the end of every BindData call with the number of bound paths, or 0 when the
        /// list is null, so listeners see the count after each rebuild.
        /// </summary>
        public event EventHandler<ListViewFilesCountEventArgs> ListViewFilesCountChanged;
        protected virtual void OnListViewFilesCountChanged(object sender, ListViewFilesCountEventArgs e)
        {
            if (ListViewFilesCountChanged != null)
            { ListViewFilesCountChanged(sender, e); }
        }

        /// <summary>
        /// Carries the file count passed to ListViewFilesCountChanged; the value is fixed at
        /// construction.
        /// </summary>
        public class ListViewFilesCountEventArgs : EventArgs
        {
            private int _count;
            public ListViewFilesCountEventArgs(int count)
            { _count = count; }

            public int Count
            { get { return _count; } }
        }

        /// <summary>
        /// Backing list of full paths in the order they were added; may be null until first read
        /// through _SelectedFiles, and BindData treats null as an empty view.
        /// </summary>
        private List<string> m_SelectedFiles;
        /// <summary>
        /// Folder most recently chosen through the folder dialog, the _SelectedFolder setter or a
        /// directory drop; the list itself is only ever built from files.
        /// </summary>
        private string m_SelectedFolder;
        /// <summary>
        /// When true, adding uses the folder dialog and drops of plain files are ignored.
        /// </summary>
        private bool folderOnly;
        /// <summary>
        /// Fills m_SmallImageList and m_LargeImageList with file icons and returns the index used
        /// as each row's image.
        /// </summary>
        private IconManager m_IconManager;
        private ImageList m_SmallImageList = new ImageList();
        private ImageList m_LargeImageList = new ImageList();

        /// <summary>
        /// Start folder for both dialogs; updated after each successful pick, and _LastDirectory
        /// accepts only folders that exist.
        /// </summary>
        private string m_FileDialogInitialDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        private bool m_AllowContextMenu = true;

        //Subsloupce pro details view
        UltraListViewSubItemColumn colFilePath;
        UltraListViewSubItemColumn colFileSize;
        UltraListViewSubItemColumn colDateModified;
        UltraListViewSubItemColumn colFileAttributes;
        UltraListViewSubItemColumn colConversionSupported;

        //Sloupec pro pouziti cas. razitka
        UltraListViewSubItemColumn colUseTimestamp;

        //Globalni spolecny seznam pro pridavani souboru
        bool m_UseGlobalShellList = false;

        //Indikator pouziti sloupce pro pouziti time stamp
        private bool m_ShowUseTimestamps;

        //Indikator pouziti implicitniho nastaveni pro pouziti time stamp
        private bool m_useTimestampsImplicitValue;

        //Indikator zobrazeni sloupce s ikonou PDF
        private bool m_ShowPDFColumn;

        /// <summary>
        /// Builds the designer controls, sets a draw filter from AppUITweaks.HideFocusRect so
        /// selection draws without the focus rectangle, then configures columns; InitListView must
        /// run after InitializeComponent because it uses ultraListView1.
        /// </summary>
        public ListView()
        {
            InitializeComponent();

            //Umozni vybirat pouze celou polozku (bez tecek v okolí)
            this.ultraListView1.DrawFilter = AppUITweaks.HideFocusRect;

            //Nastaveni listview
            InitListView();
        }

        /// <summary>
        /// Wires the icon manager to two 32-bit image lists of 16x16 and 32x32 icons, assigns them
        /// to the details and icons views, and adds the sub-item columns whose keys BindData later
        /// looks up by name.
        /// </summary>
        private void InitListView()
        {
            m_IconManager = new IconManager(m_SmallImageList, m_LargeImageList);
            m_SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            m_LargeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            m_SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
            m_LargeImageList.ImageSize = new System.Drawing.Size(32, 32);

            //Povoleni pretazeni polozek
            this.ultraListView1.AllowDrop = true;

            //Nastaveni defaultniho view
            if (this.ultraListView1.View != UltraListViewStyle.List || this.ultraListView1.View != UltraListViewStyle.Details)
            { this.ultraListView1.View = UltraListViewStyle.Details; }

            //Image lists
            this.ultraListView1.ViewSettingsDetails.ImageList = m_SmallImageList;
            this.ultraListView1.ViewSettingsIcons.ImageList = m_LargeImageList;

            //Implicitni nastaveni pro viditelnost subitems ve vsech views (vlastni nastaveni ma ale prednost)
            this.ultraListView1.ViewSettingsDetails.SubItemColumnsVisibleByDefault = true;
            this.ultraListView1.ViewSettingsTiles.SubItemsVisibleByDefault = true;
            this.ultraListView1.ItemSettings.SubItemsVisibleInToolTipByDefault = false;

            //Pridani sloupcu
            this.colFilePath = this.ultraListView1.SubItemColumns.Add("FilePath");
            // The string keys given here must match the keys used in newItem.SubItems[...] in
            // BindData and in _CheckItemsForPdfConversionSupport.
            this.colFileSize = this.ultraListView1.SubItemColumns.Add("FileSize");
            this.colDateModified = this.ultraListView1.SubItemColumns.Add("DateModified");
            this.colFileAttributes = this.ultraListView1.SubItemColumns.Add("FileAttributes");
            this.colConversionSupported = this.ultraListView1.SubItemColumns.Add("ConversionSupported");

            // This column holds a Bitmap, not text; BindData stores the PDF logo for supported
            // types and null otherwise, so unsupported rows stay blank.
            this.colConversionSupported.DataType = typeof(System.Drawing.Bitmap);
            this.colConversionSupported.Text = "Konverze";
            this.colConversionSupported.Width = 60;
            this.colConversionSupported.SubItemAppearance.ImageHAlign = HAlign.Center;

            this.colFilePath.DataType = typeof(string);
            this.colFilePath.Text = "Umístění";
            this.colFilePath.Width = 160;

            this.colFileSize.DataType = typeof(string);
            this.colFileSize.Text = "Velikost";
            this.colFileSize.SubItemAppearance.TextHAlign = HAlign.Right;
            this.colFileSize.Width = 100;

            this.colFileAttributes.DataType = typeof(string);
            this.colFileAttributes.Text = "Atributy";
            this.colFileAttributes.SubItemAppearance.TextHAlign = HAlign.Right;
            this.colFileAttributes.Width = 60;

            this.colDateModified.DataType = typeof(DateTime);
            this.colDateModified.Text = "Datum a čas";
            this.colDateModified.SubItemAppearance.TextHAlign = HAlign.Right;
            // Combines the current culture's short date and long time patterns, so under en-US a
            // value shows as M/d/yyyy h:mm:ss tt.
            this.colDateModified.Format = string.Format("{0} {1}", System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);
            this.colDateModified.Width = 110;

            this.ultraListView1.MainColumn.DataType = typeof(string);
            this.ultraListView1.MainColumn.Text = "Soubor";
            this.ultraListView1.MainColumn.Width = 160;

            //Sloupec PDF je nastaven ve vlastnostech
            this.colConversionSupported.VisibleInDetailsView = DefaultableBoolean.False;

        }

        /// <summary>
        /// Reading never returns null, since a missing list is created empty; assigning replaces
        /// the list and rebinds, so setting null empties the view and reports a count of 0.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> _SelectedFiles
        {
            get
            {
                if (m_SelectedFiles == null)
                { m_SelectedFiles = new List<string>(); }
                return m_SelectedFiles;
            }
            set
            {
                m_SelectedFiles = value;
                BindData();
            }
        }

        /// <summary>
        /// Setting clears the list and loads every file under the folder, subfolders included; an
        /// empty folder leaves the list null, and the explicit BindData then still clears the view.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string _SelectedFolder
        {
            get
            {
                return m_SelectedFolder;
            }
            set
            {
                m_SelectedFiles = null;
                // AddDocuments reads _SelectedFiles, which recreates the list that was just set to
                // null before anything is added.
                AddDocuments(Directory.GetFiles(value, "*.*", SearchOption.AllDirectories));
                BindData();
                m_SelectedFolder = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool FolderOnly
        {
            set { this.folderOnly = value; }
        }

        //USEGLOBALSHELLLIST

        [DefaultValue(false)]
        [Category("_ListView"), Description(" ")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true)]
        public bool UseGlobalShellList
        {
            get { return m_UseGlobalShellList; }
            set { m_UseGlobalShellList = value; }
        }

        /// <summary>
        /// Initial folder for the dialogs; writes naming a folder that does not exist are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string _LastDirectory
        {
            get { return m_FileDialogInitialDir; }
            set
            {
                if (Directory.Exists(value))
                { m_FileDialogInitialDir = value; }
            }
        }


        /// <summary>
        /// Rebuilds every row from m_SelectedFiles; icons are cleared too, so icon indexes always
        /// match the rows of the current pass.
        /// </summary>
        private void BindData()
        {
            //Vyčistí všechny položky
            this.ultraListView1.Items.Clear();
            m_IconManager.ClearLists();

            if (m_SelectedFiles == null)
            {
                OnListViewFilesCountChanged(this, new ListViewFilesCountEventArgs(0));
                return;
            }

            //Seznam podporovanych typu pro konverzi
            List<string> supportedTypes = ConversionToPdfLogic.GetSupportedFileTypes(SMainForm._Instance._ConfigUser.Config.Conversion);

            // Each path becomes a FileInfo, which is stored both as the row Tag and as the item
            // key source; later code reads the Tag back as FileInfo to get the full path and
            // extension.
            foreach (string FilePath in m_SelectedFiles)
            {
                FileInfo fi = new FileInfo(FilePath);

                //Přidání ikony do image listu
                int index = m_IconManager.AddFileIcon2(fi.FullName);

                //Přidání nové položky TreeView
                UltraListViewItem newItem = this.ultraListView1.Items.Add(fi.FullName, fi);
                newItem.Tag = fi;
                // The details view shows only the file name because the folder has its own column;
                // other views show the full path, which is why a view change triggers a rebind.
                newItem.Value = (this.ultraListView1.View == UltraListViewStyle.Details ? fi.Name : fi.FullName);
                newItem.Appearance.Image = index;
                newItem.SubItems["FilePath"].Value = Path.GetDirectoryName(FilePath);
                newItem.SubItems["FileSize"].Value = GetStringFileSize(fi.Length);
                newItem.SubItems["DateModified"].Value = fi.LastWriteTime;
                newItem.SubItems["FileAttributes"].Value = GetFileAttributesString(fi);
                // Extensions are lowercased before matching, so "Report.DOCX" matches an entry of
                // ".docx" if the supported list holds that form.
                newItem.SubItems["ConversionSupported"].Value = (supportedTypes.Contains(Path.GetExtension(FilePath).ToLower()) ? Properties.Resources.PdfLogo16 : null);

                //Pouze pokud je zobrazen sloupec pro rozhodnuti o pouziti casoveho razitka
                if (_ShowUseTimestamps)
                {
                    UltraListViewSubItem subItem = newItem.SubItems["UseTimestamp"];
                    subItem.Tag = m_useTimestampsImplicitValue;
                    subItem.Value = (m_useTimestampsImplicitValue ? Properties.Resources.tick1 : Properties.Resources.cross1);
                }
            }

            OnListViewFilesCountChanged(this, new ListViewFilesCountEventArgs(m_SelectedFiles.Count));
        }

        /// <summary>
        /// Uses integer division, so the size is truncated: 1536 bytes gives "1 KB" and 5,000,000
        /// bytes gives 5000000 / 1048576 = 4, so "4 MB".
        /// </summary>
        private static string GetStringFileSize(long filesize)
        {
            if (filesize < 1024)
            {
                return filesize.ToString() + " B";
            }
            else if (filesize >= 1024 && filesize < (1024 * 1024))
            {
                return (filesize / 1024).ToString() + " KB";
            }
            else if (filesize >= (1024 * 1024) && filesize < (1024 * 1024 * 1024))
            {
                return (filesize / (1024 * 1024)).ToString() + " MB";
            }
            else if (filesize >= (1024 * 1024 * 1024))
            {
                return (filesize / (1024 * 1024 * 1024)).ToString() + " GB";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Metoda provede zkontrolování souboru v listview, zda je podporována jejich konverze
        /// </summary>
        /// <param name="conversionType"></param>
        public void _CheckItemsForPdfConversionSupport(PDFConversionType conversionType)
        {

            //Seznam podporovanych typu pro konverzi
            List<string> supportedTypes = ConversionToPdfLogic.GetSupportedFileTypes(conversionType);
            // Recomputes the PDF icon for rows already shown without rebuilding them, using the
            // extension from the FileInfo in each row Tag.
            foreach (UltraListViewItem item in this.ultraListView1.Items)
            {
                string extension = ((FileInfo)item.Tag).Extension.ToLower();
                item.SubItems["ConversionSupported"].Value = (supportedTypes.Contains(extension) ? Properties.Resources.PdfLogo16 : null);
            }

            this.ultraListView1.Refresh();
        }

        /// <summary>
        /// Builds a four-letter mask in the order read-only, archive, hidden, system, with "-" for
        /// each flag not set; a read-only archived file gives "ra--".
        /// </summary>
        private string GetFileAttributesString(FileInfo fi)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly ? "r" : "-");
            sb.Append((fi.Attributes & FileAttributes.Archive) == FileAttributes.Archive ? "a" : "-");
            sb.Append((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden ? "h" : "-");
            sb.Append((fi.Attributes & FileAttributes.System) == FileAttributes.System ? "s" : "-");
            return sb.ToString();
        }


        /// <summary>
        /// Full path of the first selected row, or null when nothing is selected.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string _FileSingleSelection
        {
            get
            {
                return (this.ultraListView1.SelectedItems.Count == 0 ? null : ((FileInfo)(this.ultraListView1.SelectedItems[0].Tag)).FullName);
            }
        }

        /// <summary>
        /// Full paths of all selected rows, or null rather than an empty list when nothing is
        /// selected; callers test for null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> _FileMultiSelection
        {
            get
            {
                if (this.ultraListView1.SelectedItems.Count == 0)
                { return null; }

                List<string> selectedItems = new List<string>();
                foreach (UltraListViewItem item in this.ultraListView1.SelectedItems)
                {
                    selectedItems.Add(((FileInfo)item.Tag).FullName);
                }
                return selectedItems;
            }
        }


        /// <summary>
        /// Null when the timestamp column is hidden; otherwise the paths whose UseTimestamp
        /// sub-item Tag is true, which only BindData and the double-click handler write.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> _UseTimestampItems
        {
            get
            {
                //Pokud neni zobrazen sloupec pro casove razitko nemuze se vyhodnocovat
                if (!_ShowUseTimestamps)
                { return null; }

                List<string> result = new List<string>();

                foreach (UltraListViewItem item in this.ultraListView1.Items)
                {
                    UltraListViewSubItem subItem = item.SubItems["UseTimestamp"];
                    if ((bool)subItem.Tag)
                    {
                        result.Add(((FileInfo)item.Tag).FullName);
                    }
                }

                return result;
            }
        }

        public void _ActionOpenSelectedFile()
        {
            if (this._FileSingleSelection != null)
            { ShellFunctions.Open(this._FileSingleSelection); }
        }

        /// <summary>
        /// In folder mode the chosen folder's readable files replace the current list; in file mode
        /// the chosen files are appended and duplicates skipped. Cancelling either dialog changes
        /// nothing.
        /// </summary>
        public void _ActionAddDocuments()
        {
            if (this.folderOnly)
            {
                this.folderBrowserDialog1.SelectedPath = m_FileDialogInitialDir;

                if (this.folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A fresh list is set here so the folder's files replace the previous
                    // selection rather than joining it.
                    m_SelectedFiles = new List<string>();
                    AddDocuments(GetReadableFiles(this.folderBrowserDialog1.SelectedPath));
                    m_FileDialogInitialDir = this.folderBrowserDialog1.SelectedPath;
                    m_SelectedFolder = this.folderBrowserDialog1.SelectedPath; 
                }

            }
            else
            {
                this.openFileDialog1.InitialDirectory = m_FileDialogInitialDir;

                if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AddDocuments(this.openFileDialog1.FileNames);
                    // The next dialog opens in the folder of the first chosen file.
                    if (this.openFileDialog1.FileNames.Length > 0) { m_FileDialogInitialDir = Path.GetDirectoryName(this.openFileDialog1.FileNames[0]); }
                }
            }
        }

        /// <summary>
        /// Walks the tree with an explicit stack instead of recursion; a folder that throws
        /// UnauthorizedAccessException is skipped along with everything below it, and files found
        /// before the throw in that folder are kept.
        /// </summary>
        private static string[] GetReadableFiles(string root)
        {
            List<string> files = new List<string>();
            Stack<string> dirs = new Stack<string>();
            dirs.Push(root);
            while (dirs.Count > 0)
            {
                string dir = dirs.Pop();
                try
                {
                    files.AddRange(Directory.GetFiles(dir));
                    foreach (string sub in Directory.GetDirectories(dir))
                    { dirs.Push(sub); }
                }
                catch (UnauthorizedAccessException) { }
            }
            return files.ToArray();
        }

        /// <summary>
        /// Appends paths not already present, comparing exact strings, and rebinds once after the
        /// whole batch only if something was added.
        /// </summary>
        private void AddDocuments(string[] filenames)
        {
            bool modified = false;

            foreach (string filename in filenames)
            {
                // Reading _SelectedFiles here first makes sure m_SelectedFiles exists before the
                // Add below uses the field directly.
                if (!_SelectedFiles.Contains(filename))
                {
                    //Ak je sloučený zoznam selectnutých dokumentov, tak dokument pridaj aj do sloučeného zoznamu
                    if (UseGlobalShellList)
                    { SMainForm._Instance.ShellFilesList.Add(filename); }

                    m_SelectedFiles.Add(filename);
                    modified = true;
                }
            }

            if (modified)
            { BindData(); }
        }

        /// <summary>
        /// Adds one path without touching the global shell list and rebinds right away.
        /// </summary>
        private void AddDocument(string filename)
        {
            if (!_SelectedFiles.Contains(filename))
            {
                m_SelectedFiles.Add(filename);
                BindData();
            }
        }


        /// <summary>
        /// Only file drops get the Copy effect; other data keeps the default effect.
        /// </summary>
        private void ultraListView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            { e.Effect = DragDropEffects.Copy; }
        }

        /// <summary>
        /// Text data is checked before file drops. A dropped directory adds only its top-level
        /// files, not its subfolders, and becomes m_SelectedFolder; with several directories
        /// dropped the last one wins.
        /// </summary>
        private void ultraListView1_DragDrop(object sender, DragEventArgs e)
        {
            List<string> filesPaths = new List<string>();

            string text = string.Empty;
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                text = (string)e.Data.GetData(DataFormats.Text);
                if (Directory.Exists(text))
                {
                    m_SelectedFolder = text;
                    foreach (string filePath in Directory.GetFiles(text).ToList())
                    { filesPaths.Add(filePath); }
                }
                else if (!this.folderOnly && File.Exists(text))
                { filesPaths.Add(text); }
                else
                { return; }

            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (paths != null && paths.Length > 0)
                {
                    foreach (string path in paths)
                    {
                        if (Directory.Exists(path))
                        {
                            m_SelectedFolder = path;
                            foreach (string filePath in Directory.GetFiles(path).ToList())
                            { filesPaths.Add(filePath); }
                        }
                        else if (!folderOnly)
                        { filesPaths.Add(path); }
                    }
                }
                else
                { return; }

            }

            if (filesPaths != null && filesPaths.Count > 0)
            { AddDocuments(filesPaths.ToArray()); }

        }

        #region Context Menu

        //ALLOWCONTEXTMENU

        [DefaultValue(true)]
        [Category("_ListView"), Description("Povolit zobrazeni context menu")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true)]
        public bool _AllowContextMenu
        {
            // When false, the Opening handler cancels the menu and the right-click handler does
            // not show it.
            get { return m_AllowContextMenu; }
            set { m_AllowContextMenu = value; }
        }

        //SHOWUSETIMESTAMPS

        /// <summary>
        /// Property definujici pouziti sloupce pro volbu pouziti casoveho razitka
        /// </summary>
        [DefaultValue(false)]
        [Category("_ListView"), Description("Povolit zobrazeni sloupce pro pouziti cas. razitka")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true)]
        public bool _ShowUseTimestamps
        {
            get { return m_ShowUseTimestamps; }
            // Turning on adds the UseTimestamp column once; turning off removes it. Existing rows
            // get their Tag values only at the next BindData.
            set
            {
                m_ShowUseTimestamps = value;

                if (m_ShowUseTimestamps)
                {
                    //Pokud jiz je pridany je jasne ze se nemusi znovu pridavat
                    if (!this.ultraListView1.SubItemColumns.Contains(this.colUseTimestamp))
                    {
                        this.colUseTimestamp = this.ultraListView1.SubItemColumns.Add("UseTimestamp");
                        this.colUseTimestamp.DataType = typeof(System.Drawing.Bitmap);
                        this.colUseTimestamp.Text = "Čas. razítko";
                        this.colUseTimestamp.Width = 84;
                        this.colUseTimestamp.SubItemAppearance.ImageHAlign = HAlign.Center;
                    }
                }
                else
                {
                    //Pokud existuje sloupec tak jej odstranim
                    if (this.ultraListView1.SubItemColumns.Contains(this.colUseTimestamp))
                    { this.ultraListView1.SubItemColumns.Remove(this.colUseTimestamp); }
                }
            }
        }

        //USETIMESTAMPIMPLICITVALUE

        /// <summary>
        /// Proprty definujici vychozi nastaveni pouziti casoveho razitka
        /// </summary>
        [DefaultValue(false)]
        [Category("_ListView"), Description("Implicitni nastaveni pro pouziti cas. razitka")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true)]
        public bool _UseTimestampsImplicitValue
        {
            get { return m_useTimestampsImplicitValue; }
            set { m_useTimestampsImplicitValue = value; }
        }

        [DefaultValue(false)]
        [Category("_ListView"), Description("Zobrazeni sloupce s ikonou PDF pro podporovane typy")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Localizable(true)]
        public bool _ShowPDFColumn
        {
            // The getter reads the live column visibility, so it reflects any direct change to
            // VisibleInDetailsView and not only the last value set here.
            get
            {
                this.m_ShowPDFColumn = (this.colConversionSupported.VisibleInDetailsView == DefaultableBoolean.True ? true : false);
                return m_ShowPDFColumn;
            }
            set
            {
                this.m_ShowPDFColumn = value;
                this.colConversionSupported.VisibleInDetailsView = (m_ShowPDFColumn ? DefaultableBoolean.True : DefaultableBoolean.False);
            }
        }


        #endregion Context Menu


        /// <summary>
        /// On confirmation the list is set to null, which clears the view and raises a count of 0.
        /// </summary>
        public void _ActionDeleteAll()
        {
            DialogResult dr = MessageBox.Show("Opravdu chcete odebrat všechny dokumenty?", "Odebrat vše", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                _SelectedFiles = null;
            }
        }

        /// <summary>
        /// Keeps the paths that are not selected, assigns them through _SelectedFiles to rebind,
        /// then, with the global list on, removes from ShellFilesList each path that was dropped.
        /// </summary>
        public void _ActionDelete()
        {
            if (_FileMultiSelection == null)
            {
                MessageBox.Show("Označte dokumenty k odebrání!", "Odebrat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult dr = MessageBox.Show("Opravdu chcete odebrat označené dokumenty?", "Odebrat", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                List<string> newList = new List<string>();
                foreach (string item in _SelectedFiles)
                {
                    if (!_FileMultiSelection.Contains(item))
                    {
                        newList.Add(item);
                    }
                }

                // The old list is kept so that after rebinding the removed paths can be found by
                // comparing it with newList.
                List<string> oldFiles = _SelectedFiles;
                _SelectedFiles = newList;

                //jestliže je aktivní ShellList, vymaž i položku z tohoto listu
                if (this.UseGlobalShellList)
                {
                    foreach (string item in oldFiles)
                    {
                        if (!newList.Contains(item))
                        { SMainForm._Instance.ShellFilesList.Remove(item); }
                    }
                }
            }
        }

        #region Context Menu Click

        /// <summary>
        /// Nastaveni dostupnosti polozek context menu pred jejich otevrenim volajici udalosti.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            //Jestliže není nastaveno zobrazování cMenu, zruš jejich zobrazení
            if (!m_AllowContextMenu)
            {
                e.Cancel = true;
                return;
            }

            //Vypnuti vsech polozek - jestliže bude vyhovovat daná podmínka, items se doplní.
            foreach (var item in this.contextMenuStrip1.Items)
            {
                if (item.GetType() != typeof(ToolStripSeparator))
                {
                    ToolStripItem tsMenuItem;
                    tsMenuItem = item as ToolStripItem;

                    if (tsMenuItem != null)
                    {
                        tsMenuItem.Enabled = false;
                    }
                }
            }

            if (this._FileMultiSelection != null)
            {
                this.itemDelete.Enabled = true;
                this.itemDeleteAll.Enabled = true;
            }

            if (this._FileSingleSelection != null)
            {
                this.itemDelete.Enabled = true;
            }

            if (this._FileMultiSelection != null && this._FileMultiSelection.Count == 1)
            { this.itemOpenFile.Enabled = true; }

            this.itemAdd.Enabled = true;

        }

        private void itemAdd_Click(object sender, EventArgs e)
        {
            _ActionAddDocuments();
        }

        private void itemDelete_Click(object sender, EventArgs e)
        {
            _ActionDelete();
        }

        private void itemDeleteAll_Click(object sender, EventArgs e)
        {
            _ActionDeleteAll();
        }

        private void itemOpenFile_Click(object sender, EventArgs e)
        {
            _ActionOpenSelectedFile();
        }

        #endregion Context Menu Click

        /// <summary>
        /// A right-click on a row that is not selected makes it the only selected and active row
        /// before the menu opens, so menu actions work on the clicked row.
        /// </summary>
        private void ultraListView1_MouseUp(object sender, MouseEventArgs e)
        {
            System.Drawing.Point mouseDownPoint = e.Location;

            UIElement element = ((UltraListView)sender).UIElement.ElementFromPoint(mouseDownPoint);
            if (element != null)
            {
                UltraListViewItem selectedItem = (UltraListViewItem)element.GetContext(typeof(UltraListViewItem));

                if (e.Button == MouseButtons.Right)
                {
                    //Prechazim jen nekdy, kdy se klikne pravym na najakou polozku
                    if (selectedItem != null && !selectedItem.IsSelected)
                    {
                        this.ultraListView1.SelectedItems.Clear();
                        this.ultraListView1.SelectedItems.Add(selectedItem);
                        this.ultraListView1.ActiveItem = selectedItem;
                    }

                    //Vypnuté zobrazení nabídky setri paměť
                    //, je také metodou jak znemožnit označení jakékoli položky v listu při pravo ki
                    if (this.m_AllowContextMenu && this.contextMenuStrip1 != null)
                    { contextMenuStrip1.Show(this, mouseDownPoint); }
                }
            }
        }

        /// <summary>
        /// Rebuilds rows so the main column switches between file name and full path for the new
        /// view.
        /// </summary>
        private void ultraListView1_ViewChanged(object sender, EventArgs e)
        {
            BindData();
        }

        #region Keyboard Events

        /// <summary>
        /// Událost pro odstranění prvků z kolekce, tlačítkem Delete
        /// , používá se na stisk klávesy a provádí kód společný s aci z pravého tlačítka myši
        /// (je dobrý i pro smazání z hlavního okna).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraListView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            { _ActionDelete(); }
        }

        #endregion Keyboard Events

        /// <summary>
        /// Does nothing unless the timestamp column is shown; otherwise flips the row's bool Tag
        /// and swaps the tick and cross image to match, then repaints.
        /// </summary>
        private void ultraListView1_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
        {
            if (!_ShowUseTimestamps)
            { return; }

            UltraListViewSubItem subItem = e.Item.SubItems["UseTimestamp"];
            subItem.Tag = !((bool)subItem.Tag);
            if ((bool)subItem.Tag)
            { subItem.Value = Properties.Resources.tick1; }
            else
            { subItem.Value = Properties.Resources.cross1; }

            this.ultraListView1.Refresh();
        }
    }
}
