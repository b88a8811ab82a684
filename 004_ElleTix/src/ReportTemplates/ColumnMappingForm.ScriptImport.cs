/*
 * Rebuilds a report template's column mapping from its SQL script. The script is decoded and cut
 * at its first "GO;", and each row of the parameter table adds one Firebird parameter, with a type
 * and placeholder value chosen by its CONTROL value. The query is then run so its result columns
 * can be read. Each result column becomes a mapping row whose control type follows the column's
 * data type, and saved settings are copied in when the stored map has an entry with the same ID.
 * BuildColumns then receives the finished table.
 */
using System;
using System.Collections;
using System.Data;
using DbMapping;
using FieldTypes;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys;

namespace ReportTemplates
{
	internal partial class ColumnMappingForm : ElleTix.Sys.No1Form, ElleTix.Sys.IAddEditForm, ElleTix.Sys.ITreeQuickAdd
	{
		internal void ImportTemplateScript(byte[] bytesSQL, byte[] bytesParams)
		{
			var script = (string)BytesToString(bytesSQL);
			// Only text before the first marker runs, so "SELECT 1 GO; X" keeps "SELECT 1 ". A
			// marker at index 0, or none found (-1), leaves the whole script.
			var i = IndexOfString(script, "GO;");
			if (i > 0)
			{
				script = (string)SubstringOf(script, 0, i);
			}

			var templates = (DataTable)GetReportRunner();
			FillDataTable(bytesParams, templates);

			var cmd = (FbCommand)GetDatabaseCommand(ElleTix.Sys.Config.DbAccess, script);

			foreach (DataRow dr in (IEnumerable)GetTableRows(templates))
			{
				var field = GetRowValue(dr, "NAME").ToString();
				var colType = GetRowValue(dr, "CONTROL").ToString();
				FbDbType type;
				object defaultValue;

				// DATE and DATETIME share the TimeStamp branch. Any other CONTROL value, including
				// an empty one, becomes a VarChar with an empty string.
				switch (colType)
				{
					case "DECIMAL":
						defaultValue = 1d;
						type = FbDbType.Decimal;
						break;
					case "INT":
						defaultValue = 1;
						type = FbDbType.Integer;
						break;
					case "CHECKBOX":
						defaultValue = 30;
						type = FbDbType.Integer;
						break;
					case "DATE":
					case "DATETIME":
						defaultValue = (object)GetNow();
						type = FbDbType.TimeStamp;
						break;
					default:
						defaultValue = "";
						type = FbDbType.VarChar;
						break;
				}

				// Parameter names come from NAME, so the script's parameters must match them, and
				// the values set here are fixed placeholders.
				SetParameterValue(AddFbParameter(GetCommandParameters(cmd), field, type), defaultValue);
			}

			var result = (DataTable)GetDatabaseTable(ElleTix.Sys.Config.DbAccess, cmd);
			var mtb = (DataTable)GetSharedInstance();
			AddColumn(GetTableColumns(mtb), "CONTROLTYPE", GetTypeFromHandle(typeof(string).TypeHandle));

			var dtms = (DataTable)GetSharedInstance();
			var stored = GetFieldMapValue(GetMapperValue(dataRecord, SREPORTTEMPLATEInfo.TableName));
			FillDataTable(stored, dtms);

			foreach (DataColumn column in (IEnumerable)GetTableColumns(result))
			{
				var o = (DataRow)NewDataRow(mtb);
				SetDataRowValue(o, "ID", GetColumnName(column));
				SetDataRowValue(o, "COT", GetColumnName(column));
				// Text is the fallback: decimal, int and long columns become numbers, DateTime
				// becomes a date, and any other type, such as double, stays text.
				SetDataRowValue(o, "CONTROLTYPE", FieldTypeNames.TextType);

				if ((object)GetColumnDataType(column) == (object)GetTypeFromHandle(typeof(decimal).TypeHandle)
					|| (object)GetColumnDataType(column) == (object)GetTypeFromHandle(typeof(int).TypeHandle)
					|| (object)GetColumnDataType(column) == (object)GetTypeFromHandle(typeof(long).TypeHandle))
				{
					SetDataRowValue(o, "CONTROLTYPE", FieldTypeNames.NumberType);
				}
				else if ((object)GetColumnDataType(column) == (object)GetTypeFromHandle(typeof(DateTime).TypeHandle))
				{
					SetDataRowValue(o, "CONTROLTYPE", FieldTypeNames.DateType);
				}

				SetDataRowValue(o, "DATAFIELD", GetColumnName(column));

				// The saved map is looked up by an ID equal to the column name, and only the first
				// matching row is used.
				var rows = (DataRow[])SelectDataRows(dtms, ConcatThreeStrings("ID='", GetColumnName(column), "'"));
				if (rows.Length <= 0)
				{
					// Columns with no saved entry get zero for these six fields, while CAPTION,
					// INDEX, WIDTH, ALIGN and FORMAT stay unset.
					SetDataRowValue(o, "HIENTHI", 0);
					SetDataRowValue(o, "NHOM1", 0);
					SetDataRowValue(o, "TONGNHOM1", 0);
					SetDataRowValue(o, "NHOM2", 0);
					SetDataRowValue(o, "TONGNHOM2", 0);
					SetDataRowValue(o, "TONGCONG", 0);
				}
				else
				{
					var d = rows[0];
					SetDataRowValue(o, "CAPTION", GetRowValue(d, "CAPTION"));
					SetDataRowValue(o, "HIENTHI", GetRowValue(d, "HIENTHI"));
					// Only NHOM1 and NHOM2 go through ConvertToInt; the other copied values are
					// passed through as stored.
					SetDataRowValue(o, "NHOM1", (object)ConvertToInt(GetRowValue(d, "NHOM1")));
					SetDataRowValue(o, "TONGNHOM1", GetRowValue(d, "TONGNHOM1"));
					SetDataRowValue(o, "NHOM2", (object)ConvertToInt(GetRowValue(d, "NHOM2")));
					SetDataRowValue(o, "TONGNHOM2", GetRowValue(d, "TONGNHOM2"));
					SetDataRowValue(o, "TONGCONG", GetRowValue(d, "TONGCONG"));
					SetDataRowValue(o, "INDEX", GetRowValue(d, "INDEX"));
					SetDataRowValue(o, "SUMINDEX", GetRowValue(d, "SUMINDEX"));
					SetDataRowValue(o, "WIDTH", GetRowValue(d, "WIDTH"));
					SetDataRowValue(o, "ALIGN", GetRowValue(d, "ALIGN"));
					SetDataRowValue(o, "FORMAT", GetRowValue(d, "FORMAT"));
				}

				AddDataRow(GetTableRows(mtb), o);
			}

			BuildColumns(mtb);
		}

		private void OnEmptyEvent(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// cachedHeader is released only on explicit disposal, before the base class disposes
			// the form.
			if (disposing && (cachedHeader != null)) { DisposeObject(cachedHeader); }
			base.Dispose(disposing);
		}
	}
}
