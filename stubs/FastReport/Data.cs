// Stand-in for the report engine's data dictionary: data sources over registered DataTables, parameters,
// system variables and totals, written from the project's callers.
using System;
using System.Collections;
using System.Data;
using FastReport.Utils;

namespace FastReport.Data
{
    /// <summary>A named item of the dictionary.</summary>
    public abstract class DataComponentBase : Base
    {
        private string alias;
        /// <summary>The name used in expressions (the Name when not set).</summary>
        public string Alias { get => string.IsNullOrEmpty(alias) ? Name : alias; set => alias = value; }
        public bool Enabled { get; set; } = true;
        /// <summary>Name of the registered object this item is bound to (e.g. "Data.Table0").</summary>
        public string ReferenceName { get; set; } = "";
    }

    /// <summary>A column of a data source.</summary>
    public class Column : DataComponentBase
    {
        public string DataType { get; set; } = "System.String";
    }

    /// <summary>A source of rows for data bands and [Source.Column] expressions.</summary>
    public abstract class DataSourceBase : DataComponentBase, IParent
    {
        public DataSourceBase()
        {
            Columns = new FRCollectionBase(this);
        }

        [FrxSkip] public FRCollectionBase Columns { get; }
        /// <summary>The row that expressions read now.</summary>
        [FrxSkip] public DataRow CurrentRow { get; internal set; }
        [FrxSkip] public virtual int RowCount => 0;

        /// <summary>The value of a column in the current row; null when there is no row or no such column.</summary>
        public object this[string column] => GetValue(column);

        internal object GetValue(string column)
        {
            var row = CurrentRow;
            if (row == null) return null;
            int i = row.Table.Columns.IndexOf(column);
            if (i < 0)
            {
                foreach (Base b in Columns)
                    if (b is Column c && string.Equals(c.Alias, column, StringComparison.OrdinalIgnoreCase)) i = row.Table.Columns.IndexOf(c.Name);
            }
            return i < 0 ? null : row[i];
        }

        /// <summary>The rows to print, in the table's order.</summary>
        internal abstract DataRow[] GetRows();

        public bool CanContain(Base child) => child is Column;
        public void GetChildObjects(ObjectCollection list) { foreach (Base b in Columns) list.Add(b); }
        public void AddChild(Base child) { if (child is Column && !Columns.Contains(child)) Columns.Add(child); }
        public void RemoveChild(Base child) => Columns.Remove(child);
    }

    /// <summary>A data source over a DataTable registered with Report.RegisterData.</summary>
    public class TableDataSource : DataSourceBase
    {
        private DataTable table;

        public string TableName { get; set; } = "";

        [FrxSkip]
        public DataTable Table
        {
            get => table;
            set
            {
                table = value;
                if (value == null) return;
                // Columns the template does not know yet are added, so the designer and the FRX show them.
                foreach (DataColumn dc in value.Columns)
                {
                    bool known = false;
                    foreach (Base b in Columns) if (b.Name == dc.ColumnName) known = true;
                    if (!known) Columns.Add(new Column { Name = dc.ColumnName, DataType = dc.DataType.FullName });
                }
                CurrentRow = value.Rows.Count > 0 ? value.Rows[0] : null;
            }
        }

        public override int RowCount => table?.Rows.Count ?? 0;

        internal override DataRow[] GetRows()
        {
            if (table == null) return new DataRow[0];
            var rows = new System.Collections.Generic.List<DataRow>();
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted) rows.Add(r);
            return rows.ToArray();
        }
    }

    /// <summary>A report parameter: a named value that [Name] expressions read.</summary>
    public class Parameter : Base, IParent
    {
        public Parameter() { Parameters = new ParameterCollection(this); }
        public Parameter(string name) : this() { Name = name; }

        [FrxSkip] public object Value { get; set; }
        public string DataType { get; set; } = "System.String";
        public string Expression { get; set; } = "";
        /// <summary>Nested parameters, read as [Parent.Child].</summary>
        [FrxSkip] public ParameterCollection Parameters { get; }

        public bool CanContain(Base child) => child is Parameter;
        public void GetChildObjects(ObjectCollection list) { foreach (Base b in Parameters) list.Add(b); }
        public void AddChild(Base child) { if (!Parameters.Contains(child)) Parameters.Add(child); }
        public void RemoveChild(Base child) => Parameters.Remove(child);
    }

    public class ParameterCollection : FRCollectionBase
    {
        public ParameterCollection(Base owner) : base(owner) { }
        public Parameter this[int index] => (Parameter)List[index];

        public Parameter FindByName(string name)
        {
            foreach (Parameter p in this)
                if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p;
            return null;
        }

        /// <summary>Finds "A.B.C" through nested parameters, creating what is missing.</summary>
        internal Parameter FindOrCreate(string complexName)
        {
            ParameterCollection list = this;
            Parameter p = null;
            foreach (string part in complexName.Split('.'))
            {
                p = list.FindByName(part);
                if (p == null) { p = new Parameter(part); list.Add(p); }
                list = p.Parameters;
            }
            return p;
        }

        /// <summary>Finds "A.B.C" through nested parameters; null when any part is missing.</summary>
        internal Parameter FindComplex(string complexName)
        {
            ParameterCollection list = this;
            Parameter p = null;
            foreach (string part in complexName.Split('.'))
            {
                p = list?.FindByName(part);
                if (p == null) return null;
                list = p.Parameters;
            }
            return p;
        }
    }

    /// <summary>A value the engine supplies while it prepares the report (page number, row number, date, ...).</summary>
    public class SystemVariable : Parameter { }

    public class DateVariable : SystemVariable { public DateVariable() { Name = "Date"; } }
    public class PageVariable : SystemVariable { public PageVariable() { Name = "Page"; } }
    public class PageNVariable : SystemVariable { public PageNVariable() { Name = "PageN"; } }
    public class PageNofMVariable : SystemVariable { public PageNofMVariable() { Name = "PageNofM"; } }
    public class PageMacroVariable : SystemVariable { public PageMacroVariable() { Name = "Page#"; } }
    public class TotalPagesVariable : SystemVariable { public TotalPagesVariable() { Name = "TotalPages"; } }
    public class TotalPagesMacroVariable : SystemVariable { public TotalPagesMacroVariable() { Name = "TotalPages#"; } }
    public class RowVariable : SystemVariable { public RowVariable() { Name = "Row#"; } }
    public class AbsRowVariable : SystemVariable { public AbsRowVariable() { Name = "AbsRow#"; } }
    public class HierarchyLevelVariable : SystemVariable { public HierarchyLevelVariable() { Name = "HierarchyLevel"; } }

    /// <summary>The engine's variables; callers may add their own named values.</summary>
    public class SystemVariables : ParameterCollection
    {
        public SystemVariables(Base owner) : base(owner)
        {
            Add(new DateVariable());
            Add(new PageVariable());
            Add(new PageNVariable());
            Add(new PageNofMVariable());
            Add(new PageMacroVariable());
            Add(new TotalPagesVariable());
            Add(new TotalPagesMacroVariable());
            Add(new RowVariable());
            Add(new AbsRowVariable());
            Add(new HierarchyLevelVariable());
        }

        public new SystemVariable this[int index] => (SystemVariable)List[index];
    }

    public enum TotalType { Sum, Min, Max, Avg, Count, CountDistinct }

    /// <summary>An aggregate of an expression over the rows of a data band, shown on a band as [Name].</summary>
    public class Total : Base
    {
        private decimal sum;
        private int count;
        private object min, max;
        private readonly System.Collections.Generic.HashSet<object> distinct = new System.Collections.Generic.HashSet<object>();

        public TotalType TotalType { get; set; }
        public string Expression { get; set; } = "";
        /// <summary>The data band whose rows are counted.</summary>
        public DataBand Evaluator { get; set; }
        /// <summary>The band that shows the total; the total restarts after it prints.</summary>
        public BandBase PrintOn { get; set; }
        public bool ResetAfterPrint { get; set; } = true;

        /// <summary>The running value as a decimal (the sum, or what the type gives).</summary>
        [FrxSkip]
        public decimal DecValue
        {
            get { var v = Value; try { return v == null ? 0 : Convert.ToDecimal(v); } catch (Exception) { return 0; } }
            set { Clear(); sum = value; }
        }

        /// <summary>The running value.</summary>
        [FrxSkip]
        public object Value
        {
            get
            {
                switch (TotalType)
                {
                    case TotalType.Count: return count;
                    case TotalType.CountDistinct: return distinct.Count;
                    case TotalType.Avg: return count == 0 ? 0m : sum / count;
                    case TotalType.Min: return min;
                    case TotalType.Max: return max;
                    default: return sum;
                }
            }
        }

        internal void Clear() { sum = 0; count = 0; min = max = null; distinct.Clear(); }

        internal void Add(object value)
        {
            if (TotalType == TotalType.Count) { count++; return; }
            if (value == null || value is DBNull) return;
            count++;
            if (TotalType == TotalType.CountDistinct) { distinct.Add(value); return; }
            if (TotalType == TotalType.Min || TotalType == TotalType.Max)
            {
                object cur = TotalType == TotalType.Min ? min : max;
                int cmp = cur == null ? 0 : Comparer.Default.Compare(value, cur);
                if (cur == null || (TotalType == TotalType.Min ? cmp < 0 : cmp > 0))
                {
                    if (TotalType == TotalType.Min) min = value; else max = value;
                }
                return;
            }
            try { sum += Convert.ToDecimal(value); } catch (FormatException) { } catch (InvalidCastException) { }
        }
    }

    public class TotalCollection : FRCollectionBase
    {
        public TotalCollection(Base owner) : base(owner) { }
        public Total this[int index] => (Total)List[index];

        public Total FindByName(string name)
        {
            foreach (Total t in this)
                if (string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)) return t;
            return null;
        }
    }

    public class DataSourceCollection : FRCollectionBase
    {
        public DataSourceCollection(Base owner) : base(owner) { }
        public DataSourceBase this[int index] => (DataSourceBase)List[index];

        public DataSourceBase FindByName(string name)
        {
            foreach (DataSourceBase d in this)
                if (string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }

        public DataSourceBase FindByAlias(string alias)
        {
            foreach (DataSourceBase d in this)
                if (string.Equals(d.Alias, alias, StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }
    }

    /// <summary>The report's data: data sources, parameters, system variables and totals.</summary>
    public class Dictionary : Base, IParent
    {
        public Dictionary()
        {
            DataSources = new DataSourceCollection(this);
            Parameters = new ParameterCollection(this);
            SystemVariables = new SystemVariables(this);
            Totals = new TotalCollection(this);
        }

        [FrxSkip] public DataSourceCollection DataSources { get; }
        [FrxSkip] public ParameterCollection Parameters { get; }
        [FrxSkip] public SystemVariables SystemVariables { get; }
        [FrxSkip] public TotalCollection Totals { get; }

        /// <summary>Binds a DataTable: an existing source with that name or reference takes it, else a new one is made.</summary>
        public void RegisterData(DataTable table, string referenceName, bool enabled)
        {
            DataSourceBase found = null;
            foreach (DataSourceBase d in DataSources)
                if (d.ReferenceName == referenceName || d.ReferenceName == "Data." + referenceName || d.Name == referenceName)
                    found = d;
            var source = found as TableDataSource;
            if (source == null)
            {
                source = new TableDataSource { Name = CreateUniqueName(referenceName), ReferenceName = referenceName, Enabled = enabled };
                if (found != null) DataSources.Remove(found);
                DataSources.Add(source);
            }
            source.TableName = table.TableName;
            source.Table = table;
        }

        private string CreateUniqueName(string name)
        {
            string result = name;
            for (int i = 1; DataSources.FindByName(result) != null; i++) result = name + i;
            return result;
        }

        /// <summary>Data relations are read straight from the DataSet; nothing is kept here.</summary>
        public void UpdateRelations() { }

        public Base FindByName(string name)
        {
            foreach (Base b in AllObjects)
                if (string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)) return b;
            return null;
        }

        public bool CanContain(Base child) => child is DataSourceBase || child is Parameter || child is Total;

        public void GetChildObjects(ObjectCollection list)
        {
            foreach (Base b in DataSources) list.Add(b);
            foreach (Base b in Parameters) list.Add(b);
            foreach (Base b in Totals) list.Add(b);
        }

        public void AddChild(Base child)
        {
            if (child is SystemVariable) SystemVariables.Add(child);
            else if (child is DataSourceBase) DataSources.Add(child);
            else if (child is Parameter) Parameters.Add(child);
            else if (child is Total) Totals.Add(child);
        }

        public void RemoveChild(Base child)
        {
            DataSources.Remove(child);
            Parameters.Remove(child);
            Totals.Remove(child);
            SystemVariables.Remove(child);
        }
    }
}
