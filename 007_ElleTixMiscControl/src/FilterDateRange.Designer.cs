namespace ElleTix.Sys
{
    partial class FilterDateRange
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDateRange));
            this.lblDen = new System.Windows.Forms.Label();
            this.lblTu = new System.Windows.Forms.Label();
            this.dtDenNgay = new ElleTix.Sys.No1DatePicker();
            this.dtTuNgay = new ElleTix.Sys.No1DatePicker();
            this.btnCloseFolder = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.từTrướcNgàyHômNayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.hômNayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hômQuaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tuầnNàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuầnTrướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.thángNàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thángTrướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thángToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.quýNàyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quýTrướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quýToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quý1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quý2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quý3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quý4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.nămNayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nămNgoáiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tấtCảToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDen
            // 
            this.lblDen.AutoSize = true;
            this.lblDen.BackColor = System.Drawing.Color.Transparent;
            this.lblDen.Location = new System.Drawing.Point(124, 5);
            this.lblDen.Name = "lblDen";
            this.lblDen.Size = new System.Drawing.Size(27, 13);
            this.lblDen.TabIndex = 19;
            this.lblDen.Text = "Đến";
            // 
            // lblTu
            // 
            this.lblTu.AutoSize = true;
            this.lblTu.BackColor = System.Drawing.Color.Transparent;
            this.lblTu.Location = new System.Drawing.Point(4, 5);
            this.lblTu.Name = "lblTu";
            this.lblTu.Size = new System.Drawing.Size(23, 13);
            this.lblTu.TabIndex = 18;
            this.lblTu.Text = "Từ:";
            this.lblTu.SizeChanged += new System.EventHandler(this.label3_SizeChanged);
            // 
            // dtDenNgay
            // 
            this.dtDenNgay.DateTime = new System.DateTime(((long)(0)));
            this.dtDenNgay.EditValue = null;
            this.dtDenNgay.Location = new System.Drawing.Point(157, 2);
            this.dtDenNgay.Name = "dtDenNgay";
            this.dtDenNgay.Size = new System.Drawing.Size(88, 20);
            this.dtDenNgay.TabIndex = 17;
            this.dtDenNgay.OnEditValueChanged += new ElleTix.Sys.No1ControlChangedHandler(this.dtTuNgay_OnEditValueChanged);
            // 
            // dtTuNgay
            // 
            this.dtTuNgay.DateTime = new System.DateTime(((long)(0)));
            this.dtTuNgay.EditValue = null;
            this.dtTuNgay.Location = new System.Drawing.Point(30, 2);
            this.dtTuNgay.Name = "dtTuNgay";
            this.dtTuNgay.Size = new System.Drawing.Size(88, 20);
            this.dtTuNgay.TabIndex = 16;
            this.dtTuNgay.OnEditValueChanged += new ElleTix.Sys.No1ControlChangedHandler(this.dtTuNgay_OnEditValueChanged);
            // 
            // btnCloseFolder
            // 
            this.btnCloseFolder.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.btnCloseFolder.Location = new System.Drawing.Point(247, 1);
            this.btnCloseFolder.Name = "btnCloseFolder";
            this.btnCloseFolder.Size = new System.Drawing.Size(22, 22);
            this.btnCloseFolder.TabIndex = 20;
            this.btnCloseFolder.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseFolder.Values.Image")));
            this.btnCloseFolder.Values.Text = "";
            this.btnCloseFolder.Click += new System.EventHandler(this.btnCloseFolder_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.từTrướcNgàyHômNayToolStripMenuItem,
            this.toolStripSeparator1,
            this.hômNayToolStripMenuItem,
            this.hômQuaToolStripMenuItem,
            this.toolStripSeparator2,
            this.tuầnNàyToolStripMenuItem,
            this.tuầnTrướcToolStripMenuItem,
            this.toolStripSeparator5,
            this.thángNàyToolStripMenuItem,
            this.thángTrướcToolStripMenuItem,
            this.thángToolStripMenuItem,
            this.toolStripSeparator4,
            this.quýNàyToolStripMenuItem,
            this.quýTrướcToolStripMenuItem,
            this.quýToolStripMenuItem,
            this.toolStripSeparator3,
            this.nămNayToolStripMenuItem,
            this.nămNgoáiToolStripMenuItem,
            this.toolStripSeparator6,
            this.tấtCảToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 348);
            // 
            // từTrướcNgàyHômNayToolStripMenuItem
            // 
            this.từTrướcNgàyHômNayToolStripMenuItem.Name = "từTrướcNgàyHômNayToolStripMenuItem";
            this.từTrướcNgàyHômNayToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.từTrướcNgàyHômNayToolStripMenuItem.Text = "Từ trước ngày hôm nay";
            this.từTrướcNgàyHômNayToolStripMenuItem.Click += new System.EventHandler(this.từTrướcNgàyHômNayToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // hômNayToolStripMenuItem
            // 
            this.hômNayToolStripMenuItem.Name = "hômNayToolStripMenuItem";
            this.hômNayToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.hômNayToolStripMenuItem.Text = "Hôm nay";
            this.hômNayToolStripMenuItem.Click += new System.EventHandler(this.hômNayToolStripMenuItem_Click);
            // 
            // hômQuaToolStripMenuItem
            // 
            this.hômQuaToolStripMenuItem.Name = "hômQuaToolStripMenuItem";
            this.hômQuaToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.hômQuaToolStripMenuItem.Text = "Hôm qua";
            this.hômQuaToolStripMenuItem.Click += new System.EventHandler(this.hômQuaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // tuầnNàyToolStripMenuItem
            // 
            this.tuầnNàyToolStripMenuItem.Name = "tuầnNàyToolStripMenuItem";
            this.tuầnNàyToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tuầnNàyToolStripMenuItem.Text = "Tuần này";
            this.tuầnNàyToolStripMenuItem.Click += new System.EventHandler(this.tuầnNàyToolStripMenuItem_Click);
            // 
            // tuầnTrướcToolStripMenuItem
            // 
            this.tuầnTrướcToolStripMenuItem.Name = "tuầnTrướcToolStripMenuItem";
            this.tuầnTrướcToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tuầnTrướcToolStripMenuItem.Text = "Tuần trước";
            this.tuầnTrướcToolStripMenuItem.Click += new System.EventHandler(this.tuầnTrướcToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
            // 
            // thángNàyToolStripMenuItem
            // 
            this.thángNàyToolStripMenuItem.Name = "thángNàyToolStripMenuItem";
            this.thángNàyToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.thángNàyToolStripMenuItem.Text = "Tháng này";
            this.thángNàyToolStripMenuItem.Click += new System.EventHandler(this.thángNàyToolStripMenuItem_Click);
            // 
            // thángTrướcToolStripMenuItem
            // 
            this.thángTrướcToolStripMenuItem.Name = "thángTrướcToolStripMenuItem";
            this.thángTrướcToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.thángTrướcToolStripMenuItem.Text = "Tháng trước";
            this.thángTrướcToolStripMenuItem.Click += new System.EventHandler(this.thángTrướcToolStripMenuItem_Click);
            // 
            // thángToolStripMenuItem
            // 
            this.thángToolStripMenuItem.Name = "thángToolStripMenuItem";
            this.thángToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.thángToolStripMenuItem.Text = "Tháng";
            this.thángToolStripMenuItem.Click += new System.EventHandler(this.thángToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(195, 6);
            // 
            // quýNàyToolStripMenuItem
            // 
            this.quýNàyToolStripMenuItem.Name = "quýNàyToolStripMenuItem";
            this.quýNàyToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.quýNàyToolStripMenuItem.Text = "Quý này";
            this.quýNàyToolStripMenuItem.Click += new System.EventHandler(this.quýNàyToolStripMenuItem_Click);
            // 
            // quýTrướcToolStripMenuItem
            // 
            this.quýTrướcToolStripMenuItem.Name = "quýTrướcToolStripMenuItem";
            this.quýTrướcToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.quýTrướcToolStripMenuItem.Text = "Quý trước";
            this.quýTrướcToolStripMenuItem.Click += new System.EventHandler(this.quýTrướcToolStripMenuItem_Click);
            // 
            // quýToolStripMenuItem
            // 
            this.quýToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quý1ToolStripMenuItem,
            this.quý2ToolStripMenuItem,
            this.quý3ToolStripMenuItem,
            this.quý4ToolStripMenuItem});
            this.quýToolStripMenuItem.Name = "quýToolStripMenuItem";
            this.quýToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.quýToolStripMenuItem.Text = "Quý";
            // 
            // quý1ToolStripMenuItem
            // 
            this.quý1ToolStripMenuItem.Name = "quý1ToolStripMenuItem";
            this.quý1ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.quý1ToolStripMenuItem.Text = "Quý 1";
            // 
            // quý2ToolStripMenuItem
            // 
            this.quý2ToolStripMenuItem.Name = "quý2ToolStripMenuItem";
            this.quý2ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.quý2ToolStripMenuItem.Text = "Quý 2";
            // 
            // quý3ToolStripMenuItem
            // 
            this.quý3ToolStripMenuItem.Name = "quý3ToolStripMenuItem";
            this.quý3ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.quý3ToolStripMenuItem.Text = "Quý 3";
            // 
            // quý4ToolStripMenuItem
            // 
            this.quý4ToolStripMenuItem.Name = "quý4ToolStripMenuItem";
            this.quý4ToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.quý4ToolStripMenuItem.Text = "Quý 4";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // nămNayToolStripMenuItem
            // 
            this.nămNayToolStripMenuItem.Name = "nămNayToolStripMenuItem";
            this.nămNayToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.nămNayToolStripMenuItem.Text = "Năm nay";
            this.nămNayToolStripMenuItem.Click += new System.EventHandler(this.nămNayToolStripMenuItem_Click);
            // 
            // nămNgoáiToolStripMenuItem
            // 
            this.nămNgoáiToolStripMenuItem.Name = "nămNgoáiToolStripMenuItem";
            this.nămNgoáiToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.nămNgoáiToolStripMenuItem.Text = "Năm ngoái";
            this.nămNgoáiToolStripMenuItem.Click += new System.EventHandler(this.nămNgoáiToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(195, 6);
            // 
            // tấtCảToolStripMenuItem
            // 
            this.tấtCảToolStripMenuItem.Name = "tấtCảToolStripMenuItem";
            this.tấtCảToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.tấtCảToolStripMenuItem.Text = "Tất cả";
            this.tấtCảToolStripMenuItem.Click += new System.EventHandler(this.tấtCảToolStripMenuItem_Click);
            // 
            // FilterDateRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCloseFolder);
            this.Controls.Add(this.lblDen);
            this.Controls.Add(this.lblTu);
            this.Controls.Add(this.dtDenNgay);
            this.Controls.Add(this.dtTuNgay);
            this.Name = "FilterDateRange";
            this.Size = new System.Drawing.Size(271, 24);
            this.SizeChanged += new System.EventHandler(this.FilterDateRange_SizeChanged);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDen;
        private System.Windows.Forms.Label lblTu;
        private ElleTix.Sys.No1DatePicker dtDenNgay;
        private ElleTix.Sys.No1DatePicker dtTuNgay;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCloseFolder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem từTrướcNgàyHômNayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem hômNayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hômQuaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tuầnNàyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuầnTrướcToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem thángNàyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thángTrướcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thángToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem quýNàyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quýTrướcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quýToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem nămNayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nămNgoáiToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tấtCảToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quý1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quý2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quý3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quý4ToolStripMenuItem;
    }
}
