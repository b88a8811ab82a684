/*
 * Builds a FastReport report for a report-template id and a DataSet. When the template row's
 * auto-generation value equals 30, the layout bytes come from a linked template row, along with a
 * style table. Otherwise they come straight from the template row. The bytes are loaded, the
 * DataSet is registered with its first table renamed Table0, and in the 30 case the first page's
 * header, data and group bands are rebuilt from per-column configuration rows and the first style
 * row. Each band's contents come from InvokeReportBuilder, called with a section prefix such as
 * COLUMN, GROUPHEADER1 or TOTAL, and ApplyBinding runs last with the title and parameter strings.
 */
using System.Data;
using System.Windows.Forms;
using FastReport;
using ElleTix.Designer;
using ElleTix.Sys.Properties;
using Match = System.Text.RegularExpressions.Match;
using Point = System.Drawing.Point;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using FastReport.Preview;
using System.IO;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
#pragma warning restore 1591

#region GetReport

        /// <summary>
        /// lay Bao cao theo Template Id 
        /// </summary>
        /// <param name="SREPORTTEMPLATEID"></param>
        /// <param name="ds"></param>
        /// <param name="tieuDeBaoCao"></param>
        /// <param name="thamSoBaoCao"></param>
        /// <param name="sort"></param>
        /// <returns></returns>         
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static FastReport.Report GetReportByTemplate(string SREPORTTEMPLATEID, DataSet ds, string tieuDeBaoCao, string thamSoBaoCao, string sort)
        {
            var rowSREPORTTEMPLATE = new DbMapping.SREPORTTEMPLATERow(SREPORTTEMPLATEID);
            var report = new Report();
            byte[] template = null;
            DataTable dtStyle = null;

            // With the value 30, the stored layout supplies only the page, its margins and any
            // summary band; the other bands are rebuilt further down.
            if (GetAutoGenReport(rowSREPORTTEMPLATE) == 30)
            {
                var rowTemplate = new DbMapping.STEMPLATERow((string)GetTemplateId(rowSREPORTTEMPLATE));
                template = (byte[])GetTemplate(rowTemplate);
                // The style table is filled from the template's style query; its first row later
                // supplies every band height and back color used below.
                dtStyle = (DataTable)GetDataContext();
                FillDataTable(GetTemplateStyle(rowTemplate), dtStyle);
                if (dtStyle.Rows.Count == 0)
                {
                    DisposeItem(dtStyle);
                }
            }
            else
            {
                template = (byte[])GetReportTemplate(rowSREPORTTEMPLATE);
            }

            if (template != null)
            {
                // The bytes are copied into a memory stream and rewound to the start before Load,
                // since Load reads from the current position; a null template leaves the report
                // unloaded.
                var ms = new MemoryStream();
                ms.Write(template, 0, template.Length);
                ms.Seek(0L, SeekOrigin.Begin);
                report.Load(ms);
            }

            // The rename comes before registration because the generated data band and both group
            // conditions refer to the data source Table0.
            ds.Tables[0].TableName = "Table0";
            report.RegisterData(ds);

            // Each registered table's data source is enabled by name; if the lookup throws for a
            // table, that table is skipped and the loop continues.
            foreach (DataTable table in ds.Tables)
            {
                try
                {
                    report.GetDataSource(table.TableName).Enabled = true;
                }
                catch
                {
                }
            }

            if (GetAutoGenReport(rowSREPORTTEMPLATE) == 30)
            {
                var styleRow = dtStyle.Rows[0];

                var dt = new DataTable();
                FillDataTable(GetTemplateConfig(rowSREPORTTEMPLATE), dt);

                // The loop walks backward so RemoveAt does not shift rows not yet visited. A
                // column is dropped only when it exists, has a non-empty enable-config id and that
                // config is not enabled; columns without a config id stay.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var columnId = dt.Rows[i]["ID"].ToString();
                    var rowSCOLUMN = (DbMapping.SCOLUMNRow)GetColumnById(columnId);
                    if (rowSCOLUMN != null
                        && GetStringLength(GetEnableConfigId(rowSCOLUMN)) > 0
                        && !IsEnabledByConfig(GetEnableConfigId(rowSCOLUMN)))
                    {
                        dt.Rows.RemoveAt(i);
                    }
                }

                // Group-1 columns are sorted by SUMINDEX, and only the first one sets the group
                // condition.
                var rowGroup1 = dt.Select("NHOM1=30", "SUMINDEX");

                var rowGroup2 = dt.Select("NHOM2=30");

                // Visible columns that belong to neither group, in INDEX order, are the column set
                // used for the header, the footers, the data cells and the totals.
                var rowSummary = dt.Select("NHOM2=0 AND NHOM1 = 0 AND HIENTHI = 30", "INDEX");

                // Whether any total column is visible decides if a total section is built at all.
                var rowTong = dt.Select("TONGCONG = 30 AND HIENTHI = 30", "INDEX");

                // Only the first page is rebuilt; with no pages the configuration is read but no
                // bands are added.
                if (report.Pages.Count > 0)
                {
                    var page = report.Pages[0] as ReportPage;

                    ReportSummaryBand summary = null;

                    // Iterating from the end keeps the indices of unvisited objects valid as bands
                    // are removed. Summary bands stay, and if several exist, the one at the lowest
                    // index is kept in summary because it is seen last.
                    for (int i = GetItemCount(GetAllObjects(page)) - 1; i >= 0; i--)
                    {
                        var obj = GetObjectAt(GetAllObjects(page), i);
                        if (obj is PageHeaderBand || obj is DataBand || obj is GroupFooterBand || obj is GroupHeaderBand)
                        {
                            RemoveItemAt(GetAllObjects(page), i);
                        }

                        if (obj is ReportSummaryBand)
                        {
                            summary = (ReportSummaryBand)obj;
                        }
                    }

                    // Units.Centimeters converts the centimeter values from the style row into
                    // report units.
                    float dvcm = FastReport.Utils.Units.Centimeters;

                    DataBand band = new DataBand();
                    {
                        var height = ToFloat(styleRow["DATAHEIGHT"]);
                        band.Height = height * dvcm;
                        band.CanGrow = true;
                        band.DataSource = report.GetDataSource("Table0");
                        AddPageChild(page, band);
                        band.CreateUniqueName();
                    }

                    // An empty sort adds nothing; otherwise the whole string is one ascending sort
                    // expression, so sort must not be null.
                    if (sort.Length > 0)
                    {
                        band.Sort.Add(new Sort(sort, false));
                    }

                    PageHeaderBand pageHeader = new PageHeaderBand();
                    {
                        pageHeader.CanGrow = true;
                        var height = ToFloat(styleRow["COLUMNHEIGHT"]);
                        pageHeader.Height = height * dvcm;
                        AddPageChild(page, pageHeader);
                        pageHeader.CreateUniqueName();
                    }

                    // The printable width is the paper width minus both margins, divided by 10 and
                    // less 0.5; for example 210, 10 and 10 give 18.5.
                    float width = (page.PaperWidth - page.RightMargin - page.LeftMargin) / 10f - 0.5f;

                    // The page header gets captions for the ungrouped columns; the returned table
                    // is replaced section by section and is used only to set fill colors.
                    var tableObject = (TableObject)InvokeReportBuilder(report, pageHeader, width, "", rowSummary, band, styleRow, "COLUMN", ds.Tables[0]);

                    // Group 2 is checked only inside this branch, so group-2 columns without any
                    // group-1 column produce no grouping.
                    if (rowGroup1.Length > 0)
                    {
                        GroupHeaderBand groupHeader1 = new GroupHeaderBand();
                        groupHeader1.CanGrow = true;
                        groupHeader1.Height = ToFloat(styleRow["GROUPHEADER1HEIGHT"]) * dvcm;
                        groupHeader1.Data = band;
                        SetGroupIndex(groupHeader1, 0);
                        AddPageChild(page, groupHeader1);
                        groupHeader1.CreateUniqueName();
                        // The condition uses the DATAFIELD of the first group-1 row, prefixed with
                        // Table0.
                        groupHeader1.Condition = "Table0." + rowGroup1[0]["DATAFIELD"].ToString();
                        tableObject = (TableObject)InvokeReportBuilder(report, groupHeader1, width, "", rowGroup1, band, styleRow, "GROUPHEADER1", ds.Tables[0]);

                        var rowNhom1 = dt.Select("TONGNHOM1 = 30 AND HIENTHI = 30", "INDEX");

                        if (rowNhom1.Length > 0)
                        {
                            var groupFooter1 = new GroupFooterBand();
                            groupFooter1.CanGrow = true;
                            groupFooter1.Height = ToFloat(styleRow["GROUPFOOTER1HEIGHT"]) * dvcm;
                            groupHeader1.GroupFooter = groupFooter1;
                            AddPageChild(page, groupFooter1);
                            groupFooter1.CreateUniqueName();
                            // Group footers reuse the ungrouped column set, passing the level
                            // marker "1" or "2" to the builder, and take their back color from the
                            // style row.
                            tableObject = (TableObject)InvokeReportBuilder(report, groupFooter1, width, "1", rowSummary, band, styleRow, "GROUPFOOTER1", ds.Tables[0]);
                            SetFillColor(tableObject, ColorFromArgb(ToInt(styleRow["GROUPFOOTER1BACKCOLOR"])));
                        }

                        if (rowGroup2.Length > 0)
                        {
                            GroupHeaderBand groupHeader2 = new GroupHeaderBand();
                            groupHeader2.CanGrow = true;
                            groupHeader2.Height = ToFloat(styleRow["GROUPHEADER2HEIGHT"]) * dvcm;
                            groupHeader2.Data = band;
                            SetGroupIndex(groupHeader2, 1);
                            // The second header is added as a child of the first header, which
                            // makes it the inner grouping level; its footer is still added to the
                            // page like the others.
                            AddBandChild(groupHeader1, groupHeader2);
                            groupHeader2.CreateUniqueName();
                            groupHeader2.Condition = "Table0." + rowGroup2[0]["DATAFIELD"].ToString();
                            tableObject = (TableObject)InvokeReportBuilder(report, groupHeader2, width, "", rowGroup2, band, styleRow, "GROUPHEADER2", ds.Tables[0]);
                            SetFillColor(tableObject, ColorFromArgb(ToInt(styleRow["GROUPHEADER2BACKCOLOR"])));

                            var rowNhom2 = dt.Select("TONGNHOM2 = 30 AND HIENTHI = 30", "INDEX");

                            if (rowNhom2.Length > 0)
                            {
                                var groupFooter2 = new GroupFooterBand();
                                groupFooter2.CanGrow = true;
                                groupFooter2.Height = ToFloat(styleRow["GROUPFOOTER2HEIGHT"]) * dvcm;
                                groupHeader2.GroupFooter = groupFooter2;
                                AddPageChild(page, groupFooter2);
                                groupFooter2.CreateUniqueName();
                                tableObject = (TableObject)InvokeReportBuilder(report, groupFooter2, width, "2", rowSummary, band, styleRow, "GROUPFOOTER2", ds.Tables[0]);
                                SetFillColor(tableObject, ColorFromArgb(ToInt(styleRow["GROUPFOOTER2BACKCOLOR"])));
                            }
                        }
                    }

                    // The data band's cells are built after all group bands, from the same
                    // ungrouped column set.
                    InvokeReportBuilder(report, band, width, "", rowSummary, band, styleRow, "DATA", ds.Tables[0]);

                    if (rowTong.Length > 0)
                    {
                        if (summary != null)
                        {
                            // An existing summary band keeps its objects, but they move down by
                            // TOTALHEIGHT so the generated totals table fits above them.
                            float totalHeight = ToFloat(styleRow["TOTALHEIGHT"]) * dvcm;
                            foreach (object obj in summary.ChildObjects)
                            {
                                var component = obj as ReportComponentBase;
                                if (component != null)
                                {
                                    component.Top = component.Top + totalHeight;
                                }
                            }
                        }
                        else
                        {
                            // With no summary band in the layout, a new one is created to hold the
                            // totals.
                            summary = new ReportSummaryBand();
                            AddPageChild(page, summary);
                        }

                        tableObject = (TableObject)InvokeReportBuilder(report, summary, width, "", rowSummary, band, styleRow, "TOTAL", ds.Tables[0]);
                    }
                }
            }

            // Title and parameter binding runs for both template sources, after any layout
            // rebuild.
            ApplyBinding(report, tieuDeBaoCao, thamSoBaoCao);
            return report;
        }

#endregion

    }
}
