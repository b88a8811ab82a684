/*
 * Turns saved report definitions into runnable FastReport reports and manages the report tree's
 * context menu. ResolveReport finds a report's optional code runner from its class name, and
 * InvokeAfterGetData hands the loaded data to it. AddControlParameters turns each parameter
 * control's value into a formatted report system variable. FormatReportTable replaces a one-row
 * merged table with loose text objects. The context menu is built once and then has its visibility
 * and enabled state refreshed on each call; adding a report to the frequent list writes the row
 * and then reloads the folder tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DbMapping;

using ElleTix.Designer;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.PluginHelper;

using FastReport.Data;
using FastReport.Table;
using FirebirdSql.Data.FirebirdClient;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        #region [ UI Builder ]

        /// <summary>
        /// Only the table of the first cell found with Duplicates set to Merge is handled, and only
        /// when it has exactly one row; otherwise the report is left unchanged. Each cell becomes a
        /// TextObject placed side by side from the table's left edge. For cell widths 50 and 80,
        /// the texts land at table.Left+0 and table.Left+50. The table is then disposed, so only
        /// the loose objects remain under the table's parent.
        /// </summary>
        private static void FormatReportTable(object report)
        {
            TableObject table = null;

            foreach (FastReport.Base item in ((FastReport.Base)report).AllObjects)
            {
                TableCell cell = item as TableCell;
                if (cell != null && cell.Duplicates == FastReport.Duplicates.Merge)
                {
                    table = cell.Table as TableObject;
                    break;
                }
            }

            if (table == null || table.RowCount != 1) return;

            FastReport.IParent parent = table.Parent as FastReport.IParent;
            float left = 0f;

            // The running `left` sum keeps cells in column order, because every text object shares
            // the table's top.
            foreach (TableCell tableCell in table.Rows[0].ChildObjects)
            {
                FastReport.TextObject txt = new FastReport.TextObject();
                // Assign copies the cell's appearance and text. Name is set separately so
                // expressions that refer to the cell by name still resolve to the new text object.
                txt.Assign(tableCell);
                txt.Left = table.Left + left;
                txt.Top = table.Top;
                txt.Visible = true;
                txt.CanGrow = true;
                txt.Name = tableCell.Name;
                left += txt.Width;

                // Children are walked from the end. If moving a child to the parent also takes it
                // out of the cell's list, the indices still to be visited stay valid.
                for (int index = tableCell.ChildObjects.Count - 1; index >= 0; index--)
                {
                    FastReport.ComponentBase child = tableCell.ChildObjects[index] as FastReport.ComponentBase;
                    // Child positions are relative to the cell, so the text object's left and top
                    // are added to keep them in place once they belong to the table's parent.
                    child.Left = txt.Left + child.Left;
                    child.Top = txt.Top + child.Top;
                    parent.AddChild(child);
                }

                parent.AddChild(txt);
            }

            table.Dispose();
        }

        #endregion

        #region [ Helper Methods ]

        /// <summary>
        /// Returns null when the row has no class name, or when the resolved runner is not an
        /// INo1Report. Callers must therefore handle a report that has no custom code.
        /// </summary>
        internal static INo1Report ResolveReport(object reportRow)
        {
            string className = (string)GetClassName(reportRow);
            if (className.Length <= 0) return null;

            object runner = ResolveCodeRunner(className);
            return runner as INo1Report;
        }

        /// <summary>
        /// Runs the custom report's AfterGetData hook only when one was resolved. Any exception
        /// becomes a warning with message and stack trace instead of propagating, so a failing hook
        /// does not stop the report.
        /// </summary>
        private static void InvokeAfterGetData(object sender, object report, object data, Dictionary<DataRow, INo1Control> controls, object customReport)
        {
            if (customReport != null)
            {
                try
                {
                    ((INo1Report)customReport).AfterGetData((FastReport.Report)report, (DataSet)data);
                }
                catch (Exception ex)
                {
                    Msg.ShowWarning("Lỗi thực thi báo cáo động: " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Adds one report system variable per parameter row, named by its Name column, with a
        /// display string that depends on the Control column. A Control value not matched below
        /// still adds the variable, but with no value set. Config variables and those supplied by
        /// the custom-parameter event are appended after the control variables.
        /// </summary>
        internal static void AddControlParameters(object reportObject, Dictionary<DataRow, INo1Control> controls, bool flag)
        {
            FastReport.Report report = (FastReport.Report)reportObject;
            FbCommand command = Config.Db.GetCommand("");

            foreach (DataRow paramRow in controls.Keys)
            {
                SystemVariable variable = new SystemVariable();
                variable.Name = paramRow["Name"].ToString();
                string controlType = paramRow["Control"].ToString();
                INo1Control control = controls[paramRow];

                switch (controlType)
                {
                    case "DECIMAL":
                    case "INT":
                        decimal number = ConvertTo.Decimal(control.EditValue);
                        // @YEAR skips number formatting, so 1234 stays "1234" instead of getting
                        // group separators. INT uses n0 and DECIMAL uses n2, so 1234.5 becomes
                        // "1,234.50" under a culture that uses comma grouping.
                        if (variable.Name.ToUpper() == "@YEAR")
                            variable.Value = number.ToString();
                        else
                            variable.Value = number.ToString("n" + (controlType == "INT" ? "0" : "2"));
                        command.Parameters.Add(variable.Name, FbDbType.Decimal).Value = number;
                        break;
                    case "DATE":
                    case "DATETIME":
                        // A null date gives an empty display string. The extra "<Name>_raw"
                        // variable keeps the unformatted value, which report expressions can use
                        // for date logic instead of parsing text.
                        string format = controlType == "DATETIME" ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";
                        variable.Value = control.EditValue == null ? "" : ((DateTime)control.EditValue).ToString(format);
                        SystemVariable rawVariable = new SystemVariable();
                        rawVariable.Name = paramRow["Name"].ToString() + "_raw";
                        rawVariable.Value = control.EditValue;
                        report.Dictionary.SystemVariables.Add(rawVariable);
                        command.Parameters.Add(variable.Name, FbDbType.Date).Value = control.EditValue;
                        break;
                    case "TEXT":
                        string text = ConvertTo.String(control.EditValue);
                        variable.Value = text;
                        command.Parameters.Add(variable.Name, FbDbType.VarChar).Value = text;
                        break;
                    case "LOOKUP":
                    case "CUSTOMLOOKUP":
                        // An empty or null selection shows the fixed all-items label and skips the
                        // database lookup.
                        if (control.EditValue == null || control.EditValue.ToString().Length == 0)
                        {
                            variable.Value = "Tất cả";
                        }
                        else
                        {
                            // Double quotes in the table name and single quotes in the ID are
                            // doubled, so they stay inside the quoted identifier and string
                            // literal. If no row matches, the display value is an empty string.
                            string tableName = paramRow["TABLE"].ToString().Replace("\"", "\"\"");
                            string lookupId = control.EditValue.ToString().Replace("'", "''");
                            object lookupName = Config.Db.GetFirstField("SELECT NAME FROM \"" + tableName + "\" WHERE ID = '" + lookupId + "'");
                            variable.Value = lookupName == null ? "" : lookupName.ToString();
                        }
                        command.Parameters.Add(variable.Name, FbDbType.VarChar).Value = control.EditValue == null ? "" : control.EditValue.ToString();
                        break;
                }

                report.Dictionary.SystemVariables.Add(variable);
            }

            Dictionary<string, object> customVariables = new Dictionary<string, object>();
            ReportHelpers.ReportVariables.AddConfigVariables(customVariables);
            MiraRix.RaiseOnCustomReportSystemParam(customVariables, report);

            foreach (string key in customVariables.Keys)
            {
                SystemVariable variable = new SystemVariable();
                variable.Name = key;
                variable.Value = customVariables[key];
                report.Dictionary.SystemVariables.Add(variable);
            }
        }

        #endregion [ Helper Methods ]

        #region [ Event Handlers ]

        /// <summary>
        /// With a report row selected, the editor opens for a new data item under that row's ID.
        /// With none selected, it gets an empty ID and the HasChild item type.
        /// </summary>
        private void OnNewItemRequested(object sender, EventArgs e)
        {
            isEditing = true;
            string reportId = currentReportRow == null ? "" : (string)GetReportId(currentReportRow);
            TreeItemType itemType = currentReportRow != null ? TreeItemType.Data : TreeItemType.HasChild;
            ShowReportEditor(null, null, reportId, itemType);
        }

        private void BuildContextMenu(ContextMenuStrip menu, TreeNode node, DataRow row, string reportId, TreeItemType itemType)
        {
            // The menu items are created and wired only on the first call, and isDeveloperMode is
            // set at the end so later calls skip this block. Later calls therefore reuse the same
            // item fields.
            if (!isDeveloperMode)
            {
                developerToolsMenu = new ToolStripMenuItem("Công cụ cho nhà phát triển");
                menu.Items.Add(developerToolsMenu);

                addReportMenu = new ToolStripMenuItem("Thêm báo cáo");
                addReportMenu.Click += new EventHandler(OnToggleButtonClick);
                developerToolsMenu.DropDownItems.Add(addReportMenu);

                editReportMenu = new ToolStripMenuItem("Sửa báo cáo");
                editReportMenu.Click += new EventHandler(OnClearButtonClick);
                developerToolsMenu.DropDownItems.Add(editReportMenu);

                addFolderMenu = new ToolStripMenuItem("Thêm thư mục");
                developerToolsMenu.DropDownItems.Add(addFolderMenu);
                addFolderMenu.Click += new EventHandler(OnRefreshButtonClick);

                renameMenu = new ToolStripMenuItem("Đổi tên");
                renameMenu.Click += new EventHandler(OnCollapseButtonClick);
                developerToolsMenu.DropDownItems.Add(renameMenu);

                ToolStripSeparator separator = new ToolStripSeparator();
                developerToolsMenu.DropDownItems.Add(separator);

                deleteMenu = new ToolStripMenuItem("Xóa");
                deleteMenu.Click += new EventHandler(OnExpandButtonClick);
                developerToolsMenu.DropDownItems.Add(deleteMenu);

                separator = new ToolStripSeparator();
                menu.Items.Add(separator);

                addFavoriteMenu = new ToolStripMenuItem("Thêm vào danh sách thường dùng", (System.Drawing.Image)LoadResourceFirst());
                menu.Items.Add(addFavoriteMenu);
                addFavoriteMenu.Click += new EventHandler(OnAddReportClicked);

                importReportMenu = new ToolStripMenuItem("Cài đặt báo cáo từ file", (System.Drawing.Image)LoadResourceSecond());
                menu.Items.Add(importReportMenu);
                importReportMenu.Click += new EventHandler(ImportReportFile);

                exportReportMenu = new ToolStripMenuItem("Ghi báo cáo ra file", (System.Drawing.Image)LoadResourceThird());
                menu.Items.Add(exportReportMenu);
                exportReportMenu.Click += new EventHandler(OnExportFileButtonClick);

                exportAllMenu = new ToolStripMenuItem("Ghi tất cả báo cáo ra file", (System.Drawing.Image)LoadResourceFourth());
                menu.Items.Add(exportAllMenu);
                exportAllMenu.Click += new EventHandler(OnExportFolderButtonClick);

                separator = new ToolStripSeparator();
                menu.Items.Add(separator);

                deleteReportMenu = new ToolStripMenuItem("Xóa báo cáo", (System.Drawing.Image)LoadResourceFifth());
                menu.Items.Add(deleteReportMenu);
                deleteReportMenu.Click += new EventHandler(OnPreviewButtonClick);

                isDeveloperMode = true;
            }

            // Developer tools are shown if allowDevTools is set, or if Shift and Control are both
            // held when the menu opens. This is re-evaluated on every call.
            developerToolsMenu.Visible = allowDevTools
                || (ModifierKeys & Keys.Shift) == Keys.Shift && (ModifierKeys & Keys.Control) == Keys.Control;
            // Export, delete and add-to-frequent apply only to a data item with a non-empty report
            // ID, so folder nodes get them disabled.
            exportReportMenu.Enabled = reportId.Length > 0 && itemType == TreeItemType.Data;
            deleteReportMenu.Enabled = reportId.Length > 0 && itemType == TreeItemType.Data;
            addFavoriteMenu.Enabled = reportId.Length > 0 && itemType == TreeItemType.Data;
        }

        /// <summary>
        /// The row is written with the frequent flag before ReloadTreeData runs, so the reloaded
        /// folder tree includes the report. The navigator then switches to the page that shows that
        /// tree.
        /// </summary>
        private void OnAddReportClicked(object sender, EventArgs e)
        {
            SREPORTRow row = new SREPORTRow((string)GetSelectedId2(reportTree));
            SetFrequentFlag(row, 30);
            UpdateRow(row);
            ReloadTreeData(folderTree);
            navigator.SelectedPage = page;
        }

        #endregion [ Event Handlers ]
    }
}
