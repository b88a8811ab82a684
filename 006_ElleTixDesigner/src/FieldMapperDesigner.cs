/*
 * Lets the user edit a mapper's list of field-to-control maps in a grid and can create the
 * matching label and edit controls on the form being designed. The constructor copies each
 * existing map into a DataTable row and records the row's label and edit control in two Hashtables
 * keyed by that row. The buttons add field rows, remove rows, or generate controls through the
 * designer host. The `Maps` property then turns the rows back into new map objects. Accepting the
 * dialog commits the table, so closing afterwards does not ask about unsaved changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;

using ElleTix.Sys;
using System.Drawing;


namespace ElleTix.Designer
{
    public partial class FieldMapperDesigner : Form
    {
        /// <summary>
        /// Label for each grid row, keyed by the DataRow of `dt`; every row added to `dt` is also
        /// added here, and `Maps` reads it back.
        /// </summary>
        Hashtable hstLbl = new Hashtable();
        /// <summary>
        /// Edit control for each grid row, keyed by the same DataRow as `hstLbl`.
        /// </summary>
        Hashtable hstControl = new Hashtable();
        No1FieldMapper mapper = null;
        DataTable dt;
        IDesignerHost host = null;
        /// <summary>
        /// Links each row of the temporary control-generation table to its source row in `dt`;
        /// `btnGenControl_Click` builds it and `GenerateControl` reads it.
        /// </summary>
        Hashtable hst;

        /// <summary>
        /// Layout cursor and sizes, in pixels, for generated controls; `btnGenControl_Click` resets
        /// the cursor to 10,10 before each run.
        /// </summary>
        private int startX = 10;
        private int startY = 10;
        private int GAP = 6;
        private int GAP_BETWEEN = 10;
        private int CONTROL_HEIGHT = 21;
        private int EDIT_CONTROL_WIDTH = 120;
               

        public FieldMapperDesigner(No1FieldMapper mapper, IDesignerHost host)
        {
            InitializeComponent();
            this.mapper = mapper;
            this.host = host;
            // With `AutoGenerateColumns` off, only the six designer columns are shown, so the
            // `Label` and `EditControl` object columns stay hidden.
            grMain.AllowUserToAddRows = false;

            this.dt = new DataTable();
            grMain.AutoGenerateColumns = false;


            dt.Columns.Add("Caption", typeof(string));
            dt.Columns.Add("Label");
            dt.Columns.Add("EditControl");
            dt.Columns.Add("Field");
            dt.Columns.Add("ControlName", typeof(string));
            dt.Columns.Add("RefTable");
            dt.Columns.Add("AllowEmpty", typeof(bool));
            dt.Columns.Add("AllowDuplicate", typeof(bool));

            // Without a table, the rows are still loaded, but generating, adding fields and
            // accepting are disabled, because those steps need `mapper.Table`.
            if (mapper.Table == null)
            {
                MessageBox.Show("Mời bạn chọn bảng trước!");
                btnGenControl.Enabled = false;
                btnGenField.Enabled = false;
                btnOK.Enabled = false;
            }

            DataRow dr;
            foreach (No1FieldMap map in mapper.Maps)
            {
                dr = dt.NewRow();
                dr["Caption"] = map.LabelControl == null ? "" : map.LabelControl.Text;
                dr["Label"] = map.LabelControl;
                dr["Field"] = map.DataField;
                dr["EditControl"] = map.EditControl;
                dr["ControlName"] = map.EditControl == null ? "" :
                    GetControlName(map.EditControl as Control);
                dr["RefTable"] = map.RefTable;
                dr["AllowEmpty"] = map.AllowEmpty;
                dr["AllowDuplicate"] = map.AllowDuplicate;

                hstLbl.Add(dr, map.LabelControl);
                hstControl.Add(dr, map.EditControl);

                dt.Rows.Add(dr);
            }
            // Marks the loaded rows as unchanged, so `FieldMapperDesigner_FormClosing` only warns
            // about edits made in this dialog.
            dt.AcceptChanges();

            grMain.DataSource = dt;
            grMain.AllowUserToAddRows = false;
        }

        /// <summary>
        /// In the designer, `Site.Name` is the name the host gave the component; otherwise the
        /// control's own `Name` is used.
        /// </summary>
        private string GetControlName(Control c)
        {
            if (c.Site != null) return c.Site.Name;
            else return c.Name;
        }

        private List<string> GetTables()
        {
            // Table names are the member names of this enum; if the type cannot be loaded, the
            // list is empty and no reference table is guessed.
            Type t = Type.GetType("DbMapping.Tables,DbMapping");
            List<string> lst = new List<string>();
            if (t != null)
            {
                string[] arr = Enum.GetNames(t);
                foreach (string s in arr) lst.Add(s);
            }

            return lst;
        }

        private void btnGenField_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> fields = new List<string>();

                // Removed rows stay in `dt.Rows` as Deleted until `AcceptChanges`, so they are
                // skipped here.
                foreach (object o in dt.Rows)
                {
                    DataRow r = (DataRow)o;
                    if (r.RowState == DataRowState.Deleted) continue;
                    fields.Add(r["Field"].ToString());
                }
                
                List<string> tables = GetTables();

                FieldGen g=new FieldGen(mapper.Table.ToString(), fields);
                
                if (g.ShowDialog() == DialogResult.OK)
                {
                    List<object> lst = g.Selected;
                    foreach (object o in lst)
                    {
                        DataRow r = dt.NewRow();
                        string x = o.ToString().ToUpper();
                        r["Caption"] = "";
                        r["Field"] = o;
                        r["AllowEmpty"] = true;
                        r["AllowDuplicate"] = true;
                        r["ControlName"] = "";

                        // A field named NAME, in any case, is made required and unique; every
                        // other new field allows empty and duplicate values.
                        if (x == "NAME")
                        {
                            r["AllowEmpty"] = false;
                            r["AllowDuplicate"] = false;
                        }

                        // For example, `CustomerID` becomes `CUSTOMERID`, and `CUSTOMER` is set as
                        // RefTable only if the table enum has a member spelled exactly `CUSTOMER`,
                        // because the comparison uses the upper-cased name.
                        if (x.EndsWith("ID"))
                        {
                            string name = x.Substring(0, x.Length - 2);
                            if (tables.Contains(name)) r["RefTable"] = name;

                        }

                        // Each new row gets null entries so that `Maps` and `GenerateControl` find
                        // a key for it.
                        hstLbl.Add(r, null);
                        hstControl.Add(r, null);

                        dt.Rows.Add(r);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + Environment.NewLine + err.StackTrace);
            }
        }

        /// <summary>
        /// Builds a new map from each row of `dt`. It is meant to be read after `btnOK_Click` has
        /// committed the table, which drops the removed rows.
        /// </summary>
        public List<No1FieldMap> Maps
        {
            get
            {
                List<No1FieldMap> lst = new List<No1FieldMap>();
                No1FieldMap map;
                foreach (DataRow r in dt.Rows)
                {
                    map = new No1FieldMap();
                    map.LabelControl = hstLbl[r] as Label;
                    // The field name is parsed against an enum named after the table, for example
                    // table `Customer` gives `DbMapping.CustomerInfo`.
                    map.DataField = Enum.Parse(Type.GetType("DbMapping." + mapper.Table.ToString() + "Info,DbMapping"), r["Field"].ToString());
                    map.EditControl = hstControl[r] as INo1Control;
                    if (!r.IsNull("RefTable"))
                    {
                        try
                        {
                            map.RefTable = Enum.Parse(Type.GetType("DbMapping.Tables,DbMapping"),
                                r["RefTable"].ToString());
                        }
                        catch
                        {
                            // An unknown reference table only shows a message, and that map keeps
                            // no RefTable.
                            MessageBox.Show("Unknow table: " + r["RefTable"].ToString());
                        }
                    }
                    map.AllowEmpty = (bool)r["AllowEmpty"];
                    map.AllowDuplicate = (bool)r["AllowDuplicate"];
                    lst.Add(map);
                }
                return lst;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Bạn có muốn xóa các hàng đang chọn không?",
                "Xác nhận", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (grMain.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow r in grMain.SelectedRows)
                    {
                        // Removing a bound grid row deletes the matching row in `dt`, so the
                        // removal counts as a pending change.
                        grMain.Rows.Remove(r);
                    }
                }
            }
        }

        private void btnGenControl_Click(object sender, EventArgs e)
        {
            try
            {
                // Temporary table shown by `ControlGen`. It holds only rows with no edit control
                // yet, with a suggested control type and a Select flag.
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("Field");
                dt2.Columns.Add("Caption", typeof(string));
                dt2.Columns.Add("ControlType", typeof(string));
                dt2.Columns.Add("Select", typeof(bool));

                hst = new Hashtable();

                foreach (DataRow r in this.dt.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    if (r.IsNull("EditControl") || r["EditControl"].ToString().Length == 0)
                    {
                        DataRow r2 = dt2.NewRow();
                        string f = r["Field"].ToString().ToUpper();

                        r2["Field"] = r["Field"];
                        r2["Select"] = true;
                        r2["Caption"] = "";

                        // The ID test runs first, so `DATEID` gets a lookup. `ORDERDATE` or a name
                        // containing NGAY gets a date picker, and anything else gets a text box.
                        if (f.EndsWith("ID"))
                        {
                            r2["ControlType"] = "No1LookupEdit";
                        }
                        else
                        {

                            if (f.Contains("DATE") || f.Contains("NGAY"))
                            {
                                r2["ControlType"] = "No1DatePicker";
                            }
                            else r2["ControlType"] = "No1TextBox";
                        }

                        dt2.Rows.Add(r2);

                        hst.Add(r2, r);
                    }
                }

                // No unmapped rows means nothing to generate, so the dialog is not opened.
                if (dt2.Rows.Count == 0)
                {
                    MessageBox.Show("Không còn ánh xạ nào để sinh control!");
                    return;
                }

                ControlGen g = new ControlGen(dt2, (mapper.Table == null ? "" : mapper.Table.ToString()));
                if (g.ShowDialog() == DialogResult.OK)
                {
                    startX = 10;
                    startY = 10;

                    // Each selected row gets one label and edit line, moving down by GAP +
                    // CONTROL_HEIGHT = 27 pixels, so the lines start at y = 10, 37, 64 and so on.
                    foreach (object o in dt2.Rows)
                    {
                        DataRow r2 = (DataRow)o;
                        if (!(bool)r2["Select"])
                        {
                            continue;
                        }

                        GenerateControl(r2);
                        startY += GAP + CONTROL_HEIGHT;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + Environment.NewLine + err.StackTrace);
            }
        }

        /// <summary>
        /// Creates a label and an edit control on the designed root control for one `ControlGen`
        /// row. It writes them back into the linked `dt` row and into both Hashtables. It relies on
        /// `hst` and on the current `startX`/`startY` set by `btnGenControl_Click`.
        /// </summary>
        private void GenerateControl(DataRow row)
        {
            DataRow r = hst[row] as DataRow;

            Control dContainer = host.RootComponent as Control;
            Label lbl = null;
            try
            {
                // Asks for the name `lbl` plus the field name. If the host rejects that name, for
                // example because it is already used, the fallback lets the host pick one.
                lbl = (Label)host.CreateComponent(typeof(Label), "lbl" + row["Field"].ToString());
                lbl.BackColor = Color.Transparent;
                lbl.BringToFront();
            }
            catch
            {
                lbl = (Label)host.CreateComponent(typeof(Label));
                lbl.BackColor = Color.Transparent;
            }

            lbl.Text = row["Caption"].ToString();
            lbl.Location = new Point(startX, startY);

            r["Caption"] = lbl.Text;
            r["Label"] = lbl;
            lbl.AutoSize = true;
            hstLbl[r] = lbl;

            dContainer.Controls.Add(lbl);
            lbl.BringToFront();

            // Control types not listed here keep an empty prefix, so the requested name is just
            // the field name.
            string prefix = "";
            switch (row["ControlType"].ToString())
            {
                case "No1ComboBoxMenu":
                    prefix = "cbo";
                    break;
                case "No1LookupEdit":
                    prefix = "lue";
                    break;
                case "No1TextBox":
                    prefix = "txt";
                    break;
                case "No1DatePicker":
                    prefix = "dt";
                    break;
                case "No1CheckBox":
                    prefix = "chk";
                    break;
                case "No1TextSearch":
                    prefix = "ts";
                    break;
                case "No1NumericUpDown":
                    prefix = "num";
                    break;
                case "No1GridLookup":
                    prefix = "lue";
                    break;
                case "No1ComboBox":
                    prefix = "cbo";
                    break;
                case "No1RadioGroup":
                    prefix = "rd";
                    break;
            }

            Control edit;
            try
            {
                // This first tries the type qualified with the ElleTix.Sys assembly. The fallback
                // uses the same type and lets the host choose a name.
                edit = (Control)host.CreateComponent(
                    Type.GetType("ElleTix.Sys." + row["ControlType"].ToString() + ",ElleTix.Sys"),
                    prefix + row["Field"].ToString());
            }
            catch
            {
                edit = (Control)host.CreateComponent(
                    Type.GetType("ElleTix.Sys." + row["ControlType"].ToString() + ",ElleTix.Sys"));
            }

            hstControl[r] = edit;

            edit.Size = new Size(EDIT_CONTROL_WIDTH, CONTROL_HEIGHT);
            edit.Visible = true;
            // The edit control is placed after its label; for a label 60 pixels wide, x = 10 + 60
            // + 10 = 80.
            edit.Location = new Point(startX + lbl.Width + GAP_BETWEEN, startY);

            r["ControlName"] = this.GetControlName(edit);
            r["EditControl"] = edit as INo1Control;

            if (row["ControlType"].ToString() == "No1LookupEdit")
            {
                string f = r["Field"].ToString();
                // Drops the last two characters, which are the ID suffix given by the ID rule in
                // `btnGenControl_Click`. The original case is kept here, unlike
                // `btnGenField_Click`, which upper-cases the name.
                string name = f.Substring(0, f.Length - 2);
                r["RefTable"] = name;
                if (f.ToUpper() == "SIMAGEID")
                {
                    (edit as No1LookupEdit).LookupStyle = LookupStyle.Image;
                }
            }

            // A check box shows the caption itself as well as having the separate label.
            if (row["ControlType"].ToString() == "No1CheckBox")
            {
                (edit as No1CheckBox).Text = row["Caption"].ToString();
                (edit as No1CheckBox).AutoSize = true;
                (edit as No1CheckBox).BackColor = Color.Transparent;
            }

            dContainer.Controls.Add(edit);
            edit.BringToFront();                      
        }

        /// <summary>
        /// Double-clicking the Control, RefTable or Caption cell opens a picker and stores the
        /// choice in the bound row; other columns do nothing.
        /// </summary>
        private void grMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewColumn col = grMain.Columns[e.ColumnIndex];
                DataRowView rv = grMain.Rows[e.RowIndex].DataBoundItem as DataRowView;
                DataRow r = rv.Row;

                if (col == colControl)
                {
                    SelectControl s = new SelectControl(host.RootComponent as Control, false);

                    if (s.ShowDialog() == DialogResult.OK)
                    {
                        r["ControlName"] = s.SelectedControl == null ? "" :
                            GetControlName(s.SelectedControl);

                        r["EditControl"] = s.SelectedControl;
                        // The Hashtable is updated too, because `Maps` reads the edit control from
                        // `hstControl` and not from the row.
                        hstControl[r] = s.SelectedControl;
                    }
                }
                else if (col == colRefTable)
                {
                    FieldSelector f = new FieldSelector(true, r["RefTable"], null);

                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // The value is written through the grid cell, so it reaches the bound
                        // `RefTable` column through data binding.
                        grMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = f.EditValue;
                    }
                }
                else if (col == colCaption)
                {
                    SelectControl s = new SelectControl(this.host.RootComponent as Control, true);

                    if (s.ShowDialog() == DialogResult.OK)
                    {
                        // A selected control that is not a Label gives an empty caption and a null
                        // label.
                        Label l = s.SelectedControl as Label;

                        r["Caption"] = l == null ? "" : l.Text;
                        r["Label"] = l;

                        hstLbl[r] = l;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + Environment.NewLine + err.StackTrace);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the current cell edit cannot be committed, the dialog stays open.
            if (!grMain.EndEdit()) return;

            // Committing here makes `GetChanges` return null, so the closing check below lets the
            // form close without asking.
            dt.AcceptChanges();
            DialogResult = DialogResult.OK;
        }

        private void FieldMapperDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any added, edited or removed row that has not been accepted triggers the prompt;
            // answering Cancel keeps the form open.
            if (dt.GetChanges() != null)
            {
                if (MessageBox.Show("Bạn chưa ghi dữ liệu, bạn có muốn thoát không?",
                    "Xác nhận", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
