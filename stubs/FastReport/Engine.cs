// Stand-in for the report engine's Prepare: walks the template's pages and bands, repeats data bands over
// their rows, prints group headers/footers and totals, breaks pages, and fills [expressions] in texts.
// Written from the project's callers; the report script is not run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;
using FastReport.Utils;
using SortOrder = System.Windows.Forms.SortOrder;

namespace FastReport
{
    /// <summary>The pages made by Report.Prepare: copies of the template pages whose bands hold the data.</summary>
    public class PreparedPages
    {
        private readonly List<ReportPage> pages = new List<ReportPage>();

        public int Count => pages.Count;
        public ReportPage GetPage(int index) => pages[index];
        internal void AddPage(ReportPage page) => pages.Add(page);
        public void Clear() => pages.Clear();
    }

    internal class ReportEngine
    {
        private readonly Report report;
        private readonly List<ReportPage> output = new List<ReportPage>();
        private ReportPage template, page;
        private float curY, freeSpace;
        private int pageNo, totalPages, absRow;
        private bool bandOnPage;
        private readonly Stack<BandBase> dataBands = new Stack<BandBase>();

        public ReportEngine(Report report)
        {
            this.report = report;
        }

        #region Run

        /// <summary>Prepares the report; a second pass fills [TotalPages#] when the template uses it.</summary>
        public void Run()
        {
            RunPass();
            if (UsesTotalPages())
            {
                totalPages = output.Count;
                output.Clear();
                RunPass();
            }
            foreach (var p in output) report.PreparedPages.AddPage(p);
        }

        private bool UsesTotalPages()
        {
            foreach (Base b in report.AllObjects)
                if (b is TextObjectBase t && t.Text.Contains("TotalPages")) return true;
            return false;
        }

        private void RunPass()
        {
            pageNo = 0;
            absRow = 0;
            foreach (Total t in report.Dictionary.Totals) t.Clear();
            foreach (DataSourceBase ds in report.Dictionary.DataSources)
            {
                var rows = ds.GetRows();
                ds.CurrentRow = rows.Length > 0 ? rows[0] : null;
            }
            foreach (Base pb in report.Pages)
            {
                if (!(pb is ReportPage p) || !p.Visible) continue;
                template = p;
                StartPage(true);
                foreach (Base b in p.Bands) RunBand(b as BandBase);
                ShowBand(p.ReportSummary);
                EndPage();
            }
        }

        private void RunBand(BandBase band)
        {
            if (band is DataBand d) RunDataBand(d);
            else if (band is GroupHeaderBand g) RunGroup(g);
            else if (band is GroupFooterBand || band is DataHeaderBand || band is DataFooterBand) { }
            else ShowBand(band);
        }

        #endregion

        #region Pages

        private void StartPage(bool first)
        {
            pageNo++;
            page = new ReportPage
            {
                Name = template.Name,
                PaperWidth = template.PaperWidth, PaperHeight = template.PaperHeight,
                LeftMargin = template.LeftMargin, TopMargin = template.TopMargin,
                RightMargin = template.RightMargin, BottomMargin = template.BottomMargin
            };
            output.Add(page);
            curY = 0;
            bandOnPage = false;
            freeSpace = (template.PaperHeight - template.TopMargin - template.BottomMargin) * Units.Millimeters;
            if (template.PageFooter != null) freeSpace -= template.PageFooter.Height;
            if (first && template.TitleBeforeHeader) ShowBand(template.ReportTitle);
            ShowBand(template.PageHeader);
            if (first && !template.TitleBeforeHeader) ShowBand(template.ReportTitle);
            // Headers marked to repeat are printed again at the top of each new page.
            if (!first)
                foreach (var b in dataBands.Reverse())
                {
                    if (b is DataBand db && db.Header != null && db.Header.RepeatOnEveryPage) ShowBand(db.Header);
                    if (b is GroupHeaderBand gh && gh.RepeatOnEveryPage) ShowBand(gh);
                }
            bandOnPage = false;
        }

        private void EndPage()
        {
            var footer = template.PageFooter;
            if (footer != null && footer.Visible)
            {
                var copy = MakeBand(footer);
                copy.Top = (template.PaperHeight - template.TopMargin - template.BottomMargin) * Units.Millimeters - copy.Height;
                page.Bands.Add(copy);
            }
        }

        private void NewPage()
        {
            EndPage();
            StartPage(false);
        }

        #endregion

        #region Bands

        /// <summary>Prints a copy of the band at the current position, breaking the page when it does not fit.</summary>
        private void ShowBand(BandBase band)
        {
            if (band == null || !band.Visible) return;
            var copy = MakeBand(band);
            if (bandOnPage && (band.StartNewPage || curY + copy.Height > freeSpace)) NewPage();
            copy.Top = curY;
            page.Bands.Add(copy);
            curY += copy.Height;
            bandOnPage = true;
            foreach (Total t in report.Dictionary.Totals)
                if (t.PrintOn == band && t.ResetAfterPrint) t.Clear();
            ShowBand(band.Child);
        }

        private void RunDataBand(DataBand band)
        {
            var rows = GetRows(band, new List<Sort>());
            if (rows.Count == 0 && !band.PrintIfDatasourceEmpty) return;
            dataBands.Push(band);
            ShowBand(band.Header);
            PrintRows(band, rows);
            ShowBand(band.Footer);
            dataBands.Pop();
        }

        /// <summary>Prints the data band once per row, counting its totals and running its detail bands.</summary>
        private void PrintRows(DataBand band, List<DataRow> rows)
        {
            int n = 0;
            foreach (var row in rows)
            {
                if (band.DataSource != null) band.DataSource.CurrentRow = row;
                band.RowNo = ++n;
                band.AbsRowNo = ++absRow;
                foreach (Total t in report.Dictionary.Totals)
                    if (t.Evaluator == band) t.Add(t.TotalType == TotalType.Count ? null : GetValue(Unbracket(t.Expression)));
                ShowBand(band);
                foreach (Base b in band.Bands) RunBand(b as BandBase);
            }
        }

        /// <summary>Prints a group: rows sorted by the group conditions, a header when a condition's value changes,
        /// the footers of the groups that end.</summary>
        private void RunGroup(GroupHeaderBand group)
        {
            var levels = new List<GroupHeaderBand>();
            for (var g = group; g != null; g = g.NestedGroup) levels.Add(g);
            var data = levels[levels.Count - 1].Data;
            if (data == null)
            {
                ShowBand(group);
                return;
            }
            var keys = levels.Where(l => l.SortOrder != SortOrder.None)
                .Select(l => new Sort(l.SortCondition.Length > 0 ? l.SortCondition : l.Condition, l.SortOrder == SortOrder.Descending)).ToList();
            var rows = GetRows(data, keys);
            if (rows.Count == 0) return;
            var ds = data.DataSource;
            object[] last = null;
            DataRow prevRow = null;
            var groupRows = new List<DataRow>();
            foreach (var row in rows)
            {
                if (ds != null) ds.CurrentRow = row;
                var values = levels.Select(l => GetValue(Unbracket(l.Condition))).ToArray();
                int changed = 0;
                if (last != null)
                {
                    changed = -1;
                    for (int i = 0; i < values.Length; i++)
                        if (!Equals(values[i], last[i])) { changed = i; break; }
                }
                if (changed >= 0)
                {
                    if (last != null)
                    {
                        if (ds != null) ds.CurrentRow = prevRow;
                        PrintGroupRows(data, groupRows);
                        for (int i = levels.Count - 1; i >= changed; i--) EndGroup(levels[i]);
                        if (ds != null) ds.CurrentRow = row;
                    }
                    for (int i = changed; i < levels.Count; i++)
                    {
                        ShowBand(levels[i]);
                        dataBands.Push(levels[i]);
                    }
                }
                groupRows.Add(row);
                last = values;
                prevRow = row;
            }
            PrintGroupRows(data, groupRows);
            if (ds != null) ds.CurrentRow = prevRow;
            for (int i = levels.Count - 1; i >= 0; i--) EndGroup(levels[i]);
        }

        private void PrintGroupRows(DataBand data, List<DataRow> rows)
        {
            dataBands.Push(data);
            ShowBand(data.Header);
            PrintRows(data, rows);
            ShowBand(data.Footer);
            dataBands.Pop();
            rows.Clear();
        }

        private void EndGroup(GroupHeaderBand g)
        {
            if (dataBands.Count > 0 && dataBands.Peek() == g) dataBands.Pop();
            ShowBand(g.GroupFooter);
        }

        /// <summary>The band's rows: its source's rows (or RowCount empty rows), filtered and sorted.</summary>
        private List<DataRow> GetRows(DataBand band, List<Sort> keys)
        {
            var ds = band.DataSource;
            if (ds == null) return Enumerable.Repeat<DataRow>(null, Math.Max(0, band.RowCount)).ToList();
            var rows = ds.GetRows();
            var table = (ds as TableDataSource)?.Table;
            // FastReport treats a band filter as a report expression, but this stub takes a
            // DataTable.Select condition. A filter that fails to parse or evaluate is dropped, and
            // every row of the source prints.
            if (table != null && band.Filter.Trim().Length > 0)
            {
                // Filters are written in DataTable.Select syntax.
                try { rows = table.Select(band.Filter); }
                catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException) { }
            }
            var sorts = keys.Concat(band.Sort.Cast<Sort>()).Where(s => s.Expression.Trim().Length > 0).ToList();
            if (sorts.Count == 0 || rows.Length == 0) return rows.ToList();
            var saved = ds.CurrentRow;
            var sortKeys = new List<Tuple<Func<DataRow, object>, bool>>();
            foreach (var s in sorts)
            {
                string expr = Unbracket(s.Expression);
                ds.CurrentRow = rows[0];
                if (TryGetValue(expr, out _))
                {
                    sortKeys.Add(Tuple.Create<Func<DataRow, object>, bool>(r => { ds.CurrentRow = r; return GetValue(expr); }, s.Descending));
                    continue;
                }
                // Not a report expression: a DataView-style sort such as "COL1 DESC, COL2".
                foreach (string part in s.Expression.Split(','))
                {
                    var words = part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || table == null || !table.Columns.Contains(words[0])) continue;
                    bool desc = words.Length > 1 && words[1].Equals("DESC", StringComparison.OrdinalIgnoreCase);
                    string col = words[0];
                    sortKeys.Add(Tuple.Create<Func<DataRow, object>, bool>(r => r[col], desc != s.Descending));
                }
            }
            var keyed = rows.Select((r, i) => new { Row = r, Index = i, Keys = sortKeys.Select(k => k.Item1(r)).ToArray() }).ToList();
            ds.CurrentRow = saved;
            keyed.Sort((a, b) =>
            {
                for (int i = 0; i < sortKeys.Count; i++)
                {
                    int c = CompareValues(a.Keys[i], b.Keys[i]);
                    if (c != 0) return sortKeys[i].Item2 ? -c : c;
                }
                return a.Index.CompareTo(b.Index);
            });
            return keyed.Select(k => k.Row).ToList();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
        }

        /// <summary>Copies a band with its objects (not its nested bands) and fills in the copy's texts.</summary>
        private BandBase MakeBand(BandBase band)
        {
            var xml = FrxSerializer.WriteObject(band);
            foreach (var child in xml.Elements().ToList())
                if (child.Name.LocalName.EndsWith("Band")) child.Remove();
            var copy = (BandBase)FrxSerializer.ReadObject(xml, null);
            copy.Width = band.Width;
            copy.RowNo = band.RowNo;
            var all = copy.AllObjects;
            foreach (Base b in all)
            {
                if (b is TextObjectBase text) FillText(text);
                if (b is PictureObject pic && pic.DataColumn.Length > 0) pic.Image = PictureObject.ToImage(GetValue(pic.DataColumn));
                if (b is Barcode.BarcodeObject bar)
                    bar.Text = bar.DataColumn.Length > 0 ? Convert.ToString(GetValue(bar.DataColumn)) : FillText(bar.Text, "[,]", null);
                // An object (or table row) whose visible expression gives false, nothing or zero is left out.
                if (b is ComponentBase cb && cb.VisibleExpression.Length > 0 && TryGetValue(Unbracket(cb.VisibleExpression), out object shown))
                {
                    bool visible = shown is bool v ? v : shown != null && !(shown is DBNull) && shown.ToString().Length > 0 && !IsZero(shown);
                    cb.Visible = visible;
                    if (!visible && cb is TableRow row) row.Height = 0;
                }
            }
            float bottom = 0;
            foreach (Base b in all)
            {
                if (b is TableBase table) table.CalcRowHeights();
                if (b is TextObject t && !(t is TableCell) && (t.CanGrow || t.CanShrink))
                {
                    float h = t.CalcHeight(t.Text);
                    if (t.CanGrow && h > t.Height || t.CanShrink && h < t.Height) t.Height = h;
                }
            }
            foreach (Base b in copy.Objects)
                if (b is ComponentBase c && c.Visible) bottom = Math.Max(bottom, c.Bottom);
            if (copy.CanGrow && bottom > copy.Height || copy.CanShrink && bottom < copy.Height) copy.Height = bottom;
            return copy;
        }

        #endregion

        #region Expressions

        /// <summary>Replaces each [expression] of the text with its formatted value.</summary>
        private void FillText(TextObjectBase obj)
        {
            if (obj.AllowExpressions && obj.Text.Length > 0) obj.Text = FillText(obj.Text, obj.Brackets, obj);
        }

        /// <summary>The text with each expression replaced by its value, formatted by the object's formats (when given).</summary>
        private string FillText(string text, string brackets, TextObjectBase obj)
        {
            string[] br = brackets.Split(',');
            var args = new Code.FindTextArgs { Text = text, OpenBracket = br[0], CloseBracket = br.Length > 1 ? br[1] : br[0] };
            var sb = new StringBuilder();
            int pos = 0, index = 0;
            for (string expr = Code.CodeUtils.GetExpression(args, true); expr != null; expr = Code.CodeUtils.GetExpression(args, true))
            {
                sb.Append(text, pos, args.StartIndex - pos);
                // Only names, quoted strings and plain numbers resolve here. An expression that
                // FastReport would compile and run as code, such as a sum of two columns, finds no
                // value, so its bracketed text is kept as written.
                if (TryGetValue(expr.Trim(), out object value))
                    sb.Append(obj != null ? FormatValue(obj, index, value) : Convert.ToString(value));
                else
                    sb.Append(args.FoundText);
                index++;
                pos = args.StartIndex = args.EndIndex;
            }
            sb.Append(text, pos, text.Length - pos);
            return sb.ToString();
        }

        private static string FormatValue(TextObjectBase obj, int index, object value)
        {
            if (value == null || value is DBNull) return obj.NullValue;
            if (obj.HideZeros && IsZero(value)) return "";
            FormatBase format = obj.Formats.Count == 0 ? new GeneralFormat() : obj.Formats[Math.Min(index, obj.Formats.Count - 1)];
            string s = format.FormatValue(value);
            return obj.HideValue.Length > 0 && s == obj.HideValue ? "" : s;
        }

        private static bool IsZero(object v)
        {
            try { return v is IConvertible && !(v is string) && !(v is DateTime) && !(v is bool) && Convert.ToDecimal(v) == 0; }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return false; }
        }

        private static string Unbracket(string expr)
        {
            expr = expr.Trim();
            return expr.StartsWith("[") && expr.EndsWith("]") && expr.IndexOf('[', 1) < 0 ? expr.Substring(1, expr.Length - 2) : expr;
        }

        public object GetValue(string expr) => TryGetValue(expr, out object v) ? v : null;

        /// <summary>Value of a name: system variable, total, parameter, data column ("Source.Column"), or a literal.</summary>
        private bool TryGetValue(string expr, out object value)
        {
            value = null;
            var vars = report.Dictionary.SystemVariables;
            var sv = vars.FindByName(expr) as SystemVariable;
            if (sv != null)
            {
                var band = dataBands.Count > 0 ? dataBands.Peek() : null;
                switch (sv)
                {
                    case DateVariable _: value = DateTime.Now; break;
                    case PageVariable _: case PageMacroVariable _: value = pageNo; break;
                    case TotalPagesVariable _: case TotalPagesMacroVariable _: value = Math.Max(totalPages, pageNo); break;
                    case PageNVariable _: value = "Page " + pageNo; break;
                    case PageNofMVariable _: value = "Page " + pageNo + " of " + Math.Max(totalPages, pageNo); break;
                    case RowVariable _: value = CurrentDataBand()?.RowNo ?? 0; break;
                    case AbsRowVariable _: value = CurrentDataBand()?.AbsRowNo ?? 0; break;
                    // This stub always gives 1, where FastReport gives the level of the current
                    // row in a hierarchical data band.
                    case HierarchyLevelVariable _: value = 1; break;
                    default: value = sv.Value; break;
                }
                return true;
            }
            var total = report.Dictionary.Totals.FindByName(expr);
            if (total != null) { value = total.Value; return true; }
            var par = report.Dictionary.Parameters.FindComplex(expr);
            if (par != null)
            {
                // A parameter with no value takes its expression's value.
                value = par.Value ?? (par.Expression.Length > 0 && !par.Expression.Contains(expr) ? GetValue(Unbracket(par.Expression)) : null);
                return true;
            }
            // The longest source name that prefixes the expression wins, so names may hold dots.
            DataSourceBase found = null;
            string prefix = null;
            foreach (DataSourceBase ds in report.Dictionary.DataSources)
                foreach (string n in new[] { ds.Alias, ds.Name })
                    if (expr.StartsWith(n + ".", StringComparison.OrdinalIgnoreCase) && (prefix == null || n.Length > prefix.Length))
                    {
                        found = ds;
                        prefix = n;
                    }
            if (found != null)
            {
                value = found.GetValue(expr.Substring(prefix.Length + 1));
                return true;
            }
            if (expr.Length >= 2 && expr[0] == '"' && expr[expr.Length - 1] == '"') { value = expr.Substring(1, expr.Length - 2); return true; }
            if (decimal.TryParse(expr, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d)) { value = d; return true; }
            return false;
        }

        private DataBand CurrentDataBand()
        {
            foreach (var b in dataBands)
                if (b is DataBand d) return d;
            return null;
        }

        #endregion
    }
}
