/*
 * Pushes changed script files back into the database after the user confirms them. SyncScripts
 * loads a saved list of file names and write times into a dictionary, then queries four sources
 * (table descriptions, forms, shared code and reports, tagged OBJTYPE 0 to 3). MarkChangedRow
 * compares each row against that list and the file on disk, setting CAPNHAT to 30 for changed
 * rows. A CheckIn dialog receives the same table before stored values are written. ExportRow reads
 * a code file and writes its bytes to the record chosen by OBJTYPE, refreshing the open editor
 * when that record is the one being edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BuildTool;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Sys.Framework;

namespace App.Designer
{
	internal partial class ManagementControl : UserControl, IManagement
	{
		internal static void SyncScripts(object editor, object currentId, bool flag)
		{
			if (!IsDesignFeatureEnabled())
			{
				ShowWarningMessage("Chức năng này không được kích hoạt");
				return;
			}
			// The constant 0 AS CAPNHAT gives every row a change-mark column that MarkChangedRow
			// overwrites with 30 or 0.
			string reference = "SELECT ID, 0 AS CAPNHAT, DESCRIPTION AS NOIDUNG, NAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 0 AS OBJTYPE, 0 AS DATATYPE, 0 AS LOAI, '' AS STABLEDESCID FROM STABLEDESC\r\nUNION ALL\r\nSELECT ID, 0, NAME, CLASSNAME, CODE, DESIGNCODE, TSCODE, TSDESIGNCODE, 1, 0, LOAI, STABLEDESCID FROM SFORM WHERE CODE IS NOT NULL\r\nUNION ALL\r\nSELECT ID, 0, 'SharedCode', NAME, BLOBVALUE, NULL, NULL, NULL, 2, DATATYPE, 0, '' FROM SCONFIG WHERE NAME = 'SharedCode' AND BLOBVALUE IS NOT NULL\r\nUNION ALL\r\nSELECT ID, 0, NAME, CLASSNAME, CODE, NULL, NULL, NULL, 3, 0, 0, '' FROM SREPORT WHERE CODE IS NOT NULL";
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("FILENAME");
			dataTable.Columns["FILENAME"].DataType = typeof(string);
			dataTable.Columns.Add("FILETIME");
			dataTable.Columns["FILETIME"].DataType = typeof(DateTime);
			dataTable.TableName = "Config";
			//Khởi tạo từ điển
			Dictionary<string, DateTime> dictionary = new Dictionary<string, DateTime>();
			string text = (string)CombinePaths(GetExternalValue(), ".no1cfg");
			if (File.Exists(text))
			{
				ReadTableXml(dataTable, text);
				//Đưa dữ liệu vào _từ điển[file name] = file time
				foreach (DataRow dataRow in dataTable.Rows)
				{
					// Add throws if the saved file lists the same FILENAME twice.
					dictionary.Add(dataRow["FILENAME"].ToString(), Convert.ToDateTime(dataRow["FILETIME"]));
				}
			}
			DataTable dataTable2 = (DataTable)LoadDatabaseTable(ElleTix.Sys.Config.Db, reference);
			foreach (DataRow dataRow2 in dataTable2.Rows)
			{
				MarkChangedRow(dictionary, dataRow2, MiraRix.TouchMode);
			}
			// The CheckIn dialog only opens when at least one row is marked.
			DataRow[] array = dataTable2.Select("CAPNHAT=30");
			if (array.Length <= 0)
			{
				ShowInfoMessage("Không có gì thay đổi để cập nhật");
				return;
			}
			//Check-in Cập nhật Code
			CheckIn checkIn = new CheckIn(dataTable2);
			if (checkIn.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The CheckIn dialog was handed this same table, so the marked rows are selected again
			// after it closes.
			array = dataTable2.Select("CAPNHAT=30");
			foreach (DataRow dataRow3 in array)
			{
				string text2 = (string)ResolveHelperValue(dataRow3);
				if (text2.Length != 0)
				{
					StoreEntryValue(editor, currentId, text2, dataRow3, true);
					StoreEntryValue(editor, currentId, text2, dataRow3, false);
				}
			}
			// The re-selected array can be empty, so ApplyFlagOne runs only when marked rows
			// remain, while ApplyFlagThree runs on every confirmed check-in.
			if (array.Length > 0)
			{
				ApplyFlagOne(flag);
			}
			ApplyFlagThree(flag);
		}

		private static void MarkChangedRow(Dictionary<string, DateTime> dictionary, object row, bool touchMode)
		{
			string fileName = BuildFileName(row);
			if (fileName.Length == 0)
			{
				return;
			}
			// With touch mode on, a row named Customer gives CustomerTs.cs, otherwise Customer.cs.
			fileName = string.Concat(fileName, touchMode ? "Ts" : "", ".cs");
			bool flag = false;
			// A file missing from the saved list counts as changed only when the row already holds
			// non-empty CODE bytes.
			if (!dictionary.ContainsKey(fileName))
			{
				flag = (((DataRow)row)["CODE"] != DBNull.Value && ((DataRow)row)["CODE"] is byte[] && (((byte[])((DataRow)row)["CODE"]).Length != 0));
			}
			else
			{
				string path = string.Concat(BuildForm.ResolveSourceFolder(), "code\\", fileName);
				// A listed file that no longer exists on disk leaves the row unmarked.
				if (File.Exists(path))
				{
					FileInfo fileInfo = new FileInfo(path);
					DateTime t = dictionary[fileName];
					// Any difference in write time marks the row, whether the file is newer or
					// older than recorded.
					flag = (t != fileInfo.LastWriteTime);
				}
			}
			((DataRow)row)["CAPNHAT"] = (flag ? 30 : 0);
		}

		private static string BuildFileName(object row)
		{
			string str = ((DataRow)row)["NAME"].ToString();
			if (str.Length != 0)
			{
				return str;
			}
			// Rows without a NAME fall back to the table description name joined with LOAI, and
			// rows with neither give an empty name, which callers skip.
			string text2 = ((DataRow)row)["STABLEDESCID"].ToString();
			if (text2.Length != 0)
			{
				return (string)ConcatTwo(GetStableDescName(LookupTableById(text2)), ((DataRow)row)["LOAI"].ToString());
			}
			return "";
		}

		private static void ExportRow(object editor, object currentId, object fileName, object row, bool touchMode)
		{
			string path = string.Concat(new string[]
			{
				(string)GetExternalValue(),
				"code\\",
				(string)fileName,
				touchMode ? "Ts" : "",
				".cs"
			});
			if (!File.Exists(path))
			{
				return;
			}
			string text = (string)ReadFileText(path);
			byte[] value = (byte[])ToByteArray(text);
			int num = Convert.ToInt32(((DataRow)row)["OBJTYPE"]);
			// OBJTYPE 2, and any other value not handled above, writes to the shared config entry
			// instead of a table row.
			if (num == 0)
			{
				DbMapping.STABLEDESCRow stabledescrow = new DbMapping.STABLEDESCRow(((DataRow)row)["ID"].ToString());
				if (touchMode)
				{
					SetStableDescScript(stabledescrow, value);
				}
				else
				{
					SetStableDescCode(stabledescrow, value);
				}
				UpdateStableDescRow(stabledescrow);
			}
			else if (num == 1)
			{
				DbMapping.SFORMRow sformrow = new DbMapping.SFORMRow(((DataRow)row)["ID"].ToString());
				if (touchMode)
				{
					SetFormScript(sformrow, value);
				}
				else
				{
					SetFormCode(sformrow, value);
				}
				UpdateFormRow(sformrow);
			}
			else if (num == 3)
			{
				DbMapping.SREPORTRow sreportrow = new DbMapping.SREPORTRow(((DataRow)row)["ID"].ToString());
				// Reports have only one code field, so touchMode does not change what is written
				// here.
				SetReportCode(sreportrow, value);
				SaveReportRow(sreportrow);
			}
			else
			{
				SetSharedConfigCode(value);
			}
			// The editor is refreshed only for the record it shows and only for the variant
			// matching the current global touch mode.
			if (editor != null && AreStringsEqual(((DataRow)row)["ID"].ToString(), currentId) && touchMode == MiraRix.TouchMode)
			{
				SetEditorText(editor, text);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeResource(this.components);
			}
			DisposeContainer(this, disposing);
		}
	}
}
