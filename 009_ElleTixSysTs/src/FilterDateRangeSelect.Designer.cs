namespace ElleTix.Sys.Ts {
  // ReSharper disable once UnusedMember.Global
  partial class FilterDateRangeSelect {
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.lblTieuDe = new ElleTix.Sys.Ts.TSLabel();
      this.btnHuyBo = new ElleTix.Sys.Ts.TSButton();
      this.btnXoaTrong = new ElleTix.Sys.Ts.TSButton();
      this.btnHomNay = new ElleTix.Sys.Ts.TSButton();
      this.btnHomQua = new ElleTix.Sys.Ts.TSButton();
      this.btnTuanNay = new ElleTix.Sys.Ts.TSButton();
      this.btnTuanTruoc = new ElleTix.Sys.Ts.TSButton();
      this.btnThangNay = new ElleTix.Sys.Ts.TSButton();
      this.btnThangTruoc = new ElleTix.Sys.Ts.TSButton();
      this.btnNamTruoc = new ElleTix.Sys.Ts.TSButton();
      this.btnNamNay = new ElleTix.Sys.Ts.TSButton();
      this.btnQuyTruoc = new ElleTix.Sys.Ts.TSButton();
      this.btnQuyNay = new ElleTix.Sys.Ts.TSButton();
      this.SuspendLayout();
      // 
      // lblTieuDe
      // 
      this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(135)))), ((int)(((byte)(162)))));
      this.lblTieuDe.BorderColor = System.Drawing.Color.White;
      this.lblTieuDe.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTieuDe.ForeColor = System.Drawing.Color.White;
      this.lblTieuDe.Location = new System.Drawing.Point(11, 9);
      this.lblTieuDe.Name = "lblTieuDe";
      this.lblTieuDe.ParentColor = System.Drawing.Color.Transparent;
      this.lblTieuDe.Round = true;
      this.lblTieuDe.Size = new System.Drawing.Size(612, 54);
      this.lblTieuDe.TabIndex = 14;
      this.lblTieuDe.Text = "CHỌN NHANH NGÀY";
      this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // btnHuyBo
      // 
      this.btnHuyBo.BackColor = System.Drawing.Color.Maroon;
      this.btnHuyBo.BorderColor = System.Drawing.Color.White;
      this.btnHuyBo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnHuyBo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnHuyBo.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHuyBo.ForeColor = System.Drawing.Color.White;
      this.btnHuyBo.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnHuyBo.Icon = null;
      this.btnHuyBo.Image = null;
      this.btnHuyBo.ImageMode = false;
      this.btnHuyBo.Location = new System.Drawing.Point(320, 424);
      this.btnHuyBo.Name = "btnHuyBo";
      this.btnHuyBo.ParentColor = System.Drawing.Color.Transparent;
      this.btnHuyBo.Size = new System.Drawing.Size(303, 59);
      this.btnHuyBo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnHuyBo.TabIndex = 15;
      this.btnHuyBo.TabStop = false;
      this.btnHuyBo.Text = "HỦY BỎ";
      // 
      // btnXoaTrong
      // 
      this.btnXoaTrong.BackColor = System.Drawing.Color.Purple;
      this.btnXoaTrong.BorderColor = System.Drawing.Color.White;
      this.btnXoaTrong.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnXoaTrong.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnXoaTrong.ForeColor = System.Drawing.Color.White;
      this.btnXoaTrong.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnXoaTrong.Icon = null;
      this.btnXoaTrong.Image = null;
      this.btnXoaTrong.ImageMode = false;
      this.btnXoaTrong.Location = new System.Drawing.Point(11, 424);
      this.btnXoaTrong.Name = "btnXoaTrong";
      this.btnXoaTrong.ParentColor = System.Drawing.Color.Transparent;
      this.btnXoaTrong.Size = new System.Drawing.Size(303, 59);
      this.btnXoaTrong.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnXoaTrong.TabIndex = 16;
      this.btnXoaTrong.TabStop = false;
      this.btnXoaTrong.Text = "XÓA TRỐNG";
      this.btnXoaTrong.Click += new System.EventHandler(this.btnXoaTrong_Click);
      // 
      // btnHomNay
      // 
      this.btnHomNay.BackColor = System.Drawing.Color.Olive;
      this.btnHomNay.BorderColor = System.Drawing.Color.White;
      this.btnHomNay.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnHomNay.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHomNay.ForeColor = System.Drawing.Color.White;
      this.btnHomNay.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnHomNay.Icon = null;
      this.btnHomNay.Image = null;
      this.btnHomNay.ImageMode = false;
      this.btnHomNay.Location = new System.Drawing.Point(11, 76);
      this.btnHomNay.Name = "btnHomNay";
      this.btnHomNay.ParentColor = System.Drawing.Color.Transparent;
      this.btnHomNay.Size = new System.Drawing.Size(303, 59);
      this.btnHomNay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnHomNay.TabIndex = 17;
      this.btnHomNay.TabStop = false;
      this.btnHomNay.Text = "HÔM NAY";
      this.btnHomNay.Click += new System.EventHandler(this.btnHomNay_Click);
      // 
      // btnHomQua
      // 
      this.btnHomQua.BackColor = System.Drawing.Color.Olive;
      this.btnHomQua.BorderColor = System.Drawing.Color.White;
      this.btnHomQua.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnHomQua.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHomQua.ForeColor = System.Drawing.Color.White;
      this.btnHomQua.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnHomQua.Icon = null;
      this.btnHomQua.Image = null;
      this.btnHomQua.ImageMode = false;
      this.btnHomQua.Location = new System.Drawing.Point(320, 76);
      this.btnHomQua.Name = "btnHomQua";
      this.btnHomQua.ParentColor = System.Drawing.Color.Transparent;
      this.btnHomQua.Size = new System.Drawing.Size(303, 59);
      this.btnHomQua.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnHomQua.TabIndex = 18;
      this.btnHomQua.TabStop = false;
      this.btnHomQua.Text = "HÔM QUA";
      this.btnHomQua.Click += new System.EventHandler(this.btnHomQua_Click);
      // 
      // btnTuanNay
      // 
      this.btnTuanNay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnTuanNay.BorderColor = System.Drawing.Color.White;
      this.btnTuanNay.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnTuanNay.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTuanNay.ForeColor = System.Drawing.Color.White;
      this.btnTuanNay.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnTuanNay.Icon = null;
      this.btnTuanNay.Image = null;
      this.btnTuanNay.ImageMode = false;
      this.btnTuanNay.Location = new System.Drawing.Point(11, 141);
      this.btnTuanNay.Name = "btnTuanNay";
      this.btnTuanNay.ParentColor = System.Drawing.Color.Transparent;
      this.btnTuanNay.Size = new System.Drawing.Size(303, 59);
      this.btnTuanNay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnTuanNay.TabIndex = 19;
      this.btnTuanNay.TabStop = false;
      this.btnTuanNay.Text = "TUẦN NÀY";
      this.btnTuanNay.Click += new System.EventHandler(this.btnTuanNay_Click);
      // 
      // btnTuanTruoc
      // 
      this.btnTuanTruoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnTuanTruoc.BorderColor = System.Drawing.Color.White;
      this.btnTuanTruoc.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnTuanTruoc.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnTuanTruoc.ForeColor = System.Drawing.Color.White;
      this.btnTuanTruoc.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnTuanTruoc.Icon = null;
      this.btnTuanTruoc.Image = null;
      this.btnTuanTruoc.ImageMode = false;
      this.btnTuanTruoc.Location = new System.Drawing.Point(320, 141);
      this.btnTuanTruoc.Name = "btnTuanTruoc";
      this.btnTuanTruoc.ParentColor = System.Drawing.Color.Transparent;
      this.btnTuanTruoc.Size = new System.Drawing.Size(303, 59);
      this.btnTuanTruoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnTuanTruoc.TabIndex = 20;
      this.btnTuanTruoc.TabStop = false;
      this.btnTuanTruoc.Text = "TUẦN TRƯỚC";
      this.btnTuanTruoc.Click += new System.EventHandler(this.btnTuanTruoc_Click);
      // 
      // btnThangNay
      // 
      this.btnThangNay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnThangNay.BorderColor = System.Drawing.Color.White;
      this.btnThangNay.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnThangNay.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnThangNay.ForeColor = System.Drawing.Color.White;
      this.btnThangNay.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnThangNay.Icon = null;
      this.btnThangNay.Image = null;
      this.btnThangNay.ImageMode = false;
      this.btnThangNay.Location = new System.Drawing.Point(11, 206);
      this.btnThangNay.Name = "btnThangNay";
      this.btnThangNay.ParentColor = System.Drawing.Color.Transparent;
      this.btnThangNay.Size = new System.Drawing.Size(303, 59);
      this.btnThangNay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnThangNay.TabIndex = 21;
      this.btnThangNay.TabStop = false;
      this.btnThangNay.Text = "THÁNG NÀY";
      this.btnThangNay.Click += new System.EventHandler(this.btnThangNay_Click);
      // 
      // btnThangTruoc
      // 
      this.btnThangTruoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnThangTruoc.BorderColor = System.Drawing.Color.White;
      this.btnThangTruoc.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnThangTruoc.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnThangTruoc.ForeColor = System.Drawing.Color.White;
      this.btnThangTruoc.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnThangTruoc.Icon = null;
      this.btnThangTruoc.Image = null;
      this.btnThangTruoc.ImageMode = false;
      this.btnThangTruoc.Location = new System.Drawing.Point(320, 206);
      this.btnThangTruoc.Name = "btnThangTruoc";
      this.btnThangTruoc.ParentColor = System.Drawing.Color.Transparent;
      this.btnThangTruoc.Size = new System.Drawing.Size(303, 59);
      this.btnThangTruoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnThangTruoc.TabIndex = 22;
      this.btnThangTruoc.TabStop = false;
      this.btnThangTruoc.Text = "THÁNG TRƯỚC";
      this.btnThangTruoc.Click += new System.EventHandler(this.btnThangTruoc_Click);
      // 
      // btnNamTruoc
      // 
      this.btnNamTruoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
      this.btnNamTruoc.BorderColor = System.Drawing.Color.White;
      this.btnNamTruoc.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnNamTruoc.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNamTruoc.ForeColor = System.Drawing.Color.White;
      this.btnNamTruoc.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnNamTruoc.Icon = null;
      this.btnNamTruoc.Image = null;
      this.btnNamTruoc.ImageMode = false;
      this.btnNamTruoc.Location = new System.Drawing.Point(320, 336);
      this.btnNamTruoc.Name = "btnNamTruoc";
      this.btnNamTruoc.ParentColor = System.Drawing.Color.Transparent;
      this.btnNamTruoc.Size = new System.Drawing.Size(303, 59);
      this.btnNamTruoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnNamTruoc.TabIndex = 24;
      this.btnNamTruoc.TabStop = false;
      this.btnNamTruoc.Text = "NĂM TRƯỚC";
      this.btnNamTruoc.Click += new System.EventHandler(this.btnNamTruoc_Click);
      // 
      // btnNamNay
      // 
      this.btnNamNay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
      this.btnNamNay.BorderColor = System.Drawing.Color.White;
      this.btnNamNay.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnNamNay.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnNamNay.ForeColor = System.Drawing.Color.White;
      this.btnNamNay.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnNamNay.Icon = null;
      this.btnNamNay.Image = null;
      this.btnNamNay.ImageMode = false;
      this.btnNamNay.Location = new System.Drawing.Point(11, 336);
      this.btnNamNay.Name = "btnNamNay";
      this.btnNamNay.ParentColor = System.Drawing.Color.Transparent;
      this.btnNamNay.Size = new System.Drawing.Size(303, 59);
      this.btnNamNay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnNamNay.TabIndex = 23;
      this.btnNamNay.TabStop = false;
      this.btnNamNay.Text = "NĂM NAY";
      this.btnNamNay.Click += new System.EventHandler(this.btnNamNay_Click);
      // 
      // btnQuyTruoc
      // 
      this.btnQuyTruoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnQuyTruoc.BorderColor = System.Drawing.Color.White;
      this.btnQuyTruoc.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnQuyTruoc.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnQuyTruoc.ForeColor = System.Drawing.Color.White;
      this.btnQuyTruoc.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnQuyTruoc.Icon = null;
      this.btnQuyTruoc.Image = null;
      this.btnQuyTruoc.ImageMode = false;
      this.btnQuyTruoc.Location = new System.Drawing.Point(320, 271);
      this.btnQuyTruoc.Name = "btnQuyTruoc";
      this.btnQuyTruoc.ParentColor = System.Drawing.Color.Transparent;
      this.btnQuyTruoc.Size = new System.Drawing.Size(303, 59);
      this.btnQuyTruoc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnQuyTruoc.TabIndex = 26;
      this.btnQuyTruoc.TabStop = false;
      this.btnQuyTruoc.Text = "QUÝ TRƯỚC";
      this.btnQuyTruoc.Click += new System.EventHandler(this.btnQuyTruoc_Click);
      // 
      // btnQuyNay
      // 
      this.btnQuyNay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnQuyNay.BorderColor = System.Drawing.Color.White;
      this.btnQuyNay.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnQuyNay.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnQuyNay.ForeColor = System.Drawing.Color.White;
      this.btnQuyNay.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.btnQuyNay.Icon = null;
      this.btnQuyNay.Image = null;
      this.btnQuyNay.ImageMode = false;
      this.btnQuyNay.Location = new System.Drawing.Point(11, 271);
      this.btnQuyNay.Name = "btnQuyNay";
      this.btnQuyNay.ParentColor = System.Drawing.Color.Transparent;
      this.btnQuyNay.Size = new System.Drawing.Size(303, 59);
      this.btnQuyNay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnQuyNay.TabIndex = 25;
      this.btnQuyNay.TabStop = false;
      this.btnQuyNay.Text = "QUÝ NÀY";
      this.btnQuyNay.Click += new System.EventHandler(this.btnQuyNay_Click);
      // 
      // FilterDateRangeSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
      this.CancelButton = this.btnHuyBo;
      this.ClientSize = new System.Drawing.Size(632, 495);
      this.Controls.Add(this.btnQuyTruoc);
      this.Controls.Add(this.btnQuyNay);
      this.Controls.Add(this.btnNamTruoc);
      this.Controls.Add(this.btnNamNay);
      this.Controls.Add(this.btnThangTruoc);
      this.Controls.Add(this.btnThangNay);
      this.Controls.Add(this.btnTuanTruoc);
      this.Controls.Add(this.btnTuanNay);
      this.Controls.Add(this.btnHomQua);
      this.Controls.Add(this.btnHomNay);
      this.Controls.Add(this.btnXoaTrong);
      this.Controls.Add(this.btnHuyBo);
      this.Controls.Add(this.lblTieuDe);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "FilterDateRangeSelect";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "FilterDateRangeSelect";
      this.ResumeLayout(false);
    }

    #endregion

    private TSLabel lblTieuDe;
    internal TSButton btnHuyBo;
    internal TSButton btnXoaTrong;
    internal TSButton btnHomNay;
    internal TSButton btnHomQua;
    internal TSButton btnTuanNay;
    internal TSButton btnTuanTruoc;
    internal TSButton btnThangNay;
    internal TSButton btnThangTruoc;
    internal TSButton btnNamTruoc;
    internal TSButton btnNamNay;
    internal TSButton btnQuyTruoc;
    internal TSButton btnQuyNay;
  }
}
