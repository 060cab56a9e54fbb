/*
 * Shows a list of FileVerification entries as a details list, with a file icon, the file name and
 * its folder, and tells the host when the selection changes. The constructor builds the columns
 * and image lists, and _InitCollection stores the items and rebuilds every row. Each row's Tag
 * holds its FileVerification, which is how _FileSingleSelection maps a selected row back to its
 * data.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using SecurePack.Logic;
using SecurePackLibrary.Verification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SecurePack.Controls
{
  public partial class DocumentsListView : UserControl
  {
    public DocumentsListView()
    {
      InitializeComponent();

      ultraListView1.DrawFilter = AppUITweaks.HideFocusRect;

      InitListView();
    }

    /// <summary>
    /// Raised on each ItemSelectionChanged of the inner list, with no details attached; handlers
    /// read _FileSingleSelection to learn what is now selected.
    /// </summary>
    public event EventHandler SelectionChanged;

    protected virtual void OnSelectionChanged()
    {
      if (SelectionChanged != null)
        SelectionChanged(this, EventArgs.Empty);
    }


    #region Public Properties

    [DefaultValue("")]
    [Category("_DocumentsListView")]
    [Localizable(true)]
    [Description("Nadpis hlavniho sloupce")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable(true)]
    public string _HeaderText
    {
      get { return m_HeaderText; }
      set
      {
        // The text goes to the main column at once, so a change after construction also updates
        // the visible header.
        m_HeaderText = value;
        ultraListView1.MainColumn.Text = m_HeaderText;
      }
    }

    #endregion

    private ImageList m_SmallImageList = new ImageList();
    private ImageList m_LargeImageList = new ImageList();
    private string m_HeaderText = "Ověřovaný soubor";

    private UltraListViewSubItemColumn colFilePath;


    #region Private Nested Methods

    private void InitListView()
    {
      // The manager fills these two lists, which are attached to the details and icon views below,
      // so the index it returns for a file is the image index an item uses.
      m_IconManager = new IconManager(m_SmallImageList, m_LargeImageList);

      m_SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
      m_LargeImageList.ColorDepth = ColorDepth.Depth32Bit;

      m_SmallImageList.ImageSize = new Size(16,16);
      m_LargeImageList.ImageSize = new Size(32,32);

      if (ultraListView1.View != UltraListViewStyle.SmallIcon || ultraListView1.View != UltraListViewStyle.Details)
        ultraListView1.View = UltraListViewStyle.Details;

      ultraListView1.ViewSettingsDetails.ImageList = m_SmallImageList;
      ultraListView1.ViewSettingsIcons.ImageList = m_LargeImageList;


      ultraListView1.MainColumn.DataType = typeof(string);
      ultraListView1.MainColumn.Text = m_HeaderText;

      // BindData reaches each item's folder sub-item by this same FilePath key, so the two must
      // match.
      colFilePath = ultraListView1.SubItemColumns.Add("FilePath");
      colFilePath.DataType = typeof(string);
      colFilePath.Text = "Umístění";
      colFilePath.Width = 160;
    }

    private IconManager m_IconManager;

    #endregion

    #region Public Methods

    /// <summary>
    /// Replaces the bound data and rebuilds all rows; items must not be null, because the foreach
    /// in BindData would throw.
    /// </summary>
    public void _InitCollection(List<FileVerification> items)
    {
      m_Data = items;

      BindData();
    }

    #endregion

    #region Private Nested Methods

    private void BindData()
    {
      // Rows and icon lists are both emptied, so each rebind starts from nothing rather than
      // adding to the previous rows and icons.
      ultraListView1.Items.Clear();
      m_IconManager.ClearLists();

      foreach (FileVerification file in m_Data)
      {
        FileInfo fileInfo = new FileInfo(file.GetFilePath());

        // Ikona souboru
        int fileIconIndex = m_IconManager.AddFileIcon2(fileInfo.FullName);

        UltraListViewItem newItem = ultraListView1.Items.Add(file.FileName);
        newItem.Tag = file;

        newItem.Value = file.FileName;
        newItem.Appearance.Image = fileIconIndex;
        newItem.SubItems["FilePath"].Value = Path.GetDirectoryName(file.GetFilePath());
      }

      // With at least one row, the first row becomes the only selected item and the active item;
      // an empty list leaves nothing selected.
      if (ultraListView1.Items.Count > 0)
      {
        ultraListView1.SelectedItems.Clear();
        ultraListView1.SelectedItems.Add(ultraListView1.Items[0]);
        ultraListView1.ActiveItem = ultraListView1.Items[0];
      }
    }


    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FileVerification _FileSingleSelection
    {
      get
      {
        // Selection is Extended, so several rows may be selected; only the first selected row's
        // Tag is returned, or null when no row is selected.
        if (ultraListView1.SelectedItems.Count == 0)
          return null;
        else

          return (FileVerification)ultraListView1.SelectedItems[0].Tag;
      }
    }

    #endregion

    #region Add and Remove

    private List<FileVerification> m_Data;

    #endregion

    private void ultraListView1_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
    {
      OnSelectionChanged();
    }
  }
}
