using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI
{
    public static class SystemDialogs
    {
        /// <summary>
        /// Shared message box helpers, so every error, information and question dialog looks the
        /// same and uses the same caption.
        /// </summary>
        public static void ShowError(string message)
        {
            Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error); 
        }

        public static void ShowInfo(string message)
        {
            Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(message, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information); 
        }

        /// <summary>
        /// Returns the button the user pressed. The allowed answers depend on buttons.
        /// </summary>
        public static DialogResult ShowQuestion(string question, MessageBoxButtons buttons)
        {            
            return Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(question, "Dotaz", buttons, MessageBoxIcon.Question);            
        }

    }
}
