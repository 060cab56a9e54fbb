/*
 * Handles how the user works with the conversion grid: reading the selected row, the right-click
 * menu, opening a conversion's detail, and exporting files. The selected row's idKonverze cell is
 * the shared key, with 0 meaning no selection, and the database turns that ID into a guid and the
 * guid into a name. Export goes through every grid row.
 */
using AutorizovanaKonverze.Database;
using AutorizovanaKonverze.Global;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AutorizovanaKonverze.GUI.Controls
{
    public partial class ConversionBook
	{
		private bool IsRowSelected()
		{
			if (conversionBookGrid.Selected.Rows.Count > 0)
				return true;
			return false;
		}

		/// <summary>
		/// Reads only the first selected row; Int32.Parse throws if the idKonverze text is not
		/// numeric.
		/// </summary>
		private int GetSelectedId()
		{
			if (IsRowSelected())
				return Int32.Parse(conversionBookGrid.Selected.Rows[0].Cells["idKonverze"].Text);
			return 0;
		}

		/// <summary>
		/// Returns null when no row is selected, so no database lookup happens for ID 0.
		/// </summary>
		private string GetSelectedGuid()
		{
			int idConversion = GetSelectedId();
			string guid = null;
			if (idConversion != 0)
			{
				guid = DatabaseOperation.GetGuidByConversionID(idConversion);
			}
			return guid;
		}

		private string GetNameByGuid(string guid)
		{
			string name = DatabaseOperation.GetNameByGuid(guid);
			return name;
		}

		/// <summary>
		/// Finds the grid element under the click point and the row that contains it.
		/// </summary>
		private void ShowContextMenu(UltraGrid grid, ContextMenuStrip contextMenu, System.Drawing.Point Location)
		{
			Infragistics.Win.UIElement insideUIElement = grid.DisplayLayout.UIElement.ElementFromPoint(Location);

			Infragistics.Win.UltraWinGrid.UltraGridRow row = insideUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow))
									as Infragistics.Win.UltraWinGrid.UltraGridRow;

			int clickedConversionId;
			// The menu opens only over a row whose idKonverze parses as an integer; clicks on
			// empty space or headers do nothing.
			if (row != null && Int32.TryParse(row.Cells["idKonverze"].Text, out clickedConversionId))
			{
				// Clears the first selected row before selecting the clicked one, so the menu acts
				// on the row under the cursor.
				if (IsRowSelected())
				{
					grid.Selected.Rows[0].Activated = false;
					grid.Selected.Rows[0].Selected = false;
				}
				row.Selected = true;
				row.Activated = true;
				contextMenu.Show(grid, Location);
			}
		}

		private void novaKonverze_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Any conversionType other than LE opens the EL dialog.
			DialogManager.ShowConversionDialog(conversionType == eConversionType.LE ? eConversionType.LE : eConversionType.EL);
		}

		private void zobrazitDetail_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowDetailForm();
		}

		private void ShowDetailForm()
		{
			if (IsRowSelected())
			{
				// A ShowDetail subscriber takes over completely, and the built-in dialog is not
				// shown.
				if (ShowDetail != null)
					ShowDetail();
				else
				{
					int idConversion = GetSelectedId();
					if (idConversion != 0)
					{
						using (ConversionDetailDlg detailDlg = new ConversionDetailDlg(idConversion))
						{
							detailDlg.ShowDialog();
							// Reloads after the modal dialog closes so the grid shows any changes
							// made in the detail.
							LoadData();
						}
					}
					else
						SystemDialogs.ShowInfo("Není vybrána žádná konverze");
				}
			}
		}

		private void smazat_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show("Tato funkce není implementována", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void zobrazitSoubor_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string guid = GetSelectedGuid();
			string documentStorePath = Paths.GetDocumentStorePath();
			DocumentUtils.ShowFile(documentStorePath, guid);
		}

		private void ConversionBook_Load(object sender, EventArgs e)
		{
			if (conversionType == eConversionType.LE)
			{
				// Designer text ends in "EL", so for LE conversions it is rewritten, e.g. "Nová
				// konverze EL" becomes "Nová konverze LE".
				novaKonverze_ToolStripMenuItem.Text = novaKonverze_ToolStripMenuItem.Text.Replace("EL", "LE");
			}
		}

		private void ConversionBookGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			ShowDetailForm();
		}

		private void ConversionBookGrid_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				ShowContextMenu(conversionBookGrid, this.bookOfConversionsELContextMenu, e.Location);
			}
		}

		/// <summary>
		/// Makes one database call per grid row, in row order.
		/// </summary>
		private List<string> GetAllGuids()
		{
			List<string> guids = new List<string>();
			for (int i = 0; i < conversionBookGrid.Rows.Count(); i++)
			{
				int idConversion = Int32.Parse(conversionBookGrid.Rows[i].Cells["idKonverze"].Text);
				guids.Add(DatabaseOperation.GetGuidByConversionID(idConversion));
			}
			return guids;
		}

		public void Export()
		{
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();

			if (DialogResult.OK == folderDlg.ShowDialog())
			{
				string folder = folderDlg.SelectedPath;
				List<string> guids = GetAllGuids();
				foreach (string guid in guids)
				{
					string name = GetNameByGuid(guid);
					string documentStorePath = Paths.GetDocumentStorePath();
					string fullpath = DocumentUtils.GetDecipheredFile(documentStorePath, guid);
					// A null path means the file could not be obtained; the user is told and the
					// loop moves on to the next guid.
					if (fullpath == null)
					{
						SystemDialogs.ShowInfo("Soubor " + name + " se nepodařilo exportovat.");
					}
					else
					{
						string path = System.IO.Path.Combine(folder, name);
						// File.Move throws if the target already exists, so any earlier export
						// with the same name is deleted first.
						System.IO.File.Delete(path);
						System.IO.File.Move(fullpath, path);
					}
				}
			}
		}
	}
}
