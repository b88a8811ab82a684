// Stand-in for the report engine's Report: the template (pages and dictionary), FRX load/save, data
// registration, parameters, Prepare, preview, print, export and design, written from the project's callers.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>Printer settings used by Print and PrintPrepared.</summary>
    public class PrintSettings
    {
        /// <summary>Printer name; empty means the default printer.</summary>
        public string Printer { get; set; } = "";
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
    }

    /// <summary>Values handed to a report's start event: the data and the user's parameter values.</summary>
    public class ReportStartEventArgs : EventArgs
    {
        public DataSet Data { get; }
        public Hashtable Values { get; }

        public ReportStartEventArgs(DataSet data, Hashtable values)
        {
            Data = data;
            Values = values;
        }
    }

    /// <summary>A report template and, after Prepare, its prepared pages.</summary>
    public class Report : Base, IParent
    {
        public Report()
        {
            Pages = new PageCollection(this);
            Dictionary = new Dictionary();
            Dictionary.SetParentCore(this);
        }

        [FrxSkip] public PageCollection Pages { get; }
        [FrxSkip] public Dictionary Dictionary { get; private set; }
        [FrxSkip] public ParameterCollection Parameters => Dictionary.Parameters;
        [FrxSkip] public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The pages made by the last Prepare.</summary>
        [FrxSkip] public PreparedPages PreparedPages { get; } = new PreparedPages();
        /// <summary>The report script (kept and saved; this stand-in does not run it).</summary>
        [FrxSkip] public string ScriptText { get; set; } = "";
        public string StartReportEvent { get; set; } = "";
        [FrxSkip] public ReportStartEventArgs ReportStartArgs { get; set; }
        private DataSourceBase dataSource;

        /// <summary>The report's main data source: the one set, else that of the first data band.</summary>
        [FrxSkip]
        public DataSourceBase DataSource
        {
            get
            {
                if (dataSource != null) return dataSource;
                foreach (Base b in AllObjects)
                    if (b is DataBand d && d.DataSource != null) return d.DataSource;
                return null;
            }
            set => dataSource = value;
        }

        /// <summary>The designer editing this report, while one is open.</summary>
        [FrxSkip] public Design.Designer Designer { get; set; }
        /// <summary>The preview control showing this report, if any.</summary>
        [FrxSkip] public Preview.PreviewControl Preview { get; set; }

        public bool CanContain(Base child) => child is ReportPage || child is Dialog.DialogPage || child is Dictionary;
        public void GetChildObjects(ObjectCollection list) { foreach (Base b in Pages) list.Add(b); }

        public void AddChild(Base child)
        {
            if ((child is ReportPage || child is Dialog.DialogPage) && !Pages.Contains(child)) Pages.Add(child);
            else if (child is Dictionary d) { Dictionary = d; d.SetParentCore(this); }
        }

        public void RemoveChild(Base child) => Pages.Remove(child);

        /// <summary>Finds an object of the report (page objects first, then the dictionary) by name.</summary>
        public Base FindObject(string name)
        {
            foreach (Base b in AllObjects)
                if (b.Name == name) return b;
            return Dictionary.FindByName(name);
        }

        #region Load and save

        /// <summary>Empties the report before a load.</summary>
        public void Clear()
        {
            Pages.Clear();
            Dictionary = new Dictionary();
            Dictionary.SetParentCore(this);
            ScriptText = "";
            ExtraAttributes.Clear();
            ExtraElements.Clear();
            PreparedPages.Clear();
        }

        public void Load(string fileName)
        {
            using (var s = File.OpenRead(fileName)) Load(s);
        }

        public void Load(Stream stream) => FrxSerializer.LoadReport(this, stream);

        public void LoadFromString(string frx)
        {
            using (var s = new MemoryStream(Encoding.UTF8.GetBytes(frx))) Load(s);
        }

        public void Save(string fileName)
        {
            using (var s = File.Create(fileName)) Save(s);
        }

        public void Save(Stream stream) => FrxSerializer.SaveReport(this, stream);

        public string SaveToString()
        {
            using (var s = new MemoryStream())
            {
                Save(s);
                return Encoding.UTF8.GetString(s.ToArray()).TrimStart('\uFEFF');
            }
        }

        #endregion

        #region Data

        /// <summary>Registers every table of the DataSet under its table name.</summary>
        public void RegisterData(DataSet data) => RegisterData(data, "Data");

        public void RegisterData(DataSet data, string name)
        {
            foreach (DataTable t in data.Tables) Dictionary.RegisterData(t, t.TableName, false);
        }

        public void RegisterData(DataTable data, string name) => Dictionary.RegisterData(data, name, false);

        /// <summary>The data source with this alias (or name); null when there is none.</summary>
        public DataSourceBase GetDataSource(string alias) =>
            Dictionary.DataSources.FindByAlias(alias) ?? Dictionary.DataSources.FindByName(alias);

        public void SetParameterValue(string complexName, object value) =>
            Dictionary.Parameters.FindOrCreate(complexName).Value = value;


        #endregion

        #region Prepare, show, print, export

        /// <summary>Runs the report over its data and keeps the resulting pages in PreparedPages.</summary>
        public bool Prepare() => Prepare(false);

        public bool Prepare(bool append)
        {
            if (!append) PreparedPages.Clear();
            new ReportEngine(this).Run();
            return true;
        }

        public void Show() => Show(true);

        public void Show(bool modal)
        {
            Prepare();
            ShowPrepared(modal);
        }

        public void ShowPrepared() => ShowPrepared(true);

        /// <summary>Shows the prepared pages in the report's Preview control when it has one, else in a preview window.</summary>
        public void ShowPrepared(bool modal)
        {
            if (Preview != null)
            {
                Preview.Report = this;
                return;
            }
            var form = new Preview.PreviewForm(this);
            if (modal) form.ShowDialog(); else form.Show();
        }

        public void Print()
        {
            Prepare();
            PrintPrepared();
        }

        public void PrintPrepared() => ReportPrinter.Print(this);

        /// <summary>Writes the prepared pages with an exporter (preparing first when nothing is prepared).</summary>
        public void Export(ExportBase export, Stream stream)
        {
            if (PreparedPages.Count == 0) Prepare();
            export.Export(this, stream);
        }

        public void Export(ExportBase export, string fileName)
        {
            using (var s = File.Create(fileName)) Export(export, s);
        }

        /// <summary>Opens the designer window on this report.</summary>
        public bool Design() => Design(true);

        public bool Design(bool modal)
        {
            var form = new Design.DesignerForm(this);
            if (modal) return form.ShowDialog() == DialogResult.OK;
            form.Show();
            return true;
        }

        #endregion

        public override void Dispose()
        {
            PreparedPages.Clear();
        }
    }
}
