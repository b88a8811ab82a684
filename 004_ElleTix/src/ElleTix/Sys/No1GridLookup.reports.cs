using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// What a report parameter of kind LOOKUP on a list table (TABLETYPE 2) needs of the grid lookup: the rows of
    /// the table (ID, NAME, live ones) to pick one from; EditValue is the picked row's ID. (The lookup's own main
    /// body, No1GridLookup.cs, is not built yet.)
    /// </summary>
    public partial class No1GridLookup : UserControl, INo1Control
    {
        private readonly ComboBox list = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "NAME", ValueMember = "ID" };
        private bool lastEnabled = true;

        public event No1ControlChangedHandler OnEditValueChanged;
        public bool LockEvent { get; set; }
        /// <summary>Whether the list offers to open the table's management screen (not offered here).</summary>
        public bool ShowManagementMenuItem { get; set; }

        public No1GridLookup()
        {
            list.SelectedIndexChanged += (s, e) => { if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, EditValue); };
            Controls.Add(list);
            Height = list.Height;
        }

        /// <summary>Lists the live rows of the table.</summary>
        public void LoadData(string table)
        {
            list.DataSource = Config.Db.GetTable("SELECT ID, NAME FROM \"" + table.Replace("\"", "\"\"") + "\" WHERE STATUS = 30 ORDER BY NAME");
            list.SelectedIndex = -1;
        }

        public object EditValue
        {
            get { return list.SelectedValue; }
            set { if (value == null || value == DBNull.Value) list.SelectedIndex = -1; else list.SelectedValue = value; }
        }

        public string DisplayText { get { return list.Text; } }
        public bool IsEmpty { get { return EditValue == null || EditValue.ToString().Length == 0; } }
        public void SetReadOnly() { lastEnabled = list.Enabled; list.Enabled = false; }
        public void ResetReadOnly() { list.Enabled = lastEnabled; }
        public void ActiveInput() { list.Select(); }
        public void InputRandomData() { if (list.Items.Count > 0) list.SelectedIndex = new Random().Next(list.Items.Count); }
        public void SetBackColor(Color c) { list.BackColor = c; }
    }
}
