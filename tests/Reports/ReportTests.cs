/*
 * Drives the report screens in real windows against the shared test database, checking the rows
 * shown, the pages printed to the PDF printer, Excel exports and saved templates. Report seeds
 * three tables and two reports once, keeps their ids in static fields, and each test opens a
 * screen over them. Open builds the menu's report player, OpenTab builds the Báo cáo tab, and the
 * last test starts the whole application. Pump and WaitForData run the message loop so that loads
 * and wait windows finish before assertions, while Dialogs.Answer scopes take the dialogs that
 * appear meanwhile. PrintedFiles and WaitForPrinted compare the PDF folder before and after a
 * print.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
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
    /// The reports as the BÁO CÁO menu opens them (a ViewPlayer tab, built with the dispatcher's arguments), on a
    /// seeded report: its SQL lists tables (DBAN) with at least @SOGHE chairs, its template is generated from
    /// its column setup (AUTOGENREPORT 30).
    /// </summary>
    [Collection("db")]
    public class ReportTests
    {
        /// <summary>
        /// Every helper and test uses this one database; Report also makes it Config.Db.
        /// </summary>
        private static readonly Database db = TestDatabase.Db;
        /// <summary>
        /// Both stay null until the first Report call, and later calls reuse them, so the seed rows
        /// are inserted once per process however many tests run.
        /// </summary>
        private static string reportId, otherId;

        private static void Exec(string sql, params object[] values)
        {
            FbCommand cmd = db.GetCommand(sql);
            // Values bind by position: the first becomes @P0, the second @P1 and so on, so the SQL
            // must name them in that order.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@P" + i, values[i]);
            db.ExecSql(cmd);
        }

        /// <summary>Three tables to list, and the report with its parameter and its template, once.</summary>
        private static SREPORTRow Report()
        {
            // Set before the cache check so that every caller, seeded already or not, leaves
            // Config.Db on the test database.
            Config.Db = db;
            // Already seeded: a fresh row object over the same id.
            if (reportId != null) return new SREPORTRow(reportId);
            // Chair counts of 2, 4 and 6 mean @SOGHE = 4 keeps RPT-B and RPT-C and drops RPT-A,
            // which the tests assert.
            Exec("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DONGIA, STATUS) VALUES (@P0, 'RPT-A', 2, 1500, 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DONGIA, STATUS) VALUES (@P0, 'RPT-B', 4, 2500, 30)", Guid.NewGuid().ToString());
            Exec("INSERT INTO DBAN (ID, NAME, NUMCHAIRS, DONGIA, STATUS) VALUES (@P0, 'RPT-C', 6, 3500, 30)", Guid.NewGuid().ToString());
            // One optional INT parameter; its NOTE is the label shown, and MUSTINPUT false lets
            // the report run with it unanswered.
            string param = "<DocumentElement><Table><NAME>@SOGHE</NAME><NOTE>Số ghế từ</NOTE><CONTROL>INT</CONTROL><TABLE /><MUSTINPUT>false</MUSTINPUT></Table></DocumentElement>";
            string sql = "SELECT NAME, NUMCHAIRS, DONGIA FROM DBAN WHERE NAME LIKE 'RPT-%' AND NUMCHAIRS >= @SOGHE ORDER BY NAME";
            reportId = Guid.NewGuid().ToString();
            // PARAMS and SQL are stored as UTF-8 bytes, not as text.
            Exec("INSERT INTO SREPORT (ID, NAME, SQLMODE, RAWMODE, ITEMTYPE, STATUS, PARAMS, SQL) VALUES (@P0, 'Danh sách bàn', 30, 0, 0, 30, @P1, @P2)",
                reportId, Encoding.UTF8.GetBytes(param), Encoding.UTF8.GetBytes(sql));
            // a second report, its parameter required
            otherId = Guid.NewGuid().ToString();
            Exec("INSERT INTO SREPORT (ID, NAME, SQLMODE, RAWMODE, ITEMTYPE, STATUS, PARAMS, SQL) VALUES (@P0, 'Bàn theo tên', 30, 0, 0, 30, @P1, @P2)", otherId,
                Encoding.UTF8.GetBytes("<DocumentElement><Table><NAME>@TEN</NAME><NOTE>Tên bàn</NOTE><CONTROL>TEXT</CONTROL><TABLE /><MUSTINPUT>true</MUSTINPUT></Table></DocumentElement>"),
                Encoding.UTF8.GetBytes("SELECT NAME FROM DBAN WHERE NAME = @TEN"));
            // the template: a blank page, the style of the style editor, and the column setup
            FastReport.Report page = new FastReport.Report();
            // A page with nothing on it: what gets printed comes from the column setup below.
            page.Pages.Add(new FastReport.ReportPage());
            string template = Guid.NewGuid().ToString();
            Exec("INSERT INTO STEMPLATE (ID, NAME, STATUS, REPORTBASE, TEMPLATE) VALUES (@P0, 'Mẫu dọc', 30, 30, @P1)", template, Encoding.UTF8.GetBytes(page.SaveToString()));
            DataTable columns = new DataTable("Table");
            // Column names and types of the setup; each Rows.Add below follows this order, the
            // four strings first and then the nine ints.
            foreach (string c in new[] { "ID", "DATAFIELD", "CAPTION", "COT" }) columns.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "WIDTH", "NHOM1", "NHOM2", "HIENTHI", "TONGCONG", "TONGNHOM1", "TONGNHOM2", "INDEX", "SUMINDEX" }) columns.Columns.Add(c, typeof(int));
            columns.Rows.Add("", "NAME", "Tên bàn", "NAME", 300, 0, 0, 30, 0, 0, 0, 1, 1);
            columns.Rows.Add("", "NUMCHAIRS", "Số ghế", "NUMCHAIRS", 100, 0, 0, 30, 0, 0, 0, 2, 2);
            // Only DONGIA has TONGCONG set, and the tests later expect 2500 + 3500 = 6000, the
            // DONGIA of the two rows left by @SOGHE = 4, in the printed pages.
            columns.Rows.Add("", "DONGIA", "Đơn giá", "DONGIA", 150, 0, 0, 30, 30, 0, 0, 3, 3);
            // CONFIG holds the setup as DataTableToArray output, which
            // TemplateEditorSavesTheColumnSetup reads back with ConvertTo.DataTable.
            Exec("INSERT INTO SREPORTTEMPLATE (ID, NAME, STATUS, SREPORTID, STEMPLATEID, AUTOGENREPORT, CONFIG) VALUES (@P0, 'Mặc định', 30, @P1, @P2, 30, @P3)",
                Guid.NewGuid().ToString(), reportId, template, ConvertTo.DataTableToArray(columns));
            Config.Reset();
            return new SREPORTRow(reportId);
        }

        private static void Pump(int ms)
        {
            // Processes queued window messages every 20 ms until the time runs out, so the timers,
            // loads and dialogs that the code under test raises on this thread get to run.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end;) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>The wait window of a report's data closes itself once the data is read.</summary>
        private static void WaitForData(Form f)
        {
            // Any other form returns at once; the wait window gets up to 20 seconds to hide
            // itself.
            if (f.Text != "Vui lòng chờ...") return;
            for (DateTime end = DateTime.Now.AddSeconds(20); f.Visible && DateTime.Now < end;) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>The report's tab as the menu opens it (XEM_REPORT_MOI: the report player), in a window.</summary>
        private static ViewPlayer Open(bool player, out Form host, out Dialogs dialogs)
        {
            // The scope is handed to the caller, who disposes of it once the parameter has been
            // answered.
            dialogs = Dialogs.Answer(DialogResult.OK, WaitForData);
            // The four arguments are those the menu passes: the seeded report, the player flag and
            // two nulls.
            ViewPlayer page = UiUtils.CreateObjectFromClass<ViewPlayer>(typeof(ViewPlayer), new object[] { Report(), player, null, null });
            host = new Form { Width = 1000, Height = 700 };
            page.Dock = DockStyle.Fill;
            host.Controls.Add(page);
            host.Show();
            // Gives the tab time to finish loading before the caller reads its parameter controls.
            Pump(300);
            return page;
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first, each control before its children, so fields and buttons nested in
            // panels are found.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        /// <summary>
        /// This is the folder the PDF printer writes into, taken from HOME or, when HOME is unset,
        /// from /root.
        /// </summary>
        private static readonly string PdfFolder = System.IO.Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        private static string[] PrintedFiles()
        {
            // A missing folder counts as holding no files, so the first print is still detected.
            return System.IO.Directory.Exists(PdfFolder) ? System.IO.Directory.GetFiles(PdfFolder) : new string[0];
        }

        /// <summary>Whether a page printed since the files "before" holds the text (read with pdftotext).</summary>
        private static bool WaitForPrinted(string[] before, string text)
        {
            // Files that were present before the print are never read.
            var seen = new HashSet<string>(before);
            // Rescans every half second for up to 60 seconds, because the printed file may appear
            // only after the print call has returned.
            for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(500))
                foreach (string pdf in PrintedFiles().Where(f => !seen.Contains(f)))
                {
                    var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string content = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    if (content.Contains(text)) return true;
                    // A file that pdftotext read but that lacks the text is skipped from then on;
                    // a file it failed on is read again on the next pass.
                    if (p.ExitCode == 0) seen.Add(pdf);
                }
            return false;
        }

        private static string[] Texts(FastReport.Report report)
        {
            // Prepare lays out the pages with the data filled in, so the texts are those a print
            // or preview shows.
            report.Prepare();
            var texts = new List<string>();
            for (int i = 0; i < report.PreparedPages.Count; i++)
                foreach (FastReport.Base b in report.PreparedPages.GetPage(i).AllObjects)
                    if (b is FastReport.TextObjectBase t) texts.Add(t.Text);
            return texts.ToArray();
        }

        [Fact]
        public void ReportRunWithParameterListsTheMatchingRows()
        {
            Form host;
            Dialogs dialogs;
            ViewPlayer page = Open(true, out host, out dialogs);
            using (dialogs)
            {
                // the parameter control the report made, answered as a user would
                INo1Control seats = page.ParamControls.Values.Single();
                // With 4 seats, RPT-B (4) and RPT-C (6) qualify and RPT-A (2) does not.
                seats.EditValue = 4;
                // Gives the player time to reload its rows for the new value.
                Pump(300);
            }
            // Starts at FixedRows so the header rows are left out; a null cell counts as empty
            // text.
            string[] cells = Enumerable.Range(page.Player.Grid.FixedRows, page.Player.Grid.RowsCount - page.Player.Grid.FixedRows)
                .SelectMany(r => Enumerable.Range(0, page.Player.Grid.ColumnsCount).Select(c => page.Player.Grid[r, c]?.DisplayText ?? "")).ToArray();
            Assert.Contains("RPT-B", cells);
            Assert.Contains("RPT-C", cells);
            Assert.DoesNotContain("RPT-A", cells);
            // printed on the printer (the CUPS printer PDF writes its pages to ~/PDF)
            string[] before = PrintedFiles();
            // The print runs inside an OK scope for the dialogs it opens.
            using (Dialogs.Answer(DialogResult.OK))
                page.Player.PrepareReport();
            Assert.True(WaitForPrinted(before, "RPT-C"), "the printed pages hold the rows");
            string[] printed = Texts(page.Player.Report);
            Assert.Contains("RPT-C", printed);
            // Separators are stripped so the DONGIA total 2500 + 3500 = 6000 matches whether it is
            // formatted as 6,000, 6.000 or 6000.
            Assert.Contains(printed, t => t.Replace(",", "").Replace(".", "").Contains("6000"));
            // exported to Excel through the grid's menu, the file named in the save dialog
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rpt" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (Dialogs.Answer(DialogResult.No, f =>
            {
                // The save dialog's file name box is found as the combo box that starts out empty.
                ComboBox name = Descendants(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.Length == 0);
                if (name == null) return; // not the save dialog: the question whether to open the file
                name.Text = file;
                Descendants(f).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }))
                page.Player.Grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Xuất ra Excel...").PerformClick();
            // Only the first sheet of the saved workbook is checked.
            var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
            // LastRowNum is zero-based, hence the +1; GetRow gives null for rows never written,
            // and these are skipped.
            Assert.Contains("RPT-C", Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
            System.IO.File.Delete(file);
            host.Close();
        }

        /// <summary>A report's code that asks each cell's row for its NAME, forgetting that header rows have no data row.</summary>
        private class LinkByName : INo1Report
        {
            public override bool OnLinkRequest(string link, SourceGrid.GridRow row) { return row.Row["NAME"] is string; }
        }

        [Fact]
        public void ReportCodeFailingWhileTheRowsAreAddedIsShown()
        {
            Form host;
            Dialogs dialogs;
            ViewPlayer page = Open(true, out host, out dialogs);
            using (dialogs)
            {
                page.ParamControls.Values.Single().EditValue = 4;
                Pump(300);
            }
            // Set after the rows are loaded, so the failing code only runs when the rows are added
            // again.
            page.Player.CodeRunner = new LinkByName();
            using (Dialogs d = Dialogs.Answer(DialogResult.OK))
            {
                // Setting Filter makes the player add its rows again, now with the failing code in
                // place.
                page.Player.Filter = "";
                Pump(300);
                // The null reference must surface as a dialog's text rather than escape the test.
                Assert.Contains(d.Seen, s => s.Contains("Object reference not set"));
            }
            host.Close();
        }
    
        /// <summary>
        /// A cashier (login name "rpt" and his id's first 8 characters, no password) whose group has the Báo cáo function
        /// and the report's right (SREPORTROLE: 16, view), as the user screen writes them.
        /// </summary>
        private static string Cashier(string report)
        {
            // New ids on each call, so every test gets its own group and user.
            string group = Guid.NewGuid().ToString(), user = Guid.NewGuid().ToString();
            Exec("INSERT INTO SGROUPUSER (ID, NAME, STATUS) VALUES (@P0, 'Thu ngân báo cáo', 30)", group);
            // The password is empty; this login name is the one the menu test types into txtUser.
            Exec("INSERT INTO SUSER (ID, NAME, USERNAME, PASSWORD, STATUS, ISADMIN, SGROUPUSERID) VALUES (@P0, 'Xem báo cáo', @P1, '', 30, 0, @P2)", user, "rpt" + user.Substring(0, 8), group);
            // The group's right to the Báo cáo function.
            Exec("INSERT INTO SGROUPROLE (ID, STATUS, SGROUPUSERID, SFUNCTIONID, MODE) VALUES (@P0, 30, @P1, @P2, 16)", Guid.NewGuid().ToString(), group, DbMapping.Functions.Báocáo);
            // Only the given report gets a right, so otherId has none for this group, which the
            // tests use to check that it loads nothing.
            Exec("INSERT INTO SREPORTROLE (ID, STATUS, SGROUPUSERID, SREPORTID, MODE) VALUES (@P0, 30, @P1, @P2, 16)", Guid.NewGuid().ToString(), group, report);
            return user;
        }

        /// <summary>The Báo cáo tab as the main window's toolbar button opens it (CreatePage&lt;ReportRunner&gt;("Báo cáo")), the report chosen in its tree.</summary>
        private static ReportRunner OpenTab(string report, out Form host)
        {
            // No constructor arguments, unlike the player.
            ReportRunner tab = UiUtils.CreateObjectFromClass<ReportRunner>(typeof(ReportRunner), null);
            host = new Form { Width = 1100, Height = 700 };
            tab.Dock = DockStyle.Fill;
            host.Controls.Add(tab);
            host.Show();
            Pump(300);
            // Choosing the report in the tree is what loads its name, parameters and templates
            // into the tab.
            tab.Controls.Find("tvReport", true).OfType<No1TreeTable>().Single().SelectedID = report;
            Pump(200);
            return tab;
        }

        [Fact]
        public void ReportTabRunsTheChosenReportWithItsParameter()
        {
            SREPORTRow report = Report();
            // UserID and IsAdmin are static settings the other tests share, so they are restored
            // in finally even when an assertion fails.
            string previousUser = ElleTix.Db.DbConfig.UserID;
            bool previousAdmin = ElleTix.Db.DbConfig.IsAdmin;
            // Runs as the non-admin cashier, so the group's report rights decide what the tab may
            // load.
            ElleTix.Db.DbConfig.UserID = Cashier(report.ID);
            ElleTix.Db.DbConfig.IsAdmin = false;
            try { RunReportTab(report); }
            finally { ElleTix.Db.DbConfig.UserID = previousUser; ElleTix.Db.DbConfig.IsAdmin = previousAdmin; }
        }

        private static void RunReportTab(SREPORTRow report)
        {
            Form host;
            ReportRunner tab = OpenTab(report.ID, out host);
            No1TreeTable tree = tab.Controls.Find("tvReport", true).OfType<No1TreeTable>().Single();
            // the report's parameter and its template, chosen as a user would
            Control parameters = tab.Controls.Find("pnlParams", true).Single();
            // The group box shows the chosen report's name, which proves the selection loaded it.
            Assert.Equal(report.NAME, tab.Controls.Find("grbReport", true).OfType<ComponentFactory.Krypton.Toolkit.KryptonGroupBox>().Single().Values.Description);
            INo1Control seats = Descendants(parameters).OfType<INo1Control>().Single();
            seats.EditValue = 4;
            No1LookupEdit template = tab.Controls.Find("lueTemplate", true).OfType<No1LookupEdit>().Single();
            // The report's only template, seeded in Report, is already selected.
            Assert.Equal("Mặc định", template.DisplayText);
            // WaitForData holds until the wait window shown while the data is read has closed.
            using (Dialogs.Answer(DialogResult.OK, WaitForData))
            {
                ((ComponentFactory.Krypton.Toolkit.KryptonButton)tab.Controls.Find("btnExecute", true).Single()).PerformClick();
                Pump(300);
            }
            MiscDataGridView rows = tab.Controls.Find("grData", true).OfType<MiscDataGridView>().Single();
            Assert.True(rows.Visible);
            // ORDER BY NAME with @SOGHE = 4 gives exactly these two rows, in this order.
            Assert.Equal(new[] { "RPT-B", "RPT-C" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["NAME"].Value.ToString()).ToArray());
            // The header comes from the column setup's CAPTION, not from the SQL column name.
            Assert.Equal("Tên bàn", rows.Columns["NAME"].HeaderText);
            // printed through the template on the printer
            string[] before = PrintedFiles();
            ToolStrip toolbar = tab.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Single();
            // Printing needs the toolbar to be enabled after the run.
            Assert.True(toolbar.Enabled);
            using (Dialogs.Answer(DialogResult.OK))
                toolbar.Items["tsbIn"].PerformClick();
            Assert.True(WaitForPrinted(before, "RPT-C"), "the printed pages hold the rows");
            // Read fresh from the database, since the test expects running with a template to
            // record it as LASTTEMPLATEID.
            Assert.Equal(new SREPORTRow(report.ID).LASTTEMPLATEID, template.StringValue);
            // previewed: the preview window shows the prepared pages
            string[] previewed = null;
            // The handler gets the preview window while it is open and reads its prepared pages
            // then.
            using (Dialogs.Answer(DialogResult.OK, f => previewed = Texts(f.Controls.OfType<FastReport.Preview.PreviewControl>().Single().Report)))
                toolbar.Items["tsbXemTruoc"].PerformClick();
            Assert.Contains("RPT-C", previewed);
            // put on the frequently used page through the tree's menu
            ContextMenuStrip menu = new ContextMenuStrip();
            // BuildContextMenu is non-public, so it is called through reflection with the
            // arguments the tree's menu uses: node, row, id and item type.
            var build = typeof(ReportRunner).GetMethod("BuildContextMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            build.Invoke(tab, new object[] { menu, tree.tvMain.SelectedNode, tree.SelectedRow, report.ID, TreeItemType.Data });
            menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Thêm vào danh sách thường dùng").PerformClick();
            Pump(200);
            No1TreeTable favourites = tab.Controls.Find("tvThuongDung", true).OfType<No1TreeTable>().Single();
            Assert.True(favourites.Visible);
            // Passes when any favourite node's id equals the report's.
            Assert.Contains(report.ID, favourites.tvMain.Nodes.Cast<TreeNode>().Select(n => favourites.GetID(n)));
            // a report his group has no right to: choosing it loads nothing
            tree.SelectedID = otherId;
            Pump(200);
            // An empty description shows that choosing a report without a right loaded nothing.
            Assert.Equal("", tab.Controls.Find("grbReport", true).OfType<ComponentFactory.Krypton.Toolkit.KryptonGroupBox>().Single().Values.Description);
            host.Close();
        }

        [Fact]
        public void ReportTabWithItsRequiredParameterLeftEmptyShowsTheMessageOnly()
        {
            Report();
            bool previousAdmin = ElleTix.Db.DbConfig.IsAdmin;
            // Admin for this test, because otherId has no report right in the seed.
            ElleTix.Db.DbConfig.IsAdmin = true;
            // Stays null if OpenTab fails, so finally closes only a form that exists.
            Form host = null;
            try
            {
                ReportRunner tab = OpenTab(otherId, out host);
                using (Dialogs d = Dialogs.Answer(DialogResult.OK))
                {
                    // Matches the wait window by its title; with it kept apart, Assert.Single
                    // below expects exactly one seen dialog.
                    d.Keep = f => f.Text == "Vui lòng chờ...";
                    ((ComponentFactory.Krypton.Toolkit.KryptonButton)tab.Controls.Find("btnExecute", true).Single()).PerformClick();
                    // The message names the parameter by its NOTE, since @TEN has MUSTINPUT true
                    // and was left empty.
                    Assert.Contains("Mời bạn nhập thông tin [Tên bàn]", Assert.Single(d.Seen));
                }
            }
            finally { host?.Close(); ElleTix.Db.DbConfig.IsAdmin = previousAdmin; }
        }

        [Fact]
        public void TemplateEditedInTheDesignerIsReadBackChanged()
        {
            SREPORTRow report = Report();
            string template = Guid.NewGuid().ToString();
            // A template row with no TEMPLATE bytes and AUTOGENREPORT 0, to be designed by hand.
            Exec("INSERT INTO SREPORTTEMPLATE (ID, NAME, STATUS, SREPORTID, AUTOGENREPORT) VALUES (@P0, 'Thiết kế', 30, @P1, 0)", template, report.ID);
            // The arguments name where the design is saved: table SREPORTTEMPLATE, column
            // TEMPLATE, row template.
            Form host = ReportProcessor.ShowDesigner(report.ID, "SREPORTTEMPLATE", "TEMPLATE", template, report.NAME, null, ShowDialogMode.None);
            var designer = (FastReport.Design.StandardDesigner.DesignerControl)host.Controls.Find("designer", true).Single();
            // the user's edit: a title on the report's page
            var title = new FastReport.ReportTitleBand { Height = 40 };
            title.Objects.Add(new FastReport.TextObject { Name = "Title", Text = "BÁO CÁO DANH SÁCH BÀN", Width = 300, Height = 30 });
            ((FastReport.ReportPage)designer.Report.Pages[0]).ReportTitle = title;
            using (Dialogs d = Dialogs.Answer(DialogResult.OK))
            {
                host.Controls.Find("toolStrip1", true).OfType<ToolStrip>().Single().Items["tsbSave"].PerformClick();
                // The save must confirm itself with the success message.
                Assert.Contains(d.Seen, t => t.Contains("Dữ liệu đã được ghi thành công"));
            }
            host.Close();
            FastReport.Report saved = new FastReport.Report();
            // Loads the bytes straight from the row, so the check does not depend on the designer
            // still holding the edit.
            saved.Load(new System.IO.MemoryStream(new SREPORTTEMPLATERow(template).TEMPLATE));
            Assert.Equal("BÁO CÁO DANH SÁCH BÀN", ((FastReport.TextObject)saved.FindObject("Title")).Text);
        }
    
        [Fact]
        public void TemplateEditorSavesTheColumnSetup()
        {
            SREPORTRow report = Report();
            string baseTemplate = db.GetFirstField("SELECT STEMPLATEID FROM SREPORTTEMPLATE WHERE SREPORTID = '" + report.ID + "' AND AUTOGENREPORT = 30").ToString();
            string id;
            // a new template of the report, as the report list's template tree opens its editor (the form registered for SREPORTTEMPLATE)
            using (var editor = new ReportTemplates.ReportTemplateEditForm())
            {
                editor.Show();
                // An empty id starts a new record, and SetValue then ties it to the report.
                editor.ReLoad("");
                editor.SetValue("", report.ID);
                // Fills the column grid from the report's SQL and parameters; the loop below edits
                // those rows by DATAFIELD.
                editor.ImportTemplateScript(report.SQL, report.PARAMS);
                editor.Controls.Find("txtNAME", true).Single().Text = "Bàn nhiều ghế";
                ((INo1Control)editor.Controls.Find("lueSTEMPLATEID", true).Single()).EditValue = baseTemplate;
                DataTable columns = (DataTable)editor.Controls.Find("grMain", true).OfType<DataGridView>().Single().DataSource;
                foreach (DataRow c in columns.Rows)
                {
                    // Hides DONGIA and keeps the other columns shown.
                    c["HIENTHI"] = c["DATAFIELD"].ToString() == "DONGIA" ? 0 : 30;
                    // Only NAME keeps a caption; the others are blanked.
                    c["CAPTION"] = c["DATAFIELD"].ToString() == "NAME" ? "Bàn" : "";
                }
                editor.Controls.Find("btnOK", true).OfType<Button>().Single().PerformClick();
                Assert.Equal(DialogResult.OK, editor.DialogResult);
                // Read inside the using block, before the editor is disposed.
                id = editor.GetID();
            }
            SREPORTTEMPLATERow saved = new SREPORTTEMPLATERow(id);
            Assert.Equal("Bàn nhiều ghế", saved.NAME);
            Assert.Equal(report.ID, saved.SREPORTID);
            Assert.Equal(30, saved.AUTOGENREPORT);
            DataTable config = new DataTable();
            // CONFIG is decoded with the counterpart of the DataTableToArray call used in Report.
            ConvertTo.DataTable(saved.CONFIG, config);
            Assert.Equal("Bàn", config.Select("DATAFIELD = 'NAME'").Single()["CAPTION"]);
            Assert.Equal(0, ConvertTo.Int(config.Select("DATAFIELD = 'DONGIA'").Single()["HIENTHI"]));
        }

        [Fact]
        public void LookupParameterListsItsTableAndTheChosenRowFiltersTheData()
        {
            Report();
            // The parameter table takes the same XML shape as a report's PARAMS.
            DataTable parameters = ReportRunner.CreateParamTable();
            parameters.ReadXml(new System.IO.StringReader("<DocumentElement><Table><NAME>@BAN</NAME><NOTE>Bàn</NOTE><CONTROL>LOOKUP</CONTROL><TABLE>DBAN</TABLE><MUSTINPUT>false</MUSTINPUT></Table></DocumentElement>"));
            using (Panel panel = new Panel())
            {
                // Only the panel and the parameter table are given; the other arguments are left
                // empty.
                var controls = ReportHelpers.ReportHelper.BuildParamControls("", panel, parameters, null, null, false, null);
                // a list table (TABLETYPE 2): the grid lookup of its rows
                No1GridLookup table = Assert.IsType<No1GridLookup>(controls.Values.Single());
                // Picks RPT-B by its id, and the lookup then shows its NAME.
                table.EditValue = db.GetFirstField("SELECT ID FROM DBAN WHERE NAME = 'RPT-B'").ToString();
                Assert.Equal("RPT-B", table.DisplayText);
                // @BAN takes the lookup's id value, so only RPT-B matches.
                DataSet data = ReportHelpers.ReportHelper.LoadReportData("", controls, "SELECT NAME FROM DBAN WHERE ID = @BAN", null);
                Assert.Equal("RPT-B", data.Tables[0].Rows.Cast<DataRow>().Single()["NAME"]);
                // The summary pairs the NOTE with the displayed text, not with the id.
                Assert.Contains("Bàn: RPT-B", ReportHelpers.ReportHelper.BuildParamSummary(controls));
            }
        }

        [Fact]
        public void ReportMenuOfTheMainWindowOpensTheReportInItsTab()
        {
            SREPORTRow report = Report();
            string user = Cashier(report.ID);
            string[] cells = null;
            int pages = 0;
            bool loggedIn = false;
            // the start (database chooser, login as the cashier, main window), then the BÁO CÁO menu's item of the report
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // Every 200 ms the tick drives whichever visible form is waiting: the database
                // chooser, the login or the main window.
                timer.Tick += delegate
                {
                    // ToList copies the open forms first, because clicking can open or close forms
                    // during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        // The chooser is given a copy of the test database, which is then chosen.
                        if (f is IChonDuLieu)
                        {
                            ((IChonDuLieu)f).AddNewDatabase(TestDatabase.Db.Copy());
                            ((Button)f.Controls.Find("btnChon", true)[0]).PerformClick();
                        }
                        else if (f is ILogin && loggedIn) f.DialogResult = DialogResult.Cancel;
                        else if (f is ILogin)
                        {
                            // The flag makes the second login, the one shown after logging out, be
                            // cancelled, which ends the run.
                            loggedIn = true;
                            // The same login name that Cashier wrote.
                            f.Controls.Find("txtUser", true)[0].Text = "rpt" + user.Substring(0, 8);
                            ((Button)f.Controls.Find("btnDangNhap", true)[0]).PerformClick();
                        }
                        else if (f.GetType().FullName == "App.Shell.MainForm" && cells == null)
                        {
                            // Stopped while the menu is driven, since Pump's DoEvents would
                            // otherwise fire further ticks inside this one.
                            timer.Stop();
                            try
                            {
                                ToolStripMenuItem reports = (ToolStripMenuItem)f.MainMenuStrip.Items["BaoCao"];
                                using (Dialogs.Answer(DialogResult.OK, WaitForData))
                                {
                                    // Menu items are keyed by the report id with its dashes
                                    // removed.
                                    reports.DropDownItems[report.ID.Replace("-", "")].PerformClick();
                                    Pump(300);
                                    ViewPlayer page = Descendants(f).OfType<ViewPlayer>().Single();
                                    page.ParamControls.Values.Single().EditValue = 4;
                                    Pump(300);
                                    // All rows, headers included, which is enough for the Contains
                                    // and DoesNotContain checks.
                                    cells = Enumerable.Range(0, page.Player.Grid.RowsCount).SelectMany(r => Enumerable.Range(0, page.Player.Grid.ColumnsCount)
                                        .Select(c => page.Player.Grid[r, c]?.DisplayText ?? "")).ToArray();
                                    // the report his group has no right to opens nothing
                                    reports.DropDownItems[otherId.Replace("-", "")].PerformClick();
                                    Pump(300);
                                    // Still one player means the item of the report without a
                                    // right opened no tab.
                                    pages = Descendants(f).OfType<ViewPlayer>().Count();
                                }
                            }
                            finally
                            {
                                // Non-null cells keep the main window branch from running again
                                // after the timer restarts, even if the steps above threw.
                                cells = cells ?? new string[0];
                                ((ToolStripMenuItem)f.MainMenuStrip.Items[0]).DropDownItems["đăngXuấtKhỏiHệThốngToolStripMenuItem"].PerformClick();
                                // Restarted so a later tick can cancel the login that follows the
                                // logout.
                                timer.Start();
                            }
                        }
                        else continue;
                        // One form is handled per tick; forms that match no branch are skipped by
                        // continue.
                        return;
                    }
                };
                timer.Start();
                // The run can change these shared settings, so they are saved here and restored
                // along with Config.Db.
                string previousUser = ElleTix.Db.DbConfig.UserID;
                bool previousAdmin = ElleTix.Db.DbConfig.IsAdmin;
                // Blocks while the application's start runs; the timer's ticks drive it from
                // inside.
                try { MiraRix.RunActionCore(null); }
                finally { ElleTix.Db.DbConfig.UserID = previousUser; ElleTix.Db.DbConfig.IsAdmin = previousAdmin; Config.Db = db; }
            }
            // Checked only after the run has ended, from what the tick stored.
            Assert.Contains("RPT-C", cells);
            Assert.DoesNotContain("RPT-A", cells);
            Assert.Equal(1, pages);
        }
}
}
