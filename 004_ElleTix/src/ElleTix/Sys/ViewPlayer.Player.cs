using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;
using FastReport.Preview;
using PlayerEnums;

namespace ElleTix.Sys
{
    /// <summary>
    /// The report tab that the menu opens (XEM_REPORT: the prepared pages, XEM_REPORT_MOI and the BÁO CÁO menu: the
    /// report player's list): the report's parameters on the left, the report on the right.
    /// </summary>
    public partial class ViewPlayer
    {
        /// <summary>The SREPORT row shown.</summary>
        private SREPORTRow reportRow;
        /// <summary>The report's own code (its CLASSNAME), or null.</summary>
        private INo1Report report;
        /// <summary>True: the report player's list (pageBaoCaoMoi); false: the prepared pages (pageBaoCao).</summary>
        private bool isRendering;
        /// <summary>Parameter values given by the caller, by parameter name (a date range by NAME_FROM and NAME_TO).</summary>
        private Dictionary<string, object> parameterValues;
        private Dictionary<DataRow, INo1Control> controlsByRow;
        private FilterManager filterManager;
        private DataTable dataTable;
        private bool isLoading;
        private ReportPlayer reportPlayer;
        private PreviewControl previewControl;

        public ViewPlayer(SREPORTRow reportRow, bool isRendering, Dictionary<string, object> parameters, INo1Report codeRunner)
        {
            InitializeComponent();
            this.reportRow = reportRow;
            this.isRendering = isRendering;
            parameterValues = parameters;
            report = codeRunner ?? ReportRunner.ResolveReport(reportRow);
            lblTitle.Text = (string)GetReportName(reportRow);
            byte[] image = reportRow.IMAGE32;
            if (image != null && image.Length > 0)
                ptImage.Image = Image.FromStream(new MemoryStream(image));

            reportPlayer = new ReportPlayer();
            reportPlayer.Location = new Point(0, 0);
            resizablePanel.Controls.Add(reportPlayer);
            previewControl = new PreviewControl();
            previewControl.Dock = DockStyle.Fill;
            pageBaoCao.Controls.Add(previewControl);
            kryptonNavigator1.SelectedPage = isRendering ? pageBaoCaoMoi : pageBaoCao;
            (isRendering ? pageBaoCao : pageBaoCaoMoi).Visible = false;

            // A report run on its SQL asks the parameters of its PARAMS; one on its view filters its columns.
            if (GetReportSqlMode(reportRow) == 30)
            {
                controlsByRow = ReportHelpers.ReportHelper.BuildParamControls(GetReportId(reportRow), gridPanel, ReportRunner.GetParamTable(reportRow), report, parameterValues, false, null);
                btnRefresh.Visible = true;
                btnRefresh.Dock = DockStyle.Top;
                btnRefresh.SendToBack();
                foreach (INo1Control control in controlsByRow.Values)
                    control.OnEditValueChanged += delegate { RunReport(true); };
            }
            else
            {
                InitializeViewLoader();
                BuildParameterControls(GetReportFilterOnTop(reportRow) != 30);
            }
            if (report != null && controlsByRow != null)
                report.lstControls = ReportRunner.ToNameDictionary(controlsByRow);
        }

        /// <summary>The report row shown.</summary>
        public SREPORTRow ReportRow { get { return reportRow; } }

        /// <summary>The parameter controls, by their parameter row.</summary>
        public Dictionary<DataRow, INo1Control> ParamControls { get { return controlsByRow; } }

        /// <summary>The report player (the list view) and the preview (the prepared pages).</summary>
        public ReportPlayer Player { get { return reportPlayer; } }
        public PreviewControl Preview { get { return previewControl; } }

        private void ViewPlayer_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            OnToolbarItemClick(sender, e);
            timer1.Start();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            SetControlCursor(this, GetWaitCursor());
            RunReport(true);
            SetControlCursor(this, GetDefaultCursor());
        }

        private void tsbFolder_Click(object sender, EventArgs e)
        {
            SetSplitPanel1Collapsed(splitFull, !GetToolStripButtonChecked(tsbFolder));
        }

        /// <summary>The player's rows are filtered half a second after the typing stops.</summary>
        private void txtLocDuLieu_TextChanged(object sender, EventArgs e)
        {
            SetTimerEnabled(timer2, false);
            SetTimerEnabled(timer2, true);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            SetTimerEnabled(timer2, false);
            SetReportFilter(reportPlayer, GetItemText(txtLocDuLieu));
        }

        /// <summary>Once the tab shows, the first parameter control takes the focus.</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            SetTimerEnabled(timer1, false);
            object controls = GetControlControls(gridPanel);
            for (int i = 0; i < GetArrangedCount(controls); i++)
            {
                object control = GetControlAt(controls, i);
                if (control is INo1Control)
                {
                    FocusControl(control);
                    SelectControl(control);
                    return;
                }
            }
        }

        private void tsbPrintPreview_Click(object sender, EventArgs e)
        {
            if (isRendering && reportPlayer.Report != null)
                ClearPlayer(reportPlayer);
            else if (GetPreviewControlReport(previewControl) != null)
                ((FastReport.Report)GetPreviewControlReport(previewControl)).ShowPrepared();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (isRendering && reportPlayer.Report != null)
                RefreshPlayer(reportPlayer);
            else if (GetPreviewControlReport(previewControl) != null)
                PrintPreview(previewControl);
        }

        private void singleViewButton_Click(object sender, EventArgs e)
        {
            SetPlaybackState(reportPlayer, PlayerState.Single);
            UpdateViewButtons();
        }

        private void listViewButton_Click(object sender, EventArgs e)
        {
            SetPlaybackState(reportPlayer, PlayerState.List);
            UpdateViewButtons();
        }

        private void treeViewButton_Click(object sender, EventArgs e)
        {
            SetPlaybackState(reportPlayer, PlayerState.Tree);
            UpdateViewButtons();
        }

        /// <summary>F5 loads the data, F3 goes to the filter box, Ctrl+P prints, Ctrl+Shift+P previews, F12 steps the view mode.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    btnRefresh_Click(this, EventArgs.Empty);
                    return true;
                case Keys.F3:
                    txtLocDuLieu.Focus();
                    SelectAllToolStripTextBox(txtLocDuLieu);
                    return true;
                case Keys.Control | Keys.P:
                    tsbPrint_Click(this, EventArgs.Empty);
                    return true;
                case Keys.Control | Keys.Shift | Keys.P:
                    tsbPrintPreview_Click(this, EventArgs.Empty);
                    return true;
                case Keys.F12:
                    SetPlaybackState(reportPlayer, (PlayerState)(((int)GetPlayerState(reportPlayer) + 1) % 3));
                    UpdateViewButtons();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The auto test: every parameter gets a random value and the report is run.</summary>
        public void DoAutoTest()
        {
            try
            {
                if (controlsByRow != null)
                    foreach (INo1Control control in controlsByRow.Values)
                        control.InputRandomData();
                RunReport(false);
                WriteTestLog("OK", false);
            }
            catch (Exception ex)
            {
                WriteTestLog("Lỗi báo cáo '" + GetReportName(reportRow) + "': " + ex.Message, true);
            }
        }

        /// <summary>
        /// Formats a generated cell after its column (a row of the template's column setup, ID and DATAFIELD): the
        /// SCOLUMN's FORMAT, else numbers with the decimal places configured for the field (n0 for whole numbers)
        /// and dates as dd/MM/yyyy; numbers are right-aligned, a group heading left-aligned. Returns the SCOLUMN row.
        /// </summary>
        private static object FormatCellValue(object columnRow, object cell, bool group, object data)
        {
            SCOLUMNRow column = (SCOLUMNRow)GetColumnById(GetDataRowValue(columnRow, "ID").ToString());
            string field = GetDataRowValue(columnRow, "DATAFIELD").ToString();
            DataColumn dataColumn = data == null ? null : (DataColumn)GetColumnByName(GetDataColumns(data), field);
            Type type = dataColumn == null ? typeof(string) : GetColumnDataType(dataColumn);
            string format = column == null || column.FORMAT == null ? "" : column.FORMAT;
            bool number = type == typeof(decimal) || type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(long) || type == typeof(short);
            if (format.Length == 0 && number)
            {
                int places = MiraRix.GetDecimalPlaces(field);
                format = "n" + (places >= 0 ? places : type == typeof(int) || type == typeof(long) || type == typeof(short) ? 0 : 2);
            }
            else if (format.Length == 0 && type == typeof(DateTime))
                format = "dd/MM/yyyy";
            if (format.Length > 0)
            {
                FastReport.Format.CustomFormat custom = new FastReport.Format.CustomFormat();
                SetCustomFormat(custom, format);
                SetTextFormat(cell, custom);
            }
            if (group)
                SetHorzAlign(cell, FastReport.HorzAlign.Left);
            else if (number)
                SetHorzAlign(cell, FastReport.HorzAlign.Right);
            return column;
        }

        internal static object GetFont(object settings, object prefix) { return BuildReportFont(settings, prefix); }

        internal static void SetControlCursor(object control, object cursor) => ((Control)control).Cursor = (Cursor)cursor;
    }

    /// <summary>
    /// The panel that holds the report player: the player is as wide as the panel, and never narrower than the
    /// panel's AutoScrollMinSize (the report's paper width); a longer report scrolls.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            DoubleBuffered = true;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control child in Controls)
                child.SetBounds(0, 0, Math.Max(ClientSize.Width, AutoScrollMinSize.Width), ClientSize.Height);
        }
    }
}
