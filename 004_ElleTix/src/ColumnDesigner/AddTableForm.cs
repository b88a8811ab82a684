using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace TableDialogs
{
    /// <summary>
    /// "Thêm bảng gốc" of the report column tree (ColumnDesigner.ColumnTreeEditor; the class was missing,
    /// written from its callers): the table that becomes the tree's new root (STABLEDESCID) and, when the
    /// tree already has a root, the new table's column that refers to it (COLID), under which the old
    /// root's columns move.
    /// </summary>
    internal class AddTableForm : ElleTix.Sys.No1Form
    {
        private readonly ComboBox cboTable = new ComboBox();
        private readonly ComboBox cboColumn = new ComboBox();
        private readonly string currentTableId;

        public AddTableForm(string tableId)
        {
            currentTableId = tableId ?? "";
            Text = "Thêm bảng gốc";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 96);
            cboTable.Dock = cboColumn.Dock = DockStyle.Top;
            cboTable.DropDownStyle = cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTable.DisplayMember = cboColumn.DisplayMember = "DESCRIPTION";
            cboTable.ValueMember = cboColumn.ValueMember = "ID";
            cboColumn.Visible = currentTableId.Length > 0;
            cboTable.SelectedIndexChanged += delegate { LoadColumns(); };
            cboTable.DataSource = ElleTix.Sys.Config.Db.GetTable("SELECT ID, DESCRIPTION FROM STABLEDESC ORDER BY DESCRIPTION");
            Button ok = new Button();
            ok.Text = "Đồng ý";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            Controls.Add(cboColumn);
            Controls.Add(cboTable);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>The chosen table's columns that refer to the tree's current root table.</summary>
        private void LoadColumns()
        {
            if (currentTableId.Length == 0 || STABLEDESCID.Length == 0) return;
            FbCommand cmd = ElleTix.Sys.Config.Db.GetCommand("SELECT ID, CAPTION AS DESCRIPTION FROM SCOLUMN WHERE STABLEDESCID = @STABLEDESCID AND REFTABLEID = @REFTABLEID ORDER BY SORTORDER");
            cmd.Parameters.Add("@STABLEDESCID", FbDbType.VarChar).Value = STABLEDESCID;
            cmd.Parameters.Add("@REFTABLEID", FbDbType.VarChar).Value = currentTableId;
            cboColumn.DataSource = ElleTix.Sys.Config.Db.GetTable(cmd);
        }

        public string STABLEDESCID
        {
            get { return System.Convert.ToString(cboTable.SelectedValue); }
        }

        public string COLID
        {
            get { return cboColumn.Visible ? System.Convert.ToString(cboColumn.SelectedValue) : ""; }
        }
    }
}
