using System.Collections.Generic;
using System.Data;
using FastReport;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// Base of a report's own code (the class a report's script declares, "class X : INo1Report").
    /// Every hook does nothing until the report's class overrides it.
    /// </summary>
    public class INo1Report
    {
        /// <summary>The report's parameter controls by parameter name.</summary>
        public Dictionary<string, INo1Control> lstControls;

        /// <summary>Before a parameter control is placed (a control of the kind the parameter needs).</summary>
        public virtual void OnCreatingParamControl(string name, object control) { }
        /// <summary>After a parameter control has been placed.</summary>
        public virtual void OnCreatedParamControl(string name, INo1Control control) { }
        /// <summary>Before the report's data is read.</summary>
        public virtual void BeforeGetData() { }
        /// <summary>Lets the report change its query (sql) and its parameters (cmd).</summary>
        public virtual void CustomLoadData(object sender, FbCommand cmd, ref string sql) { }
        /// <summary>After the report's data has been read into ds.</summary>
        public virtual void AfterGetData(Report report, DataSet ds) { }
        /// <summary>Whether the list's columns are sized to their contents when it loads.</summary>
        public virtual bool AutoSizeColumnsOnLoad() { return true; }
        /// <summary>Whether the user may change the report's layout.</summary>
        public virtual bool IsModifiable() { return true; }
        /// <summary>A link in the list was clicked; true when the report handled it.</summary>
        public virtual bool OnLinkRequest(string link, SourceGrid.GridRow row) { return false; }
        /// <summary>Whether the report sizes the report player's columns itself (ApplyLayout).</summary>
        public virtual bool HasCustomLayout() { return false; }
        /// <summary>Sizes the report player's columns (when HasCustomLayout).</summary>
        public virtual void ApplyLayout() { }
        /// <summary>Whether the report player offers its print preview.</summary>
        public virtual bool CanPreview() { return true; }
    }
}
