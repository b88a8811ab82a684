using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using ComponentFactory.Krypton.Toolkit;
using FastReport.Data;
using ElleTix.Utils;
using System.Xml.Serialization;
using ElleTix.PluginHelper;
using ComponentFactory.Krypton.Navigator;
using DbMapping;
using FastReport.Table;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Sys.Ts;
using Ionic.Zip;
using System.Management;
using ComponentFactory.Krypton.Docking;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        #region CÁC HÀM TIỆN ÍCH		
        /// <summary>
        /// Tách các ô của bảng một dòng có ô gộp thành các đối tượng văn bản riêng
        /// </summary>
        /// <param name="c">Đối tượng chứa bảng cần tách</param>
        private static void FillTableRows(object c)
        {
            // Only the first cell whose Duplicates is Merge selects the table; other tables in the
            // container are left untouched.
            TableObject t = null;
            Base b = (Base)c;
            foreach (Base b1 in b.AllObjects)
            {
                if (!(b1 is FastReport.Table.TableCell)) 
                    continue;
                if (((TableCell)b1).Duplicates != Duplicates.Merge) 
                    continue;
                t = (b1 as TableCell).Table as TableObject;
                break;
            }
            if (t == null) return;
            // Only one-row tables are split; any other row count returns and the table stays as it
            // is.
            if (t.RowCount != 1) return;

            // Tách từng ô của dòng đầu tiên
            Base parent = t.Parent;
            float dw = 0;
            // Cells are laid left to right from the table's left edge; dw accumulates each cell's
            // width, so with widths 40 and 60 the second text lands at Left + 40.
            foreach (TableCell cell in t.Rows[0].ChildObjects)
            {
                TextObject t2 = new FastReport.TextObject();
                t2.Assign(cell);
                t2.Left = t.Left + dw;
                t2.Top = t.Top;
                t2.Visible = true;
                t2.CanGrow = true;
                // The new text keeps the cell's name, so expressions and code that refer to the
                // cell by name still find it.
                t2.Name = cell.Name;
                dw += t2.Width;

                if (cell.ChildObjects.Count > 0)
                {
                    // Children are moved from the last index down because AddChild re-parents them
                    // and removes them from cell.ChildObjects while the loop runs.
                    for (int p = cell.ChildObjects.Count - 1; p >= 0; p--)
                    {
                        ComponentBase child = cell.ChildObjects[p] as ComponentBase;
                        // A child's Left and Top are relative to the cell, so the new text's Left
                        // and Top are added to keep it in the same place on the band.
                        child.Left = t2.Left + child.Left;
                        child.Top = t2.Top + child.Top;
                        (parent as IParent).AddChild(child);
                    }
                }
                (parent as IParent).AddChild(t2);
            }

            // The table is deleted only after all its cells have been copied out, since the loop
            // reads its rows.
            t.Delete();
        }

        /// <summary>
        /// Lấy đối tượng báo cáo tùy biến theo tên lớp
        /// </summary>
        internal static INo1Report FindReport(object c)
        {
            // An empty class name means no custom code, so null is returned without loading
            // anything.
            if (GetStringLength(GetClassName(c)) <= 0) return null;
            object v = LoadCodeRunner(GetClassName(c));
            // Anything the loader returns that does not implement INo1Report is treated as no
            // custom report.
            if (!(v is INo1Report)) return null;
            return (INo1Report)v;
        }

        /// <summary>
        /// Gọi báo cáo tùy biến sau khi lấy dữ liệu
        /// </summary>
        private static void NotifyAfterGetData(object c, object reportData, object ds, Dictionary<DataRow, INo1Control> sCtrl, object customReport)
        {
            // An error in the custom report code is shown as a warning and does not stop the
            // report from running.
            if (customReport != null)
                try
                {
                    ((INo1Report)customReport).AfterGetData((Report)reportData, (DataSet)ds);// hàm cập nhật dữ liệu tủy vào báo cáo cấu hình
                }
                catch (Exception ex)
                {
                    Msg.ShowWarning("Lỗi thực thi báo cáo động: " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
        }

        /// <summary>
        /// Chèn các tham số vào trước khi gọi lệnh lấy dữ liệu
        /// </summary>
        /// <param name="c">Báo cáo nhận các tham số</param>
        /// <param name="sCtrl">Toàn bộ các đối tượng được tìm thấy trong Form tìm kiếm trùng với tên các control khai báo trong thiết kế báo cáo</param>
        internal static void AddSystemVariables(object c, Dictionary<DataRow, INo1Control> sCtrl, bool isRefreshData)
        {
            FbCommand cmd = Config.Db.GetCommand("");// Tạo lệnh để thực thi báo cáo
            SystemVariable comb;
            string tp;
            INo1Control ctrl;
            decimal valueD;            

            foreach (DataRow r in sCtrl.Keys)
            {
                // khởi tạo biến tham số
                comb = new SystemVariable();
                comb.Name = r["Name"].ToString();
                tp = r["Control"].ToString();
                #region               
                ctrl = sCtrl[r];
                switch (tp)
                {
                    case "DECIMAL":
                    case "INT":
                        valueD = ConvertTo.Decimal(ctrl.EditValue);
                        // @YEAR gets the plain number with no group separators, so 2024 stays
                        // "2024" and not "2,024".
                        if (comb.Name.ToUpper() == "@YEAR")
                        {
                            comb.Value = valueD.ToString();
                        }
                        else
                        {
                            // Đưa gía trị control vào FrxParam tương ứng
                            comb.Value = valueD.ToString(tp == "INT" ? "n0" : "n2");
                        }
                        cmd.Parameters.Add(comb.Name, FbDbType.Decimal).Value = valueD;
                        break;
                    case "DATE":
                    case "DATETIME":
                        string format = tp == "DATETIME" ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy";
                        // An empty date gives an empty text value; a non-null EditValue must be a
                        // DateTime or the cast throws.
                        comb.Value = ctrl.EditValue == null ? "" : ((DateTime)ctrl.EditValue).ToString(format);
                        // Thiết lập thêm giá trị nguyên thủy ở dạng datetime
                        SystemVariable combRaw = new SystemVariable();
                        // The _raw variable keeps the original DateTime beside the formatted text,
                        // e.g. @FROM and @FROM_raw.
                        combRaw.Name = r["Name"].ToString() + "_raw";
                        combRaw.Value = ctrl.EditValue;
                        ((Report)c).Dictionary.SystemVariables.Add(combRaw);
                        // Thêm tham số vào các lệnh lấy dữ liệu
                        cmd.Parameters.Add(comb.Name, FbDbType.Date).Value = ctrl.EditValue;
                        break;
                    case "TEXT":
                        string strText = ConvertTo.String(ctrl.EditValue);
                        comb.Value = strText;
                        cmd.Parameters.Add(comb.Name, FbDbType.VarChar).Value = strText;
                        break;
                    case "LOOKUP":
                    case "CUSTOMLOOKUP":
                        // A null or empty lookup value is shown as "Tất cả" and sent to the query
                        // as an empty string.
                        if (ctrl.EditValue == null || ctrl.EditValue.ToString().Length == 0)
                            comb.Value = "Tất cả";
                        else
                        {
                            // Double quotes in the table name are doubled and single quotes in the
                            // id are doubled, so both stay inside their quoted parts of the SQL
                            // text.
                            string table = r["TABLE"].ToString().Replace("\"", "\"\"");
                            string id = ctrl.EditValue.ToString().Replace("'", "''");
                            object desc = Config.Db.GetFirstField("SELECT NAME FROM \"" + table + "\" WHERE ID = '" + id + "'");
                            // When no row matches the id, the shown value is an empty string.
                            comb.Value = desc == null ? "" : desc.ToString();
                        }
                        cmd.Parameters.Add(comb.Name, FbDbType.VarChar).Value = ctrl.EditValue == null ? "" : ctrl.EditValue.ToString();
                        break;
                }
                #endregion
                ((Report)c).Dictionary.SystemVariables.Add(comb);
            }

            #region Đưa các tham số được khai báo trong MiraRix
            // Đưa thêm các tham số User khai báo vào trước khi tiến hành lấy dữ liệu
            Dictionary<string, object> customSysParams = new Dictionary<string, object>();
            fcFojbqHxEUl5s1MjCU.eosBUGq0g0rT5mSurbu.Thf5Z1UOAb(customSysParams);
            // User code gets a chance to add or change entries in the dictionary before they
            // become report variables.
            MiraRix.RaiseOnCustomReportSystemParam(customSysParams, (Report)c);
            foreach (string key1 in customSysParams.Keys)
                {
                    comb = new SystemVariable();
                    comb.Name = key1;
                    comb.Value = customSysParams[key1];
                    ((Report)c).Dictionary.SystemVariables.Add(comb);
                }
            #endregion
        }
        #endregion
        #region CÁC SỰ KIỆN        
        private void OnCreateItemClick(object sender, EventArgs e)
        {
            NewItemRequested = true;
            // With nothing selected the new item is created at the root as data; otherwise it is
            // created as a folder under the selected node.
            object nodeIdSrc = currentReportRow == null ? "" : GetReportId(currentReportRow);
            uowJnriP2NC(null, null, (string)nodeIdSrc, currentReportRow == null ? TreeItemType.Data : TreeItemType.Folder);
        }

        #endregion   

        private void OnAddToFavoritesClick(object o, System.EventArgs e)
        {
            SREPORTRow item = new SREPORTRow((string)GetSelectedId(treeTable));
            // The item is marked as frequently used with the value 30 before it is saved.
            SetFrequentlyUsed(item, 30);
            UpdateRow(item);
            // The tree is reloaded so the new favourite appears, then the detail page is brought
            // to the front.
            LoadTreeData(CategoryTree);
            Navigator.SelectedPage = DetailPage;
        }
    }
}
