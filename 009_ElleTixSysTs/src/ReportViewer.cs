/*
 * Shows one saved report (an SREPORTRow) in a full-screen form, with a side panel of filter inputs
 * and a FastReport preview. When SQLMODE is 30, parameter definitions are read as XML from PARAMS
 * and turned into input controls by CreateParamControl, and ReportRunner builds the report from
 * those values. Otherwise a ViewLoader over MASTERVIEW loads a DataSet, and a
 * FilterManagerTs-built panel feeds its values into that load through the CustomLoadData event.
 * Editing any input redraws the report. In SQL mode, redraws triggered by edits stop while a
 * required parameter is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FastReport;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
    public class ReportViewer : System.Windows.Forms.Form
    {
        /// <summary>
        /// The report definition this form displays; its NAME is also the title text.
        /// </summary>
        SREPORTRow row;
        /// <summary>
        /// Parameter definition row mapped to its input control; set only in SQL mode, so the
        /// required-input check in ShowReport runs only there.
        /// </summary>
        Dictionary<DataRow, INo1Control> lstControls;
        /// <summary>
        /// Optional hook object resolved from CLASSNAME; null when none is configured.
        /// </summary>
        INo1Report codeRunner;

        ViewLoader masterLoader;
        /// <summary>
        /// Built by TreeGridMgTs on the first LoadFilter call through a ref argument, then reused.
        /// </summary>
        FilterManagerTs manager;
        DataTable dtFilter;

        public ReportViewer(SREPORTRow row)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            lblTieuDe.Text = row.NAME;
            this.row = row;

            // SQLMODE 30 selects the parameter-driven path; any other value uses the master view
            // loader.
            if (row.SQLMODE == 30)
            {
                CreateFilterControlsSQL();
            }
            else
            {
                // PreLoad must come first because LoadFilter reads masterLoader.dicCols.
                PreLoad();
                LoadFilter(row.FILTERONTOP != 30);
                // Sizes the panel to the lowest child's bottom plus 10 px, e.g. a child at Top 300
                // with Height 25 gives a 335 px panel, with the refresh button 10 px below it.
                int t = 0;
                foreach (Control c in pnlFilter.Controls)
                {
                    t = Math.Max(t, c.Top + c.Height);
                }
                pnlFilter.Height = t + 10;
                btnRefresh.Top = pnlFilter.Top + pnlFilter.Height + 10;
            }
            // Passing true means a SQL-mode report is not built at startup while any required
            // parameter is empty.
            ShowReport(true);
        }

        /// <summary>
        /// Column names here must match the XML elements stored in PARAMS, and CreateParamControl
        /// reads these same names.
        /// </summary>
        internal static DataTable CreateTable()
        {
            return new DataTable("Table")
                {
                    Columns = 
                    {
                        {"NAME", typeof(string)},
                        {"NOTE", typeof(string)},
                        {"CONTROL", typeof(string)},
                        {"TABLE", typeof(string)},
                        {"MUSTINPUT", typeof(bool)}
                    }
                };
        }

        /// <summary>
        /// Returns null when CLASSNAME is empty or the resolved object does not implement
        /// INo1Report.
        /// </summary>
        internal static INo1Report GetReportCodeRunner(SREPORTRow row)
        {
            if (row.CLASSNAME.Length > 0)
            {
                object o = Config.GetCodeRunner(row.CLASSNAME);
                if (o is INo1Report)
                {
                    return (INo1Report)o;
                }
            }
            return null;
        }

        private void CreateFilterControlsSQL()
        {
            DataTable dt = CreateTable();
            string pr = ConvertTo.StringEx(row.PARAMS);

            // An empty PARAMS leaves the table with no rows, so no parameter controls are created.
            if (pr.Length > 0)
            {
                StringReader sr = new StringReader(pr);
                dt.ReadXml(sr);
            }

            codeRunner = GetReportCodeRunner(row);

            //create controls
            MiraRix.IsCreatingReport = true;

            // Also clears pnlFilter before adding the new controls.
            lstControls = CreateParamControl(row.ID, pnlFilter, dt, codeRunner);

            MiraRix.IsCreatingReport = false;

            // The hook object receives the controls keyed by parameter NAME.
            if (codeRunner != null)
                codeRunner.lstControls = GetControls(lstControls);

            DateTime now = Config.Db.DbDate;

            int h = 0;
            // Each control redraws the report on edit; the loop also finds the lowest control
            // bottom for panel sizing.
            foreach (DataRow rFilter in lstControls.Keys)
            {
                INo1Control ctrl = lstControls[rFilter];
                ctrl.OnEditValueChanged += new No1ControlChangedHandler(child_OnEditValueChanged);
                h = Math.Max(h, (ctrl as Control).Top + (ctrl as Control).Height);
            }

            pnlFilter.Height = h + 10;
            btnRefresh.Top = pnlFilter.Top + pnlFilter.Height + 10;
        }


        private void child_OnEditValueChanged(object sender, object value)
        {
            // True keeps the required-parameter check for edit-triggered redraws.
            ShowReport(true);
        }

        private void ShowReport(bool exitIfEmpty)
        {
            // lstControls is null outside SQL mode, so this check is skipped there.
            if (exitIfEmpty && lstControls != null)
            {
                foreach (DataRow rFlter in lstControls.Keys)
                {
                    INo1Control ctrl = lstControls[rFlter];
                    if (ConvertTo.Bool(rFlter["MUSTINPUT"]) && ctrl.IsEmpty)
                        return;
                }
            }

            // Uses the last template; when it is empty, a template is looked up by report ID, with
            // single quotes doubled for the SQL literal.
            string templateID = row.LASTTEMPLATEID;

            if (templateID.Length == 0)
            {
                templateID = Config.Db.GetFirstFieldString("SELECT ID FROM SREPORTTEMPLATE WHERE SREPORTID = '" + (row.ID ?? "").Replace("'", "''") + "'");
            }


            // Without any template there is nothing to render.
            if (templateID.Length == 0) return;

            Report rep = null;
            if (row.SQLMODE == 30)
            {
                rep = ReportRunner.ShowReportBySql(row, templateID, lstControls, codeRunner);
            }
            else
            {
                //load data
                DataSet ds = null;
                string strSort = "";
                // LoadData raises CustomLoadData, where the filter manager writes its current
                // values into the load arguments.
                masterLoader.LoadData();
                if (masterLoader.reportSortBy != null)
                {
                    // Only the first sort column is used, prefixed with the first table, e.g.
                    // "CODE" becomes "[Table0.CODE]".
                    strSort = "[Table0." + masterLoader.reportSortBy[0] + "]";
                }

                ds = masterLoader.DataSet;

                rep = ViewPlayer.GetReportByTemplate(templateID, ds, row.NAME, manager.GetParamStr(), strSort);
            }

            if (rep == null) return;

            // Rendering errors are shown to the user, with message and stack trace, instead of
            // propagating.
            try
            {
                rep.Preview = previewControl;
                rep.Prepare();
                rep.ShowPrepared();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi hiển thị báo cáo!" + System.Environment.NewLine + ex.Message + System.Environment.NewLine + ex.StackTrace, "Lỗi", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        private void PreLoad()
        {
            // Creates the loader only once, so repeated calls do not add duplicate CustomLoadData
            // handlers.
            if (masterLoader == null)
            {
                masterLoader = new ViewLoader(row.MASTERVIEW, null, false, false);
                masterLoader.CustomLoadData += new CustomLoadDataHandler(masterLoader_CustomLoadData);
            }
        }

        private void masterLoader_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            if (manager != null)
            {
                manager.PutTo(e);
            }
        }

        private void LoadFilter(bool vertical)
        {
            // Records whether the manager existed before the call, so the change handler is
            // attached only when this call created it.
            bool need = manager == null;
            TreeGridMgTs.CreateFilterControls(row.FILTERCONFIG, out dtFilter, ref manager, ref pnlFilter, masterLoader.dicCols);
            if (need)
            {
                manager.OnEditValueChanged += new No1ControlChangedHandler(manager_OnEditValueChanged);
            }
            

            // EndInit runs on every call, after the controls are created.
            manager.EndInit();
        }

        void manager_OnEditValueChanged(object sender, object value)
        {
            // False skips the required-parameter check for filter-manager edits.
            ShowReport(false);
        }

        /// <summary>
        /// Duplicate NAME values in the definitions would make Dictionary.Add throw.
        /// </summary>
        internal static Dictionary<string, INo1Control> GetControls(Dictionary<DataRow, INo1Control> lstControls)
        {
            Dictionary<string, INo1Control> result = new Dictionary<string, INo1Control>();
            foreach (DataRow row in lstControls.Keys) result.Add(row["NAME"].ToString(), lstControls[row]);
            return result;
        }

        /// <summary>
        /// Creates one control per definition row of a known CONTROL type; unknown types and LOOKUP
        /// rows without TABLE are skipped and take no layout slot.
        /// </summary>
        internal static Dictionary<DataRow, INo1Control> CreateParamControl(string ReportID, Control parent, DataTable dt, INo1Report codeRunner)
        {
            MiraRix.IsCreatingReport = true;
            //INITIAL VARIABLES
            Dictionary<DataRow, INo1Control> result = new Dictionary<DataRow, INo1Control>();
            parent.Controls.Clear();
            int subPad = 10;
            int ctrlPad = 0;
            int ctrlH = 25;
            // Each slot is 2*subPad + ctrlH + cellPad = 85 px tall.
            int cellPad = 40;

            DateTime now = MiraRix.GetSystemDate();
            foreach (DataRow row in dt.Rows)
            {
                string name = row["NAME"].ToString();
                string note = row["NOTE"].ToString();
                string ctrl = row["CONTROL"].ToString();
                string tableName = row["TABLE"].ToString();
                bool mustInput = ConvertTo.Bool(row["MUSTINPUT"]);
                //create control

                INo1Control ic = null;
                switch (ctrl)
                {
                case "DECIMAL":
                case "INT":
                    // The hook runs before the defaults below, so @YEAR and @MONTH values set here
                    // replace any value the hook assigned.
                    TSNumericUpDown snd = new TSNumericUpDown();
                    if (codeRunner != null)
                        codeRunner.OnCreatingParamControl(name, snd);
                    ic = snd; 
                    // Name match is case-insensitive here; the separator is turned off so a year
                    // displays as plain digits.
                    if (name.ToUpper() == "@YEAR")
                    {
                        snd.EditValue = DateTime.Today.Year;
                        (snd.txt as NumericUpDown).ThousandsSeparator = false;
                    }
                    if (name.ToUpper() == "@MONTH")
                    {
                        snd.EditValue = DateTime.Today.Month;
                        (snd.txt as NumericUpDown).ThousandsSeparator = false;
                    }
                    break;                    
                case "CHECKBOX":
                    TSCheckBox sch = new TSCheckBox();
                    if (codeRunner != null)
                        codeRunner.OnCreatingParamControl(name, sch);
                    sch.Text = note;
                    sch.AutoSize = true;
                    ic = sch;
                    break;
                case "DATE":
                case "DATETIME":
                    TSDatePicker tsd = new TSDatePicker();
                    if (codeRunner != null)
                        codeRunner.OnCreatingParamControl(name, tsd);
                    // These names match case-sensitively. FromDate is the first day of the current
                    // month: on day 17, AddDays(1 - 17) moves back 16 days to day 1.
                    if (name == "@FromDate") tsd.EditValue = now.AddDays(1 - now.Day);
                    else if (name == "@ToDate") tsd.EditValue = now;
                    ic = tsd;
                    tsd.ShowTime = ctrl == "DATETIME";
                    break;
                case "TEXT":
                    // TEXT controls are not passed to OnCreatingParamControl, only to
                    // OnCreatedParamControl below.
                    TSTextBox tst = new TSTextBox();
                    ic = tst;
                    break;
                case "LOOKUP":
                    if (tableName.Length > 0)
                    {
                        STABLEDESCRow r = Config.GetTableDesc(tableName);
                        TSLookupEdit sle = new TSLookupEdit();
                        if (codeRunner != null)
                            codeRunner.OnCreatingParamControl(name, sle);
                        sle.ShowManagementMenuItem = false;
                        sle.Table = tableName;
                        ic = sle;
                    }
                    break;
                }
                //created control-------------------------------------------

                if (ic != null)
                {
                    if (codeRunner != null)
                        codeRunner.OnCreatedParamControl(name, ic);
                    //create label
                    TSLabel sl = new TSLabel();
                    sl.Text = note.ToUpper();
                    sl.BackColor = Color.Transparent;
                    // A checkbox shows the note as its own text, so its label is created but never
                    // added to the panel.
                    if (ctrl != "CHECKBOX")
                    {
                        parent.Controls.Add(sl);                        
                        sl.DoAutoSize();
                    }

                    //------------------------------------------
                    int top = subPad + ctrlPad * (2 * subPad + ctrlH + cellPad);
                    sl.Location = new Point(subPad, top);
                    Control c = ic as Control;
                    // Required inputs get a light cyan background.
                    if (mustInput)
                        ic.SetBackColor(Color.FromArgb(225, 255, 255));
                    // The control fills the panel width minus 20 px and stretches with it through
                    // the anchor.
                    c.Width = parent.Width - 20;
                    top = top + subPad + ctrlH;
                    c.Location = new Point(subPad, top);
                    c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // The label travels with the control through Tag.
                    c.Tag = sl;
                    parent.Controls.Add(c);
                    //------------------------------------------
                    ctrlPad++;

                    // Keyed by the definition row so ShowReport can read MUSTINPUT for each
                    // control.
                    result.Add(row, ic);
                }

            }
            MiraRix.IsCreatingReport = false;
            return result;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Toggles the panel and refresh button. When the panel is shown the preview starts at
            // the title's left edge, otherwise at the panel's, and it extends to 5 px from the
            // form's right edge.
            btnFilter.Hot = !btnFilter.Hot;
            pnlFilter.Visible = btnFilter.Hot;
            btnRefresh.Visible = btnFilter.Hot;
            previewControl.Left = btnFilter.Hot ? lblTieuDe.Left :pnlFilter.Left;
            previewControl.Width = this.Width - previewControl.Left - 5;
        }

        private void ReportViewer_Load(object sender, EventArgs e)
        {
            // Fits the preview to page width once the form loads.
            this.previewControl.ZoomPageWidth();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A manual refresh passes false, so it renders even when required parameters are
            // empty.
            ShowReport(false);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless maximized form: filter toggle and panel on the left, title and
        /// preview on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.btnRefresh = new TSButton();
            this.btnFilter = new TSButton();
            this.previewControl = new FastReport.Preview.PreviewControl();
            this.lblTieuDe = new TSLabel();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Location = new System.Drawing.Point(4, 62);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(286, 314);
            this.pnlFilter.TabIndex = 61;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.btnRefresh.BorderColor = System.Drawing.Color.White;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.HasBorder = false;
            this.btnRefresh.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.btnRefresh.Icon = null;
            this.btnRefresh.Image = null;
            this.btnRefresh.ImageMode = false;
            this.btnRefresh.Location = new System.Drawing.Point(4, 382);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ParentColor = System.Drawing.Color.Transparent;
            this.btnRefresh.Size = new System.Drawing.Size(286, 51);
            this.btnRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnRefresh.TabIndex = 63;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "TẢI DỮ LIỆU";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.Color.FromArgb(84, 135, 162);
            this.btnFilter.BorderColor = System.Drawing.Color.White;
            this.btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilter.Flat = true;
            this.btnFilter.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnFilter.ForeColor = System.Drawing.Color.White;
            this.btnFilter.HasBorder = false;
            this.btnFilter.Hot = true;
            this.btnFilter.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.btnFilter.Icon = null;
            this.btnFilter.Image = null;
            this.btnFilter.ImageMode = false;
            this.btnFilter.Location = new System.Drawing.Point(4, 4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.ParentColor = System.Drawing.Color.Transparent;
            this.btnFilter.Size = new System.Drawing.Size(286, 51);
            this.btnFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnFilter.TabIndex = 62;
            this.btnFilter.TabStop = false;
            this.btnFilter.Text = "LỌC  THAM SỐ";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // previewControl
            // 
            this.previewControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.previewControl.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.previewControl.Buttons = FastReport.PreviewButtons.All;
            this.previewControl.Font = new System.Drawing.Font("Tahoma", 8F);
            this.previewControl.Location = new System.Drawing.Point(296, 62);
            this.previewControl.Name = "previewControl";
            this.previewControl.Size = new System.Drawing.Size(721, 699);
            this.previewControl.StatusbarVisible = false;
            this.previewControl.TabIndex = 60;
            this.previewControl.ToolbarVisible = false;
            this.previewControl.TouchToolbar = true;
            this.previewControl.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(84, 135, 162);
            this.lblTieuDe.BorderColor = System.Drawing.Color.White;
            this.lblTieuDe.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.White;
            this.lblTieuDe.Location = new System.Drawing.Point(296, 4);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.ParentColor = System.Drawing.Color.Transparent;
            this.lblTieuDe.Round = true;
            this.lblTieuDe.Size = new System.Drawing.Size(724, 51);
            this.lblTieuDe.TabIndex = 59;
            this.lblTieuDe.Text = "BÁO CÁO TỔNG HỢP BÁN HÀNG";
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(11, 65, 85);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.previewControl);
            this.Controls.Add(this.lblTieuDe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReportViewer";
            this.Text = "ReportViewer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportViewer_Load);
            this.ResumeLayout(false);
        }

        private TSLabel lblTieuDe;
        private FastReport.Preview.PreviewControl previewControl;
        private System.Windows.Forms.Panel pnlFilter;
        private TSButton btnFilter;
        private TSButton btnRefresh;
    }

}
