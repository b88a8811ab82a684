using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace ElleTix.Sys
{
    public partial class ViewPlayer
    {
        private static FastReport.Table.TableObject BuildGroupedTable(object report, object band, float width, object groupIndex, object colHeads, object evaluator, object settings, object prefix, object context)
        {
            if (((Array)colHeads).Length == 0) return null;
            Font font = (Font)ResolveValue(settings, prefix);
            float height = ToFloat(GetDataRowField(settings, ConcatStrings(prefix, "HEIGHT")));
            Color fore = ToColor(ToInt(GetDataRowField(settings, ConcatStrings(prefix, "FORECOLOR"))));
            Color back = ToColor(ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BACKCOLOR"))));
            Color borderColor = ToColor(ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BORDERCOLOR"))));
            bool borderTop = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BORDERTOP"))) == 30;
            bool borderBottom = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BORDERBOTTOM"))) == 30;
            bool borderLeft = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BORDERLEFT"))) == 30;
            bool borderRight = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "BORDERRIGHT"))) == 30;
            Color cellBorderColor = ToColor(ToInt(GetDataRowField(settings, ConcatStrings(prefix, "CELLBORDERCOLOR"))));
            bool cellBorderTop = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "CELLBORDERTOP"))) == 30;
            bool cellBorderBottom = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "CELLBORDERBOTTOM"))) == 30;
            bool cellBorderLeft = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "CELLBORDERLEFT"))) == 30;
            bool cellBorderRight = ToInt(GetDataRowField(settings, ConcatStrings(prefix, "CELLBORDERRIGHT"))) == 30;
            float totalWidth = 0;
            bool isGroupFooter = band is FastReport.GroupFooterBand;
            bool isPageHeader = band is FastReport.PageHeaderBand;
            bool isSummary = band is FastReport.ReportSummaryBand;
            bool isGroupHeader = band is FastReport.GroupHeaderBand;
            List<DataRow> rws = new List<DataRow>();
            DataRow rowNumberRow = null;
            if (!isGroupHeader)
            {
                rowNumberRow = (DataRow)CreateNewRow(GetRowTable(((object[])colHeads)[0]));
                foreach (DataRow hrow in (DataRow[])colHeads) totalWidth += ToInt(GetDataRowField(hrow, "WIDTH"));
                SetRowValue(rowNumberRow, "WIDTH", MaxOfFloats(35f, totalWidth / 30f));
                rws.Add(rowNumberRow);
            }
            rws.AddRange((IEnumerable<DataRow>)colHeads);
            totalWidth = 0;
            foreach (DataRow hrow in rws) totalWidth += ToInt(GetDataRowField(hrow, "WIDTH"));
            float stepWidth = FastReport.Utils.Units.Centimeters;
            FastReport.Table.TableObject tbl = new FastReport.Table.TableObject();
            SetWidth(tbl, width * stepWidth);
            SetHeight(tbl, height * stepWidth);
            SetLeft(tbl, 0.25f * stepWidth);
            SetTop(tbl, 0f);
            SetFillColor(tbl, back);
            FastReport.BorderLines bl = FastReport.BorderLines.None;
            if (borderBottom) bl |= FastReport.BorderLines.Bottom;
            if (borderTop) bl |= FastReport.BorderLines.Top;
            if (borderLeft) bl |= FastReport.BorderLines.Left;
            if (borderRight) bl |= FastReport.BorderLines.Right;
            SetBorderLines(GetBorder(tbl), bl);
            SetBorderColor(GetBorder(tbl), borderColor);
            bl = FastReport.BorderLines.None;
            if (cellBorderBottom) bl |= FastReport.BorderLines.Bottom;
            if (cellBorderTop) bl |= FastReport.BorderLines.Top;
            if (cellBorderLeft) bl |= FastReport.BorderLines.Left;
            if (cellBorderRight) bl |= FastReport.BorderLines.Right;
            FastReport.Table.TableRow tblRow = new FastReport.Table.TableRow();
            SetAutoSize(tblRow, true);
            SetMinHeight(tblRow, 0.5f * stepWidth);
            bool isFirstTotal = true;
            FastReport.Table.TableCell labelCell = null;
            int cellCount = 0;
            foreach (DataRow hrow in rws)
            {
                FastReport.Table.TableColumn tblCol = new FastReport.Table.TableColumn();
                SetMaxWidth(tblCol, float.MaxValue);
                SetWidth(tblCol, ToInt(GetDataRowField(hrow, "WIDTH")) * width * stepWidth / totalWidth);
                AddBaseObject(GetColumns(tbl), tblCol);
                string field = (string)ConcatThreeStrings("[Table0.", GetDataRowField(hrow, "DATAFIELD").ToString(), "]");
                FastReport.Table.TableCell tblCell = new FastReport.Table.TableCell();
                SetHorzAlign(tblCell, FastReport.HorzAlign.Center);
                SetVertAlign(tblCell, FastReport.VertAlign.Center);
                SetTextColor(tblCell, fore);
                SetBorderLines(GetBorder(tblCell), bl);
                SetBorderColor(GetBorder(tblCell), cellBorderColor);
                if (isGroupHeader)
                {
                    string caption = GetDataRowField(hrow, "CAPTION").ToString();
                    if (GetStringLength(caption) == 0) caption = GetDataRowField(hrow, "COT").ToString();
                    SetText(tblCell, ConcatStrings(GetStringLength(caption) > 0 ? ConcatStrings(caption, ": ") : "", "[Table0.", GetDataRowField(hrow, "DATAFIELD").ToString(), "]"));
                    InvokeWithFlag(hrow, tblCell, true, context);
                }
                else if (!isGroupFooter && !isSummary)
                {
                    if (isPageHeader)
                    {
                        string caption = hrow == rowNumberRow ? "STT" : GetDataRowField(hrow, "CAPTION").ToString();
                        SetText(tblCell, GetStringLength(caption) > 0 ? caption : GetDataRowField(hrow, "COT").ToString());
                    }
                    else
                    {
                        DbMapping.SCOLUMNRow column = (DbMapping.SCOLUMNRow)InvokeWithFlag(hrow, tblCell, false, context);
                        if (column == null || !AreStringsEqual(GetControlType(column), FieldTypes.FieldTypeRegistry.ImageTypeName))
                        {
                            SetText(tblCell, hrow == rowNumberRow ? "[Row#]" : field);
                        }
                        else
                        {
                            FastReport.PictureObject pic = new FastReport.PictureObject();
                            SetWidth(pic, GetWidth(tblCol));
                            SetHeight(pic, 100f);
                            SetDataColumn(pic, ReplaceText(ReplaceText(field, "[", ""), "]", ""));
                            SetVisible(pic, true);
                            AddCellChild(tblCell, pic);
                        }
                    }
                }
                else
                {
                    bool skipTotal;
                    if (ToInt(GetDataRowField(hrow, "NHOM1")) != 0 || ToInt(GetDataRowField(hrow, "NHOM2")) != 0) skipTotal = true;
                    else if (isGroupFooter && (ToInt(GetDataRowField(hrow, "TONGNHOM1")) == 30 || ToInt(GetDataRowField(hrow, "TONGNHOM2")) == 30)) skipTotal = false;
                    else if (!isSummary) skipTotal = true;
                    else skipTotal = ToInt(GetDataRowField(hrow, "TONGCONG")) != 30;
                    if (!skipTotal)
                    {
                        FastReport.Data.Total t = new FastReport.Data.Total();
                        string expression = field;
                        SetTotalExpression(t, expression);
                        SetName(t, ConcatThreeStrings("T", ReplaceText(SubstringFrom(expression, IndexOfText(expression, ".") + 1), "]", ""), isGroupFooter ? ConcatStrings("_NHOM", groupIndex) : "_TOTAL"));
                        SetPrintOn(t, band);
                        SetTotalType(t, FastReport.Data.TotalType.Sum);
                        SetEvaluator(t, evaluator);
                        AddBaseObject(GetTotals(GetDictionary(report)), t);
                        SetText(tblCell, ConcatThreeStrings("[", GetName(t), "]"));
                        if (isFirstTotal)
                        {
                            isFirstTotal = false;
                            if (labelCell != null)
                            {
                                SetText(labelCell, isGroupFooter ? "Tổng cộng" : "TỔNG CỘNG");
                                SetHorzAlign(labelCell, FastReport.HorzAlign.Right);
                                SetColSpan(labelCell, cellCount);
                            }
                        }
                        InvokeWithFlag(hrow, tblCell, false, context);
                    }
                }
                if (labelCell == null) labelCell = tblCell;
                if (font != null) SetFont(tblCell, font);
                AddRowChild(tblRow, tblCell);
                cellCount++;
            }
            AddBaseObject(GetTableRows(tbl), tblRow);
            AddChildToParent(band, tbl);
            ApplyUniqueNames(tbl);
            ApplyUniqueName(tbl);
            return tbl;
        }
    }
}
