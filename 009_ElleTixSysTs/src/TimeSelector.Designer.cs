using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
    partial class TimeSelector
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

        private void InitializeComponent()
        {
            this.btnPhut = new TSButton();
            this.btnGio = new TSButton();
            this.tsLabel2 = new TSLabel();
            this.tsLabel1 = new TSLabel();
            this.btnDown = new TSButton();
            this.btnUp = new TSButton();
            this.tsLabel3 = new TSLabel();
            this.tsbDay2 = new TSButton();
            this.tsbDay3 = new TSButton();
            this.tsbDay4 = new TSButton();
            this.tsbDay5 = new TSButton();
            this.tsbDay6 = new TSButton();
            this.tsbYear4 = new TSButton();
            this.tsbDay7 = new TSButton();
            this.tsbYear3 = new TSButton();
            this.tsbDay8 = new TSButton();
            this.tsbYear2 = new TSButton();
            this.tsbDay9 = new TSButton();
            this.tsbYear1 = new TSButton();
            this.tsbDay10 = new TSButton();
            this.tsbDay31 = new TSButton();
            this.tsbDay11 = new TSButton();
            this.tsbDay30 = new TSButton();
            this.tsbDay12 = new TSButton();
            this.tsbDay29 = new TSButton();
            this.tsbDay13 = new TSButton();
            this.tsbDay28 = new TSButton();
            this.tsbDay14 = new TSButton();
            this.tsbDay27 = new TSButton();
            this.tsbDay15 = new TSButton();
            this.tsbDay26 = new TSButton();
            this.tsbDay16 = new TSButton();
            this.tsbDay25 = new TSButton();
            this.tsbDay17 = new TSButton();
            this.tsLabel4 = new TSLabel();
            this.tsbDay18 = new TSButton();
            this.tsbMonth12 = new TSButton();
            this.tsbDay19 = new TSButton();
            this.tsbMonth11 = new TSButton();
            this.tsbDay20 = new TSButton();
            this.tsLabel5 = new TSLabel();
            this.tsbDay21 = new TSButton();
            this.tsbMonth10 = new TSButton();
            this.tsbDay22 = new TSButton();
            this.tsbDay1 = new TSButton();
            this.tsbDay23 = new TSButton();
            this.tsbMonth8 = new TSButton();
            this.tsbDay24 = new TSButton();
            this.tsbMonth6 = new TSButton();
            this.tsbMonth1 = new TSButton();
            this.tsbMonth4 = new TSButton();
            this.tsbMonth3 = new TSButton();
            this.tsbMonth2 = new TSButton();
            this.tsbMonth5 = new TSButton();
            this.tsbMonth9 = new TSButton();
            this.tsbMonth7 = new TSButton();
            this.lblValue = new TSLabel();
            this.lblTieuDe = new TSLabel();
            this.btnClear = new TSButton();
            this.btnCancel = new TSButton();
            this.btnOK = new TSButton();
            this.SuspendLayout();
            // 
            // btnPhut
            // 
            this.btnPhut.BackColor = Color.FromArgb(0, 64, 0);
            this.btnPhut.BorderColor = Color.White;
            this.btnPhut.Cursor = Cursors.Hand;
            this.btnPhut.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnPhut.ForeColor = Color.White;
            this.btnPhut.HotColor = Color.FromArgb(192, 64, 0);
            this.btnPhut.Icon = null;
            this.btnPhut.Image = null;
            this.btnPhut.ImageMode = false;
            this.btnPhut.Location = new Point(715, 142);
            this.btnPhut.Name = "btnPhut";
            this.btnPhut.ParentColor = Color.Transparent;
            this.btnPhut.Size = new Size(67, 49);
            this.btnPhut.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnPhut.TabIndex = 116;
            this.btnPhut.TabStop = false;
            this.btnPhut.Text = "0";
            this.btnPhut.Click += new System.EventHandler(this.btnPhut_Click);
            // 
            // btnGio
            // 
            this.btnGio.BackColor = Color.FromArgb(0, 64, 0);
            this.btnGio.BorderColor = Color.White;
            this.btnGio.Cursor = Cursors.Hand;
            this.btnGio.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGio.ForeColor = Color.White;
            this.btnGio.HotColor = Color.FromArgb(192, 64, 0);
            this.btnGio.Icon = null;
            this.btnGio.Image = null;
            this.btnGio.ImageMode = false;
            this.btnGio.Location = new Point(626, 142);
            this.btnGio.Name = "btnGio";
            this.btnGio.ParentColor = Color.Transparent;
            this.btnGio.Size = new Size(67, 49);
            this.btnGio.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnGio.TabIndex = 115;
            this.btnGio.TabStop = false;
            this.btnGio.Text = "0";
            this.btnGio.Click += new System.EventHandler(this.btnGio_Click);
            // 
            // tsLabel2
            // 
            this.tsLabel2.AutoSize = true;
            this.tsLabel2.BorderColor = Color.White;
            this.tsLabel2.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel2.ForeColor = Color.White;
            this.tsLabel2.Location = new Point(711, 118);
            this.tsLabel2.Name = "tsLabel2";
            this.tsLabel2.ParentColor = Color.Transparent;
            this.tsLabel2.Size = new Size(47, 19);
            this.tsLabel2.TabIndex = 114;
            this.tsLabel2.Text = "Phút";
            // 
            // tsLabel1
            // 
            this.tsLabel1.AutoSize = true;
            this.tsLabel1.BorderColor = Color.White;
            this.tsLabel1.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel1.ForeColor = Color.White;
            this.tsLabel1.Location = new Point(622, 116);
            this.tsLabel1.Name = "tsLabel1";
            this.tsLabel1.ParentColor = Color.Transparent;
            this.tsLabel1.Size = new Size(36, 19);
            this.tsLabel1.TabIndex = 113;
            this.tsLabel1.Text = "Giờ";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = Color.FromArgb(64, 0, 0);
            this.btnDown.BorderColor = Color.White;
            this.btnDown.Cursor = Cursors.Hand;
            this.btnDown.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnDown.ForeColor = Color.White;
            this.btnDown.HotColor = Color.FromArgb(192, 64, 0);
            this.btnDown.Icon = Properties.Resources.down2;
            this.btnDown.IconAlign = ContentAlignment.MiddleCenter;
            this.btnDown.Image = null;
            this.btnDown.ImageMode = false;
            this.btnDown.Location = new Point(498, 417);
            this.btnDown.Name = "btnDown";
            this.btnDown.ParentColor = Color.Transparent;
            this.btnDown.Size = new Size(99, 49);
            this.btnDown.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnDown.TabIndex = 112;
            this.btnDown.TabStop = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = Color.FromArgb(64, 0, 0);
            this.btnUp.BorderColor = Color.White;
            this.btnUp.Cursor = Cursors.Hand;
            this.btnUp.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnUp.ForeColor = Color.White;
            this.btnUp.HotColor = Color.FromArgb(192, 64, 0);
            this.btnUp.Icon = Properties.Resources.up2;
            this.btnUp.IconAlign = ContentAlignment.MiddleCenter;
            this.btnUp.Image = null;
            this.btnUp.ImageMode = false;
            this.btnUp.Location = new Point(498, 142);
            this.btnUp.Name = "btnUp";
            this.btnUp.ParentColor = Color.Transparent;
            this.btnUp.Size = new Size(99, 49);
            this.btnUp.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnUp.TabIndex = 111;
            this.btnUp.TabStop = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // tsLabel3
            // 
            this.tsLabel3.AutoSize = true;
            this.tsLabel3.BorderColor = Color.White;
            this.tsLabel3.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel3.ForeColor = Color.White;
            this.tsLabel3.Location = new Point(12, 118);
            this.tsLabel3.Name = "tsLabel3";
            this.tsLabel3.ParentColor = Color.Transparent;
            this.tsLabel3.Size = new Size(50, 19);
            this.tsLabel3.TabIndex = 95;
            this.tsLabel3.Text = "Ngày";
            // 
            // tsbDay2
            // 
            this.tsbDay2.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay2.BorderColor = Color.White;
            this.tsbDay2.Cursor = Cursors.Hand;
            this.tsbDay2.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay2.ForeColor = Color.White;
            this.tsbDay2.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay2.Icon = null;
            this.tsbDay2.Image = null;
            this.tsbDay2.ImageMode = false;
            this.tsbDay2.Location = new Point(72, 142);
            this.tsbDay2.Name = "tsbDay2";
            this.tsbDay2.ParentColor = Color.Transparent;
            this.tsbDay2.Size = new Size(56, 49);
            this.tsbDay2.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay2.TabIndex = 62;
            this.tsbDay2.TabStop = false;
            this.tsbDay2.Text = "2";
            // 
            // tsbDay3
            // 
            this.tsbDay3.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay3.BorderColor = Color.White;
            this.tsbDay3.Cursor = Cursors.Hand;
            this.tsbDay3.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay3.ForeColor = Color.White;
            this.tsbDay3.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay3.Icon = null;
            this.tsbDay3.Image = null;
            this.tsbDay3.ImageMode = false;
            this.tsbDay3.Location = new Point(134, 142);
            this.tsbDay3.Name = "tsbDay3";
            this.tsbDay3.ParentColor = Color.Transparent;
            this.tsbDay3.Size = new Size(56, 49);
            this.tsbDay3.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay3.TabIndex = 63;
            this.tsbDay3.TabStop = false;
            this.tsbDay3.Text = "3";
            // 
            // tsbDay4
            // 
            this.tsbDay4.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay4.BorderColor = Color.White;
            this.tsbDay4.Cursor = Cursors.Hand;
            this.tsbDay4.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay4.ForeColor = Color.White;
            this.tsbDay4.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay4.Icon = null;
            this.tsbDay4.Image = null;
            this.tsbDay4.ImageMode = false;
            this.tsbDay4.Location = new Point(196, 142);
            this.tsbDay4.Name = "tsbDay4";
            this.tsbDay4.ParentColor = Color.Transparent;
            this.tsbDay4.Size = new Size(56, 49);
            this.tsbDay4.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay4.TabIndex = 64;
            this.tsbDay4.TabStop = false;
            this.tsbDay4.Text = "4";
            // 
            // tsbDay5
            // 
            this.tsbDay5.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay5.BorderColor = Color.White;
            this.tsbDay5.Cursor = Cursors.Hand;
            this.tsbDay5.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay5.ForeColor = Color.White;
            this.tsbDay5.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay5.Icon = null;
            this.tsbDay5.Image = null;
            this.tsbDay5.ImageMode = false;
            this.tsbDay5.Location = new Point(258, 142);
            this.tsbDay5.Name = "tsbDay5";
            this.tsbDay5.ParentColor = Color.Transparent;
            this.tsbDay5.Size = new Size(56, 49);
            this.tsbDay5.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay5.TabIndex = 65;
            this.tsbDay5.TabStop = false;
            this.tsbDay5.Text = "5";
            // 
            // tsbDay6
            // 
            this.tsbDay6.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay6.BorderColor = Color.White;
            this.tsbDay6.Cursor = Cursors.Hand;
            this.tsbDay6.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay6.ForeColor = Color.White;
            this.tsbDay6.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay6.Icon = null;
            this.tsbDay6.Image = null;
            this.tsbDay6.ImageMode = false;
            this.tsbDay6.Location = new Point(10, 197);
            this.tsbDay6.Name = "tsbDay6";
            this.tsbDay6.ParentColor = Color.Transparent;
            this.tsbDay6.Size = new Size(56, 49);
            this.tsbDay6.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay6.TabIndex = 66;
            this.tsbDay6.TabStop = false;
            this.tsbDay6.Text = "6";
            // 
            // tsbYear4
            // 
            this.tsbYear4.BackColor = Color.FromArgb(0, 64, 0);
            this.tsbYear4.BorderColor = Color.White;
            this.tsbYear4.Cursor = Cursors.Hand;
            this.tsbYear4.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbYear4.ForeColor = Color.White;
            this.tsbYear4.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbYear4.Icon = null;
            this.tsbYear4.Image = null;
            this.tsbYear4.ImageMode = false;
            this.tsbYear4.Location = new Point(498, 362);
            this.tsbYear4.Name = "tsbYear4";
            this.tsbYear4.ParentColor = Color.Transparent;
            this.tsbYear4.Size = new Size(99, 49);
            this.tsbYear4.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbYear4.TabIndex = 110;
            this.tsbYear4.TabStop = false;
            this.tsbYear4.Text = "2013";
            // 
            // tsbDay7
            // 
            this.tsbDay7.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay7.BorderColor = Color.White;
            this.tsbDay7.Cursor = Cursors.Hand;
            this.tsbDay7.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay7.ForeColor = Color.White;
            this.tsbDay7.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay7.Icon = null;
            this.tsbDay7.Image = null;
            this.tsbDay7.ImageMode = false;
            this.tsbDay7.Location = new Point(72, 197);
            this.tsbDay7.Name = "tsbDay7";
            this.tsbDay7.ParentColor = Color.Transparent;
            this.tsbDay7.Size = new Size(56, 49);
            this.tsbDay7.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay7.TabIndex = 67;
            this.tsbDay7.TabStop = false;
            this.tsbDay7.Text = "7";
            // 
            // tsbYear3
            // 
            this.tsbYear3.BackColor = Color.FromArgb(0, 64, 0);
            this.tsbYear3.BorderColor = Color.White;
            this.tsbYear3.Cursor = Cursors.Hand;
            this.tsbYear3.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbYear3.ForeColor = Color.White;
            this.tsbYear3.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbYear3.Icon = null;
            this.tsbYear3.Image = null;
            this.tsbYear3.ImageMode = false;
            this.tsbYear3.Location = new Point(498, 307);
            this.tsbYear3.Name = "tsbYear3";
            this.tsbYear3.ParentColor = Color.Transparent;
            this.tsbYear3.Size = new Size(99, 49);
            this.tsbYear3.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbYear3.TabIndex = 109;
            this.tsbYear3.TabStop = false;
            this.tsbYear3.Text = "2012";
            // 
            // tsbDay8
            // 
            this.tsbDay8.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay8.BorderColor = Color.White;
            this.tsbDay8.Cursor = Cursors.Hand;
            this.tsbDay8.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay8.ForeColor = Color.White;
            this.tsbDay8.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay8.Icon = null;
            this.tsbDay8.Image = null;
            this.tsbDay8.ImageMode = false;
            this.tsbDay8.Location = new Point(134, 197);
            this.tsbDay8.Name = "tsbDay8";
            this.tsbDay8.ParentColor = Color.Transparent;
            this.tsbDay8.Size = new Size(56, 49);
            this.tsbDay8.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay8.TabIndex = 68;
            this.tsbDay8.TabStop = false;
            this.tsbDay8.Text = "8";
            // 
            // tsbYear2
            // 
            this.tsbYear2.BackColor = Color.FromArgb(0, 64, 0);
            this.tsbYear2.BorderColor = Color.White;
            this.tsbYear2.Cursor = Cursors.Hand;
            this.tsbYear2.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbYear2.ForeColor = Color.White;
            this.tsbYear2.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbYear2.Icon = null;
            this.tsbYear2.Image = null;
            this.tsbYear2.ImageMode = false;
            this.tsbYear2.Location = new Point(498, 252);
            this.tsbYear2.Name = "tsbYear2";
            this.tsbYear2.ParentColor = Color.Transparent;
            this.tsbYear2.Size = new Size(99, 49);
            this.tsbYear2.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbYear2.TabIndex = 108;
            this.tsbYear2.TabStop = false;
            this.tsbYear2.Text = "2011";
            // 
            // tsbDay9
            // 
            this.tsbDay9.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay9.BorderColor = Color.White;
            this.tsbDay9.Cursor = Cursors.Hand;
            this.tsbDay9.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay9.ForeColor = Color.White;
            this.tsbDay9.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay9.Icon = null;
            this.tsbDay9.Image = null;
            this.tsbDay9.ImageMode = false;
            this.tsbDay9.Location = new Point(196, 197);
            this.tsbDay9.Name = "tsbDay9";
            this.tsbDay9.ParentColor = Color.Transparent;
            this.tsbDay9.Size = new Size(56, 49);
            this.tsbDay9.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay9.TabIndex = 69;
            this.tsbDay9.TabStop = false;
            this.tsbDay9.Text = "9";
            // 
            // tsbYear1
            // 
            this.tsbYear1.BackColor = Color.FromArgb(0, 64, 0);
            this.tsbYear1.BorderColor = Color.White;
            this.tsbYear1.Cursor = Cursors.Hand;
            this.tsbYear1.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbYear1.ForeColor = Color.White;
            this.tsbYear1.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbYear1.Icon = null;
            this.tsbYear1.Image = null;
            this.tsbYear1.ImageMode = false;
            this.tsbYear1.Location = new Point(498, 197);
            this.tsbYear1.Name = "tsbYear1";
            this.tsbYear1.ParentColor = Color.Transparent;
            this.tsbYear1.Size = new Size(99, 49);
            this.tsbYear1.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbYear1.TabIndex = 107;
            this.tsbYear1.TabStop = false;
            this.tsbYear1.Text = "2010";
            // 
            // tsbDay10
            // 
            this.tsbDay10.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay10.BorderColor = Color.White;
            this.tsbDay10.Cursor = Cursors.Hand;
            this.tsbDay10.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay10.ForeColor = Color.White;
            this.tsbDay10.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay10.Icon = null;
            this.tsbDay10.Image = null;
            this.tsbDay10.ImageMode = false;
            this.tsbDay10.Location = new Point(258, 197);
            this.tsbDay10.Name = "tsbDay10";
            this.tsbDay10.ParentColor = Color.Transparent;
            this.tsbDay10.Size = new Size(56, 49);
            this.tsbDay10.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay10.TabIndex = 70;
            this.tsbDay10.TabStop = false;
            this.tsbDay10.Text = "10";
            // 
            // tsbDay31
            // 
            this.tsbDay31.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay31.BorderColor = Color.White;
            this.tsbDay31.Cursor = Cursors.Hand;
            this.tsbDay31.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay31.ForeColor = Color.White;
            this.tsbDay31.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay31.Icon = null;
            this.tsbDay31.Image = null;
            this.tsbDay31.ImageMode = false;
            this.tsbDay31.Location = new Point(10, 472);
            this.tsbDay31.Name = "tsbDay31";
            this.tsbDay31.ParentColor = Color.Transparent;
            this.tsbDay31.Size = new Size(56, 49);
            this.tsbDay31.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay31.TabIndex = 106;
            this.tsbDay31.TabStop = false;
            this.tsbDay31.Text = "31";
            // 
            // tsbDay11
            // 
            this.tsbDay11.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay11.BorderColor = Color.White;
            this.tsbDay11.Cursor = Cursors.Hand;
            this.tsbDay11.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay11.ForeColor = Color.White;
            this.tsbDay11.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay11.Icon = null;
            this.tsbDay11.Image = null;
            this.tsbDay11.ImageMode = false;
            this.tsbDay11.Location = new Point(10, 252);
            this.tsbDay11.Name = "tsbDay11";
            this.tsbDay11.ParentColor = Color.Transparent;
            this.tsbDay11.Size = new Size(56, 49);
            this.tsbDay11.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay11.TabIndex = 71;
            this.tsbDay11.TabStop = false;
            this.tsbDay11.Text = "11";
            // 
            // tsbDay30
            // 
            this.tsbDay30.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay30.BorderColor = Color.White;
            this.tsbDay30.Cursor = Cursors.Hand;
            this.tsbDay30.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay30.ForeColor = Color.White;
            this.tsbDay30.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay30.Icon = null;
            this.tsbDay30.Image = null;
            this.tsbDay30.ImageMode = false;
            this.tsbDay30.Location = new Point(258, 417);
            this.tsbDay30.Name = "tsbDay30";
            this.tsbDay30.ParentColor = Color.Transparent;
            this.tsbDay30.Size = new Size(56, 49);
            this.tsbDay30.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay30.TabIndex = 105;
            this.tsbDay30.TabStop = false;
            this.tsbDay30.Text = "30";
            // 
            // tsbDay12
            // 
            this.tsbDay12.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay12.BorderColor = Color.White;
            this.tsbDay12.Cursor = Cursors.Hand;
            this.tsbDay12.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay12.ForeColor = Color.White;
            this.tsbDay12.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay12.Icon = null;
            this.tsbDay12.Image = null;
            this.tsbDay12.ImageMode = false;
            this.tsbDay12.Location = new Point(72, 252);
            this.tsbDay12.Name = "tsbDay12";
            this.tsbDay12.ParentColor = Color.Transparent;
            this.tsbDay12.Size = new Size(56, 49);
            this.tsbDay12.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay12.TabIndex = 72;
            this.tsbDay12.TabStop = false;
            this.tsbDay12.Text = "12";
            // 
            // tsbDay29
            // 
            this.tsbDay29.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay29.BorderColor = Color.White;
            this.tsbDay29.Cursor = Cursors.Hand;
            this.tsbDay29.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay29.ForeColor = Color.White;
            this.tsbDay29.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay29.Icon = null;
            this.tsbDay29.Image = null;
            this.tsbDay29.ImageMode = false;
            this.tsbDay29.Location = new Point(196, 417);
            this.tsbDay29.Name = "tsbDay29";
            this.tsbDay29.ParentColor = Color.Transparent;
            this.tsbDay29.Size = new Size(56, 49);
            this.tsbDay29.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay29.TabIndex = 104;
            this.tsbDay29.TabStop = false;
            this.tsbDay29.Text = "29";
            // 
            // tsbDay13
            // 
            this.tsbDay13.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay13.BorderColor = Color.White;
            this.tsbDay13.Cursor = Cursors.Hand;
            this.tsbDay13.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay13.ForeColor = Color.White;
            this.tsbDay13.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay13.Icon = null;
            this.tsbDay13.Image = null;
            this.tsbDay13.ImageMode = false;
            this.tsbDay13.Location = new Point(134, 252);
            this.tsbDay13.Name = "tsbDay13";
            this.tsbDay13.ParentColor = Color.Transparent;
            this.tsbDay13.Size = new Size(56, 49);
            this.tsbDay13.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay13.TabIndex = 73;
            this.tsbDay13.TabStop = false;
            this.tsbDay13.Text = "13";
            // 
            // tsbDay28
            // 
            this.tsbDay28.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay28.BorderColor = Color.White;
            this.tsbDay28.Cursor = Cursors.Hand;
            this.tsbDay28.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay28.ForeColor = Color.White;
            this.tsbDay28.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay28.Icon = null;
            this.tsbDay28.Image = null;
            this.tsbDay28.ImageMode = false;
            this.tsbDay28.Location = new Point(134, 417);
            this.tsbDay28.Name = "tsbDay28";
            this.tsbDay28.ParentColor = Color.Transparent;
            this.tsbDay28.Size = new Size(56, 49);
            this.tsbDay28.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay28.TabIndex = 103;
            this.tsbDay28.TabStop = false;
            this.tsbDay28.Text = "28";
            // 
            // tsbDay14
            // 
            this.tsbDay14.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay14.BorderColor = Color.White;
            this.tsbDay14.Cursor = Cursors.Hand;
            this.tsbDay14.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay14.ForeColor = Color.White;
            this.tsbDay14.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay14.Icon = null;
            this.tsbDay14.Image = null;
            this.tsbDay14.ImageMode = false;
            this.tsbDay14.Location = new Point(196, 252);
            this.tsbDay14.Name = "tsbDay14";
            this.tsbDay14.ParentColor = Color.Transparent;
            this.tsbDay14.Size = new Size(56, 49);
            this.tsbDay14.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay14.TabIndex = 74;
            this.tsbDay14.TabStop = false;
            this.tsbDay14.Text = "14";
            // 
            // tsbDay27
            // 
            this.tsbDay27.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay27.BorderColor = Color.White;
            this.tsbDay27.Cursor = Cursors.Hand;
            this.tsbDay27.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay27.ForeColor = Color.White;
            this.tsbDay27.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay27.Icon = null;
            this.tsbDay27.Image = null;
            this.tsbDay27.ImageMode = false;
            this.tsbDay27.Location = new Point(72, 417);
            this.tsbDay27.Name = "tsbDay27";
            this.tsbDay27.ParentColor = Color.Transparent;
            this.tsbDay27.Size = new Size(56, 49);
            this.tsbDay27.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay27.TabIndex = 102;
            this.tsbDay27.TabStop = false;
            this.tsbDay27.Text = "27";
            // 
            // tsbDay15
            // 
            this.tsbDay15.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay15.BorderColor = Color.White;
            this.tsbDay15.Cursor = Cursors.Hand;
            this.tsbDay15.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay15.ForeColor = Color.White;
            this.tsbDay15.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay15.Icon = null;
            this.tsbDay15.Image = null;
            this.tsbDay15.ImageMode = false;
            this.tsbDay15.Location = new Point(258, 252);
            this.tsbDay15.Name = "tsbDay15";
            this.tsbDay15.ParentColor = Color.Transparent;
            this.tsbDay15.Size = new Size(56, 49);
            this.tsbDay15.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay15.TabIndex = 75;
            this.tsbDay15.TabStop = false;
            this.tsbDay15.Text = "15";
            // 
            // tsbDay26
            // 
            this.tsbDay26.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay26.BorderColor = Color.White;
            this.tsbDay26.Cursor = Cursors.Hand;
            this.tsbDay26.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay26.ForeColor = Color.White;
            this.tsbDay26.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay26.Icon = null;
            this.tsbDay26.Image = null;
            this.tsbDay26.ImageMode = false;
            this.tsbDay26.Location = new Point(10, 417);
            this.tsbDay26.Name = "tsbDay26";
            this.tsbDay26.ParentColor = Color.Transparent;
            this.tsbDay26.Size = new Size(56, 49);
            this.tsbDay26.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay26.TabIndex = 101;
            this.tsbDay26.TabStop = false;
            this.tsbDay26.Text = "26";
            // 
            // tsbDay16
            // 
            this.tsbDay16.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay16.BorderColor = Color.White;
            this.tsbDay16.Cursor = Cursors.Hand;
            this.tsbDay16.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay16.ForeColor = Color.White;
            this.tsbDay16.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay16.Icon = null;
            this.tsbDay16.Image = null;
            this.tsbDay16.ImageMode = false;
            this.tsbDay16.Location = new Point(10, 307);
            this.tsbDay16.Name = "tsbDay16";
            this.tsbDay16.ParentColor = Color.Transparent;
            this.tsbDay16.Size = new Size(56, 49);
            this.tsbDay16.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay16.TabIndex = 76;
            this.tsbDay16.TabStop = false;
            this.tsbDay16.Text = "16";
            // 
            // tsbDay25
            // 
            this.tsbDay25.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay25.BorderColor = Color.White;
            this.tsbDay25.Cursor = Cursors.Hand;
            this.tsbDay25.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay25.ForeColor = Color.White;
            this.tsbDay25.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay25.Icon = null;
            this.tsbDay25.Image = null;
            this.tsbDay25.ImageMode = false;
            this.tsbDay25.Location = new Point(258, 362);
            this.tsbDay25.Name = "tsbDay25";
            this.tsbDay25.ParentColor = Color.Transparent;
            this.tsbDay25.Size = new Size(56, 49);
            this.tsbDay25.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay25.TabIndex = 100;
            this.tsbDay25.TabStop = false;
            this.tsbDay25.Text = "25";
            // 
            // tsbDay17
            // 
            this.tsbDay17.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay17.BorderColor = Color.White;
            this.tsbDay17.Cursor = Cursors.Hand;
            this.tsbDay17.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay17.ForeColor = Color.White;
            this.tsbDay17.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay17.Icon = null;
            this.tsbDay17.Image = null;
            this.tsbDay17.ImageMode = false;
            this.tsbDay17.Location = new Point(72, 307);
            this.tsbDay17.Name = "tsbDay17";
            this.tsbDay17.ParentColor = Color.Transparent;
            this.tsbDay17.Size = new Size(56, 49);
            this.tsbDay17.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay17.TabIndex = 77;
            this.tsbDay17.TabStop = false;
            this.tsbDay17.Text = "17";
            // 
            // tsLabel4
            // 
            this.tsLabel4.AutoSize = true;
            this.tsLabel4.BorderColor = Color.White;
            this.tsLabel4.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel4.ForeColor = Color.White;
            this.tsLabel4.Location = new Point(494, 116);
            this.tsLabel4.Name = "tsLabel4";
            this.tsLabel4.ParentColor = Color.Transparent;
            this.tsLabel4.Size = new Size(46, 19);
            this.tsLabel4.TabIndex = 99;
            this.tsLabel4.Text = "Năm";
            // 
            // tsbDay18
            // 
            this.tsbDay18.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay18.BorderColor = Color.White;
            this.tsbDay18.Cursor = Cursors.Hand;
            this.tsbDay18.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay18.ForeColor = Color.White;
            this.tsbDay18.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay18.Icon = null;
            this.tsbDay18.Image = null;
            this.tsbDay18.ImageMode = false;
            this.tsbDay18.Location = new Point(134, 307);
            this.tsbDay18.Name = "tsbDay18";
            this.tsbDay18.ParentColor = Color.Transparent;
            this.tsbDay18.Size = new Size(56, 49);
            this.tsbDay18.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay18.TabIndex = 78;
            this.tsbDay18.TabStop = false;
            this.tsbDay18.Text = "18";
            // 
            // tsbMonth12
            // 
            this.tsbMonth12.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth12.BorderColor = Color.White;
            this.tsbMonth12.Cursor = Cursors.Hand;
            this.tsbMonth12.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth12.ForeColor = Color.White;
            this.tsbMonth12.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth12.Icon = null;
            this.tsbMonth12.Image = null;
            this.tsbMonth12.ImageMode = false;
            this.tsbMonth12.Location = new Point(410, 417);
            this.tsbMonth12.Name = "tsbMonth12";
            this.tsbMonth12.ParentColor = Color.Transparent;
            this.tsbMonth12.Size = new Size(56, 49);
            this.tsbMonth12.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth12.TabIndex = 98;
            this.tsbMonth12.TabStop = false;
            this.tsbMonth12.Text = "12";
            // 
            // tsbDay19
            // 
            this.tsbDay19.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay19.BorderColor = Color.White;
            this.tsbDay19.Cursor = Cursors.Hand;
            this.tsbDay19.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay19.ForeColor = Color.White;
            this.tsbDay19.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay19.Icon = null;
            this.tsbDay19.Image = null;
            this.tsbDay19.ImageMode = false;
            this.tsbDay19.Location = new Point(196, 307);
            this.tsbDay19.Name = "tsbDay19";
            this.tsbDay19.ParentColor = Color.Transparent;
            this.tsbDay19.Size = new Size(56, 49);
            this.tsbDay19.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay19.TabIndex = 79;
            this.tsbDay19.TabStop = false;
            this.tsbDay19.Text = "19";
            // 
            // tsbMonth11
            // 
            this.tsbMonth11.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth11.BorderColor = Color.White;
            this.tsbMonth11.Cursor = Cursors.Hand;
            this.tsbMonth11.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth11.ForeColor = Color.White;
            this.tsbMonth11.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth11.Icon = null;
            this.tsbMonth11.Image = null;
            this.tsbMonth11.ImageMode = false;
            this.tsbMonth11.Location = new Point(348, 417);
            this.tsbMonth11.Name = "tsbMonth11";
            this.tsbMonth11.ParentColor = Color.Transparent;
            this.tsbMonth11.Size = new Size(56, 49);
            this.tsbMonth11.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth11.TabIndex = 97;
            this.tsbMonth11.TabStop = false;
            this.tsbMonth11.Text = "11";
            // 
            // tsbDay20
            // 
            this.tsbDay20.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay20.BorderColor = Color.White;
            this.tsbDay20.Cursor = Cursors.Hand;
            this.tsbDay20.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay20.ForeColor = Color.White;
            this.tsbDay20.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay20.Icon = null;
            this.tsbDay20.Image = null;
            this.tsbDay20.ImageMode = false;
            this.tsbDay20.Location = new Point(258, 307);
            this.tsbDay20.Name = "tsbDay20";
            this.tsbDay20.ParentColor = Color.Transparent;
            this.tsbDay20.Size = new Size(56, 49);
            this.tsbDay20.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay20.TabIndex = 80;
            this.tsbDay20.TabStop = false;
            this.tsbDay20.Text = "20";
            // 
            // tsLabel5
            // 
            this.tsLabel5.AutoSize = true;
            this.tsLabel5.BorderColor = Color.White;
            this.tsLabel5.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tsLabel5.ForeColor = Color.White;
            this.tsLabel5.Location = new Point(344, 118);
            this.tsLabel5.Name = "tsLabel5";
            this.tsLabel5.ParentColor = Color.Transparent;
            this.tsLabel5.Size = new Size(60, 19);
            this.tsLabel5.TabIndex = 96;
            this.tsLabel5.Text = "Tháng";
            // 
            // tsbDay21
            // 
            this.tsbDay21.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay21.BorderColor = Color.White;
            this.tsbDay21.Cursor = Cursors.Hand;
            this.tsbDay21.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay21.ForeColor = Color.White;
            this.tsbDay21.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay21.Icon = null;
            this.tsbDay21.Image = null;
            this.tsbDay21.ImageMode = false;
            this.tsbDay21.Location = new Point(10, 362);
            this.tsbDay21.Name = "tsbDay21";
            this.tsbDay21.ParentColor = Color.Transparent;
            this.tsbDay21.Size = new Size(56, 49);
            this.tsbDay21.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay21.TabIndex = 81;
            this.tsbDay21.TabStop = false;
            this.tsbDay21.Text = "21";
            // 
            // tsbMonth10
            // 
            this.tsbMonth10.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth10.BorderColor = Color.White;
            this.tsbMonth10.Cursor = Cursors.Hand;
            this.tsbMonth10.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth10.ForeColor = Color.White;
            this.tsbMonth10.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth10.Icon = null;
            this.tsbMonth10.Image = null;
            this.tsbMonth10.ImageMode = false;
            this.tsbMonth10.Location = new Point(410, 362);
            this.tsbMonth10.Name = "tsbMonth10";
            this.tsbMonth10.ParentColor = Color.Transparent;
            this.tsbMonth10.Size = new Size(56, 49);
            this.tsbMonth10.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth10.TabIndex = 94;
            this.tsbMonth10.TabStop = false;
            this.tsbMonth10.Text = "10";
            // 
            // tsbDay22
            // 
            this.tsbDay22.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay22.BorderColor = Color.White;
            this.tsbDay22.Cursor = Cursors.Hand;
            this.tsbDay22.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay22.ForeColor = Color.White;
            this.tsbDay22.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay22.Icon = null;
            this.tsbDay22.Image = null;
            this.tsbDay22.ImageMode = false;
            this.tsbDay22.Location = new Point(72, 362);
            this.tsbDay22.Name = "tsbDay22";
            this.tsbDay22.ParentColor = Color.Transparent;
            this.tsbDay22.Size = new Size(56, 49);
            this.tsbDay22.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay22.TabIndex = 82;
            this.tsbDay22.TabStop = false;
            this.tsbDay22.Text = "22";
            // 
            // tsbDay1
            // 
            this.tsbDay1.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay1.BorderColor = Color.White;
            this.tsbDay1.Cursor = Cursors.Hand;
            this.tsbDay1.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay1.ForeColor = Color.White;
            this.tsbDay1.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay1.Icon = null;
            this.tsbDay1.Image = null;
            this.tsbDay1.ImageMode = false;
            this.tsbDay1.Location = new Point(10, 142);
            this.tsbDay1.Name = "tsbDay1";
            this.tsbDay1.ParentColor = Color.Transparent;
            this.tsbDay1.Size = new Size(56, 49);
            this.tsbDay1.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay1.TabIndex = 61;
            this.tsbDay1.TabStop = false;
            this.tsbDay1.Text = "1";
            // 
            // tsbDay23
            // 
            this.tsbDay23.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay23.BorderColor = Color.White;
            this.tsbDay23.Cursor = Cursors.Hand;
            this.tsbDay23.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay23.ForeColor = Color.White;
            this.tsbDay23.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay23.Icon = null;
            this.tsbDay23.Image = null;
            this.tsbDay23.ImageMode = false;
            this.tsbDay23.Location = new Point(134, 362);
            this.tsbDay23.Name = "tsbDay23";
            this.tsbDay23.ParentColor = Color.Transparent;
            this.tsbDay23.Size = new Size(56, 49);
            this.tsbDay23.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay23.TabIndex = 83;
            this.tsbDay23.TabStop = false;
            this.tsbDay23.Text = "23";
            // 
            // tsbMonth8
            // 
            this.tsbMonth8.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth8.BorderColor = Color.White;
            this.tsbMonth8.Cursor = Cursors.Hand;
            this.tsbMonth8.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth8.ForeColor = Color.White;
            this.tsbMonth8.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth8.Icon = null;
            this.tsbMonth8.Image = null;
            this.tsbMonth8.ImageMode = false;
            this.tsbMonth8.Location = new Point(410, 307);
            this.tsbMonth8.Name = "tsbMonth8";
            this.tsbMonth8.ParentColor = Color.Transparent;
            this.tsbMonth8.Size = new Size(56, 49);
            this.tsbMonth8.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth8.TabIndex = 93;
            this.tsbMonth8.TabStop = false;
            this.tsbMonth8.Text = "8";
            // 
            // tsbDay24
            // 
            this.tsbDay24.BackColor = Color.FromArgb(0, 64, 64);
            this.tsbDay24.BorderColor = Color.White;
            this.tsbDay24.Cursor = Cursors.Hand;
            this.tsbDay24.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbDay24.ForeColor = Color.White;
            this.tsbDay24.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbDay24.Icon = null;
            this.tsbDay24.Image = null;
            this.tsbDay24.ImageMode = false;
            this.tsbDay24.Location = new Point(196, 362);
            this.tsbDay24.Name = "tsbDay24";
            this.tsbDay24.ParentColor = Color.Transparent;
            this.tsbDay24.Size = new Size(56, 49);
            this.tsbDay24.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbDay24.TabIndex = 84;
            this.tsbDay24.TabStop = false;
            this.tsbDay24.Text = "24";
            // 
            // tsbMonth6
            // 
            this.tsbMonth6.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth6.BorderColor = Color.White;
            this.tsbMonth6.Cursor = Cursors.Hand;
            this.tsbMonth6.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth6.ForeColor = Color.White;
            this.tsbMonth6.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth6.Icon = null;
            this.tsbMonth6.Image = null;
            this.tsbMonth6.ImageMode = false;
            this.tsbMonth6.Location = new Point(410, 252);
            this.tsbMonth6.Name = "tsbMonth6";
            this.tsbMonth6.ParentColor = Color.Transparent;
            this.tsbMonth6.Size = new Size(56, 49);
            this.tsbMonth6.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth6.TabIndex = 92;
            this.tsbMonth6.TabStop = false;
            this.tsbMonth6.Text = "6";
            // 
            // tsbMonth1
            // 
            this.tsbMonth1.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth1.BorderColor = Color.White;
            this.tsbMonth1.Cursor = Cursors.Hand;
            this.tsbMonth1.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth1.ForeColor = Color.White;
            this.tsbMonth1.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth1.Icon = null;
            this.tsbMonth1.Image = null;
            this.tsbMonth1.ImageMode = false;
            this.tsbMonth1.Location = new Point(348, 142);
            this.tsbMonth1.Name = "tsbMonth1";
            this.tsbMonth1.ParentColor = Color.Transparent;
            this.tsbMonth1.Size = new Size(56, 49);
            this.tsbMonth1.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth1.TabIndex = 85;
            this.tsbMonth1.TabStop = false;
            this.tsbMonth1.Text = "1";
            // 
            // tsbMonth4
            // 
            this.tsbMonth4.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth4.BorderColor = Color.White;
            this.tsbMonth4.Cursor = Cursors.Hand;
            this.tsbMonth4.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth4.ForeColor = Color.White;
            this.tsbMonth4.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth4.Icon = null;
            this.tsbMonth4.Image = null;
            this.tsbMonth4.ImageMode = false;
            this.tsbMonth4.Location = new Point(410, 197);
            this.tsbMonth4.Name = "tsbMonth4";
            this.tsbMonth4.ParentColor = Color.Transparent;
            this.tsbMonth4.Size = new Size(56, 49);
            this.tsbMonth4.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth4.TabIndex = 91;
            this.tsbMonth4.TabStop = false;
            this.tsbMonth4.Text = "4";
            // 
            // tsbMonth3
            // 
            this.tsbMonth3.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth3.BorderColor = Color.White;
            this.tsbMonth3.Cursor = Cursors.Hand;
            this.tsbMonth3.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth3.ForeColor = Color.White;
            this.tsbMonth3.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth3.Icon = null;
            this.tsbMonth3.Image = null;
            this.tsbMonth3.ImageMode = false;
            this.tsbMonth3.Location = new Point(348, 197);
            this.tsbMonth3.Name = "tsbMonth3";
            this.tsbMonth3.ParentColor = Color.Transparent;
            this.tsbMonth3.Size = new Size(56, 49);
            this.tsbMonth3.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth3.TabIndex = 86;
            this.tsbMonth3.TabStop = false;
            this.tsbMonth3.Text = "3";
            // 
            // tsbMonth2
            // 
            this.tsbMonth2.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth2.BorderColor = Color.White;
            this.tsbMonth2.Cursor = Cursors.Hand;
            this.tsbMonth2.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth2.ForeColor = Color.White;
            this.tsbMonth2.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth2.Icon = null;
            this.tsbMonth2.Image = null;
            this.tsbMonth2.ImageMode = false;
            this.tsbMonth2.Location = new Point(410, 142);
            this.tsbMonth2.Name = "tsbMonth2";
            this.tsbMonth2.ParentColor = Color.Transparent;
            this.tsbMonth2.Size = new Size(56, 49);
            this.tsbMonth2.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth2.TabIndex = 90;
            this.tsbMonth2.TabStop = false;
            this.tsbMonth2.Text = "2";
            // 
            // tsbMonth5
            // 
            this.tsbMonth5.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth5.BorderColor = Color.White;
            this.tsbMonth5.Cursor = Cursors.Hand;
            this.tsbMonth5.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth5.ForeColor = Color.White;
            this.tsbMonth5.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth5.Icon = null;
            this.tsbMonth5.Image = null;
            this.tsbMonth5.ImageMode = false;
            this.tsbMonth5.Location = new Point(348, 252);
            this.tsbMonth5.Name = "tsbMonth5";
            this.tsbMonth5.ParentColor = Color.Transparent;
            this.tsbMonth5.Size = new Size(56, 49);
            this.tsbMonth5.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth5.TabIndex = 87;
            this.tsbMonth5.TabStop = false;
            this.tsbMonth5.Text = "5";
            // 
            // tsbMonth9
            // 
            this.tsbMonth9.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth9.BorderColor = Color.White;
            this.tsbMonth9.Cursor = Cursors.Hand;
            this.tsbMonth9.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth9.ForeColor = Color.White;
            this.tsbMonth9.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth9.Icon = null;
            this.tsbMonth9.Image = null;
            this.tsbMonth9.ImageMode = false;
            this.tsbMonth9.Location = new Point(348, 362);
            this.tsbMonth9.Name = "tsbMonth9";
            this.tsbMonth9.ParentColor = Color.Transparent;
            this.tsbMonth9.Size = new Size(56, 49);
            this.tsbMonth9.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth9.TabIndex = 89;
            this.tsbMonth9.TabStop = false;
            this.tsbMonth9.Text = "9";
            // 
            // tsbMonth7
            // 
            this.tsbMonth7.BackColor = Color.FromArgb(64, 64, 0);
            this.tsbMonth7.BorderColor = Color.White;
            this.tsbMonth7.Cursor = Cursors.Hand;
            this.tsbMonth7.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.tsbMonth7.ForeColor = Color.White;
            this.tsbMonth7.HotColor = Color.FromArgb(192, 64, 0);
            this.tsbMonth7.Icon = null;
            this.tsbMonth7.Image = null;
            this.tsbMonth7.ImageMode = false;
            this.tsbMonth7.Location = new Point(348, 307);
            this.tsbMonth7.Name = "tsbMonth7";
            this.tsbMonth7.ParentColor = Color.Transparent;
            this.tsbMonth7.Size = new Size(56, 49);
            this.tsbMonth7.SizeMode = PictureBoxSizeMode.Zoom;
            this.tsbMonth7.TabIndex = 88;
            this.tsbMonth7.TabStop = false;
            this.tsbMonth7.Text = "7";
            // 
            // lblValue
            // 
            this.lblValue.BackColor = Color.White;
            this.lblValue.BorderColor = Color.White;
            this.lblValue.Font = new Font("Tahoma", 24F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblValue.ForeColor = Color.Black;
            this.lblValue.Location = new Point(5, 53);
            this.lblValue.Name = "lblValue";
            this.lblValue.ParentColor = Color.Transparent;
            this.lblValue.Round = true;
            this.lblValue.Size = new Size(783, 56);
            this.lblValue.TabIndex = 60;
            this.lblValue.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.BackColor = Color.FromArgb(84, 135, 162);
            this.lblTieuDe.BorderColor = Color.White;
            this.lblTieuDe.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTieuDe.ForeColor = Color.White;
            this.lblTieuDe.Location = new Point(5, 9);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.ParentColor = Color.Transparent;
            this.lblTieuDe.Round = true;
            this.lblTieuDe.Size = new Size(783, 38);
            this.lblTieuDe.TabIndex = 59;
            this.lblTieuDe.Text = "NHẬP NGÀY GIỜ";
            this.lblTieuDe.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClear.BackColor = Color.Purple;
            this.btnClear.BorderColor = Color.White;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClear.ForeColor = Color.White;
            this.btnClear.HotColor = Color.FromArgb(192, 64, 0);
            this.btnClear.Icon = null;
            this.btnClear.IconAlign = ContentAlignment.MiddleCenter;
            this.btnClear.Image = null;
            this.btnClear.ImageMode = false;
            this.btnClear.Location = new Point(10, 534);
            this.btnClear.Name = "btnClear";
            this.btnClear.ParentColor = Color.Transparent;
            this.btnClear.Size = new Size(151, 59);
            this.btnClear.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnClear.TabIndex = 58;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "XÓA TRỐNG";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.Maroon;
            this.btnCancel.BorderColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.HotColor = Color.FromArgb(192, 64, 0);
            this.btnCancel.Icon = null;
            this.btnCancel.Image = null;
            this.btnCancel.ImageMode = false;
            this.btnCancel.Location = new Point(664, 534);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ParentColor = Color.Transparent;
            this.btnCancel.Size = new Size(124, 59);
            this.btnCancel.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnCancel.TabIndex = 57;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "HỦY BỎ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = Color.Green;
            this.btnOK.BorderColor = Color.White;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.HotColor = Color.FromArgb(192, 64, 0);
            this.btnOK.Icon = null;
            this.btnOK.Image = null;
            this.btnOK.ImageMode = false;
            this.btnOK.Location = new Point(509, 534);
            this.btnOK.Name = "btnOK";
            this.btnOK.ParentColor = Color.Transparent;
            this.btnOK.Size = new Size(149, 59);
            this.btnOK.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnOK.TabIndex = 56;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "CHẤP NHẬN";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // TimeSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(11, 65, 85);
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.btnPhut);
            this.Controls.Add(this.btnGio);
            this.Controls.Add(this.tsLabel2);
            this.Controls.Add(this.tsLabel1);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.tsLabel3);
            this.Controls.Add(this.tsbDay2);
            this.Controls.Add(this.tsbDay3);
            this.Controls.Add(this.tsbDay4);
            this.Controls.Add(this.tsbDay5);
            this.Controls.Add(this.tsbDay6);
            this.Controls.Add(this.tsbYear4);
            this.Controls.Add(this.tsbDay7);
            this.Controls.Add(this.tsbYear3);
            this.Controls.Add(this.tsbDay8);
            this.Controls.Add(this.tsbYear2);
            this.Controls.Add(this.tsbDay9);
            this.Controls.Add(this.tsbYear1);
            this.Controls.Add(this.tsbDay10);
            this.Controls.Add(this.tsbDay31);
            this.Controls.Add(this.tsbDay11);
            this.Controls.Add(this.tsbDay30);
            this.Controls.Add(this.tsbDay12);
            this.Controls.Add(this.tsbDay29);
            this.Controls.Add(this.tsbDay13);
            this.Controls.Add(this.tsbDay28);
            this.Controls.Add(this.tsbDay14);
            this.Controls.Add(this.tsbDay27);
            this.Controls.Add(this.tsbDay15);
            this.Controls.Add(this.tsbDay26);
            this.Controls.Add(this.tsbDay16);
            this.Controls.Add(this.tsbDay25);
            this.Controls.Add(this.tsbDay17);
            this.Controls.Add(this.tsLabel4);
            this.Controls.Add(this.tsbDay18);
            this.Controls.Add(this.tsbMonth12);
            this.Controls.Add(this.tsbDay19);
            this.Controls.Add(this.tsbMonth11);
            this.Controls.Add(this.tsbDay20);
            this.Controls.Add(this.tsLabel5);
            this.Controls.Add(this.tsbDay21);
            this.Controls.Add(this.tsbMonth10);
            this.Controls.Add(this.tsbDay22);
            this.Controls.Add(this.tsbDay1);
            this.Controls.Add(this.tsbDay23);
            this.Controls.Add(this.tsbMonth8);
            this.Controls.Add(this.tsbDay24);
            this.Controls.Add(this.tsbMonth6);
            this.Controls.Add(this.tsbMonth1);
            this.Controls.Add(this.tsbMonth4);
            this.Controls.Add(this.tsbMonth3);
            this.Controls.Add(this.tsbMonth2);
            this.Controls.Add(this.tsbMonth5);
            this.Controls.Add(this.tsbMonth9);
            this.Controls.Add(this.tsbMonth7);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblTieuDe);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "TimeSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "TimeSelector";
            this.Load += new System.EventHandler(this.TimeSelector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TSButton btnClear;
        private TSButton btnCancel;
        private TSButton btnOK;
        private TSLabel lblValue;
        private TSLabel lblTieuDe;
        private TSButton btnDown;
        private TSButton btnUp;
        private TSLabel tsLabel3;
        private TSButton tsbDay2;
        private TSButton tsbDay3;
        private TSButton tsbDay4;
        private TSButton tsbDay5;
        private TSButton tsbDay6;
        private TSButton tsbYear4;
        private TSButton tsbDay7;
        private TSButton tsbYear3;
        private TSButton tsbDay8;
        private TSButton tsbYear2;
        private TSButton tsbDay9;
        private TSButton tsbYear1;
        private TSButton tsbDay10;
        private TSButton tsbDay31;
        private TSButton tsbDay11;
        private TSButton tsbDay30;
        private TSButton tsbDay12;
        private TSButton tsbDay29;
        private TSButton tsbDay13;
        private TSButton tsbDay28;
        private TSButton tsbDay14;
        private TSButton tsbDay27;
        private TSButton tsbDay15;
        private TSButton tsbDay26;
        private TSButton tsbDay16;
        private TSButton tsbDay25;
        private TSButton tsbDay17;
        private TSLabel tsLabel4;
        private TSButton tsbDay18;
        private TSButton tsbMonth12;
        private TSButton tsbDay19;
        private TSButton tsbMonth11;
        private TSButton tsbDay20;
        private TSLabel tsLabel5;
        private TSButton tsbDay21;
        private TSButton tsbMonth10;
        private TSButton tsbDay22;
        private TSButton tsbDay1;
        private TSButton tsbDay23;
        private TSButton tsbMonth8;
        private TSButton tsbDay24;
        private TSButton tsbMonth6;
        private TSButton tsbMonth1;
        private TSButton tsbMonth4;
        private TSButton tsbMonth3;
        private TSButton tsbMonth2;
        private TSButton tsbMonth5;
        private TSButton tsbMonth9;
        private TSButton tsbMonth7;
        private TSLabel tsLabel1;
        private TSLabel tsLabel2;
        private TSButton btnGio;
        private TSButton btnPhut;
    }
}
