/*
 * Exports a fixed set of database tables into a password-protected zip archive holding one XML
 * entry. It also reads such an archive back into a DataSet for UpdateForm and handles the grid's
 * context menu. Export fills a DataSet by running one SQL query per table, writes it to memory as
 * XML with its schema, and stores it as the entry "data". Import looks for that same entry name
 * and uses the same password, so both sides must change together. The copy handlers read the grid
 * held in activeGrid and pass their text to TryExecuteSql.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
using Ionic.Zlib;
using ElleTix.Sys;
using DatabaseUpdate;

namespace App.Backup
{
	internal partial class BackupPanel : UserControl
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExportBackupToZip(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Update file (*.update)|*.update";
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The order of this array sets the order of tables in the DataSet and in the XML. Each
			// value's enum name is both the table that is queried and the name given to its
			// DataTable.
			DbMapping.Tables[] tables = new DbMapping.Tables[]
			{
				(DbMapping.Tables)12,
				(DbMapping.Tables)0,
				(DbMapping.Tables)1,
				(DbMapping.Tables)2,
				(DbMapping.Tables)3,
				(DbMapping.Tables)4,
				(DbMapping.Tables)8,
				(DbMapping.Tables)11,
				(DbMapping.Tables)9,
				(DbMapping.Tables)14,
				(DbMapping.Tables)15
			};
			DataSet dataSet = new DataSet();
			foreach (DbMapping.Tables table in tables)
			{
				string sql = "SELECT * FROM " + table.ToString();
				// Only table value 1 is filtered: rows whose NAME contains a hyphen are left out
				// of the export.
				if (table == (DbMapping.Tables)1)
				{
					sql += " WHERE NAME NOT LIKE '%-%'";
				}
				DataTable dataTable = (DataTable)GetDatabaseTable(Config.Db, sql);
				dataTable.TableName = table.ToString();
				dataSet.Tables.Add(dataTable);
				// Table value 0 gets an extra int column, DATATYPE, filled for each row from its
				// owning table descriptor and column name. A row whose descriptor lookup returns
				// null shows one warning and keeps DBNull in DATATYPE.
				if (table == (DbMapping.Tables)0)
				{
					dataTable.Columns.Add("DATATYPE", typeof(int));
					foreach (DataRow row in dataTable.Rows)
					{
						DbMapping.SCOLUMNRow column = new DbMapping.SCOLUMNRow(row);
						DbMapping.STABLEDESCRow tableDesc = (DbMapping.STABLEDESCRow)GetTableById(GetColumnDescriptorId(column));
						if ((object)tableDesc == null)
						{
							ShowWarningMessage("Cấu trúc dữ liệu bị sai, một số cột tồn tại sau khi xóa bảng");
							continue;
						}
						row["DATATYPE"] = (int)GetColumnDbType(GetTableDescName(tableDesc), GetColumnName(column));
					}
				}
			}
			dataSet.DataSetName = "Dataset";
			MemoryStream stream = new MemoryStream();
			// WriteSchema stores the column types, including the added DATATYPE, so ReadXml on
			// import can rebuild typed tables.
			dataSet.WriteXml(stream, XmlWriteMode.WriteSchema);
			// The stream is rewound here, but ToArray below returns the whole buffer whatever the
			// position.
			stream.Seek(0L, SeekOrigin.Begin);
			// Deleting any existing file first makes Save write an archive containing only the new
			// entry.
			if (File.Exists(dialog.FileName))
			{
				File.Delete(dialog.FileName);
			}
			ZipFile zip = new ZipFile(dialog.FileName);
			// The password is set before AddEntry so the entry is encrypted. Import uses the same
			// value, so changing it here makes older .update files unreadable there.
			zip.Password = "<zip-password>";
			zip.AddEntry("data", stream.ToArray());
			zip.CompressionLevel = CompressionLevel.Level9;
			zip.Save();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ImportBackupFromZip(object sender, EventArgs e)
		{
			// Import runs only when IsDesignMode returns true; otherwise a warning is shown and no
			// file is opened.
			if (!IsDesignMode())
			{
				ShowWarningMessage("Chức năng này không được kích hoạt");
				return;
			}
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "Update file (*.update)|*.update";
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			DataSet dataSet = new DataSet();
			dataSet.DataSetName = "Dataset";
			ZipFile zip = new ZipFile(dialog.FileName);
			zip.Password = "<zip-password>";
			MemoryStream stream = new MemoryStream();
			// Only the first entry named "data" is extracted. If there is no such entry, ReadXml
			// receives an empty stream.
			foreach (ZipEntry entry in zip.Entries)
			{
				if (entry.FileName == "data")
				{
					entry.Extract(stream);
					// Extract leaves the stream positioned at its end, so it must be rewound
					// before ReadXml.
					stream.Seek(0L, SeekOrigin.Begin);
					break;
				}
			}
			dataSet.ReadXml(stream);
			UpdateForm form = new UpdateForm(dataSet);
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// This is reached only when UpdateForm closes with OK.
			SetBusyState(isEnabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			// Each menu item is shown or hidden from the grid's state each time the menu opens, so
			// handlers below assume the state that made their item visible.
			DataGridView grid = (DataGridView)activeGrid;
			SetToolStripItemVisible(foreColor, grid.CurrentCell != null);
			SetToolStripItemVisible(exportButton, grid.SelectedRows.Count > 0);
			SetToolStripItemVisible(clearButton2, grid.SelectedRows.Count > 0);
			SetToolStripItemText(copyMenuItem, "Sao chép '" + previewImage + "'");
			SetToolStripItemVisible(columnWidth, grid.Columns.Count > 0);
			// eventLog is shown only when at least one row is selected and footerNote has a length
			// above zero.
			SetToolStripItemVisible(eventLog, grid.SelectedRows.Count > 0 && GetStringLength(footerNote) > 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopySelectedValue(object sender, EventArgs e)
		{
			DataGridView grid = (DataGridView)activeGrid;
			TryExecuteSql(grid.CurrentCell.Value.ToString());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyWithoutHeaders(object sender, EventArgs e)
		{
			CopyGridToClipboard(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyWithHeaders(object sender, EventArgs e)
		{
			CopyGridToClipboard(true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyGridToClipboard(bool withHeaders)
		{
			DataGridView grid = (DataGridView)activeGrid;
			StringBuilder text = new StringBuilder();
			// With headers, columns "A" and "B" produce "A\tB\t" and a line break before the
			// selected rows.
			if (withHeaders)
			{
				foreach (DataGridViewColumn column in grid.Columns)
				{
					text.Append(column.HeaderText + "\t");
				}
				text.AppendLine();
			}
			// Rows come in SelectedRows order, which can differ from their display order.
			foreach (DataGridViewRow row in grid.SelectedRows)
			{
				for (int index = 0; index < grid.Columns.Count; index++)
				{
					// Every cell, the last one included, is followed by a tab; a row with cells 1
					// and 2 becomes "1\t2\t" and a line break.
					text.Append(row.Cells[index].Value.ToString() + "\t");
				}
				text.AppendLine();
			}
			TryExecuteSql(text.ToString());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopySelectedName(object sender, EventArgs e)
		{
			TryExecuteSql((string)previewImage);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopyColumnHeaders(object sender, EventArgs e)
		{
			DataGridView grid = (DataGridView)activeGrid;
			StringBuilder text = new StringBuilder();
			foreach (DataGridViewColumn column in grid.Columns)
			{
				text.Append(column.HeaderText + "\t");
			}
			TryExecuteSql(text.ToString());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ToggleEnabled(object sender, EventArgs e)
		{
			SetLocked(isEnabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ConfirmAction(object sender, EventArgs e)
		{
			UpdateBinding(null, "", isEnabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OpenSettingsDialog(object sender, EventArgs e)
		{
			ColumnTypeChanger.ColumnTypeForm form = new ColumnTypeChanger.ColumnTypeForm(this);
			form.ShowDialog();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResetGridSource()
		{
			// Selects the first tab, index 0, of gridSource.
			SetTabControlSelectedIndex(gridSource, 0);
		}

		/// <summary>
		/// Throws InvalidCastException if obj does not implement IDisposable, and
		/// NullReferenceException if obj is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object obj)
		{
			((IDisposable)obj).Dispose();
		}
	}
}
