/*
 * Edits one report record in a dialog: the mapper binds the plain fields, and two grids hold the
 * parameter list and the data items, each stored as XML text turned into bytes. ReLoad must run
 * before saving, because it is what binds the DataTables that btnOK_Click reads back. The SQL box
 * below the data grid edits the Sql value of the selected data row. SetData and GetDataRow let a
 * tree place the record and read its row.
 */
using System;
using System.Windows.Forms;
using ElleTix.Sys;
using System.Data;
using ElleTix.Utils;
using DbMapping;

namespace ElleTix.Report
{
    public partial class SRTFREPORTAe : Form, IAddEditForm, ITreeQuickAdd
    {

        public SRTFREPORTAe()
        {
            InitializeComponent();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Serialize the parameter grid's table to XML and store its bytes in FREPARAM. The
            // data grid goes the same way into FRECONTENT.
            DataTable dt = grParam.DataSource as DataTable;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            dt.WriteXml(sw);

            byte[] by = ConvertTo.ByteArr(sw.ToString());
            mapper[SRTFREPORTInfo.FREPARAM].Value = by;

            dt = grData.DataSource as DataTable;
            sw = new System.IO.StringWriter();
            dt.WriteXml(sw);

            by = ConvertTo.ByteArr(sw.ToString());
            mapper[SRTFREPORTInfo.FRECONTENT].Value = by;

            // An empty ID means a new record. It gets a code from DbUtils.GetMaxAutoID and is
            // marked as a tree item rather than a folder.
            if (mapper.ID.Length == 0)
            {
                string MDTID = DbUtils.GetMaxAutoID(Tables.SRTFREPORT.ToString()).ToString();
                mapper[SRTFREPORTInfo.FRECODE].Value = ConvertTo.ByteArr(MDTID);
                mapper[SRTFREPORTInfo.ITEMTYPE].Value = TreeItemType.Item;
            }

            // The dialog returns OK only when the manager reports a successful save; otherwise it
            // stays open.
            if (manager.Update())
                this.DialogResult = DialogResult.OK;
        }

        #region IAddEditForm Members

        public string GetID()
        {
            return mapper.ID;
        }

        public void ReLoad(string ID)
        {
            mapper.Fill(ID);

            // The tables are named because DataTable.WriteXml needs a table name, and ReadXml
            // matches rows by it.
            DataTable dt = new DataTable("Param");
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("NOTE", typeof(string));
            dt.Columns.Add("TYPE", typeof(string));
            dt.Columns.Add("REFTABLE", typeof(string));
            dt.Columns.Add("MUSTINPUT", typeof(bool));

            DataTable dt1 = new DataTable("Data");
            dt1.Columns.Add("RtfItemMode", typeof(string));
            dt1.Columns.Add("Sql", typeof(string));
            dt1.Columns.Add("Format", typeof(string));
            dt1.Columns.Add("Name", typeof(string));
            dt1.Columns.Add("Note", typeof(string));

            // A new record skips parsing and starts with empty grids. Unreadable stored XML is
            // silently ignored, which leaves that grid empty.
            if (mapper.ID.Length > 0)
            {

                try
                {
                    string sXml = ConvertTo.StringEx((byte[])mapper[SRTFREPORTInfo.FREPARAM].Value);
                    System.IO.StringReader rd = new System.IO.StringReader(sXml);
                    dt.ReadXml(rd);
                }
                catch { }

                try
                {
                    string sXml = ConvertTo.StringEx((byte[])mapper[SRTFREPORTInfo.FRECONTENT].Value);
                    System.IO.StringReader rd = new System.IO.StringReader(sXml);
                    dt1.ReadXml(rd);
                }
                catch { }
            }


            grParam.DataSource = dt;
            grData.DataSource = dt1;
        }


        public void SetValue(string fieldName, object fieldID)
        {
            // do nothing
        }

        private void SRTFREPORTAe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked whenever the manager says it cannot close yet.
            e.Cancel = !manager.CanClose;
        }

        private void grData_SelectionChanged(object sender, EventArgs e)
        {
            // With no selection, or with only the new-row placeholder selected, there is no row to
            // hold SQL, so the box is cleared and disabled.
            if (grData.SelectedRows.Count == 0 || grData.SelectedRows[0].IsNewRow)
            {
                txtSql.Enabled = false;
                txtSql.Text = "";
            }
            else
            {
                txtSql.Enabled = true;
                txtSql.Text = (grData.SelectedRows[0].DataBoundItem as DataRowView)["Sql"].ToString();
            }
        }

        private void txtSql_TextChanged(object sender, EventArgs e)
        {
            // Only typing counts. Text set by grData_SelectionChanged happens while another
            // control is active, so it is not copied back into the row.
            if (this.ActiveControl == txtSql)
            {
                (grData.SelectedRows[0].DataBoundItem as DataRowView)["Sql"] = txtSql.Text;
            }
        }

        #endregion

        #region ITreeQuickAdd Members

        public DataRow GetDataRow()
        {
            return mapper.GetDataRow();
        }

        public void SetData(string ParentID, string ParentDir, string SortOrder)
        {
            // These values place the record in the tree before it is saved.
            mapper[SRTFREPORTInfo.SORTORDER].Value = SortOrder;
            mapper[SRTFREPORTInfo.PARENTID].Value = ParentID;
            mapper[SRTFREPORTInfo.PARENTID_DIR].Value = ParentDir;
        }


        #endregion
    }
}
