using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys.GUI
{
    public partial class UserMg
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        /// <summary>
        /// Internal rather than private, so other types in the assembly can reach these controls.
        /// Every field is null until InitializeComponent has run.
        /// </summary>
        internal KryptonPanel kryptonPanel1;
        internal KryptonSplitContainer kryptonSplitContainer1;
        internal KryptonSplitContainer kryptonSplitContainer2;
        internal No1TreeTable tvGroup;
        internal ToolStrip toolStrip1;
        internal ToolStripButton tsbThemNhom;
        internal ToolStripButton tsbSua;
        internal ToolStripButton tsbXoa;
        internal No1DataGrid grUser;
        internal ToolStrip toolStrip2;
        internal ToolStripButton tsbThemTaiKhoan;
        internal ToolStripButton tsbSuaTaiKhoan;
        internal ToolStripButton tsbXoaTaiKhoan;
        internal KryptonNavigator tabQuyen;
        internal KryptonPage kryptonPage1;
        internal KryptonSplitContainer kryptonSplitContainer3;
        internal TreeView tvQuyen;
        internal ImageList img;
        internal MiscDataGridView grQuyen;
        internal DataGridViewTextBoxColumn colQuyen;
        internal DataGridViewCheckBoxColumn colKhoa;
        internal DataGridViewCheckBoxColumn colXem;
        internal DataGridViewCheckBoxColumn colThem;
        internal DataGridViewCheckBoxColumn colSua;
        internal DataGridViewCheckBoxColumn colXoa;
        internal DataGridViewCheckBoxColumn colTatCa;
        internal ToolStrip toolStrip3;
        internal ToolStripLabel toolStripLabel1;
        internal ToolStripTextBox txtLoc;
        internal ToolStripButton tsbChoPhepTatCa;
        internal ToolStripButton tsbKhoaTatCa;
        internal KryptonPage kryptonPage2;
        internal KryptonSplitContainer kryptonSplitContainer4;
        internal No1TreeTable tvBaoCao;
        internal MiscDataGridView grBaoCao;
        internal DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        internal DataGridViewCheckBoxColumn colKhoaBaoCao;
        internal DataGridViewCheckBoxColumn colXemBaoCao;
        internal ToolStrip toolStrip4;
        internal ToolStripLabel toolStripLabel2;
        internal ToolStripTextBox txtLocBaoCao;
        internal ToolStripButton tsbChoPhepTatCaBaoCao;
        internal ToolStripButton tsbXoaTatCaBaoCao;
        internal Label lblStatus;
        internal Label label2;
        internal Button btnCancel;
        internal Panel panel1;
        internal PictureBox pictureBox1;
        internal Label label1;
    }
}
