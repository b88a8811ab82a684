using System.Data;
using ElleTix.Sys;

namespace ReportTemplates
{
    /// <summary>
    /// The report template editor (SREPORTTEMPLATE's add/edit dialog) under the name the table's registration, the
    /// report list and the debts screen use. Its copies are one form: the built one is ColumnMappingForm, and the
    /// members this copy's callers name are its members under their other names.
    /// </summary>
    internal partial class ReportTemplateEditForm : ColumnMappingForm
    {
        /// <summary>The column setup of a new template from the report's view (ColumnMappingForm.LoadTemplate).</summary>
        internal void BuildColumnSettings(ViewLoader loader)
        {
            LoadTemplate(loader);
        }

        /// <summary>The column setup of a new template from the report's SQL and parameters (ColumnMappingForm.ImportTemplateScript).</summary>
        internal void ImportTemplateData(byte[] sql, byte[] parameters)
        {
            ImportTemplateScript(sql, parameters);
        }

        /// <summary>The empty column setup table (ColumnMappingForm.CreateColumnSchema).</summary>
        internal static DataTable BuildColumnTable()
        {
            return CreateColumnSchema();
        }
    }
}
