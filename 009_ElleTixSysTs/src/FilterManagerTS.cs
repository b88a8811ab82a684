/*
 * Turns the values of mapped filter controls into SQL WHERE conditions and reloads data when those
 * values change. EndInit subscribes to each mapped control's change events. A change then either
 * reloads through DoLoadData or, when AutoLoad is off, is passed on through OnEditValueChanged.
 * DoLoadData runs the first load at once and delays later loads behind a 200 ms timer. When a
 * DataGrid is assigned, its CustomLoadData event is handled here so PutTo can add the filter
 * conditions to the grid's query before subscribers to CustomLoadData see it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
    public class FilterManagerTs :
        Component, ISupportInitialize
    {
        /// <summary>
        /// Pairs of filter control and field, in order; PutTo numbers its parameters by position in
        /// this list.
        /// </summary>
        private List<FilterMap> lst;

        /// <summary>
        /// Content visibility makes the designer write out the list's items rather than assign a
        /// new list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<FilterMap> Maps
        {
            get { return lst; }
            set { this.lst = value; }
        }

        /// <summary>
        /// When true, a control change reloads data; when false, the change is only forwarded to
        /// OnEditValueChanged subscribers.
        /// </summary>
        private bool autoLoad = true;
        [DefaultValue(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoLoad
        {
            get { return autoLoad; }
            set { autoLoad = value; }
        }

        /// <summary>
        /// Set only until the first DoLoadData call, so that first load runs at once and is not
        /// delayed by the timer.
        /// </summary>
        private bool firstLoad = true;

        public FilterManagerTs()
        {
            lst = new List<FilterMap>();
        }

        #region ISupportInitialize Members

        public void BeginInit()
        {

        }

        /// <summary>
        /// Wiring happens only here, so maps added after EndInit get no change handlers. In design
        /// mode nothing is wired, so control edits in the designer never trigger loads.
        /// </summary>
        public void EndInit()
        {
            if (DesignMode) return;
            foreach (FilterMap p in lst)
            {
                if (p.Control != null)
                    p.Control.OnEditValueChanged += new No1ControlChangedHandler(control_OnEditValueChanged);
                // Check boxes are also hooked to CheckStateChanged, so any state change, including
                // to Indeterminate, reaches the same handler.
                if (p.Control is TSCheckBox)
                {
                    (p.Control as TSCheckBox).CheckStateChanged += FilterManager_CheckStateChanged;
                }
            }
        }

        /// <summary>
        /// Sender and value are not needed, because the handler either reloads or forwards nulls.
        /// </summary>
        private void FilterManager_CheckStateChanged(object sender, EventArgs e)
        {
            control_OnEditValueChanged(null, null);
        }

        #endregion

        public event No1ControlChangedHandler OnEditValueChanged;

        /// <summary>
        /// Shared handler for every mapped control's change events.
        /// </summary>
        private void control_OnEditValueChanged(object sender, Object value)
        {
            if (autoLoad)
                DoLoadData();
            else if (OnEditValueChanged != null)
                OnEditValueChanged(sender, value);
        }

        public void AddWhere(INo1Control control, string field, ref string where, FbCommand cmd)
        {
            if (control is TSFilterDateRange)
            {
                FilterDateRange f = control as FilterDateRange;
                if (f.FromDate != null)
                {
                    if (where.Length > 0) where += " AND ";
                    where += field + " >= @From" + field;
                    cmd.Parameters.Add("@From" + field, FbDbType.TimeStamp).Value = f.FromDate;
                }
                if (f.ToDate != null)
                {
                    if (where.Length > 0) where += " AND ";
                    where += field + " <= @To" + field;
                    cmd.Parameters.Add("@To" + field, FbDbType.TimeStamp).Value = f.ToDate;
                }
            }
            else
            {
                if (control is TSTextBox)
                {
                    string text = (control as TSTextBox).Text;
                    // An empty text adds no condition. Single quotes are doubled because the text
                    // is placed inside a SQL string literal, not passed as a parameter.
                    if (text.Length > 0)
                    {
                        if (where.Length > 0) where += " AND ";
                        where += "(" + field + " LIKE '%" + text.Replace("'", "''") + "%')";
                    }
                }
                else if (control is TSDatePicker)
                {
                    if (control.EditValue != null)
                    {
                        if (where.Length > 0) where += " AND ";
                        where += "(" + field + " = @" + field +")";
                        cmd.Parameters.Add("@" + field, FbDbType.TimeStamp).Value = control.EditValue;
                    }
                }
                else if (control != null && !(control is TSCheckBox) && control.EditValue != null && control.EditValue.ToString().Length > 0){
                    string text = "@pw" + cmd.Parameters.Count;
                    if (where.Length > 0) where += " AND ";
                    where += "(" + field + " = " + text + ")";
                    cmd.Parameters.AddWithValue(text, control.EditValue.ToString());
                }
                else if (control is TSCheckBox)
                {
                    TSCheckBox t = control as TSCheckBox;
                    // Checked requires the field to equal 30 and Unchecked requires 0. An
                    // Indeterminate state adds no condition.
                    if (t.CheckState == CheckState.Checked)
                    {
                        if (where.Length > 0) where += " AND ";
                        where += "(" + field + " = 30)";
                    }
                    else if (t.CheckState == CheckState.Unchecked)
                    {
                        if (where.Length > 0) where += " AND ";
                        where += "(" + field + " = 0)";
                    }
                }
                    
            }
        }

        /// <summary>
        /// Debounces reloads. Each call after the first disables and then re-enables the timer,
        /// which restarts its 200 ms countdown. For example, three edits 100 ms apart give a single
        /// load 200 ms after the last edit.
        /// </summary>
        private void DoLoadData()
        {
            if (firstLoad)
            {
                firstLoad = false;
                InternalLoad();
            }
            else
            {
                if (timer == null)
                {
                    timer = new System.Windows.Forms.Timer();
                    timer.Interval = 200;
                    timer.Tick += new EventHandler(timer_Tick);
                }
                timer.Enabled = false;
                timer.Enabled = true;
            }
        }

        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// The timer is stopped before loading so one burst of edits causes exactly one
        /// InternalLoad.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;
            InternalLoad();
        }

        /// <summary>
        /// With a grid attached, the grid is asked to reload. Otherwise OnEditValueChanged is
        /// raised with nulls so the owner can reload itself. AfterFiltered is raised in both cases,
        /// and any exception from its handlers is caught and discarded.
        /// </summary>
        private void InternalLoad()
        {
            if (dataGrid != null) dataGrid.LoadData("");
            else
                if (OnEditValueChanged != null) OnEditValueChanged(null, null);
            try
            {
                if (AfterFiltered != null)
                    AfterFiltered(this, null);
            }
            catch { }
        }
        public event EventHandler AfterFiltered;

        /// <summary>
        /// Goes through the same path as a control change, so only the very first load skips the
        /// timer.
        /// </summary>
        public void Filter()
        {
            DoLoadData();
        }

        internal void PutTo(CustomLoadDataArgs e)
        {
            StringBuilder builder = new StringBuilder();
            int next = 0;
            foreach (FilterMap item in lst)
            {
                string field = item.Field.ToString();
                INo1Control control = item.Control;
                if (control is TSFilterDateRange)
                {
                    TSFilterDateRange edit = control as TSFilterDateRange;
                    if (edit.FromDate != null)
                    {
                        if (builder.Length > 0)
                            builder.Append(" AND ");
                        builder.Append("(" + field + " >= @pp" + next + ")");
                        e.Command.Parameters.Add("@pp" + next, FbDbType.Date).Value = edit.FromDate;
                        next++;
                    }
                    if (edit.ToDate != null)
                    {
                        if (builder.Length > 0)
                            builder.Append(" AND ");
                        builder.Append("(" + field + " <= @pp" + next + ")");
                        e.Command.Parameters.Add("@pp" + next, FbDbType.Date).Value = edit.ToDate;
                    }
                }
                else if (control is TSTextBox)
                {
                    string text = (control as TSTextBox).Text;
                    if (text.Length > 0)
                    {
                        if (builder.Length > 0)
                            builder.Append(" AND ");
                        builder.Append("(" + field + " LIKE '%" + text.Replace("'", "''") + "%')");
                    }
                }
                else if (control is TSDatePicker)
                {
                    if (control.EditValue != null)
                    {
                        if (builder.Length > 0)
                            builder.Append(" AND ");
                        builder.Append("(" + field + " = @pp" + next + ")");
                        e.Command.Parameters.Add("@pp" + next, FbDbType.Date).Value = (DateTime)control.EditValue;
                    }
                }
                else if (control is TSCheckBox)
                {
                    TSCheckBox t = control as TSCheckBox;
                    if (t.CheckState == CheckState.Checked)
                    {
                        if (builder.Length > 0) builder.Append(" AND ");
                        builder.Append("(" + field + " = 30)");
                    }
                    else if (t.CheckState == CheckState.Unchecked)
                    {
                        if (builder.Length > 0) builder.Append(" AND ");
                        // Unchecked here also matches NULL, unlike AddWhere, which only tests for
                        // 0.
                        builder.Append("(" + field + " = 0 OR " + field + " IS NULL)");
                    }
                }
                else if (control != null && control.EditValue != null && control.EditValue.ToString().Length > 0)
                {
                    string text = "@pp" + next;
                    if (builder.Length > 0)
                        builder.Append(" AND ");
                    builder.Append("(" + field + " = " + text + ")");
                    e.Command.Parameters.AddWithValue(text, control.EditValue.ToString());
                }
                // Advances even when the map added nothing, so a parameter's number depends only
                // on its map's position in the list.
                next++;
            }
            string w = builder.ToString();
            // Nothing is appended when no map produced a condition, so e.Where is left unchanged.
            if (w.Length > 0)
            {
                if (e.Where.Length > 0)
                    e.Where += " AND ";
                e.Where += w;
            }
        }

        /// <summary>
        /// Backing delegate for CustomLoadData. It is raised only from dataGrid_CustomLoadData,
        /// after the filters have been written into the arguments.
        /// </summary>
        private CustomLoadDataHandler customLoadData;
        public event CustomLoadDataHandler CustomLoadData
        {
            add { customLoadData += value; }
            remove { customLoadData -= value; }
        }

        private TSDataGrid dataGrid;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TSDataGrid DataGrid
        {
            get { return dataGrid; }
            // Subscribes to the new grid's CustomLoadData. No handler is removed from a grid set
            // earlier.
            set
            {
                dataGrid = value;
                if (dataGrid != null)
                    dataGrid.CustomLoadData += new CustomLoadDataHandler(dataGrid_CustomLoadData);
            }
        }

        /// <summary>
        /// PutTo runs first, so CustomLoadData subscribers see e.Where and e.Command already
        /// holding the filter conditions.
        /// </summary>
        void dataGrid_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            PutTo(e);
            if (customLoadData != null)
                customLoadData(sender, e);
        }

        internal INo1Control GetControlByField(string colName)
        {
            foreach (FilterMap item in Maps)
            {
                // Compares values, so any equal string matches, not only the same instance.
                if (object.Equals(item.Field, colName))
                {
                    return item.Control;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a readable summary with one line per non-empty control. Only text boxes, lookup
        /// edits and date ranges add lines, and all dates are formatted dd/MM/yyyy. A range where
        /// DenNgay equals TuNgay is shown as a single date. A range with only one end set is shown
        /// with the word before or after that date.
        /// </summary>
        internal string GetParamStr()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (FilterMap filter in Maps)
            {
                if (filter.Control.IsEmpty)
                    continue;
                string name = filter.Label.Text;
                if (filter.Control is TSTextBox)
                {
                    builder.AppendLine(name + ": " + (filter.Control as TSTextBox).Text);
                }
                else if (filter.Control is TSLookupEdit)
                {
                    builder.AppendLine(name + ": " + (filter.Control as TSLookupEdit).DisplayText);
                }
                else if (filter.Control is TSFilterDateRange)
                {
                    TSFilterDateRange p = filter.Control as TSFilterDateRange;
                    if (p.FromDate != null)
                    {
                        if (p.ToDate != null)
                        {
                            if (p.DenNgay == p.TuNgay)
                            {
                                builder.AppendLine(name + ": " + p.TuNgay.ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                builder.AppendLine(name + " từ " + p.TuNgay.ToString("dd/MM/yyyy") + " đến " + p.DenNgay.ToString("dd/MM/yyyy"));
                            }
                        }
                        else
                        {
                            builder.AppendLine(name + " sau " + p.TuNgay.ToString("dd/MM/yyyy"));
                        }
                    }
                    else if (p.ToDate != null)
                    {
                        builder.AppendLine(name + " trước " + p.DenNgay.ToString("dd/MM/yyyy"));
                    }
                }
            }
            return builder.ToString();
        }
    }
}
