using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;

namespace SformMaintenance
{
    /// <summary>
    /// The layout of the debt-by-order form designer (its designer code was missing): the form's
    /// table and data group, and pages for the master and detail views.
    /// </summary>
    partial class SformDetailControl
    {
        /// <summary>
        /// Added last, the tool strip docks topmost; the header sits below it and the navigator
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.butChotLayout = new ToolStripButton();
            this.label1 = new Label();
            this.lkupLayout = new ElleTix.Sys.No1LookupEdit();
            this.label2 = new Label();
            this.edtDataGroup = new ElleTix.Sys.No1NumericUpDown();
            this.edtMasterGroup = new ElleTix.Sys.No1NumericUpDown();
            this.kryptonNavigator1 = new KryptonNavigator();
            this.kryptonPage1 = new KryptonPage();
            this.kryptonPage2 = new KryptonPage();
            this.ucDesigner1 = new ColumnTreeEditor.ColumnTreeView();
            this.ucDesigner2 = new ColumnTreeEditor.ColumnTreeView();

            this.butChotLayout.Text = "Chốt layout";
            this.butChotLayout.Click += new System.EventHandler(this.butChotLayout_Click);
            this.toolStrip1.Items.Add(this.butChotLayout);

            Panel header = new Panel();
            header.Dock = DockStyle.Top;
            header.Height = 32;
            this.label1.Text = "Bảng";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 8);
            this.lkupLayout.Location = new Point(60, 4);
            this.lkupLayout.Size = new Size(220, 21);
            this.label2.Text = "Nhóm dữ liệu";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(290, 8);
            this.edtDataGroup.Location = new Point(380, 4);
            this.edtDataGroup.Size = new Size(60, 21);
            this.edtMasterGroup.Visible = false;
            header.Controls.AddRange(new Control[] { this.label1, this.lkupLayout, this.label2, this.edtDataGroup, this.edtMasterGroup });

            this.ucDesigner2.Dock = DockStyle.Fill;
            this.kryptonPage1.Text = "Master";
            this.kryptonPage1.Controls.Add(this.ucDesigner2);
            this.ucDesigner1.Dock = DockStyle.Fill;
            this.kryptonPage2.Text = "Detail";
            this.kryptonPage2.Controls.Add(this.ucDesigner1);
            this.kryptonNavigator1.Dock = DockStyle.Fill;
            this.kryptonNavigator1.Pages.AddRange(new KryptonPage[] { this.kryptonPage1, this.kryptonPage2 });

            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(header);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SformDetailControl";
            this.Size = new Size(700, 450);
        }
    }
}
