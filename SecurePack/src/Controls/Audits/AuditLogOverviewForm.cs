/*
 * Loads the audit log into a grid when the form opens, showing each action with its date, audit,
 * file and user.
 */
using System;
using System.Linq;
using DBSqlLibrary;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// Log of the audits: audits created and files signed by the logged-in user, or by everybody
    /// for an administrator.
    /// </summary>
    public class AuditLogOverviewForm : SForm
    {
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;

        public AuditLogOverviewForm()
        {
            InitializeComponent();
        }

        private void AuditLogOverviewForm_Load(object sender, EventArgs e)
        {
            User user = SMainForm._Instance._LoggedUser;
            // An administrator passes null and sees every user's entries; other users see only
            // their own. The anonymous type's property names become the grid's column headers, and
            // any action other than Created is shown as signed.
            ultraGrid1.DataSource = DBOperations.GetAuditLogs(user.Role == User.UserRole.administrator ? null : user.UserGuid)
                .Select(l => new
                {
                    Datum = l.ActionDate,
                    Akce = l.Action == DBOperations.AuditAction.Created ? "Vytvořeno" : "Podepsáno",
                    Dokumenty = l.AuditName,
                    Soubor = l.AuditFileName,
                    Uzivatel = l.UserName
                })
                .ToList();
        }

        private void InitializeComponent()
        {
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.TabIndex = 0;
            // 
            // AuditLogOverviewForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "AuditLogOverviewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Přehled akcí s dokumenty k podpisu";
            this.Load += new System.EventHandler(this.AuditLogOverviewForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
