/*
 * Links a list's filter inputs to its data load; Maps and DataGrid must be set before EndInit,
 * which subscribes to each mapped control. Change notifications feed DoLoadData, whose firstLoad
 * flag and shared timer decide between an immediate and a delayed reload. LoadData numbers its
 * command parameters after those already present, appends its conditions through e.And, and only
 * then raises this component's own CustomLoadData, so handlers see the filter's parameters.
 * BuildFilter reads the same maps in the same order as LoadData, so report lines follow the
 * conditions' order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys
{
    /// <summary>
    /// The filter inputs of a list (Maps: field, input control, caption). A change of any input
    /// reloads the grid (DataGrid) after a short pause, or, without a grid, raises
    /// OnEditValueChanged; the conditions are added to the load's WHERE clause (LoadData and its
    /// other names), and the report of a filtered list shows them as text (BuildFilter).
    /// </summary>
    public class FilterManager : Component, ISupportInitialize
    {
        /// <summary>
        /// Both LoadData and BuildFilter walk the maps in list order.
        /// </summary>
        private List<FilterMap> lst = new List<FilterMap>();
        private bool autoLoad = true;
        /// <summary>
        /// This stays true until the first reload, which then skips the timer; Filter sets it back.
        /// </summary>
        private bool firstLoad = true;
        private No1DataGrid dataGrid;
        /// <summary>
        /// Created on the first delayed reload and reused afterwards; Dispose releases it.
        /// </summary>
        private Timer timer;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FilterMap> Maps
        {
            get { return lst; }
            // A null assignment becomes an empty list, so the loops never meet null.
            set { lst = value ?? new List<FilterMap>(); }
        }

        [DefaultValue(true)]
        public bool AutoLoad
        {
            get { return autoLoad; }
            set { autoLoad = value; }
        }

        /// <summary>The grid that the filter reloads; its loads get the filter's conditions.</summary>
        public No1DataGrid DataGrid
        {
            get { return dataGrid; }
            set
            {
                // The handler is removed from the old grid first, so a replaced grid no longer
                // receives this filter's conditions and the same grid never gets two
                // subscriptions.
                if (dataGrid != null) dataGrid.CustomLoadData -= OnGridCustomLoadData;
                dataGrid = value;
                if (dataGrid != null) dataGrid.CustomLoadData += OnGridCustomLoadData;
            }
        }

        public event No1ControlChangedHandler OnEditValueChanged;
        public event CustomLoadDataHandler CustomLoadData;
        public event EventHandler AfterFiltered;

        public void BeginInit() { }

        public void EndInit()
        {
            // At design time no control is subscribed.
            if (DesignMode) return;
            foreach (FilterMap p in lst)
            {
                if (p.Control == null) continue;
                // Removing before adding keeps a single subscription if EndInit runs more than
                // once.
                p.Control.OnEditValueChanged -= OnControlEditValueChanged;
                p.Control.OnEditValueChanged += OnControlEditValueChanged;
                // Check box changes are also caught through CheckStateChanged and routed into the
                // same handler with a null value.
                if (p.Control is CheckBox)
                {
                    ((CheckBox)p.Control).CheckStateChanged -= OnCheckStateChanged;
                    ((CheckBox)p.Control).CheckStateChanged += OnCheckStateChanged;
                }
            }
        }

        private void OnCheckStateChanged(object sender, EventArgs e)
        {
            OnControlEditValueChanged(sender, null);
        }

        private void OnControlEditValueChanged(object sender, object value)
        {
            // With no grid or AutoLoad off, the change is passed on to subscribers with its sender
            // and value unchanged.
            if (autoLoad && dataGrid != null) DoLoadData();
            else if (OnEditValueChanged != null) OnEditValueChanged(sender, value);
        }

        /// <summary>Reloads now (the first time) or after a 200 ms pause, so a burst of changes loads once.</summary>
        private void DoLoadData()
        {
            if (firstLoad)
            {
                firstLoad = false;
                InternalLoad();
                return;
            }
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 200;
                // The tick stops the timer first, so it fires once per burst.
                timer.Tick += delegate { timer.Enabled = false; InternalLoad(); };
            }
            // Disabling and then enabling restarts the countdown, so each change within 200 ms
            // pushes the load back and one load runs 200 ms after the last change.
            timer.Enabled = false;
            timer.Enabled = true;
        }

        private void InternalLoad()
        {
            // This filter's conditions reach that load only through OnGridCustomLoadData, when the
            // grid raises CustomLoadData.
            if (dataGrid != null) dataGrid.LoadData("");
            else if (OnEditValueChanged != null) OnEditValueChanged(null, null);
            // AfterFiltered is raised after either path, even when nothing handled the change.
            if (AfterFiltered != null) AfterFiltered(this, EventArgs.Empty);
        }

        /// <summary>Loads the grid with the current filter at once.</summary>
        public void Filter()
        {
            firstLoad = true;
            DoLoadData();
        }

        private void OnGridCustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // The grid's table name becomes the prefix for unqualified fields.
            LoadData(dataGrid == null ? "" : dataGrid.TableName, e);
        }

        /// <summary>
        /// Adds the condition of each filled input to e.Where (text: contains; date range: from/to;
        /// check box: 30, or 0/none; other inputs: equal to the value), as parameters of e.Command.
        /// Fields without a table prefix get the item's table name.
        /// </summary>
        public void LoadData(string itemName, CustomLoadDataArgs e)
        {
            StringBuilder builder = new StringBuilder();
            // With two parameters already present, the first name is @pf2; every map with a
            // control and a field takes a number even if it adds no parameter, so names may skip
            // numbers but never repeat.
            int next = e.Command.Parameters.Count;
            foreach (FilterMap item in lst)
            {
                INo1Control control = item.Control;
                if (control == null || item.Field == null || item.Field.Length == 0) continue;
                // With itemName ITEMS, the field code becomes "ITEMS".code, while t.code or an
                // empty itemName leaves the field as written.
                string field = item.Field.Contains(".") || string.IsNullOrEmpty(itemName) ? item.Field : "\"" + itemName + "\"." + item.Field;
                string p = "@pf" + next++;
                if (control is FilterDateRange)
                {
                    FilterDateRange range = (FilterDateRange)control;
                    if (range.FromDate != null)
                    {
                        And(builder, "(" + field + " >= " + p + ")");
                        // The time part is dropped, so the range starts at midnight of the From
                        // day.
                        e.Command.Parameters.Add(p, FbDbType.TimeStamp).Value = ((DateTime)range.FromDate).Date;
                    }
                    if (range.ToDate != null)
                    {
                        p = "@pf" + next++;
                        And(builder, "(" + field + " < " + p + ")");
                        // Adding a day while keeping the strict less-than includes the whole end
                        // day: ToDate on day D at 15:00 gives field < D+1 at 00:00.
                        e.Command.Parameters.Add(p, FbDbType.TimeStamp).Value = ((DateTime)range.ToDate).Date.AddDays(1);
                    }
                }
                else if (control is CheckBox)
                {
                    CheckState s = ((CheckBox)control).CheckState;
                    // Indeterminate adds nothing, and unchecked also matches NULL.
                    if (s == CheckState.Checked) And(builder, "(" + field + " = 30)");
                    else if (s == CheckState.Unchecked) And(builder, "(" + field + " = 0 OR " + field + " IS NULL)");
                }
                else if (control is No1TextBox)
                {
                    string text = ((Control)control).Text;
                    // Empty text adds no condition; otherwise the text may appear anywhere, so ab
                    // is sent as %ab%.
                    if (text.Length == 0) continue;
                    And(builder, "(" + field + " LIKE " + p + ")");
                    e.Command.Parameters.Add(p, FbDbType.VarChar).Value = "%" + text + "%";
                }
                else if (control.EditValue != null && control.EditValue.ToString().Length > 0)
                {
                    And(builder, "(" + field + " = " + p + ")");
                    // DateTime values keep their type, and all others are sent as strings.
                    e.Command.Parameters.AddWithValue(p, control.EditValue is DateTime ? control.EditValue : (object)control.EditValue.ToString());
                }
            }
            // All conditions, joined by AND, go to e in one call before the component's own
            // subscribers run.
            if (builder.Length > 0) e.And(builder.ToString());
            if (CustomLoadData != null) CustomLoadData(this, e);
        }
        /// <summary>
        /// These three alternative names call LoadData unchanged.
        /// </summary>
        public void OnCustomLoadData(string itemName, CustomLoadDataArgs e) { LoadData(itemName, e); }
        public void ApplyCustomLoadData(string itemName, CustomLoadDataArgs e) { LoadData(itemName, e); }
        public void Apply(string itemName, CustomLoadDataArgs e) { LoadData(itemName, e); }

        private static void And(StringBuilder b, string condition)
        {
            if (b.Length > 0) b.Append(" AND ");
            b.Append(condition);
        }

        /// <summary>The filled filters as text lines ("caption: value"), for the report's heading.</summary>
        public string BuildFilter(INo1Report report)
        {
            StringBuilder b = new StringBuilder();
            foreach (FilterMap f in lst)
            {
                if (f.Control == null || f.Control.IsEmpty) continue;
                // The label is used without trailing colons and spaces, so "Status: " becomes
                // "Status"; without a label, the field name is used.
                string name = f.Label == null ? f.Field : f.Label.Text.TrimEnd(':', ' ');
                if (f.Control is FilterDateRange)
                {
                    FilterDateRange p = (FilterDateRange)f.Control;
                    string from = p.FromDate == null ? "" : ((DateTime)p.FromDate).ToString("dd/MM/yyyy");
                    string to = p.ToDate == null ? "" : ((DateTime)p.ToDate).ToString("dd/MM/yyyy");
                    // Equal dates print as a single date; when only one side is set, a one-sided
                    // wording is used.
                    if (from.Length > 0 && to.Length > 0) b.AppendLine(from == to ? name + ": " + from : name + " từ " + from + " đến " + to);
                    else if (from.Length > 0) b.AppendLine(name + " sau " + from);
                    else if (to.Length > 0) b.AppendLine(name + " trước " + to);
                }
                else if (f.Control is No1LookupEdit) b.AppendLine(name + ": " + ((No1LookupEdit)f.Control).DisplayText);
                else if (f.Control is CheckBox) b.AppendLine(name + ": " + (((CheckBox)f.Control).Checked ? "Có" : "Không"));
                else b.AppendLine(name + ": " + Convert.ToString(f.Control.EditValue));
            }
            return b.ToString();
        }
        public string BuildReportFilter(INo1Report report) { return BuildFilter(report); }
        public string GetReport(INo1Report report) { return BuildFilter(report); }
        public string FilterReport(INo1Report report) { return BuildFilter(report); }

        /// <summary>The input of a field, or null.</summary>
        public INo1Control GetControlByField(string field)
        {
            // The first map whose field matches by exact, case-sensitive comparison wins.
            foreach (FilterMap item in lst)
                if (item.Field == field) return item.Control;
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer exists only after a delayed reload has run.
            if (disposing && timer != null) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
