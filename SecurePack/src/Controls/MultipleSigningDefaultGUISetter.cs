using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SecurePackLibrary;
using SecurePackLibrary.Signing;

namespace SecurePack.Controls
{
    /// <summary>
    /// Runs a signing batch on a background worker with the program's usual answers: progress goes
    /// to the worker, questions go to the user, CA certificates come from the user's own CA list,
    /// and the batch is written to the signing book unless asked not to.
    /// </summary>
    public class MultipleSigningDefaultGUISetter
    {
        /// <summary>
        /// Which CA certificates answer the engine's request for certificates of the chain.
        /// </summary>
        public enum CACertPhase
        {
            /// <summary>
            /// The user's own (custom) CA certificates.
            /// </summary>
            CCA
        }

        private readonly MultipleSigning m_MultipleSigning;
        private readonly BackgroundWorker m_Worker;
        private readonly bool m_NoDbRecord;

        /// <summary>
        /// The signer certificate is already set in the batch and CCA is the only phase, so
        /// signerCertConfig and caCertPhase are not read here.
        /// </summary>
        public MultipleSigningDefaultGUISetter(MultipleSigning multipleSigning, BackgroundWorker worker, SignerCertConfig signerCertConfig, CACertPhase caCertPhase, bool noDbRecord)
        {
            m_MultipleSigning = multipleSigning;
            m_Worker = worker;
            m_NoDbRecord = noDbRecord;
        }

        /// <summary>
        /// Signs the batch on the calling (worker) thread; the signing-book record is written only
        /// when the batch ran, that is when the user did not refuse the local time.
        /// </summary>
        public void SetAndRunMultipleSigning()
        {
            m_MultipleSigning.ProgressChanged += MultipleSigningProgressChanged;
            m_MultipleSigning.CACertsRequestAppeared += MultipleSigningCACertsRequestAppeared;
            m_MultipleSigning.CertChainNotComplete += MultipleSigningCertChainNotComplete;
            m_MultipleSigning.NTPTimeNotAvailable += MultipleSigningNTPTimeNotAvailable;

            // The visible PDF signature takes its background image from the file the settings or
            // the wizard wrote: the wizard's temporary image wins.
            string imagePath = File.Exists(Paths.SignBackgroundImageFilename_Temp) ? Paths.SignBackgroundImageFilename_Temp : Paths.SignBackgroundImageFilename;
            if (File.Exists(imagePath))
                m_MultipleSigning.AddWidgetBackgroundImage(File.ReadAllBytes(imagePath));

            if (m_MultipleSigning.SignAndTimestamp() && !m_NoDbRecord)
            {
                if (m_Worker.WorkerReportsProgress)
                    m_Worker.ReportProgress(100, "Ukládání souborů do úložiště a vytváření záznamu v podpisové knize...");
                DBLibrary.DBOperations.InsertMultipleSigning(m_MultipleSigning);
            }
        }

        private void MultipleSigningProgressChanged(object sender, MultipleSigningProgressEventArgs e)
        {
            // The hidden signing runs a worker without progress reports.
            if (m_Worker.WorkerReportsProgress)
                m_Worker.ReportProgress(e.Percent, e.FilePath);
        }

        private void MultipleSigningCACertsRequestAppeared(object sender, MultipleSigning.CACertsRequestEventArgs e)
        {
            e.AddCertsToStorage(DBLibrary.DBOperations.SelectCACerts(SMainForm._Instance._LoggedUser.Login, false), false);
        }

        private void MultipleSigningCertChainNotComplete(object sender, BooleanQuestionEventArgs e)
        {
            e.Answer = MessageBox.Show("Řetězec certifikátů podepisovatele není úplný. Pokračovat v podepisování?", "Certifikáty CA",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void MultipleSigningNTPTimeNotAvailable(object sender, BooleanQuestionEventArgs e)
        {
            e.Answer = MessageBox.Show("Nepodařilo se získat NTP čas ze serveru, bude použit lokální čas. Pokračovat?", "Čas podpisu",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}
