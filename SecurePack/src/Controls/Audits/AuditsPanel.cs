/*
 * Hosts the created and assigned audit panels in the same space, both docked to fill it, and shows
 * one at a time. It forwards their row selection and deletion events as its own, with itself as
 * the sender. It also refreshes both grids on request.
 */
using System;
using System.Windows.Forms;

namespace SecurePack.Controls.Audits
{
    /// <summary>
    /// The audits tab: the audits the user created and the audits assigned to the user for
    /// signing, one view at a time (created first).
    /// </summary>
    public class AuditsPanel : UserControl
    {
        public CreatedAuditsPanel createdAuditsPanel1;
        public AssignedAuditsPanel assignedAuditsPanel1;

        public event EventHandler RowSelected;
        public event EventHandler DeleteActiveAuditFile;
        public event EventHandler DeleteActiveAudit;

        public AuditsPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// False at start, matching the assigned panel being hidden in InitializeComponent.
        /// </summary>
        public bool AssignedAuditsShown { get; private set; }

        public void UpdateCreatedAuditsGrid()
        {
            createdAuditsPanel1.FillGridWithCreatedAudits();
        }

        public void UpdateAssignedAuditsGrid()
        {
            assignedAuditsPanel1.FillGridWithAssignedAudits();
        }

        public void RefreshAuditGrids()
        {
            UpdateCreatedAuditsGrid();
            UpdateAssignedAuditsGrid();
        }

        public void SwitchAuditsViews()
        {
            // Each call flips the view, so two calls return to the first one.
            AssignedAuditsShown = !AssignedAuditsShown;
            assignedAuditsPanel1.Visible = AssignedAuditsShown;
            createdAuditsPanel1.Visible = !AssignedAuditsShown;
        }

        /// <summary>
        /// Both child panels raise RowSelected into this one handler, so subscribers cannot tell
        /// which grid raised it.
        /// </summary>
        private void panel_RowSelected(object sender, EventArgs e)
        {
            if (RowSelected != null)
                RowSelected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Deletion events come only from the created audits panel.
        /// </summary>
        private void createdAuditsPanel1_DeleteActiveAuditFile(object sender, EventArgs e)
        {
            if (DeleteActiveAuditFile != null)
                DeleteActiveAuditFile(this, EventArgs.Empty);
        }

        private void createdAuditsPanel1_DeleteActiveAudit(object sender, EventArgs e)
        {
            if (DeleteActiveAudit != null)
                DeleteActiveAudit(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.createdAuditsPanel1 = new CreatedAuditsPanel();
            this.assignedAuditsPanel1 = new AssignedAuditsPanel();
            this.SuspendLayout();
            // 
            // createdAuditsPanel1
            // 
            this.createdAuditsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createdAuditsPanel1.Name = "createdAuditsPanel1";
            this.createdAuditsPanel1.TabIndex = 0;
            this.createdAuditsPanel1.RowSelected += new System.EventHandler(this.panel_RowSelected);
            this.createdAuditsPanel1.DeleteActiveAuditFile += new System.EventHandler(this.createdAuditsPanel1_DeleteActiveAuditFile);
            this.createdAuditsPanel1.DeleteActiveAudit += new System.EventHandler(this.createdAuditsPanel1_DeleteActiveAudit);
            // 
            // assignedAuditsPanel1
            // 
            this.assignedAuditsPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assignedAuditsPanel1.Name = "assignedAuditsPanel1";
            this.assignedAuditsPanel1.TabIndex = 1;
            this.assignedAuditsPanel1.Visible = false;
            this.assignedAuditsPanel1.RowSelected += new System.EventHandler(this.panel_RowSelected);
            // 
            // AuditsPanel
            // 
            this.Controls.Add(this.createdAuditsPanel1);
            this.Controls.Add(this.assignedAuditsPanel1);
            this.Name = "AuditsPanel";
            this.Size = new System.Drawing.Size(685, 516);
            this.ResumeLayout(false);
        }
    }
}
