/*
 * Keeps its own list of verifications in m_Data and rebuilds the whole list view from it after
 * every change. _InitCollection replaces the list, _PopFromCollection removes the selected items
 * and _PushToCollection appends items, and each of them ends in BindData. BindData creates one row
 * per verification with its icon, kind and folder, and stores the verification in the row's Tag so
 * that a selection can be mapped back; it then raises AfterReload. The constructor sets up the
 * image lists and the two sub-item columns that BindData fills.
 */
using Infragistics.Win.UltraWinListView;
using SecurePack.Logic;
using SecurePackLibrary.Verification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SecurePack.Controls.Verification
{
    /// <summary>
    /// List of detached signatures and external time stamps for the manual pairing: items are
    /// taken out of one list (_PopFromCollection) and put into another (_PushToCollection).
    /// </summary>
    public class PairingListView : UserControl
    {
        /// <summary>
        /// The source of truth: rows are never edited one by one, only rebuilt from this list.
        /// </summary>
        private List<GeneralVerification> m_Data = new List<GeneralVerification>();
        private string m_HeaderText = "Podpis / externí časové razítko";
        private ImageList m_SmallImageList = new ImageList();
        private ImageList m_LargeImageList = new ImageList();
        /// <summary>
        /// Fills both image lists; BindData empties them with ClearLists and then adds one icon per
        /// row again.
        /// </summary>
        private IconManager m_IconManager;

        /// <summary>
        /// Raised after every rebuild of the list.
        /// </summary>
        public event EventHandler AfterReload;

        protected virtual void OnAfterReload()
        {
            if (AfterReload != null)
                AfterReload(this, EventArgs.Empty);
        }

        public PairingListView()
        {
            InitializeComponent();

            ultraListView1.DrawFilter = AppUITweaks.HideFocusRect;

            m_IconManager = new IconManager(m_SmallImageList, m_LargeImageList);
            m_SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_SmallImageList.ImageSize = new Size(16, 16);
            m_LargeImageList.ImageSize = new Size(32, 32);
            ultraListView1.ViewSettingsDetails.ImageList = m_SmallImageList;
            ultraListView1.ViewSettingsIcons.ImageList = m_LargeImageList;

            ultraListView1.MainColumn.DataType = typeof(string);
            ultraListView1.MainColumn.Text = m_HeaderText;

            // The keys Type and FilePath must match the ones BindData uses in SubItems[...].
            UltraListViewSubItemColumn colType = ultraListView1.SubItemColumns.Add("Type");
            colType.DataType = typeof(string);
            colType.Text = "Druh";
            colType.Width = 100;
            UltraListViewSubItemColumn colFilePath = ultraListView1.SubItemColumns.Add("FilePath");
            colFilePath.DataType = typeof(string);
            colFilePath.Text = "Umístění";
            colFilePath.Width = 160;
        }

        [DefaultValue("")]
        [Category("_PairingListView")]
        [Localizable(true)]
        [Description("Nadpis hlavniho sloupce")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string _HeaderText
        {
            get { return m_HeaderText; }
            set
            {
                m_HeaderText = value;
                ultraListView1.MainColumn.Text = m_HeaderText;
            }
        }

        /// <summary>
        /// Shows a copy of the given items; the caller's array is not changed later.
        /// </summary>
        public void _InitCollection(GeneralVerification[] items)
        {
            // ToList throws ArgumentNullException for a null array.
            m_Data = items.ToList();
            BindData();
        }

        public GeneralVerification[] _GetData()
        {
            // Returns a copy, so changing the array does not change the list.
            return m_Data.ToArray();
        }

        /// <summary>
        /// Takes the selected items out of the list; null when none is selected.
        /// </summary>
        public GeneralVerification[] _PopFromCollection()
        {
            if (ultraListView1.SelectedItems.Count == 0)
                return null;

            // The picked objects are read from Tag before BindData clears the rows. RemoveAll uses
            // the type's default equality, so every equal item in m_Data is removed, not only the
            // first.
            GeneralVerification[] picked = ultraListView1.SelectedItems.Select(x => (GeneralVerification)x.Tag).ToArray();
            m_Data.RemoveAll(x => picked.Contains(x));
            BindData();
            return picked;
        }

        public void _PushToCollection(List<GeneralVerification> items)
        {
            // There is no duplicate check, so pushing an item already in the list shows it twice;
            // a null list throws.
            m_Data.AddRange(items);
            BindData();
        }

        private void BindData()
        {
            ultraListView1.Items.Clear();
            m_IconManager.ClearLists();

            foreach (GeneralVerification verification in m_Data)
            {
                UltraListViewItem newItem = ultraListView1.Items.Add(verification.FileName);
                newItem.Tag = verification;
                newItem.Value = verification.FileName;
                newItem.Appearance.Image = m_IconManager.AddFileIcon2(verification.FileName);
                // Any verification that is not a TmsVerification is shown as a signature.
                newItem.SubItems["Type"].Value = verification is TmsVerification ? "Časové razítko" : "Podpis";
                // Only the folder of the file is shown; its name is in the main column.
                newItem.SubItems["FilePath"].Value = Path.GetDirectoryName(verification.GetFilePath());
            }

            // Raised on every rebuild, also when the list ends up empty.
            OnAfterReload();
        }

        #region Component Designer generated code

        private IContainer components = null;
        private UltraListView ultraListView1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance ultraListView1_ItemSettings_SelectedAppearance = new Infragistics.Win.Appearance();
            this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
            this.SuspendLayout();
            //
            // ultraListView1
            //
            this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListView1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListView1.ItemSettings.HideSelection = false;
            ultraListView1_ItemSettings_SelectedAppearance.BackColor = System.Drawing.Color.White;
            ultraListView1_ItemSettings_SelectedAppearance.BackColor2 = System.Drawing.Color.LightSkyBlue;
            ultraListView1_ItemSettings_SelectedAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ultraListView1_ItemSettings_SelectedAppearance.ForeColor = System.Drawing.Color.Black;
            this.ultraListView1.ItemSettings.SelectedAppearance = ultraListView1_ItemSettings_SelectedAppearance;
            this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.ultraListView1.Location = new System.Drawing.Point(0, 0);
            this.ultraListView1.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListView1.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            this.ultraListView1.MainColumn.Width = 300;
            this.ultraListView1.Name = "ultraListView1";
            this.ultraListView1.Size = new System.Drawing.Size(300, 300);
            this.ultraListView1.TabIndex = 0;
            this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ultraListView1.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListView1.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListView1.ViewSettingsDetails.ImageSize = new System.Drawing.Size(16, 16);
            //
            // PairingListView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraListView1);
            this.Name = "PairingListView";
            this.Size = new System.Drawing.Size(300, 300);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
