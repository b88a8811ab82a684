// Stand-in for Aspose.Cells' file reading and writing, written from the project's callers: .xls and .xlsx go
// through NPOI (HSSF / XSSF), .csv is written as comma-separated UTF-8 text. Reading keeps each cell's value
// (text, number, true/false, date); writing puts values, styles, merges, sizes, margins and text boxes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Aspose.Cells.Drawing;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    internal static class ExcelFile
    {
        internal static List<Worksheet> Read(string fileName)
        {
            IWorkbook book;
            using (FileStream stream = File.OpenRead(fileName))
                book = WorkbookFactory.Create(stream);
            List<Worksheet> sheets = new List<Worksheet>();
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet source = book.GetSheetAt(i);
                // Only cell values are read into the sheet. Styles, merges, column widths and row
                // heights are dropped, unlike Aspose.Cells, which loads them.
                Worksheet sheet = new Worksheet(source.SheetName);
                for (int r = source.FirstRowNum; r <= source.LastRowNum; r++)
                {
                    IRow row = source.GetRow(r);
                    if (row == null)
                        continue;
                    foreach (ICell cell in row.Cells)
                    {
                        // A formula cell keeps only its cached result here, so a saved copy loses
                        // the formula. Aspose.Cells keeps it.
                        object value = ReadValue(cell, cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType);
                        if (value != null)
                            sheet.Cells[cell.RowIndex, cell.ColumnIndex].Value = value;
                    }
                }
                sheets.Add(sheet);
            }
            return sheets;
        }

        private static object ReadValue(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                        return cell.DateCellValue;
                    return cell.NumericCellValue;
                case CellType.String:
                    string s = cell.StringCellValue;
                    return string.IsNullOrEmpty(s) ? null : s;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        internal static void Write(Workbook workbook, string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            if (ext == ".csv")
            {
                WriteCsv(workbook.Worksheets[0], fileName);
                return;
            }
            // Any extension other than .csv, .xlsx or .xlsm is written as .xls here. Aspose.Cells
            // picks the save format, such as PDF or ODS, from the extension.
            IWorkbook book = ext == ".xlsx" || ext == ".xlsm" ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet sheet in workbook.Worksheets.list)
                WriteSheet(book, sheet, styles);
            using (FileStream stream = File.Create(fileName))
                book.Write(stream);
        }

        private static void WriteSheet(IWorkbook book, Worksheet sheet, Dictionary<string, ICellStyle> styles)
        {
            ISheet target = book.CreateSheet(sheet.Name);
            Cells cells = sheet.Cells;
            foreach (KeyValuePair<int, Column> c in cells.Columns.list)
                target.SetColumnWidth(c.Key, (int)(Math.Max(0, Math.Min(255, c.Value.Width)) * 256));
            foreach (KeyValuePair<int, Row> r in cells.Rows.list)
                (target.GetRow(r.Key) ?? target.CreateRow(r.Key)).HeightInPoints = (float)Math.Min(409, Math.Max(0, r.Value.Height));
            foreach (Cell cell in cells.cells.Values)
            {
                if (cell.Value == null && cell.style == null)
                    continue;
                IRow row = target.GetRow(cell.Row) ?? target.CreateRow(cell.Row);
                ICell c = row.CreateCell(cell.Column);
                object v = cell.Value;
                if (v is double)
                    c.SetCellValue((double)v);
                else if (v is bool)
                    c.SetCellValue((bool)v);
                else if (v is DateTime)
                    c.SetCellValue((DateTime)v);
                else if (v != null)
                    c.SetCellValue((string)v);
                if (cell.style != null || v is DateTime)
                    c.CellStyle = GetStyle(book, cell.style ?? new Style(), v is DateTime, styles);
            }
            foreach (int[] m in cells.merges)
                if (m[2] > m[0] || m[3] > m[1])
                    target.AddMergedRegion(new CellRangeAddress(m[0], m[2], m[1], m[3]));
            target.SetMargin(MarginType.LeftMargin, sheet.PageSetup.LeftMargin / 2.54);
            target.SetMargin(MarginType.RightMargin, sheet.PageSetup.RightMargin / 2.54);
            target.SetMargin(MarginType.TopMargin, sheet.PageSetup.TopMargin / 2.54);
            target.SetMargin(MarginType.BottomMargin, sheet.PageSetup.BottomMargin / 2.54);
            if (sheet.TextBoxes.list.Count > 0)
            {
                IDrawing drawing = target.CreateDrawingPatriarch();
                foreach (TextBox box in sheet.TextBoxes.list)
                    WriteTextBox(book, drawing, cells, box);
            }
        }

        private static ICellStyle GetStyle(IWorkbook book, Style style, bool date, Dictionary<string, ICellStyle> styles)
        {
            Font f = style.Font;
            string key = string.Join("|", f.Name, f.DoubleSize, f.IsBold, f.IsItalic, f.IsStrikeout, style.HorizontalAlignment, style.VerticalAlignment, style.IsTextWrapped, date);
            ICellStyle s;
            if (styles.TryGetValue(key, out s))
                return s;
            s = book.CreateCellStyle();
            s.SetFont(CreateFont(book, f));
            s.Alignment = style.HorizontalAlignment == TextAlignmentType.Left ? HorizontalAlignment.Left
                : style.HorizontalAlignment == TextAlignmentType.Center ? HorizontalAlignment.Center
                : style.HorizontalAlignment == TextAlignmentType.Right ? HorizontalAlignment.Right : HorizontalAlignment.General;
            s.VerticalAlignment = style.VerticalAlignment == TextAlignmentType.Top ? VerticalAlignment.Top
                : style.VerticalAlignment == TextAlignmentType.Center ? VerticalAlignment.Center : VerticalAlignment.Bottom;
            s.WrapText = style.IsTextWrapped;
            if (date)
                s.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm");
            styles[key] = s;
            return s;
        }

        private static IFont CreateFont(IWorkbook book, Font f)
        {
            IFont font = book.CreateFont();
            font.FontName = f.Name;
            font.FontHeightInPoints = f.DoubleSize;
            font.IsBold = f.IsBold;
            font.IsItalic = f.IsItalic;
            font.IsStrikeout = f.IsStrikeout;
            return font;
        }

        // Column widths in pixels (a character is 7 pixels, plus 5 of padding) and row heights in pixels (96 dpi).
        private static int ColumnPixels(Cells cells, int column)
        {
            Column c;
            double w = cells.Columns.list.TryGetValue(column, out c) ? Math.Min(255, c.Width) : Column.DefaultWidth;
            return (int)(w * 7 + 5);
        }

        private static int RowPixels(Cells cells, int row)
        {
            Row r;
            return (int)((cells.Rows.list.TryGetValue(row, out r) ? Math.Min(409, r.Height) : Row.DefaultHeight) * 96 / 72);
        }

        /// <summary>The column (or row) holding a pixel offset from the start of another, and the offset within it.</summary>
        private static void Locate(int start, int offset, Func<int, int> size, out int index, out int within)
        {
            index = start;
            while (offset >= size(index) && index < 16383)
                offset -= size(index++);
            within = Math.Max(0, offset);
        }

        private static void WriteTextBox(IWorkbook book, IDrawing drawing, Cells cells, TextBox box)
        {
            int c1, x1, r1, y1, c2, x2, r2, y2;
            Func<int, int> colSize = i => ColumnPixels(cells, i), rowSize = i => RowPixels(cells, i);
            Locate(box.upperLeftColumn, box.Left, colSize, out c1, out x1);
            Locate(box.upperLeftRow, box.Top, rowSize, out r1, out y1);
            Locate(c1, x1 + box.width, colSize, out c2, out x2);
            Locate(r1, y1 + box.height, rowSize, out r2, out y2);
            AnchorType anchorType = box.Placement == PlacementType.MoveAndSize ? AnchorType.MoveAndResize : AnchorType.DontMoveAndResize;
            IFont font = CreateFont(book, box.Font);
            System.Drawing.Color fill = box.FillFormat.BackColor;
            if (drawing is XSSFDrawing)
            {
                XSSFClientAnchor anchor = new XSSFClientAnchor(x1 * XSSFShape.EMU_PER_PIXEL, y1 * XSSFShape.EMU_PER_PIXEL, x2 * XSSFShape.EMU_PER_PIXEL, y2 * XSSFShape.EMU_PER_PIXEL, c1, r1, c2, r2);
                anchor.AnchorType = anchorType;
                XSSFTextBox shape = ((XSSFDrawing)drawing).CreateTextbox(anchor);
                XSSFRichTextString text = new XSSFRichTextString(box.Text);
                text.ApplyFont(font);
                shape.SetText(text);
                foreach (XSSFTextParagraph p in shape.TextParagraphs)
                    p.TextAlign = box.TextHorizontalAlignment == TextAlignmentType.Center ? TextAlign.CENTER : box.TextHorizontalAlignment == TextAlignmentType.Right ? TextAlign.RIGHT : TextAlign.LEFT;
                shape.VerticalAlignment = box.TextVerticalAlignment == TextAlignmentType.Center ? VerticalAlignment.Center : box.TextVerticalAlignment == TextAlignmentType.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Top;
                if (!box.LineFormat.IsVisible)
                    shape.LineStyle = LineStyle.None;
                if (fill.A == 0)
                    shape.IsNoFill = true;
                else
                    shape.SetFillColor(fill.R, fill.G, fill.B);
            }
            else
            {
                Func<int, int, int, int> fraction = (within, whole, scale) => Math.Min(scale, within * scale / Math.Max(1, whole));
                HSSFClientAnchor anchor = new HSSFClientAnchor(fraction(x1, ColumnPixels(cells, c1), 1023), fraction(y1, RowPixels(cells, r1), 255),
                    fraction(x2, ColumnPixels(cells, c2), 1023), fraction(y2, RowPixels(cells, r2), 255), c1, r1, c2, r2);
                anchor.AnchorType = anchorType;
                HSSFTextbox shape = (HSSFTextbox)((HSSFPatriarch)drawing).CreateTextbox(anchor);
                HSSFRichTextString text = new HSSFRichTextString(box.Text);
                text.ApplyFont(font);
                shape.String = text;
                shape.HorizontalAlignment = box.TextHorizontalAlignment == TextAlignmentType.Center ? NPOI.HSSF.Record.HorizontalTextAlignment.Center
                    : box.TextHorizontalAlignment == TextAlignmentType.Right ? NPOI.HSSF.Record.HorizontalTextAlignment.Right : NPOI.HSSF.Record.HorizontalTextAlignment.Left;
                shape.VerticalAlignment = box.TextVerticalAlignment == TextAlignmentType.Center ? NPOI.HSSF.Record.VerticalTextAlignment.Center
                    : box.TextVerticalAlignment == TextAlignmentType.Bottom ? NPOI.HSSF.Record.VerticalTextAlignment.Bottom : NPOI.HSSF.Record.VerticalTextAlignment.Top;
                if (!box.LineFormat.IsVisible)
                    shape.LineStyle = LineStyle.None;
                if (fill.A == 0)
                    shape.IsNoFill = true;
                else
                    shape.SetFillColor(fill.R, fill.G, fill.B);
            }
        }

        /// <summary>The first sheet's values, one line a row, fields quoted when they hold a comma, quote or line break.</summary>
        private static void WriteCsv(Worksheet sheet, string fileName)
        {
            Cells cells = sheet.Cells;
            StringBuilder text = new StringBuilder();
            for (int r = 0; r <= cells.MaxDataRow; r++)
            {
                for (int c = 0; c <= cells.MaxDataColumn; c++)
                {
                    if (c > 0)
                        text.Append(',');
                    Cell cell;
                    string v = cells.cells.TryGetValue(((long)r << 20) | (uint)c, out cell) ? CsvText(cell.Value) : "";
                    text.Append(v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(true));
        }

        private static string CsvText(object value)
        {
            if (value is double)
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
