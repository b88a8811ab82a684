using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public delegate void CustomSearchHandler(ref bool Handled);

    /// <summary>
    /// Report parameter of kind CUSTOMLOOKUP: a list of the rows (ID, NAME) of TableName whose EditValue is the chosen
    /// ID. Before its list drops down it raises OnCustomSearch; a handler that sets Handled chooses the value its own way.
    /// Controls[0] is the editor (ReportHelper keeps the parameter's data in its Tag).
    /// </summary>
    public class No1CustomLookup : UserControl, INo1Control
    {
        private readonly ComboBox editor = new ComboBox();
        private string tableName = "";
        private bool lastEnabled = true;

        public event No1ControlChangedHandler OnEditValueChanged;
        public event CustomSearchHandler OnCustomSearch;
        public bool LockEvent { get; set; }

        public No1CustomLookup()
        {
            editor.Dock = DockStyle.Fill;
            editor.DropDownStyle = ComboBoxStyle.DropDownList;
            editor.DisplayMember = "NAME";
            editor.ValueMember = "ID";
            editor.DropDown += (s, e) =>
            {
                bool handled = false;
                if (OnCustomSearch != null) OnCustomSearch(ref handled);
                if (handled) editor.DroppedDown = false;
            };
            editor.SelectedIndexChanged += (s, e) =>
            {
                if (!LockEvent && OnEditValueChanged != null) OnEditValueChanged(this, EditValue);
            };
            Controls.Add(editor);
            Height = editor.Height;
        }

        /// <summary>The table listed; setting it reads its rows that are in use (STATUS 30).</summary>
        public string TableName
        {
            get { return tableName; }
            set
            {
                tableName = value ?? "";
                if (tableName.Length == 0 || Config.Db == null) return;
                editor.DataSource = Config.Db.GetTable("SELECT ID, NAME FROM \"" + tableName.Replace("\"", "\"\"") + "\" WHERE STATUS = 30 ORDER BY NAME");
                editor.SelectedIndex = -1;
            }
        }

        public object EditValue
        {
            get { return editor.SelectedValue; }
            set
            {
                if (value == null || value == DBNull.Value) editor.SelectedIndex = -1;
                else editor.SelectedValue = value;
            }
        }

        public string DisplayText { get { return editor.Text; } }
        public bool IsEmpty { get { return EditValue == null || EditValue.ToString().Length == 0; } }
        public void SetReadOnly() { lastEnabled = editor.Enabled; editor.Enabled = false; }
        public void ResetReadOnly() { editor.Enabled = lastEnabled; }
        public void ActiveInput() { editor.Select(); }
        public void InputRandomData() { if (editor.Items.Count > 0) editor.SelectedIndex = new Random().Next(editor.Items.Count); }
        public void SetBackColor(Color c) { editor.BackColor = c; }
    }

    /// <summary>A report parameter that picks a period; the parameter panel gives it a wider box (230).</summary>
    public class PeriodSelector : UserControl
    {
    }
}
