/*
 * Window that shows a tree table control in recycle mode, with a toolbar that hands restore,
 * permanent delete, detail view and properties straight to that control. The constructor builds
 * the controls, then points the tree at the given table and loads it. Each focus change in the
 * tree turns toolbar buttons on or off for the focused item. DataChanged lets the caller check
 * after closing whether the tree reported any change.
 */
namespace RecycleBinUI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RecycleBinForm : ElleTix.Sys.No1Form
    {
        private System.ComponentModel.Container components = null;
        private ElleTix.Sys.No1TreeTable tvMain;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbViewDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbThamChieu;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ElleTix.Designer.WebHelper webHelper1;
        /// <summary>
        /// Set to true by the tree's change event and never reset, so one reported change keeps it
        /// true for the rest of the form's life.
        /// </summary>
        public bool DataChanged = false;

        /// <summary>The recycle bin of a tree table (its rows of STATUS -30) under its description.</summary>
        public RecycleBinForm(object table, string description)
        {
            InitializeComponent();
            // A null description is treated as empty, leaving only the prefix text.
            lblDesc.Text = "Thùng rác " + (description ?? "").ToLower();
            // RecycleMode and Table are both set before LoadData runs.
            tvMain.RecycleMode = true;
            tvMain.Table = table;
            tvMain.LoadData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The exit button closes a modal dialog with DialogResult.Cancel without needing a click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecycleBinForm));
            btnExit = new Button();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            lblDesc = new Label();
            toolStrip1 = new ToolStrip();
            tsbRestore = new ToolStripButton();
            tsbViewDetail = new ToolStripButton();
            tsbRemove = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbThamChieu = new ToolStripButton();
            tvMain = new ElleTix.Sys.No1TreeTable();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            webHelper1 = new ElleTix.Designer.WebHelper();
            panel1.SuspendLayout();
            ((ISupportInitialize) pictureBox1).BeginInit();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize) tvMain).BeginInit();
            ((ISupportInitialize) kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Location = new Point(495, 462);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(75, 26);
            btnExit.TabIndex = 4;
            btnExit.Text = "Thoát";
            btnExit.UseVisualStyleBackColor = true;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(webHelper1);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(lblDesc);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(580, 56);
            panel1.TabIndex = 5;
            pictureBox1.Image = (System.Drawing.Image) resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(8, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(48, 48);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 2;
            pictureBox1.TabStop = false;
            lblDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            lblDesc.Location = new Point(62, 19);
            lblDesc.Name = "lblDesc";
            lblDesc.Size = new Size(506, 13);
            lblDesc.TabIndex = 1;
            lblDesc.Text = "Thùng rác nhóm người sử dụng";
            toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStrip1.Items.AddRange(new ToolStripItem[] {tsbRestore, tsbViewDetail, tsbRemove, toolStripSeparator1, tsbThamChieu});
            toolStrip1.Location = new Point(0, 56);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(580, 25);
            toolStrip1.TabIndex = 6;
            toolStrip1.Text = "toolStrip1";
            tsbRestore.Image = ElleTix.Sys.Properties.Resources.Undo;
            tsbRestore.ImageTransparentColor = Color.Magenta;
            tsbRestore.Name = "tsbRestore";
            tsbRestore.Size = new Size(81, 22);
            tsbRestore.Tag = "khoiphuc.png";
            tsbRestore.Text = "Khôi phục";
            tsbRestore.ToolTipText = "Khôi phục dữ liệu lại trạng thái kích hoạt";
            tsbRestore.Click += tsbRestore_Click;
            tsbViewDetail.Image = ElleTix.Sys.Properties.Resources.E9Q9TZno5q();
            tsbViewDetail.ImageTransparentColor = Color.Magenta;
            tsbViewDetail.Name = "tsbViewDetail";
            tsbViewDetail.Size = new Size(90, 22);
            tsbViewDetail.Tag = "sua.png";
            tsbViewDetail.Text = "Xem chi tiết";
            tsbViewDetail.Click += tsbViewDetail_Click;
            tsbRemove.Image = ElleTix.Sys.Properties.Resources.Delete;
            tsbRemove.ImageTransparentColor = Color.Magenta;
            tsbRemove.Name = "tsbRemove";
            tsbRemove.Size = new Size(98, 22);
            tsbRemove.Tag = "xoa.png";
            tsbRemove.Text = "Xóa vĩnh viễn";
            tsbRemove.ToolTipText = "Xóa dữ liệu vĩnh viễn khỏi hệ thống";
            tsbRemove.Click += tsbRemove_Click;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            tsbThamChieu.Image = ElleTix.Sys.Properties.Resources.Properties;
            tsbThamChieu.ImageTransparentColor = Color.Magenta;
            tsbThamChieu.Name = "tsbThamChieu";
            tsbThamChieu.Size = new Size(85, 22);
            tsbThamChieu.Tag = "thuoctinh.png";
            tsbThamChieu.Text = "Thuộc tính";
            tsbThamChieu.ToolTipText = "Hiển thị thông tin chi tiết và các tham chiếu";
            tsbThamChieu.Click += tsbThamChieu_Click;
            tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvMain.AutoLoad = true;
            tvMain.Location = new Point(6, 84);
            tvMain.Name = "tvMain";
            tvMain.ReadOnly = false;
            tvMain.Size = new Size(571, 372);
            tvMain.TabIndex = 3;
            tvMain.OnDataChanged += tvMain_OnDataChanged;
            tvMain.OnFocusedNodeChanged += new ElleTix.Sys.No1TreeTable.OnFocusedNodeChangedHandler(tvMain_OnFocusedNodeChanged);
            kryptonPanel1.Controls.Add(toolStrip1);
            kryptonPanel1.Controls.Add(btnExit);
            kryptonPanel1.Controls.Add(tvMain);
            kryptonPanel1.Controls.Add(panel1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(580, 495);
            kryptonPanel1.TabIndex = 7;
            webHelper1.BackgroundImage = (System.Drawing.Image) resources.GetObject("webHelper1.BackgroundImage");
            webHelper1.Location = new Point(515, 12);
            webHelper1.Name = "webHelper1";
            webHelper1.Size = new Size(32, 32);
            webHelper1.TabIndex = 6;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 495);
            Controls.Add(kryptonPanel1);
            Name = "TreeDataRecycleBin";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Thùng rác";
            panel1.ResumeLayout(false);
            ((ISupportInitialize) pictureBox1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize) tvMain).EndInit();
            ((ISupportInitialize) kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            tvMain.DoDelete(true);
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            tvMain.DoRestore();
        }

        private void tsbViewDetail_Click(object sender, EventArgs e)
        {
            tvMain.DoEdit();
        }

        private void tvMain_OnDataChanged(object sender, EventArgs e)
        {
            DataChanged = true;
        }

        private void tsbThamChieu_Click(object sender, EventArgs e)
        {
            tvMain.ShowProperties();
        }

        private void tvMain_OnFocusedNodeChanged(TreeNode node, DataRow row, string key, ElleTix.Sys.TreeItemType itemType)
        {
            // Restore and remove need only a focused node. Properties also needs a Data item, and
            // view detail needs an Item or Folder. For example, focusing a Folder enables restore,
            // remove and view detail but not properties.
            tsbRestore.Enabled = !(node is null);
            tsbThamChieu.Enabled = !(node is null) && itemType == ElleTix.Sys.TreeItemType.Data;
            tsbViewDetail.Enabled = (itemType == ElleTix.Sys.TreeItemType.Item || itemType == ElleTix.Sys.TreeItemType.Folder) && !(node is null);
            tsbRemove.Enabled = !(node is null);
        }
    }
}
