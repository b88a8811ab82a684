/*
 * Edits one SFORMRow record, packing a column tree layout and a list of link definitions into its
 * AELAYOUT blob. The constructor unpacks AELAYOUT into a one-row table: the MASTER blob loads the
 * column tree editor, and the DETAIL blob fills the link table bound to the grid. The add and edit
 * buttons run ViewDesignerForm to produce each link row's CONFIG blob and TABLE key. Save packs
 * everything back the same way and calls Update. The code tab builds its syntax editor on first
 * use, and codeEditor stays null until then.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using App.Editing;
using ColumnDesigner;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using ViewDesigner;

namespace DataProviders
{
    internal partial class ReportConfigControl : UserControl
    {
        /// <summary>
        /// Cast from a raw value; its ToString() result is the name passed to the lookup's LoadData
        /// in the constructor.
        /// </summary>
        private const DbMapping.Tables DescriptionTable = (DbMapping.Tables)14;

        private IContainer components = null;
        private ColumnTreeEditor columnTreeEditor;
        private TabControl tabControl;
        private TabPage masterTabPage;
        private TabPage linkTabPage;
        private MiscDataGridView linkGrid;
        private DataGridViewTextBoxColumn tableColumn;
        private DataGridViewTextBoxColumn linkColColumn;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStrip linkToolStrip;
        private ToolStripButton addButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton configButton;
        private No1TextBox searchTextBox;
        private TabPage generalTabPage;
        private No1LookupEdit tableDescLookupEdit;
        private Label tableDescLabel;
        private Label typeLabel;
        private Label classNameLabel;
        private Panel generalPanel;
        private No1NumericUpDown typeNumericUpDown;
        private DataGridViewTextBoxColumn fieldColumn;
        private DataGridViewTextBoxColumn configColumn;
        private ToolStripButton saveButton;
        private ToolStripButton toolStripButton1;
        private Label label1;
        private Panel panel1;
        private TabPage codeTabPage;
        private No1TextBox classNameTextBox;
        private Panel mainPanel;
        private object recordId;
        private Control codeEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            { 
                if (components != null)
                { 
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        public ReportConfigControl(SFORMRow row)
        {
            InitializeComponent();

            tableDescLookupEdit.LoadData(DescriptionTable.ToString());
            recordId = row.ID;
            tableDescLookupEdit.EditValue = row.STABLEDESCID;
            // The link table is created before unpacking so DETAIL has a schema to fill, and the
            // grid still gets an empty table when no layout is stored.
            DataTable links = CreateConfigTable();
            typeNumericUpDown.DecimalPlaces = 0;
            typeNumericUpDown.Value = row.LOAI;
            classNameTextBox.Text = row.CLASSNAME;
            DataTable master = BuildMasterTable();
            // An empty or missing layout leaves master without rows, so the tree editor is not
            // loaded and the grid shows no links.
            ConvertTo.DataTable(row.AELAYOUT, master);
            if (master.Rows.Count > 0)
            { 
                DataRow masterRow = master.Rows[0];
                columnTreeEditor.LoadFields((byte[])masterRow["MASTER"]);
                ConvertTo.DataTable(masterRow["DETAIL"], links);
            }

            linkGrid.DataSource = links;
        }

        /// <summary>
        /// Both column names are read by the constructor and written by saveButton_Click, so the
        /// three must stay in step.
        /// </summary>
        internal static DataTable BuildMasterTable()
        {
            var table = new System.Data.DataTable();
            table.TableName = "Data";
            table.Columns.Add("MASTER", typeof(byte[]));
            table.Columns.Add("DETAIL", typeof(byte[]));
            return table;
        }

        /// <summary>
        /// Schema for the DETAIL blob; TABLE and CONFIG come from ViewDesignerForm, LINKCOL from
        /// the column tree title.
        /// </summary>
        internal static DataTable CreateConfigTable()
        {
            var table = new System.Data.DataTable();
            table.TableName = "Data";
            table.Columns.Add("TABLE", typeof(string));
            table.Columns.Add("FIELD", typeof(string));
            table.Columns.Add("LINKCOL", typeof(string));
            table.Columns.Add("CONFIG", typeof(byte[]));
            return table;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            var designer = new ViewDesignerForm(null);
            if (designer.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            { 
                return;
            }

            // Relies on the grid still being bound to the DataTable set in the constructor.
            var links = linkGrid.DataSource as DataTable;
            var newRow = links.NewRow();
            newRow["CONFIG"] = designer.ViewBlob();
            newRow["TABLE"] = designer.ViewKey();
            // With Title "Order" the link column becomes "OrderID"; an empty title leaves LINKCOL
            // as DBNull.
            if (columnTreeEditor.Title.Length > 0)
            { 
                newRow["LINKCOL"] = columnTreeEditor.Title + "ID";
            }

            links.Rows.Add(newRow);
        }

        /// <summary>
        /// All three buttons depend on a selection, and editButton_Click reads SelectedRows[0]
        /// without checking.
        /// </summary>
        private void linkGrid_SelectionChanged(object sender, EventArgs e)
        {
            editButton.Enabled = (linkGrid.SelectedRows.Count > 0);
            deleteButton.Enabled = (linkGrid.SelectedRows.Count > 0);
            configButton.Enabled = (linkGrid.SelectedRows.Count > 0);
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            var selectedRow = (linkGrid.SelectedRows[0].DataBoundItem as System.Data.DataRowView).Row;
            var designer = new ViewDesignerForm((byte[])selectedRow["CONFIG"]);
            if (designer.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            { 
                return;
            }

            // Writes go into the bound DataRow only; nothing is stored until Save is pressed.
            selectedRow["CONFIG"] = designer.ViewBlob();
            selectedRow["TABLE"] = designer.ViewKey();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Rows are removed only after the user answers Yes.
            if (Msg.ShowYesNo("Bạn có muốn xóa dòng đang chọn không?") == System.Windows.Forms.DialogResult.Yes)
            { 
                linkGrid.DeleteSelectedRows();
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Mirrors the constructor in reverse: links become DETAIL, the tree editor value
            // becomes MASTER, and the one-row table becomes AELAYOUT.
            DataTable master = BuildMasterTable();
            DataRow masterRow = master.NewRow();
            masterRow["MASTER"] = columnTreeEditor.EditValue;
            masterRow["DETAIL"] = ConvertTo.DataTableToArray(linkGrid.DataSource as DataTable);
            master.Rows.Add(masterRow);

            // The record is addressed by the id captured in the constructor, and every edited
            // field is written back onto it.
            var form = new SFORMRow((string)recordId);
            form.AELAYOUT = (byte[])ConvertTo.DataTableToArray(master);
            form.STABLEDESCID = (string)tableDescLookupEdit.StringValue;
            form.LOAI = (int)typeNumericUpDown.Value;
            form.CLASSNAME = classNameTextBox.Text;
            // CODE is touched only once the code tab has created the editor; an empty editor
            // clears the stored code to null.
            if (codeEditor != null)
            { 
                if (codeEditor.Text.Length != 0)
                { 
                    form.CODE = (byte[])ConvertTo.ByteArr(codeEditor.Text);
                }
                else
                { 
                    form.CODE = null;
                }
            }

            form.Update();
            // The info message is shown only when the code tab was never opened; otherwise
            // ConfigureRuntime(false) runs instead.
            if (codeEditor == null)
            { 
                Msg.ShowInfo("Cập nhật thành công");
            }
            else
            { 
                BuildToolPanel.ConfigureRuntime(false);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only the first time the code tab is selected, so the editor and parser are
            // built once and later selections keep any edits.
            if (tabControl.SelectedTab != codeTabPage || codeEditor != null)
            { 
                return;
            }

            var textSource = new FastReport.Editor.TextSource.TextSource();
            FastReport.Editor.NetSyntaxParser parser;
            codeEditor = BuildToolPanel.CreateSyntaxEditor(textSource, out parser);
            codeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            codeTabPage.Controls.Add(codeEditor);

            // Reads the stored record rather than the unsaved fields, so the code shown is what
            // was last saved.
            var form = new DbMapping.SFORMRow((string)recordId);
            // With no class name, one is derived from the type value: type 3 gives
            // "CongNo3Handler". It is saved at once through a separate row object and also shown
            // in the text box.
            if (form.CLASSNAME.Length == 0)
            { 
                var renamed = new DbMapping.SFORMRow((string)recordId);
                string className = "CongNo" + typeNumericUpDown.Value.ToString() + "Handler";
                renamed.CLASSNAME = className;
                classNameTextBox.Text = className;
                renamed.Update();
            }

            string code = ConvertTo.StringEx(form.CODE);
            // With no stored code, the editor starts from a template whose class declaration
            // carries the [LOAI] placeholder.
            if (code.Length == 0)
            { 
                code = "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing FirebirdSql.Data.FirebirdClient;\r\nusing System.ComponentModel;\r\nusing System.Collections.Generic;\r\n\r\nnamespace No1Run\r\n{\r\n    public class CongNo[LOAI]Handler : ICongNoSupport\r\n    {\r\n    }\r\n}\r\n";
            }

            // Replacing [LOAI] with the current type value (3 gives CongNo3Handler) makes the
            // template's class name match the generated class name.
            textSource.Text = code.Replace("[LOAI]", typeNumericUpDown.Value.ToString());
        }
    }
}
