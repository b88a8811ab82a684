using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    public partial class TonKho
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal System.ComponentModel.IContainer components;
        internal KryptonPanel pnlHeader;
        internal Button btnPrint;
        internal No1TextBox txtTim;
        internal Button btnXuatExcel;
        internal CheckBox chkChiHienThiCoTon;
        internal Label lblTim;
        internal Button btnRefresh;
        internal No1LookupEdit lueKhoHang;
        internal Label lblTuKho;
        internal ProgressBar prMain;
        internal KryptonSplitContainer splitMain;
        internal No1TreeTable GroupTree;
        internal KryptonSplitContainer splitterRight;
        internal MiscDataGridView grMain;
        internal SummaryBand summaryBand;
        internal KryptonNavigator tabDetail;
        internal KryptonPage pageTheKho;
        internal MiscDataGridView grDetail;
        internal KryptonPanel pnlFilter;
        internal Button btnRefreshDetail;
        internal FilterDateRange dtNgay;
        internal KryptonPage pageLichSu;
        internal System.Windows.Forms.Timer refreshTimer;
    }
}
