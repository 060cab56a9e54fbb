/*
 * Shows the predefined file extensions and the user's own in a grid, where the user can add,
 * activate, deactivate and delete custom extensions and tick the one extension used for creating
 * signatures. The FileExtensionsConfig setter binds a list of rows: predefined entries first, then
 * the config's custom ones. The getter turns the grid rows back into a new config. The grid
 * handlers edit that bound list or its cells in place, so a later read of the getter sees the
 * edits. A row's active state is stored as its button caption: the deactivate caption means the
 * extension is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace SecurePack.Controls.Settings
{
    public partial class FileExtensions : UserControl
    {
        /// <summary>
        /// Written only by the _ReadOnlyMode setter; the control's Enabled flag is what actually
        /// blocks editing.
        /// </summary>
        private bool m_ReadOnlyMode;
        /// <summary>
        /// Text passes when it starts with a run of lowercase ASCII letters or digits that either
        /// ends the text or is followed by ? or #. For example, "pdf" passes, while ".pdf" and
        /// "PDF" fail.
        /// </summary>
        private const string filesExtensionsRegEx = @"^([0-9a-z]+)(?:[\?#]|$)";

        public FileExtensions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates the typed extension, rejects duplicates, then appends it to the bound list as
        /// an active custom extension with a leading dot added. A failed check shows a message and
        /// leaves the text box unchanged.
        /// </summary>
        private void ubAddNewExtension_Click(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(this.utbNewExtension.Text, filesExtensionsRegEx))
            {
                MessageBox.Show(String.IsNullOrWhiteSpace(this.utbNewExtension.Text) || this.utbNewExtension.Text.StartsWith(".")
                              ? " Zadejte příponu bez tečky."
                              : "Přípona obsahuje nevalidní znaky.",
                                "Vkládání nové přípony",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            
            // No list is bound before the setter has run, so the first add creates the list and
            // binds it.
            var itemsDataSource = (List<FileExtensionDataSourceItem>)this.ugFileExtensions.DataSource;
            if (itemsDataSource == null)
            {
                itemsDataSource = new List<FileExtensionDataSourceItem>();
                this.ugFileExtensions.DataSource = itemsDataSource;
            }
            else if (itemsDataSource.FindIndex(fedsi => fedsi.ColExtension == "." + this.utbNewExtension.Text) >= 0)
            {
                MessageBox.Show("Přípona již existuje.",
                                "Vkládání nové přípony",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // New rows are active (deactivate caption), not predefined and not used for
            // signatures.
            itemsDataSource.Add(new FileExtensionDataSourceItem() { ColExtension = "." + this.utbNewExtension.Text, ColDeActivate = deactivateStr });
            this.utbNewExtension.Text = String.Empty;
            // Rebinding makes the grid show the row appended to the list.
            this.ugFileExtensions.DataBind();
        }

        #region FileExtensionsConfig

        /// <summary>
        /// One bound grid row; its property names match the col...Key constants that the handlers
        /// use to look up cells.
        /// </summary>
        private class FileExtensionDataSourceItem
        {
            public bool ColIsPredefinedExtension { get; set; }
            public bool ColIsUsedForCreatingSignatures { get; set; }
            public string ColExtension { get; set; }
            public string ColDeActivate { get; set; }
        }

        /// <summary>
        /// Hidden from the designer, because its value is built from and pushed into the grid at
        /// run time.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public FileExtensionsConfig FileExtensionsConfig
        {
            get
            {
                FileExtensionsConfig fec = new FileExtensionsConfig();
                // Sized on the assumption that every predefined extension is a grid row, leaving
                // one slot per custom row.
                fec.CustomFilesExtensions = new FileExtensionConfig[this.ugFileExtensions.Rows.Count - SecurePack.FileExtensionsConfig.PredefinedFilesExtensions.Length];
                int pos = 0;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugFileExtensions.Rows)
                {
                    // The signature extension is taken only from an active row. If several rows
                    // are flagged, the last one wins. If none qualifies, this loop does not set
                    // it.
                    if ((bool)row.Cells[colIsUsedForCreatingSignaturesKey].Value && row.Cells[colDeActivateKey].Text == deactivateStr)
                    {
                        fec.ExtensionForCreatingSignatures = row.Cells[colExtensionKey].Text;
                    }

                    // Predefined rows are not written back; the setter always rebuilds them from
                    // the static table.
                    if (!(bool)row.Cells[colIsPredefinedExtensionKey].Value)
                    {
                        fec.CustomFilesExtensions[pos++] = new FileExtensionConfig { FileExtension = row.Cells[colExtensionKey].Text, IsActive = row.Cells[colDeActivateKey].Text == deactivateStr };
                    }
                }

                return fec;
            }
            set
            {
                // A missing array becomes empty, so the sizing and loop below can treat every
                // config alike.
                if (value.CustomFilesExtensions == null)
                {
                    value.CustomFilesExtensions = new FileExtensionConfig[] { };
                }
                var items = new List<FileExtensionDataSourceItem>(SecurePack.FileExtensionsConfig.PredefinedFilesExtensions.Length + value.CustomFilesExtensions.Length);
                // Predefined rows take their active state from the static table, not from the
                // value. With no signature extension in the value, ".p7s" is ticked by default.
                foreach (var fec in SecurePack.FileExtensionsConfig.PredefinedFilesExtensions)
                {
                    items.Add(new FileExtensionDataSourceItem
                    {
                        ColExtension = fec.FileExtension,
                        ColIsUsedForCreatingSignatures = value.ExtensionForCreatingSignatures == null ? fec.FileExtension == defaultExtForCreatingSignature : value.ExtensionForCreatingSignatures == fec.FileExtension,
                        ColDeActivate = fec.IsActive ? deactivateStr : activateStr,
                        ColIsPredefinedExtension = true
                    });
                }
                // A custom row is ticked only when it equals the value's signature extension
                // exactly, dot included.
                foreach (var fec in value.CustomFilesExtensions)
                {
                    items.Add(new FileExtensionDataSourceItem
                    {
                        ColExtension = fec.FileExtension,
                        ColIsUsedForCreatingSignatures = value.ExtensionForCreatingSignatures == fec.FileExtension,
                        ColDeActivate = fec.IsActive ? deactivateStr : activateStr,
                        ColIsPredefinedExtension = false
                    });
                }
                this.ugFileExtensions.DataSource = items;
                this.ugFileExtensions.DataBind();
            }
        }

        #endregion


        /// <summary>
        /// Set-only; true disables the whole control, grid and add button included.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Polozky jen pro cteni")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("_SettingsPanel")]
        public bool _ReadOnlyMode
        {
            set
            {
                m_ReadOnlyMode = value;
                Enabled = !m_ReadOnlyMode;
            }
        }


        #region Grid

        /// <summary>
        /// Handles both button columns. The deactivate button flips its own caption, which the
        /// getter reads as the active flag. The delete button removes the list item whose extension
        /// matches the row and rebinds.
        /// </summary>
        private void ugFileExtensions_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == colDeActivateKey)
            {
                e.Cell.Value = e.Cell.Text == deactivateStr ? activateStr : deactivateStr;
            }
            else if (e.Cell.Column.Key == colDeleteKey)
            {
                var itemsDataSource = (List<FileExtensionDataSourceItem>)this.ugFileExtensions.DataSource;
                // Rows are matched by extension text, which the add handler keeps unique among
                // added rows.
                var del = itemsDataSource.FindIndex(fedsi => fedsi.ColExtension == e.Cell.Row.Cells[colExtensionKey].Text);
                itemsDataSource.RemoveAt(del);

                this.ugFileExtensions.DataBind();
            }
        }

        /// <summary>
        /// Runs for each row the grid initializes and fills in the delete caption, which the data
        /// item has no property for.
        /// </summary>
        private void ugFileExtensions_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells[colDeleteKey].Value = deleteStr;
            if ((bool)e.Row.Cells[colIsPredefinedExtensionKey].Value)
            {
                // Predefined rows cannot be deleted or toggled, which keeps the getter's array
                // size valid.
                e.Row.Cells[colDeleteKey].Activation = e.Row.Cells[colDeActivateKey].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }
        }

        /// <summary>
        /// When a signature checkbox changes, every other ticked row is unticked, so when the user
        /// ticks a row it becomes the only ticked one.
        /// </summary>
        private void ugFileExtensions_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == colIsUsedForCreatingSignaturesKey)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugFileExtensions.Rows)
                {
                    // Other rows are told apart by extension text, not by row object.
                    if (row.Cells[colExtensionKey].Text != e.Cell.Row.Cells[colExtensionKey].Text && (bool)row.Cells[colIsUsedForCreatingSignaturesKey].Value)
                    {
                        row.Cells[colIsUsedForCreatingSignaturesKey].Value = false;
                    }
                }
            }
        }

        #region Konstanty

        /// <summary>
        /// Button captions shown to the user. deactivateStr appears on active rows, so comparing
        /// against it is how the code reads the active state.
        /// </summary>
        private const string deactivateStr = "deaktivovat";
        private const string activateStr = "aktivovat";
        private const string deleteStr = "smazat";
        private const string defaultExtForCreatingSignature = ".p7s";
        private const string colExtensionKey = "ColExtension";
        private const string colDeActivateKey = "ColDeActivate";
        private const string colDeleteKey = "ColDelete";
        private const string colIsUsedForCreatingSignaturesKey = "ColIsUsedForCreatingSignatures";
        private const string colIsPredefinedExtensionKey = "ColIsPredefinedExtension";

        #endregion

        #endregion
    }
}
