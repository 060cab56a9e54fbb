/*
 * Shows a note read-only in a small tool window that closes itself as soon as another window takes
 * the focus.
 */
using System;
using System.Windows.Forms;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// The note a signer left on an audit file; it closes when it loses the focus.
    /// </summary>
    public class SigningNoteReading : Form
    {
        private TextBox tbNote;

        /// <summary>
        /// The start position is manual, so the caller sets Location before showing the window.
        /// </summary>
        public SigningNoteReading(string note)
        {
            InitializeComponent();
            tbNote.Text = note;
        }

        private void SigningNoteReading_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.tbNote = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbNote
            // 
            this.tbNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ReadOnly = true;
            this.tbNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // SigningNoteReading
            // 
            this.ClientSize = new System.Drawing.Size(250, 120);
            this.Controls.Add(this.tbNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SigningNoteReading";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Poznámka k podpisu";
            this.Deactivate += new System.EventHandler(this.SigningNoteReading_Deactivate);
            this.ResumeLayout(false);
        }
    }
}
