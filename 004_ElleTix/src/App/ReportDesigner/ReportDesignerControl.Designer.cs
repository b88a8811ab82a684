namespace App.ReportDesigner
{
    partial class ReportDesignerControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignerControl));
            this.designerControl1 = new FastReport.Design.StandardDesigner.DesignerControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbReport = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.deleteCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertCellBeforeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbn1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMHHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ddMMyyyHHmmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbn0 = new System.Windows.Forms.ToolStripButton();
            this.tsbn2 = new System.Windows.Forms.ToolStripButton();
            this.tsbddMMyyyy = new System.Windows.Forms.ToolStripButton();
            this.tsbGenTotal = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // designerControl1
            // 
            this.designerControl1.AskSave = false;
            this.designerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerControl1.LayoutState = resources.GetString("designer.LayoutState");
            this.designerControl1.Location = new System.Drawing.Point(0, 25);
            this.designerControl1.Name = "designer";
            this.designerControl1.Size = new System.Drawing.Size(1040, 380);
            this.designerControl1.TabIndex = 3;
            this.designerControl1.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbReport,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.tsbn0,
            this.tsbn2,
            this.tsbddMMyyyy,
            this.tsbGenTotal,
            this.tsbPreview});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1040, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(167, 22);
            this.tsbSave.Text = "Cập nhật vào cơ sở dữ liệu";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbReport
            // 
            this.tsbReport.Name = "tsbReport";
            this.tsbReport.Size = new System.Drawing.Size(49, 22);
            this.tsbReport.Text = "Báo cáo";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteCellToolStripMenuItem,
            this.insertCellBeforeToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(89, 22);
            this.toolStripDropDownButton1.Text = "Bảng biểu";
            // 
            // deleteCellToolStripMenuItem
            // 
            this.deleteCellToolStripMenuItem.Name = "xóaCộtĐangChọnToolStripMenuItem";
            this.deleteCellToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.deleteCellToolStripMenuItem.Text = "Xóa ô đang chọn";
            this.deleteCellToolStripMenuItem.Click += new System.EventHandler(this.deleteCellToolStripMenuItem_Click);
            // 
            // insertCellBeforeToolStripMenuItem
            // 
            this.insertCellBeforeToolStripMenuItem.Name = "thêmÔVàoTrướcToolStripMenuItem";
            this.insertCellBeforeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.insertCellBeforeToolStripMenuItem.Text = "Thêm ô vào trước";
            this.insertCellBeforeToolStripMenuItem.Click += new System.EventHandler(this.insertCellBeforeToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbn1,
            this.ddMMToolStripMenuItem,
            this.hHmmToolStripMenuItem,
            this.ddMMHHmmToolStripMenuItem,
            this.ddMMyyyHHmmToolStripMenuItem});
            this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(74, 22);
            this.toolStripDropDownButton2.Text = "Format";
            // 
            // tsbn1
            // 
            this.tsbn1.Name = "tsbn1";
            this.tsbn1.Size = new System.Drawing.Size(184, 22);
            this.tsbn1.Text = "n1";
            this.tsbn1.Click += new System.EventHandler(this.tsbn1_Click);
            // 
            // ddMMToolStripMenuItem
            // 
            this.ddMMToolStripMenuItem.Name = "ddMMToolStripMenuItem";
            this.ddMMToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMToolStripMenuItem.Text = "dd/MM";
            this.ddMMToolStripMenuItem.Click += new System.EventHandler(this.ddMMToolStripMenuItem_Click);
            // 
            // hHmmToolStripMenuItem
            // 
            this.hHmmToolStripMenuItem.Name = "hHmmToolStripMenuItem";
            this.hHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.hHmmToolStripMenuItem.Text = "HH:mm";
            this.hHmmToolStripMenuItem.Click += new System.EventHandler(this.hHmmToolStripMenuItem_Click);
            // 
            // ddMMHHmmToolStripMenuItem
            // 
            this.ddMMHHmmToolStripMenuItem.Name = "ddMMHHmmToolStripMenuItem";
            this.ddMMHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMHHmmToolStripMenuItem.Text = "dd/MM HH:mm";
            this.ddMMHHmmToolStripMenuItem.Click += new System.EventHandler(this.ddMMHHmmToolStripMenuItem_Click);
            // 
            // ddMMyyyHHmmToolStripMenuItem
            // 
            this.ddMMyyyHHmmToolStripMenuItem.Name = "ddMMyyyHHmmToolStripMenuItem";
            this.ddMMyyyHHmmToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ddMMyyyHHmmToolStripMenuItem.Text = "dd/MM/yyy HH:mm";
            this.ddMMyyyHHmmToolStripMenuItem.Click += new System.EventHandler(this.ddMMyyyHHmmToolStripMenuItem_Click);
            // 
            // tsbn0
            // 
            this.tsbn0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbn0.Image = ((System.Drawing.Image)(resources.GetObject("tsbn0.Image")));
            this.tsbn0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn0.Name = "tsbn0";
            this.tsbn0.Size = new System.Drawing.Size(24, 22);
            this.tsbn0.Text = "n0";
            this.tsbn0.Click += new System.EventHandler(this.tsbn0_Click);
            // 
            // tsbn2
            // 
            this.tsbn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbn2.Image = ((System.Drawing.Image)(resources.GetObject("tsbn2.Image")));
            this.tsbn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbn2.Name = "tsbn2";
            this.tsbn2.Size = new System.Drawing.Size(24, 22);
            this.tsbn2.Text = "n2";
            this.tsbn2.Click += new System.EventHandler(this.tsbn2_Click);
            // 
            // tsbddMMyyyy
            // 
            this.tsbddMMyyyy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbddMMyyyy.Image = ((System.Drawing.Image)(resources.GetObject("tsbddMMyyyy.Image")));
            this.tsbddMMyyyy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbddMMyyyy.Name = "tsbddMMyyyy";
            this.tsbddMMyyyy.Size = new System.Drawing.Size(81, 22);
            this.tsbddMMyyyy.Text = "dd/MM/yyyy";
            this.tsbddMMyyyy.Click += new System.EventHandler(this.tsbddMMyyyy_Click);
            // 
            // tsbGenTotal
            // 
            this.tsbGenTotal.Image = ((System.Drawing.Image)(resources.GetObject("tsbGenTotal.Image")));
            this.tsbGenTotal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGenTotal.Name = "tsbGenTotal";
            this.tsbGenTotal.Size = new System.Drawing.Size(77, 22);
            this.tsbGenTotal.Text = "Sinh total";
            this.tsbGenTotal.Click += new System.EventHandler(this.tsbGenTotal_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.Image = ((System.Drawing.Image)(resources.GetObject("tsbPreview.Image")));
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(68, 22);
            this.tsbPreview.Text = "Preview";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // ReportDesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.designerControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ReportDesignerByField";
            this.Size = new System.Drawing.Size(1040, 405);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.designerControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private FastReport.Design.StandardDesigner.DesignerControl designerControl1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripLabel tsbReport;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem deleteCellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertCellBeforeToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem tsbn1;
        private System.Windows.Forms.ToolStripMenuItem ddMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ddMMHHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ddMMyyyHHmmToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbn0;
        private System.Windows.Forms.ToolStripButton tsbn2;
        private System.Windows.Forms.ToolStripButton tsbddMMyyyy;
        private System.Windows.Forms.ToolStripButton tsbGenTotal;
        private System.Windows.Forms.ToolStripButton tsbPreview;

    }
}
