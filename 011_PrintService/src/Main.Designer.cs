namespace PrintService
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32.TaskScheduler;

    using FirebirdSql.Data.FirebirdClient;
    using FastReport;
    using FastReport.Design;
    using FastReport.Preview;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    #endregion

    public partial class Main : Form
    {
        /// <summary>
        /// Builds the designer layout. tabMain starts hidden, the window size is fixed by equal
        /// minimum and maximum sizes, and several setting controls share one change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.pageOffLine = new System.Windows.Forms.TabPage();
            this.btnDoiMatKhau = new System.Windows.Forms.Button();
            this.lblUploadStatus = new System.Windows.Forms.Label();
            this.prDownload = new System.Windows.Forms.ProgressBar();
            this.lblUpload = new System.Windows.Forms.Label();
            this.lblDownload = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblIp = new System.Windows.Forms.Label();
            this.lblWaitingConnect = new System.Windows.Forms.Label();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.lblCuaHang = new System.Windows.Forms.Label();
            this.lblDownloadStatus = new System.Windows.Forms.Label();
            this.prUpload = new System.Windows.Forms.ProgressBar();
            this.btnTaiDuLieu = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pageCuaHang = new System.Windows.Forms.TabPage();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.lblGiay = new System.Windows.Forms.Label();
            this.numChuKy = new System.Windows.Forms.NumericUpDown();
            this.chkThietBi = new System.Windows.Forms.CheckBox();
            this.cboLoaiManHinhPhu = new System.Windows.Forms.ComboBox();
            this.lblBaseUrl = new System.Windows.Forms.Label();
            this.chkDuocPhepTatDen = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numCanLeTraiHoaDon = new System.Windows.Forms.NumericUpDown();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.chkAutoLink = new System.Windows.Forms.CheckBox();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.chkCoManHinhPhu = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCongSuDung = new System.Windows.Forms.TextBox();
            this.chkCayHienThiGia1Dong = new System.Windows.Forms.CheckBox();
            this.chkCoCayHienThiGia = new System.Windows.Forms.CheckBox();
            this.chkInHoaDon = new System.Windows.Forms.CheckBox();
            this.pageInMaVach = new System.Windows.Forms.TabPage();
            this.btnThietKe = new System.Windows.Forms.Button();
            this.btnTaiMauInMaVach = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboMauIn = new System.Windows.Forms.ComboBox();
            this.cboMayIn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pageCanDienTu = new System.Windows.Forms.TabPage();
            this.numDoDai = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numViTri = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.btnKetNoiCan = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtChuoiKhoiLuongTrenCanBatDau = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboDonViTrenCan = new System.Windows.Forms.ComboBox();
            this.chkTuDongNhanDang = new System.Windows.Forms.CheckBox();
            this.chkKichHoatSuDungCanDienTu = new System.Windows.Forms.CheckBox();
            this.txtCan = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cboStopBits = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboParity = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numDatabit = new System.Windows.Forms.NumericUpDown();
            this.cboBaudRate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCongCom = new System.Windows.Forms.TextBox();
            this.pageThietKeMauIn = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnMoKhoa = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pageHotelLock = new System.Windows.Forms.TabPage();
            this.numComPHG = new System.Windows.Forms.NumericUpDown();
            this.lblComPHG = new System.Windows.Forms.Label();
            this.txtStartWithProUsb = new System.Windows.Forms.TextBox();
            this.lblStartWithProUsb = new System.Windows.Forms.Label();
            this.txtSystemCodeHune = new System.Windows.Forms.TextBox();
            this.lblSystemCodeHune = new System.Windows.Forms.Label();
            this.txtHotelCodeHune = new System.Windows.Forms.TextBox();
            this.lblHotelCodeHune = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbLoaiKhoa = new System.Windows.Forms.ComboBox();
            this.btnTaiMauIn = new System.Windows.Forms.Button();
            this.btnThoat = new System.Windows.Forms.Button();
            this.btnAn = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.prBar = new System.Windows.Forms.ProgressBar();
            this.trmTatDen = new System.Windows.Forms.Timer(this.components);
            this.trmUpload = new System.Windows.Forms.Timer(this.components);
            this.trmDownload = new System.Windows.Forms.Timer(this.components);
            this.trmThietBi = new System.Windows.Forms.Timer(this.components);
            this.trmInit = new System.Windows.Forms.Timer(this.components);
            this.tabMain.SuspendLayout();
            this.pageOffLine.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pageCuaHang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChuKy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCanLeTraiHoaDon)).BeginInit();
            this.pageInMaVach.SuspendLayout();
            this.pageCanDienTu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoDai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViTri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDatabit)).BeginInit();
            this.pageThietKeMauIn.SuspendLayout();
            this.pageHotelLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numComPHG)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.pageOffLine);
            this.tabMain.Controls.Add(this.pageCuaHang);
            this.tabMain.Controls.Add(this.pageInMaVach);
            this.tabMain.Controls.Add(this.pageCanDienTu);
            this.tabMain.Controls.Add(this.pageThietKeMauIn);
            this.tabMain.Controls.Add(this.pageHotelLock);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(479, 314);
            this.tabMain.TabIndex = 0;
            this.tabMain.Visible = false;
            // 
            // pageOffLine
            // 
            this.pageOffLine.Controls.Add(this.btnDoiMatKhau);
            this.pageOffLine.Controls.Add(this.lblUploadStatus);
            this.pageOffLine.Controls.Add(this.prDownload);
            this.pageOffLine.Controls.Add(this.lblUpload);
            this.pageOffLine.Controls.Add(this.lblDownload);
            this.pageOffLine.Controls.Add(this.label20);
            this.pageOffLine.Controls.Add(this.lblIp);
            this.pageOffLine.Controls.Add(this.lblWaitingConnect);
            this.pageOffLine.Controls.Add(this.chkAll);
            this.pageOffLine.Controls.Add(this.lblCuaHang);
            this.pageOffLine.Controls.Add(this.lblDownloadStatus);
            this.pageOffLine.Controls.Add(this.prUpload);
            this.pageOffLine.Controls.Add(this.btnTaiDuLieu);
            this.pageOffLine.Controls.Add(this.panel1);
            this.pageOffLine.Location = new System.Drawing.Point(4, 22);
            this.pageOffLine.Name = "pageOffLine";
            this.pageOffLine.Padding = new System.Windows.Forms.Padding(3);
            this.pageOffLine.Size = new System.Drawing.Size(471, 288);
            this.pageOffLine.TabIndex = 7;
            this.pageOffLine.Text = "OFFLINE";
            this.pageOffLine.UseVisualStyleBackColor = true;
            // 
            // btnDoiMatKhau
            // 
            this.btnDoiMatKhau.Location = new System.Drawing.Point(9, 189);
            this.btnDoiMatKhau.Name = "btnDoiMatKhau";
            this.btnDoiMatKhau.Size = new System.Drawing.Size(115, 23);
            this.btnDoiMatKhau.TabIndex = 39;
            this.btnDoiMatKhau.Text = "Đổi mật khẩu";
            this.btnDoiMatKhau.UseVisualStyleBackColor = true;
            this.btnDoiMatKhau.Visible = false;
            this.btnDoiMatKhau.Click += new System.EventHandler(this.btnDoiMatKhau_Click);
            // 
            // lblUploadStatus
            // 
            this.lblUploadStatus.AutoSize = true;
            this.lblUploadStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUploadStatus.Location = new System.Drawing.Point(134, 103);
            this.lblUploadStatus.Name = "lblUploadStatus";
            this.lblUploadStatus.Size = new System.Drawing.Size(77, 13);
            this.lblUploadStatus.TabIndex = 38;
            this.lblUploadStatus.Text = "Trạng thái...";
            this.lblUploadStatus.Visible = false;
            // 
            // prDownload
            // 
            this.prDownload.Location = new System.Drawing.Point(136, 119);
            this.prDownload.Name = "prDownload";
            this.prDownload.Size = new System.Drawing.Size(325, 5);
            this.prDownload.TabIndex = 37;
            this.prDownload.Visible = false;
            // 
            // lblUpload
            // 
            this.lblUpload.AutoSize = true;
            this.lblUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpload.ForeColor = System.Drawing.Color.Green;
            this.lblUpload.Location = new System.Drawing.Point(7, 93);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(83, 13);
            this.lblUpload.TabIndex = 36;
            this.lblUpload.Text = "Đẩy dữ liệu...";
            // 
            // lblDownload
            // 
            this.lblDownload.AutoSize = true;
            this.lblDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownload.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Location = new System.Drawing.Point(7, 115);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(79, 13);
            this.lblDownload.TabIndex = 35;
            this.lblDownload.Text = "Tải dữ liệu...";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(50, 238);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(190, 13);
            this.label20.TabIndex = 34;
            this.label20.Text = "Kết nối Mobile App theo địa chỉ:";
            // 
            // lblIp
            // 
            this.lblIp.AutoSize = true;
            this.lblIp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.Maroon;
            this.lblIp.Location = new System.Drawing.Point(250, 235);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(118, 18);
            this.lblIp.TabIndex = 33;
            this.lblIp.Text = "localhost:6688";
            // 
            // lblWaitingConnect
            // 
            this.lblWaitingConnect.AutoSize = true;
            this.lblWaitingConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaitingConnect.ForeColor = System.Drawing.Color.Red;
            this.lblWaitingConnect.Location = new System.Drawing.Point(60, 215);
            this.lblWaitingConnect.Name = "lblWaitingConnect";
            this.lblWaitingConnect.Size = new System.Drawing.Size(363, 13);
            this.lblWaitingConnect.TabIndex = 0;
            this.lblWaitingConnect.Text = "VUI LÒNG MỞ TRÌNH DUYỆT VÀ VÀO GIAO DIỆN BÁN HÀNG";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Enabled = false;
            this.chkAll.Location = new System.Drawing.Point(10, 139);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(118, 17);
            this.chkAll.TabIndex = 32;
            this.chkAll.Text = "Tải lại tất cả dữ liệu";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // lblCuaHang
            // 
            this.lblCuaHang.AutoSize = true;
            this.lblCuaHang.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuaHang.Location = new System.Drawing.Point(7, 65);
            this.lblCuaHang.Name = "lblCuaHang";
            this.lblCuaHang.Size = new System.Drawing.Size(195, 16);
            this.lblCuaHang.TabIndex = 31;
            this.lblCuaHang.Text = "<CHƯA CHỌN CỬA HÀNG>";
            // 
            // lblDownloadStatus
            // 
            this.lblDownloadStatus.AutoSize = true;
            this.lblDownloadStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadStatus.Location = new System.Drawing.Point(134, 127);
            this.lblDownloadStatus.Name = "lblDownloadStatus";
            this.lblDownloadStatus.Size = new System.Drawing.Size(77, 13);
            this.lblDownloadStatus.TabIndex = 30;
            this.lblDownloadStatus.Text = "Trạng thái...";
            this.lblDownloadStatus.Visible = false;
            // 
            // prUpload
            // 
            this.prUpload.Location = new System.Drawing.Point(136, 97);
            this.prUpload.Name = "prUpload";
            this.prUpload.Size = new System.Drawing.Size(325, 5);
            this.prUpload.TabIndex = 29;
            this.prUpload.Visible = false;
            // 
            // btnTaiDuLieu
            // 
            this.btnTaiDuLieu.Enabled = false;
            this.btnTaiDuLieu.Location = new System.Drawing.Point(9, 160);
            this.btnTaiDuLieu.Name = "btnTaiDuLieu";
            this.btnTaiDuLieu.Size = new System.Drawing.Size(115, 23);
            this.btnTaiDuLieu.TabIndex = 28;
            this.btnTaiDuLieu.Text = "Tải lại dữ liệu";
            this.btnTaiDuLieu.UseVisualStyleBackColor = true;
            this.btnTaiDuLieu.Click += new System.EventHandler(this.btnTaiDuLieu_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(465, 54);
            this.panel1.TabIndex = 26;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(57, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(401, 24);
            this.label19.TabIndex = 1;
            this.label19.Text = "ĐỒNG BỘ DỮ LIỆU MÁY CHỦ";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pageCuaHang
            // 
            this.pageCuaHang.Controls.Add(this.chkLog);
            this.pageCuaHang.Controls.Add(this.lblGiay);
            this.pageCuaHang.Controls.Add(this.numChuKy);
            this.pageCuaHang.Controls.Add(this.chkThietBi);
            this.pageCuaHang.Controls.Add(this.cboLoaiManHinhPhu);
            this.pageCuaHang.Controls.Add(this.lblBaseUrl);
            this.pageCuaHang.Controls.Add(this.chkDuocPhepTatDen);
            this.pageCuaHang.Controls.Add(this.label17);
            this.pageCuaHang.Controls.Add(this.label16);
            this.pageCuaHang.Controls.Add(this.numCanLeTraiHoaDon);
            this.pageCuaHang.Controls.Add(this.txtLink);
            this.pageCuaHang.Controls.Add(this.linkLabel1);
            this.pageCuaHang.Controls.Add(this.chkAutoLink);
            this.pageCuaHang.Controls.Add(this.chkAutoStart);
            this.pageCuaHang.Controls.Add(this.chkCoManHinhPhu);
            this.pageCuaHang.Controls.Add(this.label13);
            this.pageCuaHang.Controls.Add(this.txtCongSuDung);
            this.pageCuaHang.Controls.Add(this.chkCayHienThiGia1Dong);
            this.pageCuaHang.Controls.Add(this.chkCoCayHienThiGia);
            this.pageCuaHang.Controls.Add(this.chkInHoaDon);
            this.pageCuaHang.Location = new System.Drawing.Point(4, 22);
            this.pageCuaHang.Name = "pageCuaHang";
            this.pageCuaHang.Padding = new System.Windows.Forms.Padding(3);
            this.pageCuaHang.Size = new System.Drawing.Size(471, 288);
            this.pageCuaHang.TabIndex = 4;
            this.pageCuaHang.Text = "THÔNG TIN";
            this.pageCuaHang.UseVisualStyleBackColor = true;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(6, 78);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(94, 17);
            this.chkLog.TabIndex = 48;
            this.chkLog.Text = "Kích hoạt Log";
            this.chkLog.UseVisualStyleBackColor = true;
            this.chkLog.CheckedChanged += new System.EventHandler(this.chkLog_CheckedChanged);
            // 
            // lblGiay
            // 
            this.lblGiay.AutoSize = true;
            this.lblGiay.Location = new System.Drawing.Point(100, 54);
            this.lblGiay.Name = "lblGiay";
            this.lblGiay.Size = new System.Drawing.Size(26, 13);
            this.lblGiay.TabIndex = 47;
            this.lblGiay.Text = "giây";
            // 
            // numChuKy
            // 
            this.numChuKy.Location = new System.Drawing.Point(25, 52);
            this.numChuKy.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numChuKy.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numChuKy.Name = "numChuKy";
            this.numChuKy.Size = new System.Drawing.Size(71, 20);
            this.numChuKy.TabIndex = 46;
            this.numChuKy.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // chkThietBi
            // 
            this.chkThietBi.AutoSize = true;
            this.chkThietBi.Location = new System.Drawing.Point(6, 29);
            this.chkThietBi.Name = "chkThietBi";
            this.chkThietBi.Size = new System.Drawing.Size(126, 17);
            this.chkThietBi.TabIndex = 45;
            this.chkThietBi.Text = "Scan thiết bị, chu kỳ:";
            this.chkThietBi.UseVisualStyleBackColor = true;
            // 
            // cboLoaiManHinhPhu
            // 
            this.cboLoaiManHinhPhu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLoaiManHinhPhu.FormattingEnabled = true;
            this.cboLoaiManHinhPhu.Items.AddRange(new object[] {
            "Loại 1",
            "Loại 2"});
            this.cboLoaiManHinhPhu.Location = new System.Drawing.Point(315, 156);
            this.cboLoaiManHinhPhu.Name = "cboLoaiManHinhPhu";
            this.cboLoaiManHinhPhu.Size = new System.Drawing.Size(148, 21);
            this.cboLoaiManHinhPhu.TabIndex = 17;
            this.cboLoaiManHinhPhu.SelectedIndexChanged += new System.EventHandler(this.cboLoaiManHinhPhu_SelectedIndexChanged);
            // 
            // lblBaseUrl
            // 
            this.lblBaseUrl.AutoSize = true;
            this.lblBaseUrl.Location = new System.Drawing.Point(229, 222);
            this.lblBaseUrl.Name = "lblBaseUrl";
            this.lblBaseUrl.Size = new System.Drawing.Size(0, 13);
            this.lblBaseUrl.TabIndex = 16;
            // 
            // chkDuocPhepTatDen
            // 
            this.chkDuocPhepTatDen.AutoSize = true;
            this.chkDuocPhepTatDen.Location = new System.Drawing.Point(6, 6);
            this.chkDuocPhepTatDen.Name = "chkDuocPhepTatDen";
            this.chkDuocPhepTatDen.Size = new System.Drawing.Size(147, 17);
            this.chkDuocPhepTatDen.TabIndex = 15;
            this.chkDuocPhepTatDen.Text = "Tắt đèn trễ theo cấu hình";
            this.chkDuocPhepTatDen.UseVisualStyleBackColor = true;
            this.chkDuocPhepTatDen.CheckedChanged += new System.EventHandler(this.chkDuocPhepTatDen_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(437, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 13);
            this.label17.TabIndex = 13;
            this.label17.Text = "(mm)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(312, 29);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "Căn lề trái";
            // 
            // numCanLeTraiHoaDon
            // 
            this.numCanLeTraiHoaDon.Location = new System.Drawing.Point(372, 26);
            this.numCanLeTraiHoaDon.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCanLeTraiHoaDon.Name = "numCanLeTraiHoaDon";
            this.numCanLeTraiHoaDon.Size = new System.Drawing.Size(62, 20);
            this.numCanLeTraiHoaDon.TabIndex = 11;
            // 
            // txtLink
            // 
            this.txtLink.Location = new System.Drawing.Point(232, 242);
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(231, 20);
            this.txtLink.TabIndex = 10;
            this.txtLink.TextChanged += new System.EventHandler(this.txtLink_TextChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(155, 243);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(71, 13);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "link ứng dụng";
            // 
            // chkAutoLink
            // 
            this.chkAutoLink.AutoSize = true;
            this.chkAutoLink.Location = new System.Drawing.Point(6, 242);
            this.chkAutoLink.Name = "chkAutoLink";
            this.chkAutoLink.Size = new System.Drawing.Size(138, 17);
            this.chkAutoLink.TabIndex = 8;
            this.chkAutoLink.Text = "Tự khởi động ứng dụng";
            this.chkAutoLink.UseVisualStyleBackColor = true;
            this.chkAutoLink.CheckedChanged += new System.EventHandler(this.chkAutoLink_CheckedChanged);
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(6, 265);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(192, 17);
            this.chkAutoStart.TabIndex = 7;
            this.chkAutoStart.Text = "Tự động khởi động cùng Windows";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.chkAutoStart_CheckedChanged);
            // 
            // chkCoManHinhPhu
            // 
            this.chkCoManHinhPhu.AutoSize = true;
            this.chkCoManHinhPhu.Location = new System.Drawing.Point(295, 133);
            this.chkCoManHinhPhu.Name = "chkCoManHinhPhu";
            this.chkCoManHinhPhu.Size = new System.Drawing.Size(147, 17);
            this.chkCoManHinhPhu.TabIndex = 5;
            this.chkCoManHinhPhu.Text = "Có sử dụng màn hình phụ";
            this.chkCoManHinhPhu.UseVisualStyleBackColor = true;
            this.chkCoManHinhPhu.CheckedChanged += new System.EventHandler(this.chkInHoaDon_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(312, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Cổng sử dụng";
            // 
            // txtCongSuDung
            // 
            this.txtCongSuDung.Location = new System.Drawing.Point(396, 75);
            this.txtCongSuDung.Name = "txtCongSuDung";
            this.txtCongSuDung.Size = new System.Drawing.Size(67, 20);
            this.txtCongSuDung.TabIndex = 3;
            // 
            // chkCayHienThiGia1Dong
            // 
            this.chkCayHienThiGia1Dong.AutoSize = true;
            this.chkCayHienThiGia1Dong.Location = new System.Drawing.Point(295, 110);
            this.chkCayHienThiGia1Dong.Name = "chkCayHienThiGia1Dong";
            this.chkCayHienThiGia1Dong.Size = new System.Drawing.Size(134, 17);
            this.chkCayHienThiGia1Dong.TabIndex = 2;
            this.chkCayHienThiGia1Dong.Text = "Cây hiển thị giá 1 dòng";
            this.chkCayHienThiGia1Dong.UseVisualStyleBackColor = true;
            this.chkCayHienThiGia1Dong.CheckedChanged += new System.EventHandler(this.chkInHoaDon_CheckedChanged);
            // 
            // chkCoCayHienThiGia
            // 
            this.chkCoCayHienThiGia.AutoSize = true;
            this.chkCoCayHienThiGia.Location = new System.Drawing.Point(295, 55);
            this.chkCoCayHienThiGia.Name = "chkCoCayHienThiGia";
            this.chkCoCayHienThiGia.Size = new System.Drawing.Size(113, 17);
            this.chkCoCayHienThiGia.TabIndex = 1;
            this.chkCoCayHienThiGia.Text = "Có cây hiển thị giá";
            this.chkCoCayHienThiGia.UseVisualStyleBackColor = true;
            this.chkCoCayHienThiGia.CheckedChanged += new System.EventHandler(this.chkInHoaDon_CheckedChanged);
            // 
            // chkInHoaDon
            // 
            this.chkInHoaDon.AutoSize = true;
            this.chkInHoaDon.Location = new System.Drawing.Point(295, 6);
            this.chkInHoaDon.Name = "chkInHoaDon";
            this.chkInHoaDon.Size = new System.Drawing.Size(78, 17);
            this.chkInHoaDon.TabIndex = 0;
            this.chkInHoaDon.Text = "In hóa đơn";
            this.chkInHoaDon.UseVisualStyleBackColor = true;
            this.chkInHoaDon.CheckedChanged += new System.EventHandler(this.chkInHoaDon_CheckedChanged);
            // 
            // pageInMaVach
            // 
            this.pageInMaVach.Controls.Add(this.btnThietKe);
            this.pageInMaVach.Controls.Add(this.btnTaiMauInMaVach);
            this.pageInMaVach.Controls.Add(this.label2);
            this.pageInMaVach.Controls.Add(this.cboMauIn);
            this.pageInMaVach.Controls.Add(this.cboMayIn);
            this.pageInMaVach.Controls.Add(this.label1);
            this.pageInMaVach.Location = new System.Drawing.Point(4, 22);
            this.pageInMaVach.Name = "pageInMaVach";
            this.pageInMaVach.Padding = new System.Windows.Forms.Padding(3);
            this.pageInMaVach.Size = new System.Drawing.Size(471, 288);
            this.pageInMaVach.TabIndex = 0;
            this.pageInMaVach.Text = "IN MÃ VẠCH";
            this.pageInMaVach.UseVisualStyleBackColor = true;
            // 
            // btnThietKe
            // 
            this.btnThietKe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnThietKe.Location = new System.Drawing.Point(198, 64);
            this.btnThietKe.Name = "btnThietKe";
            this.btnThietKe.Size = new System.Drawing.Size(74, 23);
            this.btnThietKe.TabIndex = 6;
            this.btnThietKe.Text = "Thiết kế";
            this.btnThietKe.UseVisualStyleBackColor = true;
            this.btnThietKe.Click += new System.EventHandler(this.btnThietKe_Click);
            // 
            // btnTaiMauInMaVach
            // 
            this.btnTaiMauInMaVach.Image = ((System.Drawing.Image)(resources.GetObject("btnTaiMauInMaVach.Image")));
            this.btnTaiMauInMaVach.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaiMauInMaVach.Location = new System.Drawing.Point(67, 64);
            this.btnTaiMauInMaVach.Name = "btnTaiMauInMaVach";
            this.btnTaiMauInMaVach.Size = new System.Drawing.Size(125, 23);
            this.btnTaiMauInMaVach.TabIndex = 5;
            this.btnTaiMauInMaVach.Text = "Tải mẫu in mã vạch";
            this.btnTaiMauInMaVach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaiMauInMaVach.UseVisualStyleBackColor = true;
            this.btnTaiMauInMaVach.Click += new System.EventHandler(this.btnTaiMauInMaVach_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Mẫu in";
            // 
            // cboMauIn
            // 
            this.cboMauIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMauIn.FormattingEnabled = true;
            this.cboMauIn.Location = new System.Drawing.Point(67, 37);
            this.cboMauIn.Name = "cboMauIn";
            this.cboMauIn.Size = new System.Drawing.Size(205, 21);
            this.cboMauIn.TabIndex = 2;
            this.cboMauIn.SelectedIndexChanged += new System.EventHandler(this.cboMauIn_SelectedIndexChanged);
            // 
            // cboMayIn
            // 
            this.cboMayIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMayIn.FormattingEnabled = true;
            this.cboMayIn.Location = new System.Drawing.Point(67, 10);
            this.cboMayIn.Name = "cboMayIn";
            this.cboMayIn.Size = new System.Drawing.Size(205, 21);
            this.cboMayIn.TabIndex = 1;
            this.cboMayIn.SelectedIndexChanged += new System.EventHandler(this.cboMayIn_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Máy in";
            // 
            // pageCanDienTu
            // 
            this.pageCanDienTu.Controls.Add(this.numDoDai);
            this.pageCanDienTu.Controls.Add(this.label11);
            this.pageCanDienTu.Controls.Add(this.numViTri);
            this.pageCanDienTu.Controls.Add(this.label9);
            this.pageCanDienTu.Controls.Add(this.btnKetNoiCan);
            this.pageCanDienTu.Controls.Add(this.label12);
            this.pageCanDienTu.Controls.Add(this.txtChuoiKhoiLuongTrenCanBatDau);
            this.pageCanDienTu.Controls.Add(this.label10);
            this.pageCanDienTu.Controls.Add(this.cboDonViTrenCan);
            this.pageCanDienTu.Controls.Add(this.chkTuDongNhanDang);
            this.pageCanDienTu.Controls.Add(this.chkKichHoatSuDungCanDienTu);
            this.pageCanDienTu.Controls.Add(this.txtCan);
            this.pageCanDienTu.Controls.Add(this.label8);
            this.pageCanDienTu.Controls.Add(this.numTimeout);
            this.pageCanDienTu.Controls.Add(this.label7);
            this.pageCanDienTu.Controls.Add(this.cboStopBits);
            this.pageCanDienTu.Controls.Add(this.label6);
            this.pageCanDienTu.Controls.Add(this.cboParity);
            this.pageCanDienTu.Controls.Add(this.label5);
            this.pageCanDienTu.Controls.Add(this.numDatabit);
            this.pageCanDienTu.Controls.Add(this.cboBaudRate);
            this.pageCanDienTu.Controls.Add(this.label4);
            this.pageCanDienTu.Controls.Add(this.label3);
            this.pageCanDienTu.Controls.Add(this.txtCongCom);
            this.pageCanDienTu.Location = new System.Drawing.Point(4, 22);
            this.pageCanDienTu.Name = "pageCanDienTu";
            this.pageCanDienTu.Padding = new System.Windows.Forms.Padding(3);
            this.pageCanDienTu.Size = new System.Drawing.Size(471, 288);
            this.pageCanDienTu.TabIndex = 3;
            this.pageCanDienTu.Text = "CÂN ĐIỆN TỬ";
            this.pageCanDienTu.UseVisualStyleBackColor = true;
            // 
            // numDoDai
            // 
            this.numDoDai.Location = new System.Drawing.Point(396, 165);
            this.numDoDai.Name = "numDoDai";
            this.numDoDai.Size = new System.Drawing.Size(67, 20);
            this.numDoDai.TabIndex = 26;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(339, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Độ dài";
            // 
            // numViTri
            // 
            this.numViTri.Location = new System.Drawing.Point(256, 165);
            this.numViTri.Name = "numViTri";
            this.numViTri.Size = new System.Drawing.Size(67, 20);
            this.numViTri.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(221, 168);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Vị trí";
            // 
            // btnKetNoiCan
            // 
            this.btnKetNoiCan.Enabled = false;
            this.btnKetNoiCan.Location = new System.Drawing.Point(256, 56);
            this.btnKetNoiCan.Name = "btnKetNoiCan";
            this.btnKetNoiCan.Size = new System.Drawing.Size(207, 23);
            this.btnKetNoiCan.TabIndex = 22;
            this.btnKetNoiCan.Text = "Kết nối cân";
            this.btnKetNoiCan.UseVisualStyleBackColor = true;
            this.btnKetNoiCan.Click += new System.EventHandler(this.btnKetNoiCan_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(92, 194);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(126, 13);
            this.label12.TabIndex = 21;
            this.label12.Text = "Chuỗi khối lượng bắt đầu";
            // 
            // txtChuoiKhoiLuongTrenCanBatDau
            // 
            this.txtChuoiKhoiLuongTrenCanBatDau.Location = new System.Drawing.Point(256, 191);
            this.txtChuoiKhoiLuongTrenCanBatDau.Name = "txtChuoiKhoiLuongTrenCanBatDau";
            this.txtChuoiKhoiLuongTrenCanBatDau.Size = new System.Drawing.Size(207, 20);
            this.txtChuoiKhoiLuongTrenCanBatDau.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 168);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Đơn vị trên cân";
            // 
            // cboDonViTrenCan
            // 
            this.cboDonViTrenCan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDonViTrenCan.FormattingEnabled = true;
            this.cboDonViTrenCan.Items.AddRange(new object[] {
            "Gram",
            "Kg"});
            this.cboDonViTrenCan.Location = new System.Drawing.Point(95, 165);
            this.cboDonViTrenCan.Name = "cboDonViTrenCan";
            this.cboDonViTrenCan.Size = new System.Drawing.Size(120, 21);
            this.cboDonViTrenCan.TabIndex = 18;
            this.cboDonViTrenCan.SelectedIndexChanged += new System.EventHandler(this.cboParity_SelectedIndexChanged);
            // 
            // chkTuDongNhanDang
            // 
            this.chkTuDongNhanDang.AutoSize = true;
            this.chkTuDongNhanDang.Location = new System.Drawing.Point(256, 34);
            this.chkTuDongNhanDang.Name = "chkTuDongNhanDang";
            this.chkTuDongNhanDang.Size = new System.Drawing.Size(121, 17);
            this.chkTuDongNhanDang.TabIndex = 17;
            this.chkTuDongNhanDang.Text = "Tự động nhận dạng";
            this.chkTuDongNhanDang.UseVisualStyleBackColor = true;
            this.chkTuDongNhanDang.CheckedChanged += new System.EventHandler(this.chkInHoaDon_CheckedChanged);
            // 
            // chkKichHoatSuDungCanDienTu
            // 
            this.chkKichHoatSuDungCanDienTu.AutoSize = true;
            this.chkKichHoatSuDungCanDienTu.Location = new System.Drawing.Point(256, 9);
            this.chkKichHoatSuDungCanDienTu.Name = "chkKichHoatSuDungCanDienTu";
            this.chkKichHoatSuDungCanDienTu.Size = new System.Drawing.Size(171, 17);
            this.chkKichHoatSuDungCanDienTu.TabIndex = 16;
            this.chkKichHoatSuDungCanDienTu.Text = "Kích hoạt sử dụng cân điện tử";
            this.chkKichHoatSuDungCanDienTu.UseVisualStyleBackColor = true;
            this.chkKichHoatSuDungCanDienTu.CheckedChanged += new System.EventHandler(this.chkKichHoatSuDungCanDienTu_CheckedChanged);
            // 
            // txtCan
            // 
            this.txtCan.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCan.ForeColor = System.Drawing.Color.Red;
            this.txtCan.Location = new System.Drawing.Point(254, 112);
            this.txtCan.Name = "txtCan";
            this.txtCan.Size = new System.Drawing.Size(189, 21);
            this.txtCan.TabIndex = 13;
            this.txtCan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtCan.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Timeout";
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(95, 139);
            this.numTimeout.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(120, 20);
            this.numTimeout.TabIndex = 10;
            this.numTimeout.ValueChanged += new System.EventHandler(this.numDatabit_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "StopBits";
            // 
            // cboStopBits
            // 
            this.cboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopBits.FormattingEnabled = true;
            this.cboStopBits.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "1.5"});
            this.cboStopBits.Location = new System.Drawing.Point(95, 112);
            this.cboStopBits.Name = "cboStopBits";
            this.cboStopBits.Size = new System.Drawing.Size(120, 21);
            this.cboStopBits.TabIndex = 8;
            this.cboStopBits.SelectedIndexChanged += new System.EventHandler(this.cboParity_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Parity";
            // 
            // cboParity
            // 
            this.cboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParity.FormattingEnabled = true;
            this.cboParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cboParity.Location = new System.Drawing.Point(95, 85);
            this.cboParity.Name = "cboParity";
            this.cboParity.Size = new System.Drawing.Size(120, 21);
            this.cboParity.TabIndex = 6;
            this.cboParity.SelectedIndexChanged += new System.EventHandler(this.cboParity_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Databit (8)";
            // 
            // numDatabit
            // 
            this.numDatabit.Location = new System.Drawing.Point(95, 59);
            this.numDatabit.Name = "numDatabit";
            this.numDatabit.Size = new System.Drawing.Size(120, 20);
            this.numDatabit.TabIndex = 4;
            this.numDatabit.ValueChanged += new System.EventHandler(this.numDatabit_ValueChanged);
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudRate.FormattingEnabled = true;
            this.cboBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600"});
            this.cboBaudRate.Location = new System.Drawing.Point(95, 32);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new System.Drawing.Size(120, 21);
            this.cboBaudRate.TabIndex = 3;
            this.cboBaudRate.SelectedIndexChanged += new System.EventHandler(this.cboParity_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Baud rate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Cổng com";
            // 
            // txtCongCom
            // 
            this.txtCongCom.Location = new System.Drawing.Point(95, 6);
            this.txtCongCom.Name = "txtCongCom";
            this.txtCongCom.Size = new System.Drawing.Size(120, 20);
            this.txtCongCom.TabIndex = 0;
            this.txtCongCom.TextChanged += new System.EventHandler(this.txtCongCom_TextChanged);
            // 
            // pageThietKeMauIn
            // 
            this.pageThietKeMauIn.Controls.Add(this.label15);
            this.pageThietKeMauIn.Controls.Add(this.txtUserName);
            this.pageThietKeMauIn.Controls.Add(this.label14);
            this.pageThietKeMauIn.Controls.Add(this.btnMoKhoa);
            this.pageThietKeMauIn.Controls.Add(this.txtPassword);
            this.pageThietKeMauIn.Location = new System.Drawing.Point(4, 22);
            this.pageThietKeMauIn.Name = "pageThietKeMauIn";
            this.pageThietKeMauIn.Padding = new System.Windows.Forms.Padding(3);
            this.pageThietKeMauIn.Size = new System.Drawing.Size(471, 288);
            this.pageThietKeMauIn.TabIndex = 5;
            this.pageThietKeMauIn.Text = "THIẾT KẾ MẪU IN";
            this.pageThietKeMauIn.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 36);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Mật khẩu";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(77, 7);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(105, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Tài khoản";
            // 
            // btnMoKhoa
            // 
            this.btnMoKhoa.Enabled = false;
            this.btnMoKhoa.Location = new System.Drawing.Point(188, 6);
            this.btnMoKhoa.Name = "btnMoKhoa";
            this.btnMoKhoa.Size = new System.Drawing.Size(75, 23);
            this.btnMoKhoa.TabIndex = 2;
            this.btnMoKhoa.Text = "Thiết kế";
            this.btnMoKhoa.UseVisualStyleBackColor = true;
            this.btnMoKhoa.Click += new System.EventHandler(this.btnMoKhoa_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(77, 33);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(105, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // pageHotelLock
            // 
            this.pageHotelLock.Controls.Add(this.numComPHG);
            this.pageHotelLock.Controls.Add(this.lblComPHG);
            this.pageHotelLock.Controls.Add(this.txtStartWithProUsb);
            this.pageHotelLock.Controls.Add(this.lblStartWithProUsb);
            this.pageHotelLock.Controls.Add(this.txtSystemCodeHune);
            this.pageHotelLock.Controls.Add(this.lblSystemCodeHune);
            this.pageHotelLock.Controls.Add(this.txtHotelCodeHune);
            this.pageHotelLock.Controls.Add(this.lblHotelCodeHune);
            this.pageHotelLock.Controls.Add(this.label18);
            this.pageHotelLock.Controls.Add(this.cbLoaiKhoa);
            this.pageHotelLock.Location = new System.Drawing.Point(4, 22);
            this.pageHotelLock.Name = "pageHotelLock";
            this.pageHotelLock.Padding = new System.Windows.Forms.Padding(3);
            this.pageHotelLock.Size = new System.Drawing.Size(471, 288);
            this.pageHotelLock.TabIndex = 6;
            this.pageHotelLock.Text = "HOTEL LOCK";
            this.pageHotelLock.UseVisualStyleBackColor = true;
            // 
            // numComPHG
            // 
            this.numComPHG.Location = new System.Drawing.Point(87, 111);
            this.numComPHG.Name = "numComPHG";
            this.numComPHG.Size = new System.Drawing.Size(75, 20);
            this.numComPHG.TabIndex = 9;
            this.numComPHG.ValueChanged += new System.EventHandler(this.numComPHG_ValueChanged);
            // 
            // lblComPHG
            // 
            this.lblComPHG.AutoSize = true;
            this.lblComPHG.Location = new System.Drawing.Point(9, 113);
            this.lblComPHG.Name = "lblComPHG";
            this.lblComPHG.Size = new System.Drawing.Size(31, 13);
            this.lblComPHG.TabIndex = 8;
            this.lblComPHG.Text = "COM";
            this.lblComPHG.Visible = false;
            // 
            // txtStartWithProUsb
            // 
            this.txtStartWithProUsb.Location = new System.Drawing.Point(87, 85);
            this.txtStartWithProUsb.Name = "txtStartWithProUsb";
            this.txtStartWithProUsb.Size = new System.Drawing.Size(155, 20);
            this.txtStartWithProUsb.TabIndex = 7;
            this.txtStartWithProUsb.Visible = false;
            this.txtStartWithProUsb.TextChanged += new System.EventHandler(this.txtStartWith_TextChanged);
            // 
            // lblStartWithProUsb
            // 
            this.lblStartWithProUsb.AutoSize = true;
            this.lblStartWithProUsb.Location = new System.Drawing.Point(9, 88);
            this.lblStartWithProUsb.Name = "lblStartWithProUsb";
            this.lblStartWithProUsb.Size = new System.Drawing.Size(74, 13);
            this.lblStartWithProUsb.TabIndex = 6;
            this.lblStartWithProUsb.Text = "Chuỗi bắt đầu";
            this.lblStartWithProUsb.Visible = false;
            // 
            // txtSystemCodeHune
            // 
            this.txtSystemCodeHune.Location = new System.Drawing.Point(87, 59);
            this.txtSystemCodeHune.Name = "txtSystemCodeHune";
            this.txtSystemCodeHune.Size = new System.Drawing.Size(155, 20);
            this.txtSystemCodeHune.TabIndex = 5;
            this.txtSystemCodeHune.Visible = false;
            this.txtSystemCodeHune.TextChanged += new System.EventHandler(this.txtSystemCode_TextChanged);
            // 
            // lblSystemCodeHune
            // 
            this.lblSystemCodeHune.AutoSize = true;
            this.lblSystemCodeHune.Location = new System.Drawing.Point(9, 62);
            this.lblSystemCodeHune.Name = "lblSystemCodeHune";
            this.lblSystemCodeHune.Size = new System.Drawing.Size(69, 13);
            this.lblSystemCodeHune.TabIndex = 4;
            this.lblSystemCodeHune.Text = "System Code";
            this.lblSystemCodeHune.Visible = false;
            // 
            // txtHotelCodeHune
            // 
            this.txtHotelCodeHune.Location = new System.Drawing.Point(87, 33);
            this.txtHotelCodeHune.Name = "txtHotelCodeHune";
            this.txtHotelCodeHune.Size = new System.Drawing.Size(155, 20);
            this.txtHotelCodeHune.TabIndex = 3;
            this.txtHotelCodeHune.Visible = false;
            this.txtHotelCodeHune.TextChanged += new System.EventHandler(this.txtHotelCode_TextChanged);
            // 
            // lblHotelCodeHune
            // 
            this.lblHotelCodeHune.AutoSize = true;
            this.lblHotelCodeHune.Location = new System.Drawing.Point(9, 36);
            this.lblHotelCodeHune.Name = "lblHotelCodeHune";
            this.lblHotelCodeHune.Size = new System.Drawing.Size(60, 13);
            this.lblHotelCodeHune.TabIndex = 2;
            this.lblHotelCodeHune.Text = "Hotel Code";
            this.lblHotelCodeHune.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Loại khóa";
            // 
            // cbLoaiKhoa
            // 
            this.cbLoaiKhoa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoaiKhoa.FormattingEnabled = true;
            this.cbLoaiKhoa.Items.AddRange(new object[] {
            "Hune",
            "ProUsb",
            "KOK",
            "PHGLock"});
            this.cbLoaiKhoa.Location = new System.Drawing.Point(87, 6);
            this.cbLoaiKhoa.Name = "cbLoaiKhoa";
            this.cbLoaiKhoa.Size = new System.Drawing.Size(155, 21);
            this.cbLoaiKhoa.TabIndex = 0;
            this.cbLoaiKhoa.SelectedIndexChanged += new System.EventHandler(this.cbLoaiKhoa_SelectedIndexChanged);
            // 
            // btnTaiMauIn
            // 
            this.btnTaiMauIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaiMauIn.Image = ((System.Drawing.Image)(resources.GetObject("btnTaiMauIn.Image")));
            this.btnTaiMauIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTaiMauIn.Location = new System.Drawing.Point(228, 323);
            this.btnTaiMauIn.Name = "btnTaiMauIn";
            this.btnTaiMauIn.Size = new System.Drawing.Size(85, 26);
            this.btnTaiMauIn.TabIndex = 4;
            this.btnTaiMauIn.Text = "Tải mẫu in";
            this.btnTaiMauIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTaiMauIn.UseVisualStyleBackColor = true;
            this.btnTaiMauIn.Click += new System.EventHandler(this.btnTaiMauIn_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThoat.Location = new System.Drawing.Point(400, 323);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(75, 26);
            this.btnThoat.TabIndex = 1;
            this.btnThoat.Text = "Thoát";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnAn
            // 
            this.btnAn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAn.Location = new System.Drawing.Point(319, 323);
            this.btnAn.Name = "btnAn";
            this.btnAn.Size = new System.Drawing.Size(75, 26);
            this.btnAn.TabIndex = 2;
            this.btnAn.Text = "Ẩn";
            this.btnAn.UseVisualStyleBackColor = true;
            this.btnAn.Click += new System.EventHandler(this.btnAn_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(4, 328);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(132, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "ĐANG HOẠT ĐỘNG...";
            this.lblStatus.Visible = false;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipText = "Đang thực hiện...";
            this.notifyIcon.BalloonTipTitle = "DỊCH VỤ IN HÓA ĐƠN";
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "DỊCH VỤ IN HÓA ĐƠN";
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            // 
            // prBar
            // 
            this.prBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prBar.Location = new System.Drawing.Point(4, 315);
            this.prBar.Name = "prBar";
            this.prBar.Size = new System.Drawing.Size(471, 5);
            this.prBar.TabIndex = 5;
            this.prBar.Visible = false;
            // 
            // trmTatDen
            // 
            this.trmTatDen.Interval = 20000;
            this.trmTatDen.Tick += new System.EventHandler(this.trmTatDen_Tick);
            // 
            // trmUpload
            // 
            this.trmUpload.Interval = 1000;
            this.trmUpload.Tick += new System.EventHandler(this.trmUpload_Tick);
            // 
            // trmDownload
            // 
            this.trmDownload.Interval = 1000;
            this.trmDownload.Tick += new System.EventHandler(this.trmDownload_Tick);
            // 
            // trmThietBi
            // 
            this.trmThietBi.Interval = 1000;
            this.trmThietBi.Tick += new System.EventHandler(this.trmThietBi_Tick);
            // 
            // trmInit
            // 
            this.trmInit.Interval = 5000;
            this.trmInit.Tick += new System.EventHandler(this.trmInit_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 353);
            this.Controls.Add(this.prBar);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnTaiMauIn);
            this.Controls.Add(this.btnAn);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(495, 392);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(495, 392);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DỊCH VỤ IN HÓA ĐƠN";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.tabMain.ResumeLayout(false);
            this.pageOffLine.ResumeLayout(false);
            this.pageOffLine.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pageCuaHang.ResumeLayout(false);
            this.pageCuaHang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numChuKy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCanLeTraiHoaDon)).EndInit();
            this.pageInMaVach.ResumeLayout(false);
            this.pageInMaVach.PerformLayout();
            this.pageCanDienTu.ResumeLayout(false);
            this.pageCanDienTu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDoDai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numViTri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDatabit)).EndInit();
            this.pageThietKeMauIn.ResumeLayout(false);
            this.pageThietKeMauIn.PerformLayout();
            this.pageHotelLock.ResumeLayout(false);
            this.pageHotelLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numComPHG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
