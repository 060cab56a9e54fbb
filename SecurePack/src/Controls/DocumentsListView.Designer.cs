namespace SecurePack.Controls
{
  partial class DocumentsListView
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance ultraListView1_ItemSettings_SelectedAppearance = new Infragistics.Win.Appearance();
      this.ultraListView1 = new Infragistics.Win.UltraWinListView.UltraListView();
      this.SmallIconList = new System.Windows.Forms.ImageList(this.components);
      this.LargeIconList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).BeginInit();
      this.SuspendLayout();
      //
      // ultraListView1
      //
      this.ultraListView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraListView1.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
      this.ultraListView1.ItemSettings.HideSelection = false;
      this.ultraListView1.ItemSettings.LassoSelectMode = Infragistics.Win.UltraWinListView.LassoSelectMode.ScrollingOnly;
      ultraListView1_ItemSettings_SelectedAppearance.BackColor = System.Drawing.Color.White;
      ultraListView1_ItemSettings_SelectedAppearance.BackColor2 = System.Drawing.Color.LightSkyBlue;
      ultraListView1_ItemSettings_SelectedAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      ultraListView1_ItemSettings_SelectedAppearance.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
      ultraListView1_ItemSettings_SelectedAppearance.BorderColor = System.Drawing.Color.SkyBlue;
      ultraListView1_ItemSettings_SelectedAppearance.ForeColor = System.Drawing.Color.Black;
      this.ultraListView1.ItemSettings.SelectedAppearance = ultraListView1_ItemSettings_SelectedAppearance;
      this.ultraListView1.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
      this.ultraListView1.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
      this.ultraListView1.Location = new System.Drawing.Point(0, 0);
      this.ultraListView1.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
      this.ultraListView1.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
      this.ultraListView1.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
      this.ultraListView1.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.MaximumPreferred;
      this.ultraListView1.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
      this.ultraListView1.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
      this.ultraListView1.MainColumn.Width = 400;
      this.ultraListView1.Name = "ultraListView1";
      this.ultraListView1.Size = new System.Drawing.Size(300, 300);
      this.ultraListView1.TabIndex = 0;
      this.ultraListView1.Text = "ultraListView1";
      this.ultraListView1.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
      this.ultraListView1.ViewSettingsDetails.AllowColumnMoving = false;
      this.ultraListView1.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ListViewPreferred;
      this.ultraListView1.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.MaximumPreferred;
      this.ultraListView1.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.Standard;
      this.ultraListView1.ViewSettingsDetails.FullRowSelect = true;
      this.ultraListView1.ViewSettingsDetails.ImageSize = new System.Drawing.Size(16, 16);
      this.ultraListView1.ViewSettingsIcons.ImageSize = new System.Drawing.Size(32, 32);
      this.ultraListView1.ViewSettingsIcons.MaxLines = 2;
      this.ultraListView1.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListView1_ItemSelectionChanged);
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
      // DocumentsListView
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraListView1);
      this.Name = "DocumentsListView";
      this.Size = new System.Drawing.Size(300, 300);
      ((System.ComponentModel.ISupportInitialize)(this.ultraListView1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Infragistics.Win.UltraWinListView.UltraListView ultraListView1;
    private System.Windows.Forms.ImageList SmallIconList;
    private System.Windows.Forms.ImageList LargeIconList;
  }
}
