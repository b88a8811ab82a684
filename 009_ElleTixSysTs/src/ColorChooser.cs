/*
 * A borderless dialog that shows a grid of colour swatches and returns the one the user clicks.
 * InitializeComponent builds 48 TSButton swatches, each with a preset BackColor, plus a close
 * button and a title label. The constructor then sizes the form to the primary screen and lets
 * AutoSizeHelper rescale the layout. Every swatch shares one click handler, which copies the
 * swatch's BackColor into SelectedColor and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys.Ts
{
    //[Form->Ok(DialogResult.OK), Cancel(DialogResult.Cancel)]
    public class ColorChooser : System.Windows.Forms.Form
    {
        private AutoSizeHelper autoSize;
        /// <summary>
        /// Callers read this after the dialog returns OK. If no swatch was clicked, it keeps its
        /// previous value, which is Color.Empty on a new form.
        /// </summary>
        public System.Drawing.Color SelectedColor;
        private ElleTix.Sys.Ts.TSLabel lblTieuDe;
        private ElleTix.Sys.Ts.TSButton btnThoat;
        private ElleTix.Sys.Ts.TSButton tsButton1;
        private ElleTix.Sys.Ts.TSButton tsButton2;
        private ElleTix.Sys.Ts.TSButton tsButton3;
        private ElleTix.Sys.Ts.TSButton tsButton4;
        private ElleTix.Sys.Ts.TSButton tsButton5;
        private ElleTix.Sys.Ts.TSButton tsButton6;
        private ElleTix.Sys.Ts.TSButton tsButton7;
        private ElleTix.Sys.Ts.TSButton tsButton8;
        private ElleTix.Sys.Ts.TSButton tsButton9;
        private ElleTix.Sys.Ts.TSButton tsButton10;
        private ElleTix.Sys.Ts.TSButton tsButton11;
        private ElleTix.Sys.Ts.TSButton tsButton12;
        private ElleTix.Sys.Ts.TSButton tsButton13;
        private ElleTix.Sys.Ts.TSButton tsButton14;
        private ElleTix.Sys.Ts.TSButton tsButton15;
        private ElleTix.Sys.Ts.TSButton tsButton16;
        private ElleTix.Sys.Ts.TSButton tsButton17;
        private ElleTix.Sys.Ts.TSButton tsButton18;
        private ElleTix.Sys.Ts.TSButton tsButton19;
        private ElleTix.Sys.Ts.TSButton tsButton20;
        private ElleTix.Sys.Ts.TSButton tsButton21;
        private ElleTix.Sys.Ts.TSButton tsButton22;
        private ElleTix.Sys.Ts.TSButton tsButton23;
        private ElleTix.Sys.Ts.TSButton tsButton24;
        private ElleTix.Sys.Ts.TSButton tsButton25;
        private ElleTix.Sys.Ts.TSButton tsButton26;
        private ElleTix.Sys.Ts.TSButton tsButton27;
        private ElleTix.Sys.Ts.TSButton tsButton28;
        private ElleTix.Sys.Ts.TSButton tsButton29;
        private ElleTix.Sys.Ts.TSButton tsButton30;
        private ElleTix.Sys.Ts.TSButton tsButton31;
        private ElleTix.Sys.Ts.TSButton tsButton32;
        private ElleTix.Sys.Ts.TSButton tsButton33;
        private ElleTix.Sys.Ts.TSButton tsButton34;
        private ElleTix.Sys.Ts.TSButton tsButton35;
        private ElleTix.Sys.Ts.TSButton tsButton36;
        private ElleTix.Sys.Ts.TSButton tsButton37;
        private ElleTix.Sys.Ts.TSButton tsButton38;
        private ElleTix.Sys.Ts.TSButton tsButton39;
        private ElleTix.Sys.Ts.TSButton tsButton40;
        private ElleTix.Sys.Ts.TSButton tsButton41;
        private ElleTix.Sys.Ts.TSButton tsButton42;
        private ElleTix.Sys.Ts.TSButton tsButton43;
        private ElleTix.Sys.Ts.TSButton tsButton44;
        private ElleTix.Sys.Ts.TSButton tsButton45;
        private ElleTix.Sys.Ts.TSButton tsButton46;
        private ElleTix.Sys.Ts.TSButton tsButton47;
        private ElleTix.Sys.Ts.TSButton tsButton48;
        private System.ComponentModel.IContainer components = null;
        public ColorChooser()
        {
            InitializeComponent();            
            // This must come after InitializeComponent, because lblTieuDe is created there.
            this.autoSize = new AutoSizeHelper(this, this.lblTieuDe.Left);
            this.Size = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Size;
            // DoResize runs after the form has taken the full primary-screen size set on the
            // previous line.
            autoSize.DoResize();

            // Only direct children are scanned, and every swatch is added straight to
            // this.Controls. btnThoat is left out because InitializeComponent already gives it its
            // own Click handler.
            foreach (Control c in this.Controls)
            {
                if ((c is TSButton) && (c != this.btnThoat))
                {
                    c.Click += new EventHandler(c_Click);
                }
            }
        }

        private void c_Click(object sender, EventArgs e)
        {
            this.SelectedColor = ((TSButton)sender).BackColor;
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// On a modal dialog, Close makes ShowDialog return Cancel, and SelectedColor is left
        /// untouched.
        /// </summary>
        private void btnThoat_Click(object sender, EventArgs e) { this.Close(); }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Swatches are 95×95 on a 1024×780 client area. They form 8 columns (x = 12 to 917) and 6
        /// rows (y = 72 to 598), so 8 × 6 = 48.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsButton42 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton43 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton44 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton45 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton46 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton47 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton48 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton35 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton36 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton37 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton38 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton39 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton40 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton41 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton28 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton29 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton30 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton31 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton32 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton33 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton34 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton21 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton22 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton23 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton24 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton25 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton26 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton27 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton14 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton15 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton16 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton17 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton18 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton19 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton20 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton13 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton12 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton11 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton10 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton9 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton8 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton7 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton6 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton5 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton4 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton3 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton2 = new ElleTix.Sys.Ts.TSButton();
            this.tsButton1 = new ElleTix.Sys.Ts.TSButton();
            this.btnThoat = new ElleTix.Sys.Ts.TSButton();
            this.lblTieuDe = new ElleTix.Sys.Ts.TSLabel();
            this.SuspendLayout();
            // 
            // tsButton42
            // 
            this.tsButton42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tsButton42.BorderColor = System.Drawing.Color.White;
            this.tsButton42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton42.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton42.ForeColor = System.Drawing.Color.White;
            this.tsButton42.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton42.Icon = null;
            this.tsButton42.Image = null;
            this.tsButton42.ImageMode = false;
            this.tsButton42.Location = new System.Drawing.Point(917, 598);
            this.tsButton42.Name = "tsButton42";
            this.tsButton42.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton42.Size = new System.Drawing.Size(95, 95);
            this.tsButton42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton42.TabIndex = 56;
            this.tsButton42.TabStop = false;
            // 
            // tsButton43
            // 
            this.tsButton43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.tsButton43.BorderColor = System.Drawing.Color.White;
            this.tsButton43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton43.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton43.ForeColor = System.Drawing.Color.White;
            this.tsButton43.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton43.Icon = null;
            this.tsButton43.Image = null;
            this.tsButton43.ImageMode = false;
            this.tsButton43.Location = new System.Drawing.Point(790, 598);
            this.tsButton43.Name = "tsButton43";
            this.tsButton43.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton43.Size = new System.Drawing.Size(95, 95);
            this.tsButton43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton43.TabIndex = 55;
            this.tsButton43.TabStop = false;
            // 
            // tsButton44
            // 
            this.tsButton44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsButton44.BorderColor = System.Drawing.Color.White;
            this.tsButton44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton44.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton44.ForeColor = System.Drawing.Color.White;
            this.tsButton44.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton44.Icon = null;
            this.tsButton44.Image = null;
            this.tsButton44.ImageMode = false;
            this.tsButton44.Location = new System.Drawing.Point(660, 598);
            this.tsButton44.Name = "tsButton44";
            this.tsButton44.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton44.Size = new System.Drawing.Size(95, 95);
            this.tsButton44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton44.TabIndex = 54;
            this.tsButton44.TabStop = false;
            // 
            // tsButton45
            // 
            this.tsButton45.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton45.BorderColor = System.Drawing.Color.White;
            this.tsButton45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton45.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton45.ForeColor = System.Drawing.Color.White;
            this.tsButton45.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton45.Icon = null;
            this.tsButton45.Image = null;
            this.tsButton45.ImageMode = false;
            this.tsButton45.Location = new System.Drawing.Point(529, 598);
            this.tsButton45.Name = "tsButton45";
            this.tsButton45.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton45.Size = new System.Drawing.Size(95, 95);
            this.tsButton45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton45.TabIndex = 53;
            this.tsButton45.TabStop = false;
            // 
            // tsButton46
            // 
            this.tsButton46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton46.BorderColor = System.Drawing.Color.White;
            this.tsButton46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton46.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton46.ForeColor = System.Drawing.Color.White;
            this.tsButton46.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton46.Icon = null;
            this.tsButton46.Image = null;
            this.tsButton46.ImageMode = false;
            this.tsButton46.Location = new System.Drawing.Point(401, 598);
            this.tsButton46.Name = "tsButton46";
            this.tsButton46.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton46.Size = new System.Drawing.Size(95, 95);
            this.tsButton46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton46.TabIndex = 52;
            this.tsButton46.TabStop = false;
            // 
            // tsButton47
            // 
            this.tsButton47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsButton47.BorderColor = System.Drawing.Color.White;
            this.tsButton47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton47.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton47.ForeColor = System.Drawing.Color.White;
            this.tsButton47.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton47.Icon = null;
            this.tsButton47.Image = null;
            this.tsButton47.ImageMode = false;
            this.tsButton47.Location = new System.Drawing.Point(269, 598);
            this.tsButton47.Name = "tsButton47";
            this.tsButton47.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton47.Size = new System.Drawing.Size(95, 95);
            this.tsButton47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton47.TabIndex = 51;
            this.tsButton47.TabStop = false;
            // 
            // tsButton48
            // 
            this.tsButton48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsButton48.BorderColor = System.Drawing.Color.White;
            this.tsButton48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton48.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton48.ForeColor = System.Drawing.Color.White;
            this.tsButton48.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton48.Icon = null;
            this.tsButton48.Image = null;
            this.tsButton48.ImageMode = false;
            this.tsButton48.Location = new System.Drawing.Point(141, 598);
            this.tsButton48.Name = "tsButton48";
            this.tsButton48.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton48.Size = new System.Drawing.Size(95, 95);
            this.tsButton48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton48.TabIndex = 50;
            this.tsButton48.TabStop = false;
            // 
            // tsButton35
            // 
            this.tsButton35.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton35.BackColor = System.Drawing.Color.Purple;
            this.tsButton35.BorderColor = System.Drawing.Color.White;
            this.tsButton35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton35.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton35.ForeColor = System.Drawing.Color.White;
            this.tsButton35.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton35.Icon = null;
            this.tsButton35.Image = null;
            this.tsButton35.ImageMode = false;
            this.tsButton35.Location = new System.Drawing.Point(917, 494);
            this.tsButton35.Name = "tsButton35";
            this.tsButton35.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton35.Size = new System.Drawing.Size(95, 95);
            this.tsButton35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton35.TabIndex = 49;
            this.tsButton35.TabStop = false;
            // 
            // tsButton36
            // 
            this.tsButton36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton36.BackColor = System.Drawing.Color.Navy;
            this.tsButton36.BorderColor = System.Drawing.Color.White;
            this.tsButton36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton36.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton36.ForeColor = System.Drawing.Color.White;
            this.tsButton36.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton36.Icon = null;
            this.tsButton36.Image = null;
            this.tsButton36.ImageMode = false;
            this.tsButton36.Location = new System.Drawing.Point(790, 494);
            this.tsButton36.Name = "tsButton36";
            this.tsButton36.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton36.Size = new System.Drawing.Size(95, 95);
            this.tsButton36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton36.TabIndex = 48;
            this.tsButton36.TabStop = false;
            // 
            // tsButton37
            // 
            this.tsButton37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton37.BackColor = System.Drawing.Color.Teal;
            this.tsButton37.BorderColor = System.Drawing.Color.White;
            this.tsButton37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton37.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton37.ForeColor = System.Drawing.Color.White;
            this.tsButton37.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton37.Icon = null;
            this.tsButton37.Image = null;
            this.tsButton37.ImageMode = false;
            this.tsButton37.Location = new System.Drawing.Point(660, 494);
            this.tsButton37.Name = "tsButton37";
            this.tsButton37.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton37.Size = new System.Drawing.Size(95, 95);
            this.tsButton37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton37.TabIndex = 47;
            this.tsButton37.TabStop = false;
            // 
            // tsButton38
            // 
            this.tsButton38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton38.BackColor = System.Drawing.Color.Green;
            this.tsButton38.BorderColor = System.Drawing.Color.White;
            this.tsButton38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton38.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton38.ForeColor = System.Drawing.Color.White;
            this.tsButton38.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton38.Icon = null;
            this.tsButton38.Image = null;
            this.tsButton38.ImageMode = false;
            this.tsButton38.Location = new System.Drawing.Point(529, 494);
            this.tsButton38.Name = "tsButton38";
            this.tsButton38.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton38.Size = new System.Drawing.Size(95, 95);
            this.tsButton38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton38.TabIndex = 46;
            this.tsButton38.TabStop = false;
            // 
            // tsButton39
            // 
            this.tsButton39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton39.BackColor = System.Drawing.Color.Olive;
            this.tsButton39.BorderColor = System.Drawing.Color.White;
            this.tsButton39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton39.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton39.ForeColor = System.Drawing.Color.White;
            this.tsButton39.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton39.Icon = null;
            this.tsButton39.Image = null;
            this.tsButton39.ImageMode = false;
            this.tsButton39.Location = new System.Drawing.Point(401, 494);
            this.tsButton39.Name = "tsButton39";
            this.tsButton39.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton39.Size = new System.Drawing.Size(95, 95);
            this.tsButton39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton39.TabIndex = 45;
            this.tsButton39.TabStop = false;
            // 
            // tsButton40
            // 
            this.tsButton40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton40.BorderColor = System.Drawing.Color.White;
            this.tsButton40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton40.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton40.ForeColor = System.Drawing.Color.White;
            this.tsButton40.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton40.Icon = null;
            this.tsButton40.Image = null;
            this.tsButton40.ImageMode = false;
            this.tsButton40.Location = new System.Drawing.Point(269, 494);
            this.tsButton40.Name = "tsButton40";
            this.tsButton40.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton40.Size = new System.Drawing.Size(95, 95);
            this.tsButton40.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton40.TabIndex = 44;
            this.tsButton40.TabStop = false;
            // 
            // tsButton41
            // 
            this.tsButton41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton41.BackColor = System.Drawing.Color.Maroon;
            this.tsButton41.BorderColor = System.Drawing.Color.White;
            this.tsButton41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton41.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton41.ForeColor = System.Drawing.Color.White;
            this.tsButton41.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton41.Icon = null;
            this.tsButton41.Image = null;
            this.tsButton41.ImageMode = false;
            this.tsButton41.Location = new System.Drawing.Point(141, 494);
            this.tsButton41.Name = "tsButton41";
            this.tsButton41.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton41.Size = new System.Drawing.Size(95, 95);
            this.tsButton41.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton41.TabIndex = 43;
            this.tsButton41.TabStop = false;
            // 
            // tsButton28
            // 
            this.tsButton28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tsButton28.BorderColor = System.Drawing.Color.White;
            this.tsButton28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton28.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton28.ForeColor = System.Drawing.Color.White;
            this.tsButton28.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton28.Icon = null;
            this.tsButton28.Image = null;
            this.tsButton28.ImageMode = false;
            this.tsButton28.Location = new System.Drawing.Point(917, 390);
            this.tsButton28.Name = "tsButton28";
            this.tsButton28.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton28.Size = new System.Drawing.Size(95, 95);
            this.tsButton28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton28.TabIndex = 42;
            this.tsButton28.TabStop = false;
            // 
            // tsButton29
            // 
            this.tsButton29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.tsButton29.BorderColor = System.Drawing.Color.White;
            this.tsButton29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton29.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton29.ForeColor = System.Drawing.Color.White;
            this.tsButton29.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton29.Icon = null;
            this.tsButton29.Image = null;
            this.tsButton29.ImageMode = false;
            this.tsButton29.Location = new System.Drawing.Point(790, 390);
            this.tsButton29.Name = "tsButton29";
            this.tsButton29.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton29.Size = new System.Drawing.Size(95, 95);
            this.tsButton29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton29.TabIndex = 41;
            this.tsButton29.TabStop = false;
            // 
            // tsButton30
            // 
            this.tsButton30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tsButton30.BorderColor = System.Drawing.Color.White;
            this.tsButton30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton30.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton30.ForeColor = System.Drawing.Color.White;
            this.tsButton30.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton30.Icon = null;
            this.tsButton30.Image = null;
            this.tsButton30.ImageMode = false;
            this.tsButton30.Location = new System.Drawing.Point(660, 390);
            this.tsButton30.Name = "tsButton30";
            this.tsButton30.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton30.Size = new System.Drawing.Size(95, 95);
            this.tsButton30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton30.TabIndex = 40;
            this.tsButton30.TabStop = false;
            // 
            // tsButton31
            // 
            this.tsButton31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tsButton31.BorderColor = System.Drawing.Color.White;
            this.tsButton31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton31.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton31.ForeColor = System.Drawing.Color.White;
            this.tsButton31.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton31.Icon = null;
            this.tsButton31.Image = null;
            this.tsButton31.ImageMode = false;
            this.tsButton31.Location = new System.Drawing.Point(529, 390);
            this.tsButton31.Name = "tsButton31";
            this.tsButton31.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton31.Size = new System.Drawing.Size(95, 95);
            this.tsButton31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton31.TabIndex = 39;
            this.tsButton31.TabStop = false;
            // 
            // tsButton32
            // 
            this.tsButton32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.tsButton32.BorderColor = System.Drawing.Color.White;
            this.tsButton32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton32.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton32.ForeColor = System.Drawing.Color.White;
            this.tsButton32.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton32.Icon = null;
            this.tsButton32.Image = null;
            this.tsButton32.ImageMode = false;
            this.tsButton32.Location = new System.Drawing.Point(401, 390);
            this.tsButton32.Name = "tsButton32";
            this.tsButton32.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton32.Size = new System.Drawing.Size(95, 95);
            this.tsButton32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton32.TabIndex = 38;
            this.tsButton32.TabStop = false;
            // 
            // tsButton33
            // 
            this.tsButton33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton33.BorderColor = System.Drawing.Color.White;
            this.tsButton33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton33.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton33.ForeColor = System.Drawing.Color.White;
            this.tsButton33.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton33.Icon = null;
            this.tsButton33.Image = null;
            this.tsButton33.ImageMode = false;
            this.tsButton33.Location = new System.Drawing.Point(269, 390);
            this.tsButton33.Name = "tsButton33";
            this.tsButton33.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton33.Size = new System.Drawing.Size(95, 95);
            this.tsButton33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton33.TabIndex = 37;
            this.tsButton33.TabStop = false;
            // 
            // tsButton34
            // 
            this.tsButton34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.tsButton34.BorderColor = System.Drawing.Color.White;
            this.tsButton34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton34.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton34.ForeColor = System.Drawing.Color.White;
            this.tsButton34.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton34.Icon = null;
            this.tsButton34.Image = null;
            this.tsButton34.ImageMode = false;
            this.tsButton34.Location = new System.Drawing.Point(141, 390);
            this.tsButton34.Name = "tsButton34";
            this.tsButton34.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton34.Size = new System.Drawing.Size(95, 95);
            this.tsButton34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton34.TabIndex = 36;
            this.tsButton34.TabStop = false;
            // 
            // tsButton21
            // 
            this.tsButton21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton21.BackColor = System.Drawing.Color.Fuchsia;
            this.tsButton21.BorderColor = System.Drawing.Color.White;
            this.tsButton21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton21.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton21.ForeColor = System.Drawing.Color.White;
            this.tsButton21.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton21.Icon = null;
            this.tsButton21.Image = null;
            this.tsButton21.ImageMode = false;
            this.tsButton21.Location = new System.Drawing.Point(917, 285);
            this.tsButton21.Name = "tsButton21";
            this.tsButton21.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton21.Size = new System.Drawing.Size(95, 95);
            this.tsButton21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton21.TabIndex = 35;
            this.tsButton21.TabStop = false;
            // 
            // tsButton22
            // 
            this.tsButton22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton22.BackColor = System.Drawing.Color.Blue;
            this.tsButton22.BorderColor = System.Drawing.Color.White;
            this.tsButton22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton22.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton22.ForeColor = System.Drawing.Color.White;
            this.tsButton22.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton22.Icon = null;
            this.tsButton22.Image = null;
            this.tsButton22.ImageMode = false;
            this.tsButton22.Location = new System.Drawing.Point(790, 285);
            this.tsButton22.Name = "tsButton22";
            this.tsButton22.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton22.Size = new System.Drawing.Size(95, 95);
            this.tsButton22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton22.TabIndex = 34;
            this.tsButton22.TabStop = false;
            // 
            // tsButton23
            // 
            this.tsButton23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton23.BackColor = System.Drawing.Color.Cyan;
            this.tsButton23.BorderColor = System.Drawing.Color.White;
            this.tsButton23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton23.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton23.ForeColor = System.Drawing.Color.White;
            this.tsButton23.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton23.Icon = null;
            this.tsButton23.Image = null;
            this.tsButton23.ImageMode = false;
            this.tsButton23.Location = new System.Drawing.Point(660, 285);
            this.tsButton23.Name = "tsButton23";
            this.tsButton23.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton23.Size = new System.Drawing.Size(95, 95);
            this.tsButton23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton23.TabIndex = 33;
            this.tsButton23.TabStop = false;
            // 
            // tsButton24
            // 
            this.tsButton24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton24.BackColor = System.Drawing.Color.Lime;
            this.tsButton24.BorderColor = System.Drawing.Color.White;
            this.tsButton24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton24.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton24.ForeColor = System.Drawing.Color.White;
            this.tsButton24.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton24.Icon = null;
            this.tsButton24.Image = null;
            this.tsButton24.ImageMode = false;
            this.tsButton24.Location = new System.Drawing.Point(529, 285);
            this.tsButton24.Name = "tsButton24";
            this.tsButton24.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton24.Size = new System.Drawing.Size(95, 95);
            this.tsButton24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton24.TabIndex = 32;
            this.tsButton24.TabStop = false;
            // 
            // tsButton25
            // 
            this.tsButton25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton25.BackColor = System.Drawing.Color.Yellow;
            this.tsButton25.BorderColor = System.Drawing.Color.White;
            this.tsButton25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton25.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton25.ForeColor = System.Drawing.Color.White;
            this.tsButton25.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton25.Icon = null;
            this.tsButton25.Image = null;
            this.tsButton25.ImageMode = false;
            this.tsButton25.Location = new System.Drawing.Point(401, 285);
            this.tsButton25.Name = "tsButton25";
            this.tsButton25.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton25.Size = new System.Drawing.Size(95, 95);
            this.tsButton25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton25.TabIndex = 31;
            this.tsButton25.TabStop = false;
            // 
            // tsButton26
            // 
            this.tsButton26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tsButton26.BorderColor = System.Drawing.Color.White;
            this.tsButton26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton26.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton26.ForeColor = System.Drawing.Color.White;
            this.tsButton26.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton26.Icon = null;
            this.tsButton26.Image = null;
            this.tsButton26.ImageMode = false;
            this.tsButton26.Location = new System.Drawing.Point(269, 285);
            this.tsButton26.Name = "tsButton26";
            this.tsButton26.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton26.Size = new System.Drawing.Size(95, 95);
            this.tsButton26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton26.TabIndex = 30;
            this.tsButton26.TabStop = false;
            // 
            // tsButton27
            // 
            this.tsButton27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton27.BackColor = System.Drawing.Color.Red;
            this.tsButton27.BorderColor = System.Drawing.Color.White;
            this.tsButton27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton27.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton27.ForeColor = System.Drawing.Color.White;
            this.tsButton27.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton27.Icon = null;
            this.tsButton27.Image = null;
            this.tsButton27.ImageMode = false;
            this.tsButton27.Location = new System.Drawing.Point(141, 285);
            this.tsButton27.Name = "tsButton27";
            this.tsButton27.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton27.Size = new System.Drawing.Size(95, 95);
            this.tsButton27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton27.TabIndex = 29;
            this.tsButton27.TabStop = false;
            // 
            // tsButton14
            // 
            this.tsButton14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tsButton14.BorderColor = System.Drawing.Color.White;
            this.tsButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton14.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton14.ForeColor = System.Drawing.Color.White;
            this.tsButton14.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton14.Icon = null;
            this.tsButton14.Image = null;
            this.tsButton14.ImageMode = false;
            this.tsButton14.Location = new System.Drawing.Point(917, 177);
            this.tsButton14.Name = "tsButton14";
            this.tsButton14.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton14.Size = new System.Drawing.Size(95, 95);
            this.tsButton14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton14.TabIndex = 28;
            this.tsButton14.TabStop = false;
            // 
            // tsButton15
            // 
            this.tsButton15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tsButton15.BorderColor = System.Drawing.Color.White;
            this.tsButton15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton15.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton15.ForeColor = System.Drawing.Color.White;
            this.tsButton15.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton15.Icon = null;
            this.tsButton15.Image = null;
            this.tsButton15.ImageMode = false;
            this.tsButton15.Location = new System.Drawing.Point(790, 177);
            this.tsButton15.Name = "tsButton15";
            this.tsButton15.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton15.Size = new System.Drawing.Size(95, 95);
            this.tsButton15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton15.TabIndex = 27;
            this.tsButton15.TabStop = false;
            // 
            // tsButton16
            // 
            this.tsButton16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tsButton16.BorderColor = System.Drawing.Color.White;
            this.tsButton16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton16.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton16.ForeColor = System.Drawing.Color.White;
            this.tsButton16.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton16.Icon = null;
            this.tsButton16.Image = null;
            this.tsButton16.ImageMode = false;
            this.tsButton16.Location = new System.Drawing.Point(660, 177);
            this.tsButton16.Name = "tsButton16";
            this.tsButton16.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton16.Size = new System.Drawing.Size(95, 95);
            this.tsButton16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton16.TabIndex = 26;
            this.tsButton16.TabStop = false;
            // 
            // tsButton17
            // 
            this.tsButton17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tsButton17.BorderColor = System.Drawing.Color.White;
            this.tsButton17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton17.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton17.ForeColor = System.Drawing.Color.White;
            this.tsButton17.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton17.Icon = null;
            this.tsButton17.Image = null;
            this.tsButton17.ImageMode = false;
            this.tsButton17.Location = new System.Drawing.Point(529, 177);
            this.tsButton17.Name = "tsButton17";
            this.tsButton17.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton17.Size = new System.Drawing.Size(95, 95);
            this.tsButton17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton17.TabIndex = 25;
            this.tsButton17.TabStop = false;
            // 
            // tsButton18
            // 
            this.tsButton18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tsButton18.BorderColor = System.Drawing.Color.White;
            this.tsButton18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton18.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton18.ForeColor = System.Drawing.Color.White;
            this.tsButton18.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton18.Icon = null;
            this.tsButton18.Image = null;
            this.tsButton18.ImageMode = false;
            this.tsButton18.Location = new System.Drawing.Point(401, 177);
            this.tsButton18.Name = "tsButton18";
            this.tsButton18.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton18.Size = new System.Drawing.Size(95, 95);
            this.tsButton18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton18.TabIndex = 24;
            this.tsButton18.TabStop = false;
            // 
            // tsButton19
            // 
            this.tsButton19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.tsButton19.BorderColor = System.Drawing.Color.White;
            this.tsButton19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton19.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton19.ForeColor = System.Drawing.Color.White;
            this.tsButton19.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton19.Icon = null;
            this.tsButton19.Image = null;
            this.tsButton19.ImageMode = false;
            this.tsButton19.Location = new System.Drawing.Point(269, 177);
            this.tsButton19.Name = "tsButton19";
            this.tsButton19.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton19.Size = new System.Drawing.Size(95, 95);
            this.tsButton19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton19.TabIndex = 23;
            this.tsButton19.TabStop = false;
            // 
            // tsButton20
            // 
            this.tsButton20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.tsButton20.BorderColor = System.Drawing.Color.White;
            this.tsButton20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton20.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton20.ForeColor = System.Drawing.Color.White;
            this.tsButton20.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton20.Icon = null;
            this.tsButton20.Image = null;
            this.tsButton20.ImageMode = false;
            this.tsButton20.Location = new System.Drawing.Point(141, 177);
            this.tsButton20.Name = "tsButton20";
            this.tsButton20.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton20.Size = new System.Drawing.Size(95, 95);
            this.tsButton20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton20.TabIndex = 22;
            this.tsButton20.TabStop = false;
            // 
            // tsButton13
            // 
            this.tsButton13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton13.BackColor = System.Drawing.Color.Black;
            this.tsButton13.BorderColor = System.Drawing.Color.White;
            this.tsButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton13.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton13.ForeColor = System.Drawing.Color.White;
            this.tsButton13.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton13.Icon = null;
            this.tsButton13.Image = null;
            this.tsButton13.ImageMode = false;
            this.tsButton13.Location = new System.Drawing.Point(12, 598);
            this.tsButton13.Name = "tsButton13";
            this.tsButton13.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton13.Size = new System.Drawing.Size(95, 95);
            this.tsButton13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton13.TabIndex = 21;
            this.tsButton13.TabStop = false;
            // 
            // tsButton12
            // 
            this.tsButton12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tsButton12.BorderColor = System.Drawing.Color.White;
            this.tsButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton12.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton12.ForeColor = System.Drawing.Color.White;
            this.tsButton12.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton12.Icon = null;
            this.tsButton12.Image = null;
            this.tsButton12.ImageMode = false;
            this.tsButton12.Location = new System.Drawing.Point(12, 494);
            this.tsButton12.Name = "tsButton12";
            this.tsButton12.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton12.Size = new System.Drawing.Size(95, 95);
            this.tsButton12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton12.TabIndex = 20;
            this.tsButton12.TabStop = false;
            // 
            // tsButton11
            // 
            this.tsButton11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton11.BackColor = System.Drawing.Color.Gray;
            this.tsButton11.BorderColor = System.Drawing.Color.White;
            this.tsButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton11.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton11.ForeColor = System.Drawing.Color.White;
            this.tsButton11.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton11.Icon = null;
            this.tsButton11.Image = null;
            this.tsButton11.ImageMode = false;
            this.tsButton11.Location = new System.Drawing.Point(12, 390);
            this.tsButton11.Name = "tsButton11";
            this.tsButton11.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton11.Size = new System.Drawing.Size(95, 95);
            this.tsButton11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton11.TabIndex = 19;
            this.tsButton11.TabStop = false;
            // 
            // tsButton10
            // 
            this.tsButton10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton10.BackColor = System.Drawing.Color.Silver;
            this.tsButton10.BorderColor = System.Drawing.Color.White;
            this.tsButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton10.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton10.ForeColor = System.Drawing.Color.White;
            this.tsButton10.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton10.Icon = null;
            this.tsButton10.Image = null;
            this.tsButton10.ImageMode = false;
            this.tsButton10.Location = new System.Drawing.Point(12, 285);
            this.tsButton10.Name = "tsButton10";
            this.tsButton10.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton10.Size = new System.Drawing.Size(95, 95);
            this.tsButton10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton10.TabIndex = 18;
            this.tsButton10.TabStop = false;
            // 
            // tsButton9
            // 
            this.tsButton9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tsButton9.BorderColor = System.Drawing.Color.White;
            this.tsButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton9.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton9.ForeColor = System.Drawing.Color.White;
            this.tsButton9.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton9.Icon = null;
            this.tsButton9.Image = null;
            this.tsButton9.ImageMode = false;
            this.tsButton9.Location = new System.Drawing.Point(12, 177);
            this.tsButton9.Name = "tsButton9";
            this.tsButton9.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton9.Size = new System.Drawing.Size(95, 95);
            this.tsButton9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton9.TabIndex = 17;
            this.tsButton9.TabStop = false;
            // 
            // tsButton8
            // 
            this.tsButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tsButton8.BorderColor = System.Drawing.Color.White;
            this.tsButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton8.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton8.ForeColor = System.Drawing.Color.White;
            this.tsButton8.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton8.Icon = null;
            this.tsButton8.Image = null;
            this.tsButton8.ImageMode = false;
            this.tsButton8.Location = new System.Drawing.Point(917, 72);
            this.tsButton8.Name = "tsButton8";
            this.tsButton8.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton8.Size = new System.Drawing.Size(95, 95);
            this.tsButton8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton8.TabIndex = 16;
            this.tsButton8.TabStop = false;
            // 
            // tsButton7
            // 
            this.tsButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.tsButton7.BorderColor = System.Drawing.Color.White;
            this.tsButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton7.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton7.ForeColor = System.Drawing.Color.White;
            this.tsButton7.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton7.Icon = null;
            this.tsButton7.Image = null;
            this.tsButton7.ImageMode = false;
            this.tsButton7.Location = new System.Drawing.Point(790, 72);
            this.tsButton7.Name = "tsButton7";
            this.tsButton7.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton7.Size = new System.Drawing.Size(95, 95);
            this.tsButton7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton7.TabIndex = 15;
            this.tsButton7.TabStop = false;
            // 
            // tsButton6
            // 
            this.tsButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tsButton6.BorderColor = System.Drawing.Color.White;
            this.tsButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton6.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton6.ForeColor = System.Drawing.Color.White;
            this.tsButton6.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton6.Icon = null;
            this.tsButton6.Image = null;
            this.tsButton6.ImageMode = false;
            this.tsButton6.Location = new System.Drawing.Point(660, 72);
            this.tsButton6.Name = "tsButton6";
            this.tsButton6.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton6.Size = new System.Drawing.Size(95, 95);
            this.tsButton6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton6.TabIndex = 14;
            this.tsButton6.TabStop = false;
            // 
            // tsButton5
            // 
            this.tsButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsButton5.BorderColor = System.Drawing.Color.White;
            this.tsButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton5.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton5.ForeColor = System.Drawing.Color.White;
            this.tsButton5.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton5.Icon = null;
            this.tsButton5.Image = null;
            this.tsButton5.ImageMode = false;
            this.tsButton5.Location = new System.Drawing.Point(529, 72);
            this.tsButton5.Name = "tsButton5";
            this.tsButton5.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton5.Size = new System.Drawing.Size(95, 95);
            this.tsButton5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton5.TabIndex = 13;
            this.tsButton5.TabStop = false;
            // 
            // tsButton4
            // 
            this.tsButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tsButton4.BorderColor = System.Drawing.Color.White;
            this.tsButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton4.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton4.ForeColor = System.Drawing.Color.White;
            this.tsButton4.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton4.Icon = null;
            this.tsButton4.Image = null;
            this.tsButton4.ImageMode = false;
            this.tsButton4.Location = new System.Drawing.Point(401, 72);
            this.tsButton4.Name = "tsButton4";
            this.tsButton4.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton4.Size = new System.Drawing.Size(95, 95);
            this.tsButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton4.TabIndex = 12;
            this.tsButton4.TabStop = false;
            // 
            // tsButton3
            // 
            this.tsButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tsButton3.BorderColor = System.Drawing.Color.White;
            this.tsButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton3.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton3.ForeColor = System.Drawing.Color.White;
            this.tsButton3.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton3.Icon = null;
            this.tsButton3.Image = null;
            this.tsButton3.ImageMode = false;
            this.tsButton3.Location = new System.Drawing.Point(269, 72);
            this.tsButton3.Name = "tsButton3";
            this.tsButton3.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton3.Size = new System.Drawing.Size(95, 95);
            this.tsButton3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton3.TabIndex = 11;
            this.tsButton3.TabStop = false;
            // 
            // tsButton2
            // 
            this.tsButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tsButton2.BorderColor = System.Drawing.Color.White;
            this.tsButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton2.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton2.ForeColor = System.Drawing.Color.White;
            this.tsButton2.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton2.Icon = null;
            this.tsButton2.Image = null;
            this.tsButton2.ImageMode = false;
            this.tsButton2.Location = new System.Drawing.Point(141, 72);
            this.tsButton2.Name = "tsButton2";
            this.tsButton2.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton2.Size = new System.Drawing.Size(95, 95);
            this.tsButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton2.TabIndex = 10;
            this.tsButton2.TabStop = false;
            // 
            // tsButton1
            // 
            this.tsButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tsButton1.BackColor = System.Drawing.Color.White;
            this.tsButton1.BorderColor = System.Drawing.Color.White;
            this.tsButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tsButton1.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.tsButton1.ForeColor = System.Drawing.Color.White;
            this.tsButton1.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.tsButton1.Icon = null;
            this.tsButton1.Image = null;
            this.tsButton1.ImageMode = false;
            this.tsButton1.Location = new System.Drawing.Point(12, 72);
            this.tsButton1.Name = "tsButton1";
            this.tsButton1.ParentColor = System.Drawing.Color.Transparent;
            this.tsButton1.Size = new System.Drawing.Size(95, 95);
            this.tsButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tsButton1.TabIndex = 9;
            this.tsButton1.TabStop = false;
            // 
            // btnThoat
            // 
            this.btnThoat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThoat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnThoat.BorderColor = System.Drawing.Color.White;
            this.btnThoat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnThoat.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnThoat.ForeColor = System.Drawing.Color.White;
            this.btnThoat.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnThoat.Icon = null;
            this.btnThoat.Image = null;
            this.btnThoat.ImageMode = false;
            this.btnThoat.Location = new System.Drawing.Point(790, 709);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.ParentColor = System.Drawing.Color.Transparent;
            this.btnThoat.Size = new System.Drawing.Size(222, 59);
            this.btnThoat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnThoat.TabIndex = 8;
            this.btnThoat.TabStop = false;
            this.btnThoat.Text = "THOÁT";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // lblTieuDe
            // 
            this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(135)))), ((int)(((byte)(162)))));
            this.lblTieuDe.BorderColor = System.Drawing.Color.White;
            this.lblTieuDe.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDe.ForeColor = System.Drawing.Color.White;
            this.lblTieuDe.Location = new System.Drawing.Point(6, 7);
            this.lblTieuDe.Name = "lblTieuDe";
            this.lblTieuDe.ParentColor = System.Drawing.Color.Transparent;
            this.lblTieuDe.Round = true;
            this.lblTieuDe.Size = new System.Drawing.Size(1012, 50);
            this.lblTieuDe.TabIndex = 5;
            this.lblTieuDe.Text = "CHỌN MÀU";
            this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ColorChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
            this.ClientSize = new System.Drawing.Size(1024, 780);
            this.Controls.Add(this.tsButton42);
            this.Controls.Add(this.tsButton43);
            this.Controls.Add(this.tsButton44);
            this.Controls.Add(this.tsButton45);
            this.Controls.Add(this.tsButton46);
            this.Controls.Add(this.tsButton47);
            this.Controls.Add(this.tsButton48);
            this.Controls.Add(this.tsButton35);
            this.Controls.Add(this.tsButton36);
            this.Controls.Add(this.tsButton37);
            this.Controls.Add(this.tsButton38);
            this.Controls.Add(this.tsButton39);
            this.Controls.Add(this.tsButton40);
            this.Controls.Add(this.tsButton41);
            this.Controls.Add(this.tsButton28);
            this.Controls.Add(this.tsButton29);
            this.Controls.Add(this.tsButton30);
            this.Controls.Add(this.tsButton31);
            this.Controls.Add(this.tsButton32);
            this.Controls.Add(this.tsButton33);
            this.Controls.Add(this.tsButton34);
            this.Controls.Add(this.tsButton21);
            this.Controls.Add(this.tsButton22);
            this.Controls.Add(this.tsButton23);
            this.Controls.Add(this.tsButton24);
            this.Controls.Add(this.tsButton25);
            this.Controls.Add(this.tsButton26);
            this.Controls.Add(this.tsButton27);
            this.Controls.Add(this.tsButton14);
            this.Controls.Add(this.tsButton15);
            this.Controls.Add(this.tsButton16);
            this.Controls.Add(this.tsButton17);
            this.Controls.Add(this.tsButton18);
            this.Controls.Add(this.tsButton19);
            this.Controls.Add(this.tsButton20);
            this.Controls.Add(this.tsButton13);
            this.Controls.Add(this.tsButton12);
            this.Controls.Add(this.tsButton11);
            this.Controls.Add(this.tsButton10);
            this.Controls.Add(this.tsButton9);
            this.Controls.Add(this.tsButton8);
            this.Controls.Add(this.tsButton7);
            this.Controls.Add(this.tsButton6);
            this.Controls.Add(this.tsButton5);
            this.Controls.Add(this.tsButton4);
            this.Controls.Add(this.tsButton3);
            this.Controls.Add(this.tsButton2);
            this.Controls.Add(this.tsButton1);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.lblTieuDe);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ColorChooser";
            this.Text = "ColorChooser";
            this.ResumeLayout(false);

        }
    }

}
