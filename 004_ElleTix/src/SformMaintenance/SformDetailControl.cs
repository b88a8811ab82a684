/*
 * A user control that edits one form record. The constructor fills the layout lookup and group
 * number from the record. It unpacks the record's AELAYOUT bytes into a one-row table and loads
 * its MASTER and DETAIL byte arrays into two column-tree designers. The toolbar button reverses
 * this path: it packs both designers into the same table shape, serializes it and saves it with
 * the other edited fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;
using DbMapping;
using ElleTix.Db;
using ElleTix.Designer;
using ColumnTreeEditor;


namespace SformMaintenance
{
    partial class SformDetailControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Record key kept from the constructor; the save handler casts it to string, so a
        /// non-string key would throw there.
        /// </summary>
        object ID;
        private ElleTix.Sys.No1LookupEdit lkupLayout;
        private ElleTix.Sys.No1NumericUpDown edtDataGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton butChotLayout;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ElleTix.Sys.No1NumericUpDown edtMasterGroup;
        private System.Windows.Forms.Label label2;
        private ColumnTreeEditor.ColumnTreeView ucDesigner1;
        private ColumnTreeEditor.ColumnTreeView ucDesigner2;
        private FastReport.Report report1;

        public SformDetailControl(SFORMRow c)
        {
            InitializeComponent();
            ID = c.ID;
            lkupLayout.LoadData(Tables.TSTABLEDESCID.ToString());
            lkupLayout.EditValue = c.STABLEDESCID;
            // Zero decimal places keeps the group whole, matching the int cast on save.
            edtDataGroup.DecimalPlaces = 0;
            edtDataGroup.Value = c.LOAI;
            DataTable d = CreateFormTable();
            ConvertTo.DataTable(c.AELAYOUT, d);
            // An empty AELAYOUT leaves both designers at their initial layout; only the first row
            // is ever read.
            if (d.Rows.Count <= 0)
                return;
            DataRow dr = d.Rows[0];
            // ucDesigner2 maps to MASTER and ucDesigner1 to DETAIL, the same pairing the save
            // handler uses.
            ucDesigner2.LoadLayout((byte[])dr["MASTER"]);
            ucDesigner1.LoadLayout((byte[])dr["DETAIL"]);
        }

        /// <summary>
        /// Shared by load and save, so its column names must stay in step with both.
        /// </summary>
        internal static DataTable CreateFormTable()
        {
            DataTable dt = new DataTable();
            dt.TableName = "Data";
            dt.Columns.Add("MASTER", typeof(byte[]));
            dt.Columns.Add("DETAIL", typeof(byte[]));
            return dt;
        }
        
        private void butChotLayout_Click(object sender, EventArgs e)
        {
            DataTable dt;
            DataRow dr;
            SFORMRow c;

            dt = CreateFormTable();
            dr = dt.NewRow();
            dr["MASTER"] = ucDesigner2.EditValue;
            dr["DETAIL"] = ucDesigner1.EditValue;
            dt.Rows.Add(dr);
            // A fresh row built from the key; only the three fields assigned below are set before
            // Update.
            c = new SFORMRow((string)ID);
            c.STABLEDESCID = lkupLayout.StringValue;
            c.AELAYOUT = ConvertTo.DataTableToArray(dt);
            c.LOAI = (int)edtDataGroup.Value;
            c.Update();
            Msg.ShowInfo("Cập nhật thành công");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
