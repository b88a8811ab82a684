/*
 * Edits one SREPORT record through the currentRow field mapper and saves it with a stored query
 * text and a column-layout table. ReLoad fills the mapper and the grids for an existing or a new
 * record, and SetData fills in the tree parent. OnPrintReport writes everything back. For a new
 * record it also creates a template row, optionally with a built FastReport layout, and links that
 * template to the report. UpdateControlStates keeps the visible pages in step with designModeCheck
 * and with whether the record is new.
 */
using DbMapping;
using FastReport;
using ElleTix.Sys;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace App.BandTables
{
    internal partial class BandTableForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        private Dictionary<DataRow, INo1Control> controlsByRow;
        private object reportKey;
        private object dataSourceValue;
        private object pendingValue;
        private bool hasPendingChanges;
        private System.ComponentModel.Container headerValue;
        private System.Windows.Forms.Button bindingSource;
        private System.Windows.Forms.Button footerValue;
        /// <summary>
        /// Mapper behind every field read and write on this form; an empty mapper id means the
        /// record is not saved yet.
        /// </summary>
        private ElleTix.Sys.No1FieldMapper currentRow;
        private ElleTix.Sys.No1Manager closingState;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel groupNameValue;
        private ElleTix.Sys.No1Picture sortOrderValue;
        private ElleTix.Sys.No1TextBox reportTitle;
        private ElleTix.Sys.No1Label titleValue;
        private ElleTix.Sys.No1TextBox totalValue;
        private ElleTix.Sys.No1Label reportTypeValue;
        private ElleTix.Sys.No1LookupEdit tableNameValue;
        private ElleTix.Sys.No1Label dateValue;
        private ElleTix.Sys.No1CheckBox amountValue;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator codeValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage saveControl;
        private ComponentFactory.Krypton.Navigator.KryptonPage deleteControl;
        private ColumnTreeEditor.ColumnTreeView layoutBytes;
        private ColumnTreeEditor.ColumnTreeView nameValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage addControl;
        private ElleTix.Sys.No1CheckBox searchValue;
        private ElleTix.Sys.No1CheckBox columnValue;
        private ElleTix.Sys.No1CheckBox detailValue;
        private ColumnTreeEditor.ColumnTreeView levelValue;
        /// <summary>
        /// Read-only alias; its checked state chooses between the quick-setup page and the regular
        /// pages, and decides whether a report body is built on save.
        /// </summary>
        private object designModeCheck => sqlModeCheckBox;
        private ElleTix.Sys.No1CheckBox exportValue;
        private object designControl => quickSetupPage;
        private System.Windows.Forms.CheckBox filterValue;
        private System.Windows.Forms.CheckBox groupValue;
        private System.Windows.Forms.TextBox footerRow;
        private ElleTix.Sys.MiscDataGridView dataSource;
        private ElleTix.Sys.MiscDataGridView bindingSource2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueCache;
        private System.Windows.Forms.DataGridViewCheckBoxColumn priceValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn quantityValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn taxValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage discountValue;
        private object layoutGrid => paramGrid;
        private ComponentFactory.Krypton.Navigator.KryptonPage alternateMode;
        private System.Windows.Forms.SplitContainer remarkValue;
        private object reservedValue;
        private System.Windows.Forms.Panel createdValue;
        private System.Windows.Forms.LinkLabel updatedValue;
        private System.Windows.Forms.Label ownerValue;
        private ElleTix.Sys.MiscDataGridView branchValue;
        private FastColoredTextBoxNS.FastColoredTextBox contentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionValue;
        private object reservedValue2;
        private System.Windows.Forms.DataGridViewComboBoxColumn pathValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn widthValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn marginValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn orientationValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn fontValue;
        private ElleTix.Sys.No1CheckBox colorValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage alignValue;
        private ElleTix.Sys.No1TextBox limitValue;
        private ElleTix.Sys.No1Label offsetValue;
        private ElleTix.Sys.No1CheckBox sizeValue;
        private ComponentFactory.Krypton.Navigator.KryptonPage filterValue2;
        private ComponentFactory.Krypton.Navigator.KryptonPage finalMode;
        private System.Windows.Forms.ImageList keyValue;
        private System.Windows.Forms.Label indexValue;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer exportEnabledControl;

        /// <summary>
        /// Saves the form: each field is written into the mapper, the record is committed, and for
        /// a new record the template rows are created before the dialog closes with OK.
        /// </summary>
        private void OnPrintReport(object sender, EventArgs e)
        {
            // isNew is taken from the mapper id before the update, because the template steps
            // below must run only for a record that had no id when the save began.
            bool isNew = false;
            if (GetStringLength(GetMapperId(currentRow)) == 0)
            {
                isNew = true;
                // A new record gets the next AUTOID from the SREPORT table and is typed as a data
                // item.
                SetFieldValue(GetMappedField(currentRow, SREPORTInfo.AUTOID), GetMaxAutoId(DbMapping.Tables.SREPORT.ToString()));
                SetFieldValue(GetMappedField(currentRow, SREPORTInfo.TYPE), TreeItemType.Data);
            }
            SetFieldValue(GetMappedField(currentRow, SREPORTInfo.SQL), ConvertToByteArray(GetControlText(contentValue)));
            // The layoutGrid table is serialized as XML into PARAMS; ReLoad reads the same bytes
            // back with ReadTableXml.
            DataTable layout = GetGridDataSource(layoutGrid) as DataTable;
            StringWriter writer = new StringWriter();
            WriteTableXml(layout, writer);
            SetFieldValue(GetMappedField(currentRow, SREPORTInfo.PARAMS), ConvertToByteArray(writer.ToString()));
            // CODE and WEBCODE are written only when their source object is set; otherwise the
            // mapper keeps its current values for them.
            if (reportKey != null)
            {
                SetFieldValue(GetMappedField(currentRow, SREPORTInfo.CODE), ConvertToByteArray(GetControlText(reportKey)));
            }
            if (dataSourceValue != null)
            {
                SetFieldValue(GetMappedField(currentRow, SREPORTInfo.WEBCODE), ConvertToByteArray(GetControlText(dataSourceValue)));
            }
            // If the update fails, the method returns with no template rows written, and
            // DialogResult stays unset, so the form stays open.
            if (!UpdateFieldMapper(currentRow))
            {
                return;
            }
            if (isNew)
            {
                // The template takes its name from reportTitle, its report id from the mapper id
                // the update just produced, and its image id from the tableNameValue lookup.
                SREPORTTEMPLATERow row = new SREPORTTEMPLATERow();
                SetTemplateName(row, GetControlText(reportTitle));
                SetTemplateReportId(row, GetMapperId(currentRow));
                SetTemplateImageId(row, GetLookupStringValue(tableNameValue));
                if (IsCheckBoxChecked(designModeCheck))
                {
                    Report report = BuildReport();
                    MemoryStream stream = new MemoryStream();
                    SaveReportToStream(report, stream);
                    // The stream is rewound to its start after the report is written, before its
                    // bytes are taken.
                    SeekStream(stream, 0L, SeekOrigin.Begin);
                    SetTemplateData(row, GetStreamBytes(stream));
                }
                UpdateTemplateRow(row);
                // The saved report row is loaded again by id so its last-template reference can
                // point at the template just stored.
                SREPORTRow dr = new SREPORTRow((string)GetMapperId(currentRow));
                SetReportLastTemplateId(dr, GetTemplateId(row));
                UpdateReportRow(dr);
            }
            // Runs after a successful save, and only when hasPendingChanges is set.
            if (hasPendingChanges)
            {
                ApplyDesignerFlag(false);
            }
            SetDialogResult(this, DialogResult.OK);
        }

        public DataRow GetDataRow()
        {
            return (DataRow)GetMapperDataRow(currentRow);
        }

        /// <summary>
        /// When _value is empty, the parent fields fall back to the PARENTID already in the mapper.
        /// For example, an empty _value with an existing parent row "P" yields _value "P", _mahoa
        /// from the tree sort order of "P", and _text built as the parent dir and autoid of "P"
        /// joined by ":". If that parent row is missing, the empty values are written as given.
        /// </summary>
        public void SetData(string _value, string _text, string _mahoa)
        {
            if (GetStringLength(_value) == 0)
            {
                string parentId = (string)FieldMapToString(GetMappedField(currentRow, SREPORTInfo.PARENTID));
                if (GetStringLength(parentId) > 0)
                {
                    SREPORTRow dr = new SREPORTRow(parentId);
                    if (!IsReportRowNull(dr))
                    {
                        _value = parentId;
                        _mahoa = (string)GetTreeSortOrder(parentId, DbMapping.Tables.SREPORT.ToString());
                        _text = (string)JoinThreeObjects(GetReportParentDir(dr), GetReportAutoId(dr), ":");
                    }
                }
            }
            SetFieldValue(GetMappedField(currentRow, SREPORTInfo.SORT), _mahoa);
            SetFieldValue(GetMappedField(currentRow, SREPORTInfo.PARENTID), _value);
            SetFieldValue(GetMappedField(currentRow, SREPORTInfo.PARENTNAME), _text);
            // The changed flag is reset after the three parent fields are written, and the
            // bindingSource button is disabled.
            SetMapperChanged(currentRow, false);
            SetControlEnabled(bindingSource, false);
        }

        public string GetID()
        {
            return (string)GetMapperId(currentRow);
        }

        /// <summary>
        /// Loads the record for _value into the mapper and rebuilds the grids; an empty _value
        /// prepares a new record.
        /// </summary>
        public void ReLoad(string _value)
        {
            FillFieldMapper(currentRow, _value);
            UpdateControlStates(null, null);
            if (GetStringLength(_value) == 0)
            {
                // A new record starts with a 20-row band table. Each row is tagged onto its own
                // grid column in dataSource. Only row 0, titled "STT" with width 40, is visible,
                // because visibility follows a non-empty title.
                DataTable tbl = new DataTable();
                AddDataColumn(GetTableColumns(tbl), "TIEUDE", typeof(string));
                AddDataColumn(GetTableColumns(tbl), "NHOM", typeof(bool));
                AddDataColumn(GetTableColumns(tbl), "TONGNHOM", typeof(bool));
                AddDataColumn(GetTableColumns(tbl), "TONGCONG", typeof(bool));
                for (int i = 0; i < 20; i++)
                {
                    DataRow dr = (DataRow)CreateNewRow(tbl);
                    AddDataRow(GetTableRows(tbl), dr);
                    DataGridViewTextBoxColumn colName = new DataGridViewTextBoxColumn();
                    string title = "";
                    if (i == 0)
                    {
                        title = "STT";
                    }
                    SetRowValue(dr, "NHOM", false);
                    SetRowValue(dr, "TONGNHOM", false);
                    SetRowValue(dr, "TONGCONG", false);
                    SetRowValue(dr, "TIEUDE", title);
                    SetBandTag(colName, dr);
                    SetColumnHeaderText(colName, title);
                    SetBandVisible(colName, GetStringLength(title) > 0);
                    if (i == 0)
                    {
                        SetColumnWidth(colName, 40);
                    }
                    AddGridColumn(GetGridColumns(dataSource), colName);
                }
                SetGridDataSource(bindingSource2, tbl);
            }
            // The layout table always comes from RunReportRunner; for an existing record the saved
            // PARAMS XML is then read into it.
            DataTable layout = (DataTable)RunReportRunner();
            if (GetStringLength(_value) > 0)
            {
                try
                {
                    string schema = (string)ConvertBytesToString((byte[])GetFieldValue(GetMappedField(currentRow, SREPORTInfo.PARAMS)));
                    StringReader schemaReader = new StringReader(schema);
                    // Any failure while reading the stored XML is swallowed, so the grid still
                    // binds to the table as RunReportRunner returned it.
                    ReadTableXml(layout, schemaReader);
                }
                catch
                {
                }
                object o = GetFieldValue(GetMappedField(currentRow, SREPORTInfo.SQL));
                // SQL is loaded into the editor only when the column holds bytes, not null or
                // DBNull.
                if (o != null && o != DBNull.Value)
                {
                    SetControlText(contentValue, ConvertBytesToString((byte[])o));
                }
            }
            SetGridDataSource(layoutGrid, layout);
        }

        public void SetValue(string colName, object value)
        {
            SetMappedValue(currentRow, colName, value);
        }

        /// <summary>
        /// Closing is cancelled whenever the closingState manager reports that it cannot close.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            SetCancelFlag(e, !CanManagerClose(closingState));
        }

        private void UpdateControlStates(object sender, EventArgs e)
        {
            // The quick-setup control shows only for a record with no id while designModeCheck is
            // checked. The three pages show only while it is unchecked, and exportEnabledControl's
            // second panel collapses while it is unchecked.
            SetControlVisible(designControl, IsCheckBoxChecked(designModeCheck) && GetStringLength(GetMapperId(currentRow)) == 0);
            SetControlVisible(deleteControl, !IsCheckBoxChecked(designModeCheck));
            SetControlVisible(saveControl, !IsCheckBoxChecked(designModeCheck));
            SetControlVisible(addControl, !IsCheckBoxChecked(designModeCheck));
            SetPanel2Collapsed(exportEnabledControl, !IsCheckBoxChecked(designModeCheck));
        }

        /// <summary>
        /// Builds a bold, centred text object and attaches it to iParent. top, left, width and
        /// height are given in centimetres and multiplied by FastReport's Units.Centimeters, so a
        /// width of 2 becomes 2 × Units.Centimeters report units.
        /// </summary>
        private FastReport.TextObject CreateTextObject(FastReport.IParent iParent, string txt, string name, float top, float left, float width, float height, int fontSize)
        {
            float unit = FastReport.Utils.Units.Centimeters;
            FastReport.TextObject obj = new FastReport.TextObject();
            SetComponentWidth(obj, width * unit);
            SetTextObjectText(obj, txt);
            SetObjectName(obj, name);
            SetVerticalAlign(obj, FastReport.VertAlign.Center);
            SetHorizontalAlign(obj, FastReport.HorzAlign.Center);
            // A fontSize of 0 or less keeps the object's default font; otherwise the font family
            // is kept and the size is set in bold.
            if (fontSize > 0)
            {
                SetTextFont(obj, new Font((FontFamily)GetFontFamily(GetTextFont(obj)), (float)fontSize, FontStyle.Bold));
            }
            SetComponentLeft(obj, left * unit);
            SetComponentHeight(obj, height * unit);
            SetComponentTop(obj, top * unit);
            AddChildObject(iParent, obj);
            // An empty name is replaced by a generated unique one, which happens only after the
            // object has been added to iParent.
            if (GetStringLength(name) == 0)
            {
                CreateUniqueObjectName(obj);
            }
            return obj;
        }
    }
}
