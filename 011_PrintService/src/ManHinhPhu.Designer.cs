namespace PrintService
{
   partial class ManHinhPhu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ElleTix.Sys.Ts.TSGridColumn tsGridColumn1 = new ElleTix.Sys.Ts.TSGridColumn();
            ElleTix.Sys.Ts.TSGridColumn tsGridColumn2 = new ElleTix.Sys.Ts.TSGridColumn();
            ElleTix.Sys.Ts.TSGridColumn tsGridColumn3 = new ElleTix.Sys.Ts.TSGridColumn();
            this.tsPanel1 = new ElleTix.Sys.Ts.TSPanel();
            this.lblTIENGIAMGIAGIO = new ElleTix.Sys.Ts.TSLabel();
            this.numTILEGIAMGIAGIO = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTILEGIAMGIAGIO = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENGIAMGIAGIO = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTIENGIAMGIATONG = new ElleTix.Sys.Ts.TSLabel();
            this.numTILEGIAMGIATONG = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTILEGIAMGIATONG = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENGIAMGIATONG = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblPHIDICHVU = new ElleTix.Sys.Ts.TSLabel();
            this.numTILEPHIDICHVU = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTILEPHIDICHVU = new ElleTix.Sys.Ts.TSLabel();
            this.numPHIDICHVU = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTIENGIO = new ElleTix.Sys.Ts.TSLabel();
            this.lblDOITRA = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENGIO = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.numDOITRA = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTILETHUE = new ElleTix.Sys.Ts.TSLabel();
            this.lblTILEGIAMGIA = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENHANG = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTIENHANG = new ElleTix.Sys.Ts.TSLabel();
            this.numTILETHUE = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTIENTHUE = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENTHUE = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.numTILEGIAMGIA = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTIENGIAMGIA = new ElleTix.Sys.Ts.TSLabel();
            this.numTIENGIAMGIA = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.numPHIVANCHUYEN = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblPHIVANCHUYEN = new ElleTix.Sys.Ts.TSLabel();
            this.numTONGCONG = new ElleTix.Sys.Ts.TSNumericUpDown();
            this.lblTONGCONG = new ElleTix.Sys.Ts.TSLabel();
            this.grDetail = new ElleTix.Sys.Ts.TSGrid();
            this.ptLogo = new System.Windows.Forms.PictureBox();
            this.lblDienThoai = new ElleTix.Sys.Ts.TSLabel();
            this.lblDiaChi = new ElleTix.Sys.Ts.TSLabel();
            this.lblTenCuaHang = new ElleTix.Sys.Ts.TSLabel();
            this.tsPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tsPanel1
            // 
            this.tsPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tsPanel1.BackColor = System.Drawing.Color.White;
            this.tsPanel1.BorderColor = System.Drawing.Color.White;
            this.tsPanel1.Controls.Add(this.lblTIENGIAMGIAGIO);
            this.tsPanel1.Controls.Add(this.numTILEGIAMGIAGIO);
            this.tsPanel1.Controls.Add(this.lblTILEGIAMGIAGIO);
            this.tsPanel1.Controls.Add(this.numTIENGIAMGIAGIO);
            this.tsPanel1.Controls.Add(this.lblTIENGIAMGIATONG);
            this.tsPanel1.Controls.Add(this.numTILEGIAMGIATONG);
            this.tsPanel1.Controls.Add(this.lblTILEGIAMGIATONG);
            this.tsPanel1.Controls.Add(this.numTIENGIAMGIATONG);
            this.tsPanel1.Controls.Add(this.lblPHIDICHVU);
            this.tsPanel1.Controls.Add(this.numTILEPHIDICHVU);
            this.tsPanel1.Controls.Add(this.lblTILEPHIDICHVU);
            this.tsPanel1.Controls.Add(this.numPHIDICHVU);
            this.tsPanel1.Controls.Add(this.lblTIENGIO);
            this.tsPanel1.Controls.Add(this.lblDOITRA);
            this.tsPanel1.Controls.Add(this.numTIENGIO);
            this.tsPanel1.Controls.Add(this.numDOITRA);
            this.tsPanel1.Controls.Add(this.lblTILETHUE);
            this.tsPanel1.Controls.Add(this.lblTILEGIAMGIA);
            this.tsPanel1.Controls.Add(this.numTIENHANG);
            this.tsPanel1.Controls.Add(this.lblTIENHANG);
            this.tsPanel1.Controls.Add(this.numTILETHUE);
            this.tsPanel1.Controls.Add(this.lblTIENTHUE);
            this.tsPanel1.Controls.Add(this.numTIENTHUE);
            this.tsPanel1.Controls.Add(this.numTILEGIAMGIA);
            this.tsPanel1.Controls.Add(this.lblTIENGIAMGIA);
            this.tsPanel1.Controls.Add(this.numTIENGIAMGIA);
            this.tsPanel1.Controls.Add(this.numPHIVANCHUYEN);
            this.tsPanel1.Controls.Add(this.lblPHIVANCHUYEN);
            this.tsPanel1.Controls.Add(this.numTONGCONG);
            this.tsPanel1.Controls.Add(this.lblTONGCONG);
            this.tsPanel1.Controls.Add(this.grDetail);
            this.tsPanel1.Location = new System.Drawing.Point(549, 5);
            this.tsPanel1.Name = "tsPanel1";
            this.tsPanel1.ParentColor = System.Drawing.Color.Transparent;
            this.tsPanel1.Round = true;
            this.tsPanel1.ScrollColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.tsPanel1.Size = new System.Drawing.Size(470, 590);
            this.tsPanel1.TabIndex = 0;
            // 
            // lblTIENGIAMGIAGIO
            // 
            this.lblTIENGIAMGIAGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENGIAMGIAGIO.BackColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIAGIO.BorderColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIAGIO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENGIAMGIAGIO.ForeColor = System.Drawing.Color.Black;
            this.lblTIENGIAMGIAGIO.Location = new System.Drawing.Point(9, 342);
            this.lblTIENGIAMGIAGIO.Name = "lblTIENGIAMGIAGIO";
            this.lblTIENGIAMGIAGIO.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENGIAMGIAGIO.Size = new System.Drawing.Size(155, 35);
            this.lblTIENGIAMGIAGIO.TabIndex = 140;
            this.lblTIENGIAMGIAGIO.Text = "GIẢM GIÁ GIỜ";
            this.lblTIENGIAMGIAGIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENGIAMGIAGIO.Visible = false;
            // 
            // numTILEGIAMGIAGIO
            // 
            this.numTILEGIAMGIAGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTILEGIAMGIAGIO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTILEGIAMGIAGIO.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIAGIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTILEGIAMGIAGIO.LabelMode = true;
            this.numTILEGIAMGIAGIO.Location = new System.Drawing.Point(174, 342);
            this.numTILEGIAMGIAGIO.LockEvent = false;
            this.numTILEGIAMGIAGIO.Name = "numTILEGIAMGIAGIO";
            this.numTILEGIAMGIAGIO.ParentColor = System.Drawing.Color.White;
            this.numTILEGIAMGIAGIO.ReadOnly = true;
            this.numTILEGIAMGIAGIO.ShowKeyboard = false;
            this.numTILEGIAMGIAGIO.Size = new System.Drawing.Size(69, 35);
            this.numTILEGIAMGIAGIO.TabIndex = 139;
            this.numTILEGIAMGIAGIO.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIAGIO.Visible = false;
            // 
            // lblTILEGIAMGIAGIO
            // 
            this.lblTILEGIAMGIAGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTILEGIAMGIAGIO.BackColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIAGIO.BorderColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIAGIO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTILEGIAMGIAGIO.ForeColor = System.Drawing.Color.Black;
            this.lblTILEGIAMGIAGIO.Location = new System.Drawing.Point(249, 342);
            this.lblTILEGIAMGIAGIO.Name = "lblTILEGIAMGIAGIO";
            this.lblTILEGIAMGIAGIO.ParentColor = System.Drawing.Color.Transparent;
            this.lblTILEGIAMGIAGIO.Size = new System.Drawing.Size(30, 35);
            this.lblTILEGIAMGIAGIO.TabIndex = 138;
            this.lblTILEGIAMGIAGIO.Text = "%";
            this.lblTILEGIAMGIAGIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTILEGIAMGIAGIO.Visible = false;
            // 
            // numTIENGIAMGIAGIO
            // 
            this.numTIENGIAMGIAGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENGIAMGIAGIO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTIENGIAMGIAGIO.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIAGIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENGIAMGIAGIO.LabelMode = true;
            this.numTIENGIAMGIAGIO.Location = new System.Drawing.Point(310, 342);
            this.numTIENGIAMGIAGIO.LockEvent = false;
            this.numTIENGIAMGIAGIO.Name = "numTIENGIAMGIAGIO";
            this.numTIENGIAMGIAGIO.ParentColor = System.Drawing.Color.White;
            this.numTIENGIAMGIAGIO.ReadOnly = true;
            this.numTIENGIAMGIAGIO.ShowKeyboard = false;
            this.numTIENGIAMGIAGIO.Size = new System.Drawing.Size(150, 35);
            this.numTIENGIAMGIAGIO.TabIndex = 137;
            this.numTIENGIAMGIAGIO.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIAGIO.Visible = false;
            // 
            // lblTIENGIAMGIATONG
            // 
            this.lblTIENGIAMGIATONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENGIAMGIATONG.BackColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIATONG.BorderColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIATONG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENGIAMGIATONG.ForeColor = System.Drawing.Color.Black;
            this.lblTIENGIAMGIATONG.Location = new System.Drawing.Point(9, 383);
            this.lblTIENGIAMGIATONG.Name = "lblTIENGIAMGIATONG";
            this.lblTIENGIAMGIATONG.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENGIAMGIATONG.Size = new System.Drawing.Size(155, 35);
            this.lblTIENGIAMGIATONG.TabIndex = 136;
            this.lblTIENGIAMGIATONG.Text = "TIỀN GIẢM GIÁ";
            this.lblTIENGIAMGIATONG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENGIAMGIATONG.Visible = false;
            // 
            // numTILEGIAMGIATONG
            // 
            this.numTILEGIAMGIATONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTILEGIAMGIATONG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTILEGIAMGIATONG.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIATONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTILEGIAMGIATONG.LabelMode = true;
            this.numTILEGIAMGIATONG.Location = new System.Drawing.Point(174, 383);
            this.numTILEGIAMGIATONG.LockEvent = false;
            this.numTILEGIAMGIATONG.Name = "numTILEGIAMGIATONG";
            this.numTILEGIAMGIATONG.ParentColor = System.Drawing.Color.White;
            this.numTILEGIAMGIATONG.ReadOnly = true;
            this.numTILEGIAMGIATONG.ShowKeyboard = false;
            this.numTILEGIAMGIATONG.Size = new System.Drawing.Size(69, 35);
            this.numTILEGIAMGIATONG.TabIndex = 135;
            this.numTILEGIAMGIATONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIATONG.Visible = false;
            // 
            // lblTILEGIAMGIATONG
            // 
            this.lblTILEGIAMGIATONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTILEGIAMGIATONG.BackColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIATONG.BorderColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIATONG.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTILEGIAMGIATONG.ForeColor = System.Drawing.Color.Black;
            this.lblTILEGIAMGIATONG.Location = new System.Drawing.Point(248, 383);
            this.lblTILEGIAMGIATONG.Name = "lblTILEGIAMGIATONG";
            this.lblTILEGIAMGIATONG.ParentColor = System.Drawing.Color.Transparent;
            this.lblTILEGIAMGIATONG.Size = new System.Drawing.Size(30, 35);
            this.lblTILEGIAMGIATONG.TabIndex = 134;
            this.lblTILEGIAMGIATONG.Text = "%";
            this.lblTILEGIAMGIATONG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTILEGIAMGIATONG.Visible = false;
            // 
            // numTIENGIAMGIATONG
            // 
            this.numTIENGIAMGIATONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENGIAMGIATONG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTIENGIAMGIATONG.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIATONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENGIAMGIATONG.LabelMode = true;
            this.numTIENGIAMGIATONG.Location = new System.Drawing.Point(310, 383);
            this.numTIENGIAMGIATONG.LockEvent = false;
            this.numTIENGIAMGIATONG.Name = "numTIENGIAMGIATONG";
            this.numTIENGIAMGIATONG.ParentColor = System.Drawing.Color.White;
            this.numTIENGIAMGIATONG.ReadOnly = true;
            this.numTIENGIAMGIATONG.ShowKeyboard = false;
            this.numTIENGIAMGIATONG.Size = new System.Drawing.Size(150, 35);
            this.numTIENGIAMGIATONG.TabIndex = 133;
            this.numTIENGIAMGIATONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIATONG.Visible = false;
            // 
            // lblPHIDICHVU
            // 
            this.lblPHIDICHVU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPHIDICHVU.BackColor = System.Drawing.Color.White;
            this.lblPHIDICHVU.BorderColor = System.Drawing.Color.White;
            this.lblPHIDICHVU.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPHIDICHVU.ForeColor = System.Drawing.Color.Black;
            this.lblPHIDICHVU.Location = new System.Drawing.Point(9, 424);
            this.lblPHIDICHVU.Name = "lblPHIDICHVU";
            this.lblPHIDICHVU.ParentColor = System.Drawing.Color.Transparent;
            this.lblPHIDICHVU.Size = new System.Drawing.Size(155, 35);
            this.lblPHIDICHVU.TabIndex = 132;
            this.lblPHIDICHVU.Text = "PHÍ DỊCH VỤ";
            this.lblPHIDICHVU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPHIDICHVU.Visible = false;
            // 
            // numTILEPHIDICHVU
            // 
            this.numTILEPHIDICHVU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTILEPHIDICHVU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTILEPHIDICHVU.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEPHIDICHVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTILEPHIDICHVU.LabelMode = true;
            this.numTILEPHIDICHVU.Location = new System.Drawing.Point(174, 424);
            this.numTILEPHIDICHVU.LockEvent = false;
            this.numTILEPHIDICHVU.Name = "numTILEPHIDICHVU";
            this.numTILEPHIDICHVU.ParentColor = System.Drawing.Color.White;
            this.numTILEPHIDICHVU.ReadOnly = true;
            this.numTILEPHIDICHVU.ShowKeyboard = false;
            this.numTILEPHIDICHVU.Size = new System.Drawing.Size(69, 35);
            this.numTILEPHIDICHVU.TabIndex = 131;
            this.numTILEPHIDICHVU.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEPHIDICHVU.Visible = false;
            // 
            // lblTILEPHIDICHVU
            // 
            this.lblTILEPHIDICHVU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTILEPHIDICHVU.BackColor = System.Drawing.Color.White;
            this.lblTILEPHIDICHVU.BorderColor = System.Drawing.Color.White;
            this.lblTILEPHIDICHVU.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTILEPHIDICHVU.ForeColor = System.Drawing.Color.Black;
            this.lblTILEPHIDICHVU.Location = new System.Drawing.Point(249, 424);
            this.lblTILEPHIDICHVU.Name = "lblTILEPHIDICHVU";
            this.lblTILEPHIDICHVU.ParentColor = System.Drawing.Color.Transparent;
            this.lblTILEPHIDICHVU.Size = new System.Drawing.Size(30, 35);
            this.lblTILEPHIDICHVU.TabIndex = 130;
            this.lblTILEPHIDICHVU.Text = "%";
            this.lblTILEPHIDICHVU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTILEPHIDICHVU.Visible = false;
            // 
            // numPHIDICHVU
            // 
            this.numPHIDICHVU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numPHIDICHVU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numPHIDICHVU.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPHIDICHVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numPHIDICHVU.LabelMode = true;
            this.numPHIDICHVU.Location = new System.Drawing.Point(310, 424);
            this.numPHIDICHVU.LockEvent = false;
            this.numPHIDICHVU.Name = "numPHIDICHVU";
            this.numPHIDICHVU.ParentColor = System.Drawing.Color.White;
            this.numPHIDICHVU.ReadOnly = true;
            this.numPHIDICHVU.ShowKeyboard = false;
            this.numPHIDICHVU.Size = new System.Drawing.Size(150, 35);
            this.numPHIDICHVU.TabIndex = 129;
            this.numPHIDICHVU.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPHIDICHVU.Visible = false;
            // 
            // lblTIENGIO
            // 
            this.lblTIENGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENGIO.BackColor = System.Drawing.Color.White;
            this.lblTIENGIO.BorderColor = System.Drawing.Color.White;
            this.lblTIENGIO.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENGIO.ForeColor = System.Drawing.Color.Black;
            this.lblTIENGIO.Location = new System.Drawing.Point(9, 260);
            this.lblTIENGIO.Name = "lblTIENGIO";
            this.lblTIENGIO.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENGIO.Size = new System.Drawing.Size(155, 35);
            this.lblTIENGIO.TabIndex = 128;
            this.lblTIENGIO.Text = "TIỀN GIỜ";
            this.lblTIENGIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENGIO.Visible = false;
            // 
            // lblDOITRA
            // 
            this.lblDOITRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDOITRA.BackColor = System.Drawing.Color.White;
            this.lblDOITRA.BorderColor = System.Drawing.Color.White;
            this.lblDOITRA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDOITRA.ForeColor = System.Drawing.Color.Black;
            this.lblDOITRA.Location = new System.Drawing.Point(9, 219);
            this.lblDOITRA.Name = "lblDOITRA";
            this.lblDOITRA.ParentColor = System.Drawing.Color.Transparent;
            this.lblDOITRA.Size = new System.Drawing.Size(155, 35);
            this.lblDOITRA.TabIndex = 127;
            this.lblDOITRA.Text = "ĐỔI TRẢ";
            this.lblDOITRA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDOITRA.Visible = false;
            // 
            // numTIENGIO
            // 
            this.numTIENGIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENGIO.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTIENGIO.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENGIO.LabelMode = true;
            this.numTIENGIO.Location = new System.Drawing.Point(174, 260);
            this.numTIENGIO.LockEvent = false;
            this.numTIENGIO.Name = "numTIENGIO";
            this.numTIENGIO.ParentColor = System.Drawing.Color.White;
            this.numTIENGIO.ReadOnly = true;
            this.numTIENGIO.ShowKeyboard = false;
            this.numTIENGIO.Size = new System.Drawing.Size(286, 35);
            this.numTIENGIO.TabIndex = 126;
            this.numTIENGIO.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIO.Visible = false;
            // 
            // numDOITRA
            // 
            this.numDOITRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numDOITRA.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numDOITRA.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDOITRA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numDOITRA.LabelMode = true;
            this.numDOITRA.Location = new System.Drawing.Point(174, 219);
            this.numDOITRA.LockEvent = false;
            this.numDOITRA.Name = "numDOITRA";
            this.numDOITRA.ParentColor = System.Drawing.Color.White;
            this.numDOITRA.ReadOnly = true;
            this.numDOITRA.ShowKeyboard = false;
            this.numDOITRA.Size = new System.Drawing.Size(286, 35);
            this.numDOITRA.TabIndex = 125;
            this.numDOITRA.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDOITRA.Visible = false;
            // 
            // lblTILETHUE
            // 
            this.lblTILETHUE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTILETHUE.BackColor = System.Drawing.Color.White;
            this.lblTILETHUE.BorderColor = System.Drawing.Color.White;
            this.lblTILETHUE.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTILETHUE.ForeColor = System.Drawing.Color.Black;
            this.lblTILETHUE.Location = new System.Drawing.Point(248, 465);
            this.lblTILETHUE.Name = "lblTILETHUE";
            this.lblTILETHUE.ParentColor = System.Drawing.Color.Transparent;
            this.lblTILETHUE.Size = new System.Drawing.Size(30, 35);
            this.lblTILETHUE.TabIndex = 124;
            this.lblTILETHUE.Text = "%";
            this.lblTILETHUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTILETHUE.Visible = false;
            // 
            // lblTILEGIAMGIA
            // 
            this.lblTILEGIAMGIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTILEGIAMGIA.BackColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIA.BorderColor = System.Drawing.Color.White;
            this.lblTILEGIAMGIA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTILEGIAMGIA.ForeColor = System.Drawing.Color.Black;
            this.lblTILEGIAMGIA.Location = new System.Drawing.Point(249, 301);
            this.lblTILEGIAMGIA.Name = "lblTILEGIAMGIA";
            this.lblTILEGIAMGIA.ParentColor = System.Drawing.Color.Transparent;
            this.lblTILEGIAMGIA.Size = new System.Drawing.Size(30, 35);
            this.lblTILEGIAMGIA.TabIndex = 123;
            this.lblTILEGIAMGIA.Text = "%";
            this.lblTILEGIAMGIA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTILEGIAMGIA.Visible = false;
            // 
            // numTIENHANG
            // 
            this.numTIENHANG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENHANG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTIENHANG.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENHANG.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENHANG.LabelMode = true;
            this.numTIENHANG.Location = new System.Drawing.Point(174, 178);
            this.numTIENHANG.LockEvent = false;
            this.numTIENHANG.Name = "numTIENHANG";
            this.numTIENHANG.ParentColor = System.Drawing.Color.White;
            this.numTIENHANG.ReadOnly = true;
            this.numTIENHANG.ShowKeyboard = false;
            this.numTIENHANG.Size = new System.Drawing.Size(286, 35);
            this.numTIENHANG.TabIndex = 111;
            this.numTIENHANG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENHANG.Visible = false;
            // 
            // lblTIENHANG
            // 
            this.lblTIENHANG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENHANG.BackColor = System.Drawing.Color.White;
            this.lblTIENHANG.BorderColor = System.Drawing.Color.White;
            this.lblTIENHANG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENHANG.ForeColor = System.Drawing.Color.Black;
            this.lblTIENHANG.Location = new System.Drawing.Point(9, 178);
            this.lblTIENHANG.Name = "lblTIENHANG";
            this.lblTIENHANG.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENHANG.Size = new System.Drawing.Size(155, 35);
            this.lblTIENHANG.TabIndex = 122;
            this.lblTIENHANG.Text = "TIỀN HÀNG";
            this.lblTIENHANG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENHANG.Visible = false;
            // 
            // numTILETHUE
            // 
            this.numTILETHUE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTILETHUE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTILETHUE.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILETHUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTILETHUE.LabelMode = true;
            this.numTILETHUE.Location = new System.Drawing.Point(174, 465);
            this.numTILETHUE.LockEvent = false;
            this.numTILETHUE.Name = "numTILETHUE";
            this.numTILETHUE.ParentColor = System.Drawing.Color.White;
            this.numTILETHUE.ReadOnly = true;
            this.numTILETHUE.ShowKeyboard = false;
            this.numTILETHUE.Size = new System.Drawing.Size(69, 35);
            this.numTILETHUE.TabIndex = 114;
            this.numTILETHUE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILETHUE.Visible = false;
            // 
            // lblTIENTHUE
            // 
            this.lblTIENTHUE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENTHUE.BackColor = System.Drawing.Color.White;
            this.lblTIENTHUE.BorderColor = System.Drawing.Color.White;
            this.lblTIENTHUE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENTHUE.ForeColor = System.Drawing.Color.Black;
            this.lblTIENTHUE.Location = new System.Drawing.Point(9, 465);
            this.lblTIENTHUE.Name = "lblTIENTHUE";
            this.lblTIENTHUE.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENTHUE.Size = new System.Drawing.Size(155, 35);
            this.lblTIENTHUE.TabIndex = 121;
            this.lblTIENTHUE.Text = "TIỀN THUẾ";
            this.lblTIENTHUE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENTHUE.Visible = false;
            // 
            // numTIENTHUE
            // 
            this.numTIENTHUE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENTHUE.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTIENTHUE.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENTHUE.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENTHUE.LabelMode = true;
            this.numTIENTHUE.Location = new System.Drawing.Point(308, 465);
            this.numTIENTHUE.LockEvent = false;
            this.numTIENTHUE.Name = "numTIENTHUE";
            this.numTIENTHUE.ParentColor = System.Drawing.Color.White;
            this.numTIENTHUE.ReadOnly = true;
            this.numTIENTHUE.ShowKeyboard = false;
            this.numTIENTHUE.Size = new System.Drawing.Size(150, 35);
            this.numTIENTHUE.TabIndex = 115;
            this.numTIENTHUE.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENTHUE.Visible = false;
            // 
            // numTILEGIAMGIA
            // 
            this.numTILEGIAMGIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTILEGIAMGIA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTILEGIAMGIA.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTILEGIAMGIA.LabelMode = true;
            this.numTILEGIAMGIA.Location = new System.Drawing.Point(174, 301);
            this.numTILEGIAMGIA.LockEvent = false;
            this.numTILEGIAMGIA.Name = "numTILEGIAMGIA";
            this.numTILEGIAMGIA.ParentColor = System.Drawing.Color.White;
            this.numTILEGIAMGIA.ReadOnly = true;
            this.numTILEGIAMGIA.ShowKeyboard = false;
            this.numTILEGIAMGIA.Size = new System.Drawing.Size(69, 35);
            this.numTILEGIAMGIA.TabIndex = 112;
            this.numTILEGIAMGIA.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTILEGIAMGIA.Visible = false;
            // 
            // lblTIENGIAMGIA
            // 
            this.lblTIENGIAMGIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTIENGIAMGIA.BackColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIA.BorderColor = System.Drawing.Color.White;
            this.lblTIENGIAMGIA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTIENGIAMGIA.ForeColor = System.Drawing.Color.Black;
            this.lblTIENGIAMGIA.Location = new System.Drawing.Point(6, 301);
            this.lblTIENGIAMGIA.Name = "lblTIENGIAMGIA";
            this.lblTIENGIAMGIA.ParentColor = System.Drawing.Color.Transparent;
            this.lblTIENGIAMGIA.Size = new System.Drawing.Size(155, 35);
            this.lblTIENGIAMGIA.TabIndex = 120;
            this.lblTIENGIAMGIA.Text = "TIỀN GIẢM GIÁ";
            this.lblTIENGIAMGIA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTIENGIAMGIA.Visible = false;
            // 
            // numTIENGIAMGIA
            // 
            this.numTIENGIAMGIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTIENGIAMGIA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numTIENGIAMGIA.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIA.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numTIENGIAMGIA.LabelMode = true;
            this.numTIENGIAMGIA.Location = new System.Drawing.Point(310, 301);
            this.numTIENGIAMGIA.LockEvent = false;
            this.numTIENGIAMGIA.Name = "numTIENGIAMGIA";
            this.numTIENGIAMGIA.ParentColor = System.Drawing.Color.White;
            this.numTIENGIAMGIA.ReadOnly = true;
            this.numTIENGIAMGIA.ShowKeyboard = false;
            this.numTIENGIAMGIA.Size = new System.Drawing.Size(150, 35);
            this.numTIENGIAMGIA.TabIndex = 113;
            this.numTIENGIAMGIA.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTIENGIAMGIA.Visible = false;
            // 
            // numPHIVANCHUYEN
            // 
            this.numPHIVANCHUYEN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numPHIVANCHUYEN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.numPHIVANCHUYEN.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPHIVANCHUYEN.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.numPHIVANCHUYEN.LabelMode = true;
            this.numPHIVANCHUYEN.Location = new System.Drawing.Point(174, 506);
            this.numPHIVANCHUYEN.LockEvent = false;
            this.numPHIVANCHUYEN.Name = "numPHIVANCHUYEN";
            this.numPHIVANCHUYEN.ParentColor = System.Drawing.Color.White;
            this.numPHIVANCHUYEN.ReadOnly = true;
            this.numPHIVANCHUYEN.ShowKeyboard = false;
            this.numPHIVANCHUYEN.Size = new System.Drawing.Size(286, 35);
            this.numPHIVANCHUYEN.TabIndex = 116;
            this.numPHIVANCHUYEN.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPHIVANCHUYEN.Visible = false;
            // 
            // lblPHIVANCHUYEN
            // 
            this.lblPHIVANCHUYEN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPHIVANCHUYEN.BackColor = System.Drawing.Color.White;
            this.lblPHIVANCHUYEN.BorderColor = System.Drawing.Color.White;
            this.lblPHIVANCHUYEN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblPHIVANCHUYEN.ForeColor = System.Drawing.Color.Black;
            this.lblPHIVANCHUYEN.Location = new System.Drawing.Point(9, 506);
            this.lblPHIVANCHUYEN.Name = "lblPHIVANCHUYEN";
            this.lblPHIVANCHUYEN.ParentColor = System.Drawing.Color.Transparent;
            this.lblPHIVANCHUYEN.Size = new System.Drawing.Size(155, 35);
            this.lblPHIVANCHUYEN.TabIndex = 119;
            this.lblPHIVANCHUYEN.Text = "PHÍ V.CHUYỂN";
            this.lblPHIVANCHUYEN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPHIVANCHUYEN.Visible = false;
            // 
            // numTONGCONG
            // 
            this.numTONGCONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numTONGCONG.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numTONGCONG.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numTONGCONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold);
            this.numTONGCONG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numTONGCONG.LabelMode = true;
            this.numTONGCONG.Location = new System.Drawing.Point(174, 547);
            this.numTONGCONG.LockEvent = false;
            this.numTONGCONG.Name = "numTONGCONG";
            this.numTONGCONG.ParentColor = System.Drawing.Color.White;
            this.numTONGCONG.ReadOnly = true;
            this.numTONGCONG.ShowKeyboard = false;
            this.numTONGCONG.Size = new System.Drawing.Size(286, 35);
            this.numTONGCONG.TabIndex = 117;
            this.numTONGCONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // lblTONGCONG
            // 
            this.lblTONGCONG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTONGCONG.BackColor = System.Drawing.Color.White;
            this.lblTONGCONG.BorderColor = System.Drawing.Color.White;
            this.lblTONGCONG.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblTONGCONG.ForeColor = System.Drawing.Color.Black;
            this.lblTONGCONG.Location = new System.Drawing.Point(9, 547);
            this.lblTONGCONG.Name = "lblTONGCONG";
            this.lblTONGCONG.ParentColor = System.Drawing.Color.Transparent;
            this.lblTONGCONG.Size = new System.Drawing.Size(155, 35);
            this.lblTONGCONG.TabIndex = 118;
            this.lblTONGCONG.Text = "TỔNG CỘNG";
            this.lblTONGCONG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grDetail
            // 
            this.grDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grDetail.BackColor = System.Drawing.Color.White;
            this.grDetail.BorderColor = System.Drawing.Color.White;
            this.grDetail.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.grDetail.CellTextColor = System.Drawing.Color.White;
            tsGridColumn1.AlternateHeaderText = "";
            tsGridColumn1.BackColor = System.Drawing.Color.Transparent;
            tsGridColumn1.ColumnType = ElleTix.Sys.GridColumnType.NormalStringType;
            tsGridColumn1.DataField = "TENHANG";
            tsGridColumn1.DataType = FirebirdSql.Data.FirebirdClient.FbDbType.Array;
            tsGridColumn1.DisplayIndex = 0;
            tsGridColumn1.ForeColor = System.Drawing.Color.White;
            tsGridColumn1.Format = "";
            tsGridColumn1.HeaderText = "";
            tsGridColumn1.RefTable = null;
            tsGridColumn1.Visible = true;
            tsGridColumn2.AlternateHeaderText = "";
            tsGridColumn2.BackColor = System.Drawing.Color.Transparent;
            tsGridColumn2.ColumnType = ElleTix.Sys.GridColumnType.NormalNumericType;
            tsGridColumn2.DataField = "SLXUATCHUAQUYDOI";
            tsGridColumn2.DataType = FirebirdSql.Data.FirebirdClient.FbDbType.Array;
            tsGridColumn2.DisplayIndex = 0;
            tsGridColumn2.ForeColor = System.Drawing.Color.White;
            tsGridColumn2.Format = "";
            tsGridColumn2.HeaderText = "";
            tsGridColumn2.RefTable = null;
            tsGridColumn2.Visible = true;
            tsGridColumn3.AlternateHeaderText = "";
            tsGridColumn3.BackColor = System.Drawing.Color.Transparent;
            tsGridColumn3.ColumnType = ElleTix.Sys.GridColumnType.NormalNumericType;
            tsGridColumn3.DataField = "THANHTIEN";
            tsGridColumn3.DataType = FirebirdSql.Data.FirebirdClient.FbDbType.Array;
            tsGridColumn3.DisplayIndex = 0;
            tsGridColumn3.ForeColor = System.Drawing.Color.White;
            tsGridColumn3.Format = "";
            tsGridColumn3.HeaderText = "";
            tsGridColumn3.RefTable = null;
            tsGridColumn3.Visible = true;
            this.grDetail.Columns.Add(tsGridColumn1);
            this.grDetail.Columns.Add(tsGridColumn2);
            this.grDetail.Columns.Add(tsGridColumn3);
            this.grDetail.GUID = "cb45d64d-e7fe-4b47-be26-8fbc2c71775e";
            this.grDetail.Location = new System.Drawing.Point(10, 10);
            this.grDetail.Name = "grDetail";
            this.grDetail.ParentColor = System.Drawing.Color.Transparent;
            this.grDetail.ScrollColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(52)))), ((int)(((byte)(66)))));
            this.grDetail.ShowCaption = false;
            this.grDetail.Size = new System.Drawing.Size(450, 162);
            this.grDetail.TabIndex = 0;
            this.grDetail.OnLoadRow += new ElleTix.Sys.Ts.TSGrid.LoadRowHandler(this.grDetail_OnLoadRow);
            this.grDetail.OnCustomCreateRow += new ElleTix.Sys.Ts.TSGrid.CustomCreateRowHandler(this.grDetail_OnCustomCreateRow);
            // 
            // ptLogo
            // 
            this.ptLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ptLogo.Location = new System.Drawing.Point(5, 125);
            this.ptLogo.Name = "ptLogo";
            this.ptLogo.Size = new System.Drawing.Size(538, 470);
            this.ptLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptLogo.TabIndex = 1;
            this.ptLogo.TabStop = false;
            // 
            // lblDienThoai
            // 
            this.lblDienThoai.BorderColor = System.Drawing.Color.White;
            this.lblDienThoai.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDienThoai.ForeColor = System.Drawing.Color.White;
            this.lblDienThoai.Location = new System.Drawing.Point(5, 84);
            this.lblDienThoai.Name = "lblDienThoai";
            this.lblDienThoai.ParentColor = System.Drawing.Color.Transparent;
            this.lblDienThoai.Size = new System.Drawing.Size(538, 23);
            this.lblDienThoai.TabIndex = 6;
            this.lblDienThoai.Text = "0900000000";
            this.lblDienThoai.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDiaChi
            // 
            this.lblDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDiaChi.BorderColor = System.Drawing.Color.White;
            this.lblDiaChi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblDiaChi.ForeColor = System.Drawing.Color.White;
            this.lblDiaChi.Location = new System.Drawing.Point(5, 55);
            this.lblDiaChi.Name = "lblDiaChi";
            this.lblDiaChi.ParentColor = System.Drawing.Color.Transparent;
            this.lblDiaChi.Size = new System.Drawing.Size(538, 23);
            this.lblDiaChi.TabIndex = 5;
            this.lblDiaChi.Text = "Số 1 Đường Mẫu - Phường Mẫu - Quận Mẫu - Tỉnh Mẫu";
            // 
            // lblTenCuaHang
            // 
            this.lblTenCuaHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTenCuaHang.BorderColor = System.Drawing.Color.White;
            this.lblTenCuaHang.Font = new System.Drawing.Font("Tahoma", 27.75F, System.Drawing.FontStyle.Bold);
            this.lblTenCuaHang.ForeColor = System.Drawing.Color.Yellow;
            this.lblTenCuaHang.Location = new System.Drawing.Point(5, 5);
            this.lblTenCuaHang.Name = "lblTenCuaHang";
            this.lblTenCuaHang.ParentColor = System.Drawing.Color.Transparent;
            this.lblTenCuaHang.Size = new System.Drawing.Size(538, 45);
            this.lblTenCuaHang.TabIndex = 4;
            this.lblTenCuaHang.Text = "CỬA HÀNG MẪU";
            // 
            // ManHinhPhu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
            this.ClientSize = new System.Drawing.Size(1024, 600);
            this.Controls.Add(this.lblDienThoai);
            this.Controls.Add(this.lblDiaChi);
            this.Controls.Add(this.lblTenCuaHang);
            this.Controls.Add(this.ptLogo);
            this.Controls.Add(this.tsPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tsPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ElleTix.Sys.Ts.TSPanel tsPanel1;
        private ElleTix.Sys.Ts.TSGrid grDetail;
        private System.Windows.Forms.PictureBox ptLogo;
        private ElleTix.Sys.Ts.TSLabel lblDienThoai;
        private ElleTix.Sys.Ts.TSLabel lblDiaChi;
        private ElleTix.Sys.Ts.TSLabel lblTenCuaHang;
        private ElleTix.Sys.Ts.TSLabel lblTIENGIAMGIAGIO;
        private ElleTix.Sys.Ts.TSNumericUpDown numTILEGIAMGIAGIO;
        private ElleTix.Sys.Ts.TSLabel lblTILEGIAMGIAGIO;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENGIAMGIAGIO;
        private ElleTix.Sys.Ts.TSLabel lblTIENGIAMGIATONG;
        private ElleTix.Sys.Ts.TSNumericUpDown numTILEGIAMGIATONG;
        private ElleTix.Sys.Ts.TSLabel lblTILEGIAMGIATONG;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENGIAMGIATONG;
        private ElleTix.Sys.Ts.TSLabel lblPHIDICHVU;
        private ElleTix.Sys.Ts.TSNumericUpDown numTILEPHIDICHVU;
        private ElleTix.Sys.Ts.TSLabel lblTILEPHIDICHVU;
        private ElleTix.Sys.Ts.TSNumericUpDown numPHIDICHVU;
        private ElleTix.Sys.Ts.TSLabel lblTIENGIO;
        private ElleTix.Sys.Ts.TSLabel lblDOITRA;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENGIO;
        private ElleTix.Sys.Ts.TSNumericUpDown numDOITRA;
        private ElleTix.Sys.Ts.TSLabel lblTILETHUE;
        private ElleTix.Sys.Ts.TSLabel lblTILEGIAMGIA;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENHANG;
        private ElleTix.Sys.Ts.TSLabel lblTIENHANG;
        private ElleTix.Sys.Ts.TSNumericUpDown numTILETHUE;
        private ElleTix.Sys.Ts.TSLabel lblTIENTHUE;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENTHUE;
        private ElleTix.Sys.Ts.TSNumericUpDown numTILEGIAMGIA;
        private ElleTix.Sys.Ts.TSLabel lblTIENGIAMGIA;
        private ElleTix.Sys.Ts.TSNumericUpDown numTIENGIAMGIA;
        private ElleTix.Sys.Ts.TSNumericUpDown numPHIVANCHUYEN;
        private ElleTix.Sys.Ts.TSLabel lblPHIVANCHUYEN;
        private ElleTix.Sys.Ts.TSNumericUpDown numTONGCONG;
        private ElleTix.Sys.Ts.TSLabel lblTONGCONG;
    }
}
