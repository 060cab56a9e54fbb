using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using SecurePackLibrary.Verification;
using static SecurePackLibrary.Verification.MultipleVerification;

namespace SecurePack.Controls.Verification
{
    public partial class VerificationManualPairingDialog : SForm
    {
        #region --- FIELDS ---

        /// <summary>
        /// Holds the pairing state: each document record keeps indexes into DetachedVerifications,
        /// and this dialog rewrites those lists in place, so changes persist even when the dialog
        /// is cancelled.
        /// </summary>
        private MultipleVerificationPairingEventArgs m_Event;

        private FileVerification m_SelectedDocument;

        #endregion

        #region --- CTOR ---

        public VerificationManualPairingDialog(MultipleVerificationPairingEventArgs e)
        {
            InitializeComponent();

            m_Event = e;

            Init();
        }

        #endregion

        #region --- METHODS ---

        private void Init()
        {
            List<FileVerification> documents = new List<FileVerification>();
            foreach (FileGeneralVerificationPairs vp in m_Event.FileGeneralVerificationPairs)
                documents.Add(vp.fileVerification);

            ListViewDocuments._InitCollection(documents);
            ListViewUnpaired._InitCollection(m_Event.DetachedVerifications);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The unmatched warning runs only when items remain; answering Yes keeps the dialog
            // open so pairing can continue, and No confirms anyway.
            if (ListViewUnpaired._GetData().Length > 0)
                if (MessageBox.Show("Nejsou spárovány všechny podpisy/externí časová razítka s ověřovanými soubory!\n\nPřejete si ještě pokračovat v párování zbývajících souborů?", "Ruční párování", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    return;

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region --- EVENTS ---

        private void ListViewDocuments_SelectionChanged(object sender, EventArgs e)
        {
            m_SelectedDocument = ListViewDocuments._FileSingleSelection;

            // Single throws unless exactly one record holds this document, so documents must be
            // unique across FileGeneralVerificationPairs.
            List<int> selectedDocumnetGenVerificationList = m_Event.FileGeneralVerificationPairs.Where(x => x.fileVerification == m_SelectedDocument).Select(x => x.genVerificationIndexes).Single();
            List<GeneralVerification> paired = new List<GeneralVerification>();
            // The indexes are positions in DetachedVerifications; for example, index 2 shows its
            // third item in the paired list.
            foreach (int index in selectedDocumnetGenVerificationList)
                paired.Add(m_Event.DetachedVerifications.ElementAt(index));

            ListViewPaired._InitCollection(paired.ToArray());
        }

        private void btnPair_Click(object sender, EventArgs e)
        {
            // With no document selected there is no record to update, so pairing and unpairing do
            // nothing.
            if (m_SelectedDocument == null)
                return;

            FileGeneralVerificationPairs selectedDocumentRecord = m_Event.FileGeneralVerificationPairs.Where(x => x.fileVerification == m_SelectedDocument).Single();

            GeneralVerification[] pickedUnpairedVerifications = ListViewUnpaired._PopFromCollection();
            // A null pop means nothing was taken from the unpaired list, so the record stays
            // untouched.
            if (pickedUnpairedVerifications == null)
                return;

            ListViewPaired._PushToCollection(pickedUnpairedVerifications.ToList());

            GeneralVerification[] currentlyPaired = ListViewPaired._GetData();
            // The record is rebuilt from the whole paired list, not appended, so its index order
            // follows the list view's order.
            selectedDocumentRecord.genVerificationIndexes.Clear();
            foreach (GeneralVerification pair in currentlyPaired)
                selectedDocumentRecord.genVerificationIndexes.Add(m_Event.DetachedVerifications.ToList().IndexOf(pair));
        }

        private void btnUnpair_Click(object sender, EventArgs e)
        {
            if (m_SelectedDocument == null)
                return;

            FileGeneralVerificationPairs selectedDocumentRecord = m_Event.FileGeneralVerificationPairs.Where(x => x.fileVerification == m_SelectedDocument).Single();

            GeneralVerification[] pickedPairedVerifications = ListViewPaired._PopFromCollection();
            if (pickedPairedVerifications == null)
                return;

            ListViewUnpaired._PushToCollection(pickedPairedVerifications.ToList());

            // The record is rebuilt from what is left after the pop, which drops the removed
            // items' indexes.
            selectedDocumentRecord.genVerificationIndexes.Clear();
            foreach (GeneralVerification pair in ListViewPaired._GetData())
                selectedDocumentRecord.genVerificationIndexes.Add(m_Event.DetachedVerifications.ToList().IndexOf(pair));
        }

        private void ListViewPaired_AfterReload(object sender, EventArgs e)
        {
            GeneralVerification[] data = ListViewPaired._GetData();
            // Unpair is enabled only while the paired list has items; pairing is gated the same
            // way below.
            btnUnpair.Enabled = data != null && data.Length > 0;
        }

        private void ListViewUnpaired_AfterReload(object sender, EventArgs e)
        {
            GeneralVerification[] data = ListViewUnpaired._GetData();
            btnPair.Enabled = data != null && data.Length > 0;
        }

        private void ListViewUnpaired_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // A drag from the unpaired list is cancelled by Escape, dropped when the mouse buttons
            // are released, and otherwise continues.
            if (e.EscapePressed)
                e.Action = DragAction.Cancel;
            else if ((e.KeyState & (1 | 2 | 16)) == 0)
                e.Action = DragAction.Drop;
            else
                e.Action = DragAction.Continue;
        }

        #endregion
    }
}
