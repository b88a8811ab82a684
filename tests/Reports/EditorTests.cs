/*
 * Opens each editor the way its caller does, fills its controls by name, presses its buttons and
 * reads the saved row back from the database or the row classes. Modal dialogs the editors raise
 * are answered through Dialogs.Answer, with an optional callback given each dialog form.
 * ReportTools reaches the editors through the report tab's developer-tools menu. Some tests change
 * process-wide settings: Config.Db, the add/edit type registered for SREPORT, DbConfig.UserID and
 * IsAdmin, and STABLEDESC's MASTERTABLEID. The user settings and MASTERTABLEID are restored in
 * finally blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Reports
{
    /// <summary>
    /// The add/edit dialogs registered for the report tables (as the trees of STEMPLATE and SANALYSIS open them: a
    /// new instance, ReLoad of the row's ID, the save button): a row edited and saved is read back changed.
    /// </summary>
    [Collection("db")]
    public class EditorTests
    {
        private static readonly Database db = TestDatabase.Db;

        private static string Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
            return values.Length > 0 ? values[0] as string : null;
        }

        /// <summary>
        /// Searches the whole control tree by name and requires exactly one control of type T.
        /// Single throws on a missing or repeated name, which fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control
        {
            return form.Controls.Find(name, true).OfType<T>().Single();
        }

        [Fact]
        public void BaseTemplateEditedAndSavedIsReadBackChanged()
        {
            Config.Db = db;
            string id = Exec("INSERT INTO STEMPLATE (ID, NAME, STATUS, ITEMTYPE, REPORTBASE) VALUES (@P0, 'Mẫu ngang', 30, 0, 30)", Guid.NewGuid().ToString());
            using (var editor = new TemplateEditor.TemplateEditForm())
            {
                editor.Show();
                // The editor is shown before ReLoad fills it with the row.
                editor.ReLoad(id);
                Assert.Equal("Mẫu ngang", Find<Control>(editor, "txtNAME").Text);
                Find<Control>(editor, "txtNAME").Text = "Mẫu ngang A5";
                Find<Control>(editor, "txtNOTE").Text = "khổ A5";
                // the style button's dialog: the column headings' font made italic and 11 points
                using (Dialogs dialogs = Dialogs.Answer(DialogResult.OK, f =>
                {
                    TreeView sections = Find<TreeView>(f, "tvMain");
                    Assert.Equal("COLUMN", sections.SelectedNode.Tag);
                    Find<CheckBox>(f, "chkNghieng").Checked = true;
                    Find<NumericUpDown>(f, "spFontSize").Value = 11;
                }))
                    Find<Button>(editor, "btnKieuChu").PerformClick();
                Find<Button>(editor, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            // STYLE holds a serialized table, read into an empty DataTable with
            // ConvertTo.DataTable.
            STEMPLATERow saved = new STEMPLATERow(id);
            DataRow row = db.GetTable("SELECT NAME, NOTE FROM STEMPLATE WHERE ID = '" + id + "'").Rows[0];
            Assert.Equal("Mẫu ngang A5", row["NAME"]);
            Assert.Equal("khổ A5", row["NOTE"]);
            DataTable style = new DataTable();
            ConvertTo.DataTable(saved.STYLE, style);
            Assert.Equal(30, ConvertTo.Int(style.Rows[0]["COLUMNFONTITALIC"]));
            Assert.Equal(11, ConvertTo.Int(style.Rows[0]["COLUMNFONTSIZE"]));
            Assert.Equal(0, ConvertTo.Int(style.Rows[0]["DATAFONTITALIC"]));

            // a label sheet asks for its column count instead of a layout
            string sheet = Exec("INSERT INTO STEMPLATE (ID, NAME, STATUS, ITEMTYPE, BARCODE, SOCOT) VALUES (@P0, 'Tem mã vạch', 30, 0, 30, 2)", Guid.NewGuid().ToString());
            using (var editor = new TemplateEditor.TemplateEditForm())
            {
                editor.Show();
                editor.ReLoad(sheet);
                NumericUpDown count = Find<NumericUpDown>(editor, "spSOCOT");
                Assert.True(count.Visible);
                Assert.False(Find<Button>(editor, "btnThietKe").Visible);
                Assert.Equal(2m, count.Value);
                count.Value = 3;
                Find<Button>(editor, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            Assert.Equal(3, ConvertTo.Int(db.GetFirstField("SELECT SOCOT FROM STEMPLATE WHERE ID = '" + sheet + "'")));
        }

        [Fact]
        public void AnalysisEditedAndSavedIsReadBackChanged()
        {
            Config.Db = db;
            string order = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'TDONHANG'").ToString();
            DataTable view = ViewLoader.CreateViewTable();
            foreach (DataRow c in db.GetTable("SELECT ID FROM SCOLUMN WHERE STABLEDESCID = '" + order + "' AND NAME IN ('NGAY', 'TIENMAT')").Rows)
                view.Rows.Add(c["ID"].ToString(), order, null, null, null, null, null, null, null, null, null, null, "1", "", true, false, false, false, false);
            // The serialized view goes into CONFIG. The two rows read back at the end check that
            // saving keeps it.
            byte[] config = ConvertTo.DataTableToArray(view);
            string id = Exec("INSERT INTO SANALYSIS (ID, NAME, NOTE, ITEMTYPE, STATUS, COTTONG, CONFIG) VALUES (@P0, 'Tiền mặt', 'tiền mặt', 0, 30, 'TIENMAT', @P1)", Guid.NewGuid().ToString(), config);
            using (var editor = new AnalysisForms.AnalysisEditForm())
            {
                editor.Show();
                editor.ReLoad(id);
                Assert.Equal("Tiền mặt", Find<Control>(editor, "txtNAME").Text);
                Find<Control>(editor, "txtNAME").Text = "Tiền mặt thu";
                Find<Control>(editor, "txtNOTE").Text = "tiền thu";
                Find<Button>(editor, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            SANALYSISRow saved = new SANALYSISRow(id);
            DataRow row = db.GetTable("SELECT NAME, NOTE FROM SANALYSIS WHERE ID = '" + id + "'").Rows[0];
            Assert.Equal("Tiền mặt thu", row["NAME"]);
            Assert.Equal("tiền thu", row["NOTE"]);
            Assert.Equal("TIENMAT", saved.COTTONG);
            // the view the analysis sums over is kept
            DataTable kept = ViewLoader.CreateViewTable();
            ConvertTo.DataTable(saved.CONFIG, kept);
            Assert.Equal(2, kept.Rows.Count);
        }

        /// <summary>
        /// An item of the report tab's developer tools (the developer password answered) on the chosen report, its
        /// report editor (the form the login registers for SREPORT) handled by edit.
        /// </summary>
        private static void ReportTools(string item, string reportId, Action<Form> edit)
        {
            // Registers BandTableForm as SREPORT's editor, then builds the tree's context menu by
            // reflection for the selected report. The callback passes only a BandTableForm to
            // edit; any other dialog, such as the password prompt, is answered OK without being
            // touched.
            Config.RegisterAddEditType(new TableAddEditConfig(Tables.SREPORT.ToString(), typeof(App.BandTables.BandTableForm)));
            ReportRunner tab = UiUtils.CreateObjectFromClass<ReportRunner>(typeof(ReportRunner), null);
            using (Form host = new Form { Width = 1100, Height = 700 })
            {
                tab.Dock = DockStyle.Fill;
                host.Controls.Add(tab);
                host.Show();
                No1TreeTable tree = Find<No1TreeTable>(tab, "tvReport");
                tree.SelectedID = reportId;
                ContextMenuStrip menu = new ContextMenuStrip();
                typeof(ReportRunner).GetMethod("BuildContextMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tab, new object[] { menu, tree.tvMain.SelectedNode, tree.SelectedRow, reportId, TreeItemType.Data });
                ToolStripMenuItem tools = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Công cụ cho nhà phát triển");
                using (Dialogs.Answer(DialogResult.OK, f => { if (f is App.BandTables.BandTableForm) edit(f); }))
                    tools.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == item).PerformClick();
            }
        }

        [Fact]
        public void ReportEditedFromTheReportTabIsReadBackChanged()
        {
            Config.Db = db;
            // One INT parameter, @SOGHE, that is not required; the SQL below filters on it.
            string param = "<DocumentElement><Table><NAME>@SOGHE</NAME><NOTE>Số ghế</NOTE><CONTROL>INT</CONTROL><TABLE /><MUSTINPUT>false</MUSTINPUT></Table></DocumentElement>";
            string sql = "SELECT NAME FROM DBAN WHERE NUMCHAIRS >= @SOGHE ORDER BY NAME";
            // PARAMS and SQL are stored as UTF-8 bytes.
            string id = Exec("INSERT INTO SREPORT (ID, NAME, SQLMODE, RAWMODE, ITEMTYPE, STATUS, VIEWINREPORTMG, PARAMS, SQL) VALUES (@P0, 'Bàn theo số ghế', 30, 0, 0, 30, 30, @P1, @P2)",
                Guid.NewGuid().ToString(), System.Text.Encoding.UTF8.GetBytes(param), System.Text.Encoding.UTF8.GetBytes(sql));
            ReportTools("Sửa báo cáo", id, f =>
            {
                Assert.Equal(sql, Find<Control>(f, "txtSql").Text);
                Find<Control>(f, "txtNAME").Text = "Bàn theo số ghế tối thiểu";
                ((DataTable)Find<DataGridView>(f, "grParam").DataSource).Rows[0]["NOTE"] = "Ít nhất số ghế";
                Find<Control>(f, "txtSql").Text = sql + " DESC";
                Find<Button>(f, "btnOK").PerformClick();
            });
            SREPORTRow saved = new SREPORTRow(id);
            Assert.Equal("Bàn theo số ghế tối thiểu", saved.NAME);
            // GetParamTable reads PARAMS back into a table, so the edited note can be compared.
            Assert.Equal("Ít nhất số ghế", ReportRunner.GetParamTable(saved).Rows[0]["NOTE"]);
            Assert.Equal(sql + " DESC", ConvertTo.StringEx(saved.SQL));
            Assert.Equal(30, saved.SQLMODE);
        }

        [Fact]
        public void DeveloperToolsOfTheReportTabAddAFolderAndAReportAndDeleteIt()
        {
            Config.Db = db;
            Config.RegisterAddEditType(new TableAddEditConfig(Tables.SREPORT.ToString(), typeof(App.BandTables.BandTableForm)));
            string name = "Báo cáo thử " + Guid.NewGuid().ToString("N").Substring(0, 6), admin = "4f1466a0-0756-4ba9-afa8-053b96ca7569";
            string previousUser = DbConfig.UserID;
            bool previousAdmin = DbConfig.IsAdmin;
            // The test runs as that user with admin rights; the previous values are restored in
            // finally so other tests don't inherit them.
            DbConfig.UserID = admin;
            DbConfig.IsAdmin = true;
            // the Báo cáo tab as the main window opens it; its tree's menu holds the developer tools
            ReportRunner tab = UiUtils.CreateObjectFromClass<ReportRunner>(typeof(ReportRunner), null);
            try
            {
                using (Form host = new Form { Width = 1100, Height = 700 })
                {
                    tab.Dock = DockStyle.Fill;
                    host.Controls.Add(tab);
                    host.Show();
                    No1TreeTable tree = Find<No1TreeTable>(tab, "tvReport");
                    tree.tvMain.SelectedNode = null;
                    ContextMenuStrip menu = tree.tvMain.ContextMenuStrip;
                    menu.Show(tree, new System.Drawing.Point(5, 5));
                    menu.Close();
                    var tools = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Công cụ cho nhà phát triển").DropDownItems.OfType<ToolStripMenuItem>();
                    // the developer password (the administrator's own; a refused one would cancel), then a folder
                    using (Dialogs.Answer(DialogResult.Cancel, f =>
                    {
                        Find<TextBox>(f, "txtPassword").Text = ConvertTo.String(db.GetFirstField("SELECT PASSWORD FROM SUSER WHERE ID = '" + admin + "'"));
                        Find<Button>(f, "btnOK").PerformClick();
                    }))
                        tools.Single(i => i.Text == "Thêm thư mục").PerformClick();
                    // The new folder becomes the tree's selection, so its ITEMTYPE is read through
                    // SelectedID.
                    Assert.Equal((int)TreeItemType.Folder, ConvertTo.Int(db.GetFirstField("SELECT ITEMTYPE FROM SREPORT WHERE STATUS = 30 AND ID = '" + tree.SelectedID + "'")));
                    // a new report in the report editor, saved
                    using (Dialogs.Answer(DialogResult.OK, f =>
                    {
                        Find<Control>(f, "txtNAME").Text = name;
                        Find<CheckBox>(f, "chkVIEWINREPORTMG").Checked = true;
                        Find<Button>(f, "btnOK").PerformClick();
                    }))
                        tools.Single(i => i.Text == "Thêm báo cáo").PerformClick();
                    // The new report is found by its unique name and must be the tree's selection.
                    string id = ConvertTo.String(db.GetFirstField("SELECT ID FROM SREPORT WHERE STATUS = 30 AND NAME = '" + name + "'"));
                    Assert.Equal(id, tree.SelectedID);
                    // deleted when asked
                    using (Dialogs.Answer(DialogResult.Yes))
                        tools.Single(i => i.Text == "Xóa").PerformClick();
                    Assert.Equal(0, ConvertTo.Int(db.GetFirstField("SELECT COUNT(*) FROM SREPORT WHERE ID = '" + id + "'")));
                }
            }
            finally
            {
                DbConfig.UserID = previousUser;
                DbConfig.IsAdmin = previousAdmin;
            }
        }

        [Fact]
        public void NewReportGetsItsQuickTemplateAndRunsThroughIt()
        {
            Config.Db = db;
            // A unique prefix, so the LIKE in the SQL below matches only the two tables inserted
            // here.
            string mark = "RPN" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Exec("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DONGIA, STATUS) VALUES (@P0, @P1, 2, 1500, 30)", Guid.NewGuid().ToString(), mark + "-A");
            Exec("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DONGIA, STATUS) VALUES (@P0, @P1, 4, 2500, 30)", Guid.NewGuid().ToString(), mark + "-B");
            string sql = "SELECT NAME AS TENBAN, DONGIA FROM DBAN WHERE NAME LIKE '" + mark + "-%' ORDER BY NAME";
            // a new report's editor as the project's callers open one (the form the login registers for SREPORT, ReLoad of no ID)
            Config.RegisterAddEditType(new TableAddEditConfig(Tables.SREPORT.ToString(), typeof(App.BandTables.BandTableForm)));
            // The editor is created through the same registration lookup a caller uses, then
            // cleared for a new row with ReLoad("") and SetData with empty values.
            Form editor = (Form)Config.CreateAeForm(Tables.SREPORT.ToString(), null, "");
            ((IAddEditForm)editor).ReLoad("");
            ((ITreeQuickAdd)editor).SetData("", "", "");
            using (Dialogs.Answer(DialogResult.OK, f =>
            {
                // The callback ignores any dialog other than the editor.
                if (f != editor) return;
                Find<Control>(f, "txtNAME").Text = "Bàn và đơn giá " + mark;
                Find<CheckBox>(f, "chkSQLMODE").Checked = true;
                Find<Control>(f, "txtSql").Text = sql;
                // the data check page: "Lấy dữ liệu" reads the SQL's rows, which the quick template binds to
                var tabs = Find<ComponentFactory.Krypton.Navigator.KryptonNavigator>(f, "tabMain");
                tabs.SelectedPage = tabs.Pages.Cast<ComponentFactory.Krypton.Navigator.KryptonPage>().Single(p => p.Name == "pageKiemTra");
                LinkLabel getData = Find<LinkLabel>(f, "lblGetData");
                // LinkLabel has no public way to raise a click, so its protected OnLinkClicked is
                // called with the first link.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(getData, new object[] { new LinkLabelLinkClickedEventArgs(getData.Links[0]) });
                // the quick setup page: the columns' titles and the grand total
                tabs.SelectedPage = tabs.Pages.Cast<ComponentFactory.Krypton.Navigator.KryptonPage>().Single(p => p.Name == "pageThietLapNhanh");
                // Pending messages are processed after the page switch, before grCols is read.
                Application.DoEvents();
                DataGridView columns = Find<DataGridView>(f, "grCols");
                // Rows 1 and 2 get titles and row 2's grand total is ticked; the TỔNG CỘNG text
                // checked at the end depends on that tick.
                columns.Rows[1].Cells["colTieuDe"].Value = "Tên bàn";
                columns.Rows[2].Cells["colTieuDe"].Value = "Đơn giá";
                columns.Rows[2].Cells["colTongCong"].Value = true;
                Find<Button>(f, "btnOK").PerformClick();
            }))
                Assert.Equal(DialogResult.OK, editor.ShowDialog());
            SREPORTRow saved = new SREPORTRow(db.GetFirstField("SELECT ID FROM SREPORT WHERE NAME = 'Bàn và đơn giá " + mark + "'").ToString());
            Assert.Equal(sql, ConvertTo.StringEx(saved.SQL));
            // Runs the saved report through LASTTEMPLATEID, the template saved with it, with an
            // empty control map.
            FastReport.Report report = ReportRunner.ShowReportBySql(saved, saved.LASTTEMPLATEID, new System.Collections.Generic.Dictionary<DataRow, INo1Control>(), null);
            report.Prepare();
            var texts = Enumerable.Range(0, report.PreparedPages.Count).SelectMany(i => report.PreparedPages.GetPage(i).AllObjects.OfType<FastReport.TextObjectBase>()).Select(t => t.Text).ToList();
            // The report's name appears upper-cased in the output.
            Assert.Contains(("Bàn và đơn giá " + mark).ToUpper(), texts);
            Assert.Contains(mark + "-B", texts);
            Assert.Contains("TỔNG CỘNG", texts);
        }

        [Fact]
        public void FormLayoutEditorSavesTheMasterAndDetailColumns()
        {
            Config.Db = db;
            string order = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'TDONHANG'").ToString();
            string detail = db.GetFirstField("SELECT ID FROM STABLEDESC WHERE NAME = 'TDONHANGCHITIET'").ToString();
            // TDONHANGCHITIET is made a detail of TDONHANG and Config.Reset is called. Both are
            // undone in finally, since the metadata is shared with other tests.
            Exec("UPDATE STABLEDESC SET MASTERTABLEID = @P0 WHERE ID = @P1", order, detail);
            Config.Reset();
            try
            {
                string form = Exec("INSERT INTO SFORM (ID, NAME, STATUS, STABLEDESCID, LOAI) VALUES (@P0, 'Đơn hàng', 30, @P1, 1)", Guid.NewGuid().ToString(), order);
                // the tools window's page of the form (OpenAdminDesign)
                var tabs = new ComponentFactory.Krypton.Navigator.KryptonNavigator { Dock = DockStyle.Fill };
                var page = new ComponentFactory.Krypton.Navigator.KryptonPage("Thiết kế - Đơn hàng");
                var editor = new ReportDesigner.ReportSettingsControl(new SFORMRow(form)) { Dock = DockStyle.Fill };
                page.Controls.Add(editor);
                tabs.Pages.Add(page);
                using (Form host = new Form { Width = 900, Height = 600 })
                {
                    host.Controls.Add(tabs);
                    host.Show();
                    DataTable master = (DataTable)Find<DataGridView>(editor, "grMain").DataSource;
                    master.Rows[0]["CAPTION"] = "Cột đầu";
                    ToolStrip tools = Find<ToolStrip>(editor, "toolStrip2");
                    // tsbKhongChonChiTiet clears USE on every detail column, and tsbLuu saves and
                    // closes the page, leaving the navigator empty.
                    tools.Items["tsbKhongChonChiTiet"].PerformClick();
                    Find<ToolStrip>(editor, "toolStrip1").Items["tsbLuu"].PerformClick();
                    Assert.Empty(tabs.Pages);
                }
                SFORMRow saved = new SFORMRow(form);
                Assert.Equal("TDONHANG1MgHandler", saved.CLASSNAME);
                DataTable layout = ReportDesigner.ReportSettingsControl.CreateTable(), columns = ReportDesigner.ReportSettingsControl.CreateColumnTable();
                // AELAYOUT holds one row per table, master first and detail second, each with its
                // column table serialized in DATA.
                ConvertTo.DataTable(saved.AELAYOUT, layout);
                Assert.Equal(detail, layout.Rows[1]["TABLEID"]);
                ConvertTo.DataTable(layout.Rows[0]["DATA"], columns);
                Assert.Equal("Cột đầu", columns.Rows[0]["CAPTION"]);
                columns.Clear();
                ConvertTo.DataTable(layout.Rows[1]["DATA"], columns);
                Assert.All(columns.Rows.Cast<DataRow>(), r => Assert.Equal(0, ConvertTo.Int(r["USE"])));
            }
            finally
            {
                Exec("UPDATE STABLEDESC SET MASTERTABLEID = NULL WHERE ID = @P0", detail);
                Config.Reset();
            }
        }
    }
}
