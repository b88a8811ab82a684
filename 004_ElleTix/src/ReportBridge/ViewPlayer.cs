/*
 * Builds a FastReport report from a stored template row and a DataSet. The template bytes are
 * loaded, the DataSet's tables are registered, and a plain report is returned unless the template
 * row's auto-generation value is 30, a style row exists and the report has a page. In that case
 * page 0's header, data and group bands are replaced by generated ones: a data band, a page
 * header, up to two nested group levels with optional footers, and a summary, each laid out by
 * InvokeDynamic from filtered rows of the column configuration. Every return path calls
 * InvokeTarget first, passing the title and parameter strings.
 */
using DbMapping;
using FastReport;
using FastReport.Table;
using FastReport.Utils;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class ViewPlayer : UserControl, ITestingSupport
    {
        public static FastReport.Report GetReportByTemplate(string SREPORTTEMPLATEID, DataSet ds, string tieuDeBaoCao, string thamSoBaoCao, string sort)
        {
            // lay mau bao cao
            SREPORTTEMPLATERow row1 = new SREPORTTEMPLATERow(SREPORTTEMPLATEID);
            FastReport.Report result = new FastReport.Report();
            byte[] template = null;
            DataTable styleTable = null;
            // Only this branch fills styleTable, so a non-null styleTable later also implies this
            // branch was taken.
            if (GetAutoGenReport(row1) == 30)
            {
                STEMPLATERow row2 = new STEMPLATERow((string)GetTemplateId(row1));
                template = (byte[])GetTemplateData(row2);
                styleTable = (DataTable)GetDefaultContext();
                FillDataTable(GetTemplateStyle(row2), styleTable);
                // An empty style table is released and set to null, which sends the method down
                // the plain-report path at the check below.
                if (styleTable.Rows.Count == 0)
                {
                    ReleaseResource(styleTable);
                    styleTable = null;
                }
            }
            else
            {
                template = (byte[])GetReportTemplate(row1);
            }

            if (template != null)
            {
                // Load reads from the stream's current position, so the stream is rewound after
                // the bytes are written.
                MemoryStream stream = new MemoryStream();
                stream.Write(template, 0, template.Length);
                stream.Seek(0L, SeekOrigin.Begin);
                result.Load(stream);
            }

            // The first table is renamed so that generated bands can bind to "Table0" and build
            // group conditions as "Table0.<field>".
            ds.Tables[0].TableName = "Table0";
            result.RegisterData(ds);
            foreach (DataTable db in ds.Tables)
            {
                try
                {
                    // A table that has no matching data source makes this call fail; the exception
                    // is swallowed so the remaining tables are still enabled.
                    result.GetDataSource(db.TableName).Enabled = true;
                }
                catch
                {
                }
            }

            if (GetAutoGenReport(row1) != 30 || styleTable == null)
            {
                InvokeTarget(result, tieuDeBaoCao, thamSoBaoCao);
                return result;
            }

            // The template style returned at least one row, since an empty style table returned
            // above.
            DataRow settingRow = styleTable.Rows[0];
            DataTable columns = (DataTable)GetSharedParameters();
            FillDataTable(GetTemplateConfig(row1), columns);
            // Walks backwards so RemoveAt does not shift rows that are still to be visited. A row
            // is kept when its column is unknown, has no enable-config id, or that id is enabled;
            // all other rows are removed.
            for (int i = columns.Rows.Count - 1; i >= 0; i--)
            {
                string columnId = columns.Rows[i]["ID"].ToString();
                SCOLUMNRow column = (SCOLUMNRow)GetColumnById(columnId);
                if (column == null
                    || GetStringLength(GetEnableConfigId(column)) <= 0
                    || IsEnabledByConfigId(GetEnableConfigId(column)))
                {
                    continue;
                }
                columns.Rows.RemoveAt(i);
            }

            // v2 drives group level 1 ordered by SUMINDEX, v4 group level 2, v3 the ungrouped
            // visible columns ordered by INDEX, and ddd the visible columns that feed the summary.
            DataRow[] v2 = columns.Select("NHOM1=30", "SUMINDEX");
            DataRow[] v4 = columns.Select("NHOM2=30");
            DataRow[] v3 = columns.Select("NHOM2=0 AND NHOM1 = 0 AND HIENTHI = 30", "INDEX");
            DataRow[] ddd = columns.Select("TONGCONG = 30 AND HIENTHI = 30", "INDEX");

            if (result.Pages.Count <= 0)
            {
                InvokeTarget(result, tieuDeBaoCao, thamSoBaoCao);
                return result;
            }

            var t = result.Pages[0] as FastReport.ReportPage;
            ReportSummaryBand summary = null;
            // Reverse order keeps indexes valid while bands are removed. A ReportSummaryBand is
            // not removed; it is remembered so totals can be added to it.
            for (int i = GetItemCount(GetAllObjects(t)) - 1; i >= 0; i--)
            {
                object obj = GetObjectAt(GetAllObjects(t), i);
                if (obj is PageHeaderBand || obj is DataBand || obj is GroupFooterBand || obj is GroupHeaderBand)
                {
                    RemoveItemAt(GetAllObjects(t), i);
                }
                if (obj is ReportSummaryBand)
                {
                    summary = (ReportSummaryBand)obj;
                }
            }

            var unit = Units.Centimeters;
            DataTable firstTable = ds.Tables[0];

            var banddat = new DataBand();
            // Heights in the style row are in centimetres and are multiplied by Units.Centimeters
            // to convert them to report units.
            banddat.Height = ToFloat(settingRow["DATAHEIGHT"]) * unit;
            banddat.CanGrow = true;
            banddat.DataSource = result.GetDataSource("Table0");
            AddPageChild(t, banddat);
            ApplyUniqueName(banddat);
            if (GetStringLength(sort) > 0)
            {
                // The sort expression is added with descending set to false, so rows are sorted
                // ascending.
                banddat.Sort.Add(new Sort(sort, false));
            }

            var pagehead = new PageHeaderBand();
            pagehead.CanGrow = true;
            pagehead.Height = ToFloat(settingRow["COLUMNHEIGHT"]) * unit;
            AddPageChild(t, pagehead);
            ApplyUniqueName(pagehead);

            // The printable width is converted from millimetres to centimetres, less 0.5; for
            // example, a 210 mm page with 10 mm margins gives (210-10-10)/10-0.5 = 18.5.
            float width = (t.PaperWidth - t.RightMargin - t.LeftMargin) / 10f - 0.5f;
            InvokeDynamic(result, pagehead, width, "", v3, banddat, settingRow, "COLUMN", firstTable);

            //Xử lý group
            // xu ly group1
            if (v2.Length > 0)
            {
                GroupHeaderBand SREPORTGROUP1 = new GroupHeaderBand();
                SREPORTGROUP1.CanGrow = true;
                SREPORTGROUP1.Height = ToFloat(settingRow["GROUPHEADER1HEIGHT"]) * unit;
                SREPORTGROUP1.Data = banddat;
                SetGroupIndex(SREPORTGROUP1, 0);
                AddPageChild(t, SREPORTGROUP1);
                ApplyUniqueName(SREPORTGROUP1);
                // Only the first group-1 column defines the grouping condition; all v2 rows are
                // still passed to InvokeDynamic for layout.
                SREPORTGROUP1.Condition = "Table0." + v2[0]["DATAFIELD"].ToString();
                InvokeDynamic(result, SREPORTGROUP1, width, "", v2, banddat, settingRow, "GROUPHEADER1", firstTable);

                DataRow[] total1 = columns.Select("TONGNHOM1 = 30 AND HIENTHI = 30", "INDEX");
                if (total1.Length > 0)
                {
                    GroupFooterBand SREPORTGROUPFOOT1 = new GroupFooterBand();
                    SREPORTGROUPFOOT1.CanGrow = true;
                    SREPORTGROUPFOOT1.Height = ToFloat(settingRow["GROUPFOOTER1HEIGHT"]) * unit;
                    SREPORTGROUP1.GroupFooter = SREPORTGROUPFOOT1;
                    AddPageChild(t, SREPORTGROUPFOOT1);
                    ApplyUniqueName(SREPORTGROUPFOOT1);
                    // The footer reuses the v3 columns with "1" as the level argument, and the
                    // returned object is cast to TableObject so its fill colour can be set.
                    var tb2 = (TableObject)InvokeDynamic(result, SREPORTGROUPFOOT1, width, "1", v3, banddat, settingRow, "GROUPFOOTER1", firstTable);
                    tb2.FillColor = Color.FromArgb(ToInt(settingRow["GROUPFOOTER1BACKCOLOR"]));
                }

                if (v4.Length > 0)
                {
                    GroupHeaderBand SREPORTGROUP2 = new GroupHeaderBand();
                    SREPORTGROUP2.CanGrow = true;
                    SREPORTGROUP2.Height = ToFloat(settingRow["GROUPHEADER2HEIGHT"]) * unit;
                    SREPORTGROUP2.Data = banddat;
                    SetGroupIndex(SREPORTGROUP2, 1);
                    // Group level 2 is nested inside group level 1 rather than added to the page,
                    // and it exists only when group level 1 exists.
                    AddBandChild(SREPORTGROUP1, SREPORTGROUP2);
                    ApplyUniqueName(SREPORTGROUP2);
                    SREPORTGROUP2.Condition = "Table0." + v4[0]["DATAFIELD"].ToString();
                    var tb4 = (TableObject)InvokeDynamic(result, SREPORTGROUP2, width, "", v4, banddat, settingRow, "GROUPHEADER2", firstTable);
                    tb4.FillColor = Color.FromArgb(ToInt(settingRow["GROUPHEADER2BACKCOLOR"]));

                    DataRow[] total2 = columns.Select("TONGNHOM2 = 30 AND HIENTHI = 30", "INDEX");
                    if (total2.Length > 0)
                    {
                        GroupFooterBand SREPORTGROUPFOOT2 = new GroupFooterBand();
                        SREPORTGROUPFOOT2.CanGrow = true;
                        SREPORTGROUPFOOT2.Height = ToFloat(settingRow["GROUPFOOTER2HEIGHT"]) * unit;
                        SREPORTGROUP2.GroupFooter = SREPORTGROUPFOOT2;
                        AddPageChild(t, SREPORTGROUPFOOT2);
                        ApplyUniqueName(SREPORTGROUPFOOT2);
                        // tb4 is reused here for the level-2 footer table, which is given its own
                        // back colour.
                        tb4 = (TableObject)InvokeDynamic(result, SREPORTGROUPFOOT2, width, "2", v3, banddat, settingRow, "GROUPFOOTER2", firstTable);
                        tb4.FillColor = Color.FromArgb(ToInt(settingRow["GROUPFOOTER2BACKCOLOR"]));
                    }
                }
            }

            // Data cells are generated after the groups, using the same v3 column set as the page
            // header.
            InvokeDynamic(result, banddat, width, "", v3, banddat, settingRow, "DATA", firstTable);

            // tinh tong
            if (ddd.Length > 0)
            {
                if (summary == null)
                {
                    summary = new ReportSummaryBand();
                    AddPageChild(t, summary);
                    ApplyUniqueName(summary);
                }
                else
                {
                    // The existing summary children are moved down by TOTALHEIGHT to make room for
                    // the total rows that InvokeDynamic adds.
                    float allHeight = ToFloat(settingRow["TOTALHEIGHT"]) * unit;
                    foreach (object child in summary.ChildObjects)
                    {
                        FastReport.ReportComponentBase rconm = child as FastReport.ReportComponentBase;
                        if (rconm != null)
                        {
                            rconm.Top += allHeight;
                        }
                    }
                }
                // A summary band is created when the template had none, so totals are generated
                // whenever at least one ddd row exists.
                InvokeDynamic(result, summary, width, "", v3, banddat, settingRow, "TOTAL", firstTable);
            }

            InvokeTarget(result, tieuDeBaoCao, thamSoBaoCao);
            return result;
        }
    }
}
