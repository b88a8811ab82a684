using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Sys;

namespace QuickNoteApp
{
    internal partial class QuickNoteForm : No1Form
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickNoteForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.toolEdit = new System.Windows.Forms.ToolStrip();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBackNote = new System.Windows.Forms.ToolStripButton();
            this.tslNoteNum = new System.Windows.Forms.ToolStripLabel();
            this.tsbNextNote = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFont = new System.Windows.Forms.ToolStripComboBox();
            this.tsbSize = new System.Windows.Forms.ToolStripComboBox();
            this.tsbBold = new System.Windows.Forms.ToolStripButton();
            this.tsbItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbUnderline = new System.Windows.Forms.ToolStripButton();
            this.tsbStrickOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLeftAlign = new System.Windows.Forms.ToolStripButton();
            this.tsbCenterAlign = new System.Windows.Forms.ToolStripButton();
            this.tsbRightAlign = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBullet = new System.Windows.Forms.ToolStripButton();
            this.tsbIncIndent = new System.Windows.Forms.ToolStripButton();
            this.tsbDecIndent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTimeStamp = new System.Windows.Forms.ToolStripButton();
            this.tsbLine = new System.Windows.Forms.ToolStripButton();
            this.rtxNote = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolEdit.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblCaption);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 39);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(46, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(90, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "Ghi chú nhanh";
            // 
            // toolEdit
            // 
            this.toolEdit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRemove,
            this.toolStripSeparator2,
            this.tsbBackNote,
            this.tslNoteNum,
            this.tsbNextNote,
            this.toolStripSeparator1,
            this.tsbFont,
            this.tsbSize,
            this.tsbBold,
            this.tsbItalic,
            this.tsbUnderline,
            this.tsbStrickOut,
            this.toolStripSeparator3,
            this.tsbLeftAlign,
            this.tsbCenterAlign,
            this.tsbRightAlign,
            this.toolStripSeparator4,
            this.tsbBullet,
            this.tsbIncIndent,
            this.tsbDecIndent,
            this.toolStripSeparator5,
            this.tsbTimeStamp,
            this.tsbLine});
            this.toolEdit.Location = new System.Drawing.Point(0, 39);
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(649, 25);
            this.toolEdit.TabIndex = 3;
            this.toolEdit.Text = "toolStrip1";
            // 
            // tsbRemove
            // 
            this.tsbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRemove.Image = ((System.Drawing.Image)(ElleTix.Sys.Properties.Resources.Delete));
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(23, 22);
            this.tsbRemove.Text = "Xóa ghi chú";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBackNote
            // 
            this.tsbBackNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBackNote.Enabled = false;
            this.tsbBackNote.Image = ((System.Drawing.Image)(ElleTix.Sys.Properties.Resources.BackNote));
            this.tsbBackNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBackNote.Name = "tsbBackNote";
            this.tsbBackNote.Size = new System.Drawing.Size(23, 22);
            this.tsbBackNote.Text = "Ghi chú phía trước";
            this.tsbBackNote.Click += new System.EventHandler(this.tsbBackNote_Click);
            // 
            // tslNoteNum
            // 
            this.tslNoteNum.Name = "tslNoteNum";
            this.tslNoteNum.Size = new System.Drawing.Size(24, 22);
            this.tslNoteNum.Text = "0/0";
            // 
            // tsbNextNote
            // 
            this.tsbNextNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextNote.Image = ((System.Drawing.Image)(ElleTix.Sys.Properties.Resources.xPP9g37FnD()));
            this.tsbNextNote.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextNote.Name = "tsbNextNote";
            this.tsbNextNote.Size = new System.Drawing.Size(23, 22);
            this.tsbNextNote.Text = "Ghi chú kế tiếp hoặc thêm mới nếu chưa có";
            this.tsbNextNote.Click += new System.EventHandler(this.tsbNextNote_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFont
            // 
            this.tsbFont.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tsbFont.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tsbFont.Name = "tsbFont";
            this.tsbFont.Size = new System.Drawing.Size(121, 25);
            this.tsbFont.SelectedIndexChanged += new System.EventHandler(this.tsbFont_SelectedIndexChanged);
            this.tsbFont.TextChanged += new System.EventHandler(this.tsbFont_TextChanged);
            // 
            // tsbSize
            // 
            this.tsbSize.AutoSize = false;
            this.tsbSize.Items.AddRange(new object[] {
            "8",
            "8.5",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.tsbSize.Name = "tsbSize";
            this.tsbSize.Size = new System.Drawing.Size(50, 23);
            this.tsbSize.SelectedIndexChanged += new System.EventHandler(this.tsbSize_SelectedIndexChanged);
            this.tsbSize.TextChanged += new System.EventHandler(this.tsbSize_TextChanged);
            // 
            // tsbBold
            // 
            this.tsbBold.CheckOnClick = true;
            this.tsbBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbBold.Image")));
            this.tsbBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBold.Name = "tsbBold";
            this.tsbBold.Size = new System.Drawing.Size(23, 22);
            this.tsbBold.Text = "Đậm";
            this.tsbBold.ToolTipText = "Đậm (Ctrl + B)";
            this.tsbBold.Click += new System.EventHandler(this.tsbBold_Click);
            // 
            // tsbItalic
            // 
            this.tsbItalic.CheckOnClick = true;
            this.tsbItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbItalic.Image = ((System.Drawing.Image)(resources.GetObject("tsbItalic.Image")));
            this.tsbItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbItalic.Name = "tsbItalic";
            this.tsbItalic.Size = new System.Drawing.Size(23, 22);
            this.tsbItalic.Text = "Nghiêng";
            this.tsbItalic.ToolTipText = "Nghiêng (Ctrl + I)";
            this.tsbItalic.Click += new System.EventHandler(this.tsbItalic_Click);
            // 
            // tsbUnderline
            // 
            this.tsbUnderline.CheckOnClick = true;
            this.tsbUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnderline.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnderline.Image")));
            this.tsbUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnderline.Name = "tsbUnderline";
            this.tsbUnderline.Size = new System.Drawing.Size(23, 22);
            this.tsbUnderline.Text = "Gạch dưới";
            this.tsbUnderline.ToolTipText = "Ghạch dưới (Ctrl + U)";
            this.tsbUnderline.Click += new System.EventHandler(this.tsbUnderline_Click);
            // 
            // tsbStrickOut
            // 
            this.tsbStrickOut.CheckOnClick = true;
            this.tsbStrickOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStrickOut.Image = ((System.Drawing.Image)(resources.GetObject("tsbStrickOut.Image")));
            this.tsbStrickOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStrickOut.Name = "tsbStrickOut";
            this.tsbStrickOut.Size = new System.Drawing.Size(23, 22);
            this.tsbStrickOut.Text = "Gạch ngang";
            this.tsbStrickOut.Click += new System.EventHandler(this.tsbStrickOut_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbLeftAlign
            // 
            this.tsbLeftAlign.CheckOnClick = true;
            this.tsbLeftAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLeftAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsbLeftAlign.Image")));
            this.tsbLeftAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeftAlign.Name = "tsbLeftAlign";
            this.tsbLeftAlign.Size = new System.Drawing.Size(23, 22);
            this.tsbLeftAlign.Text = "Căn trái";
            this.tsbLeftAlign.Click += new System.EventHandler(this.tsbLeftAlign_Click);
            // 
            // tsbCenterAlign
            // 
            this.tsbCenterAlign.CheckOnClick = true;
            this.tsbCenterAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCenterAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsbCenterAlign.Image")));
            this.tsbCenterAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCenterAlign.Name = "tsbCenterAlign";
            this.tsbCenterAlign.Size = new System.Drawing.Size(23, 22);
            this.tsbCenterAlign.Text = "Căn giữa";
            this.tsbCenterAlign.Click += new System.EventHandler(this.tsbCenterAlign_Click);
            // 
            // tsbRightAlign
            // 
            this.tsbRightAlign.CheckOnClick = true;
            this.tsbRightAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRightAlign.Image = ((System.Drawing.Image)(resources.GetObject("tsbRightAlign.Image")));
            this.tsbRightAlign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRightAlign.Name = "tsbRightAlign";
            this.tsbRightAlign.Size = new System.Drawing.Size(23, 22);
            this.tsbRightAlign.Text = "Căn phải";
            this.tsbRightAlign.Click += new System.EventHandler(this.tsbRightAlign_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBullet
            // 
            this.tsbBullet.CheckOnClick = true;
            this.tsbBullet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBullet.Image = ((System.Drawing.Image)(resources.GetObject("tsbBullet.Image")));
            this.tsbBullet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBullet.Name = "tsbBullet";
            this.tsbBullet.Size = new System.Drawing.Size(23, 22);
            this.tsbBullet.Text = "Bullet";
            this.tsbBullet.Click += new System.EventHandler(this.tsbBullet_Click);
            // 
            // tsbIncIndent
            // 
            this.tsbIncIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIncIndent.Image = ((System.Drawing.Image)(resources.GetObject("tsbIncIndent.Image")));
            this.tsbIncIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIncIndent.Name = "tsbIncIndent";
            this.tsbIncIndent.Size = new System.Drawing.Size(23, 22);
            this.tsbIncIndent.Text = "Tăng lùi đầu dòng";
            this.tsbIncIndent.Click += new System.EventHandler(this.tsbIncIndent_Click);
            // 
            // tsbDecIndent
            // 
            this.tsbDecIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDecIndent.Image = ((System.Drawing.Image)(resources.GetObject("tsbDecIndent.Image")));
            this.tsbDecIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDecIndent.Name = "tsbDecIndent";
            this.tsbDecIndent.Size = new System.Drawing.Size(23, 22);
            this.tsbDecIndent.Text = "Giảm lùi đầu dòng";
            this.tsbDecIndent.Click += new System.EventHandler(this.tsbDecIndent_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbTimeStamp
            // 
            this.tsbTimeStamp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTimeStamp.Image = ((System.Drawing.Image)(resources.GetObject("tsbTimeStamp.Image")));
            this.tsbTimeStamp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTimeStamp.Name = "tsbTimeStamp";
            this.tsbTimeStamp.Size = new System.Drawing.Size(23, 22);
            this.tsbTimeStamp.Text = "Chèn thời gian";
            this.tsbTimeStamp.Click += new System.EventHandler(this.tsbTimeStamp_Click);
            // 
            // tsbLine
            // 
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbLine.Image")));
            this.tsbLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.Size = new System.Drawing.Size(23, 22);
            this.tsbLine.Text = "Chèn gạch ngang";
            this.tsbLine.Click += new System.EventHandler(this.tsbLine_Click);
            // 
            // rtxNote
            // 
            this.rtxNote.AcceptsTab = true;
            this.rtxNote.ContextMenuStrip = this.contextMenuStrip1;
            this.rtxNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxNote.HideSelection = false;
            this.rtxNote.Location = new System.Drawing.Point(0, 64);
            this.rtxNote.Name = "rtxNote";
            this.rtxNote.Size = new System.Drawing.Size(649, 421);
            this.rtxNote.TabIndex = 4;
            this.rtxNote.Text = "";
            this.rtxNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtxNote_KeyDown);
            this.rtxNote.SelectionChanged += new System.EventHandler(this.rtxNote_SelectionChanged);
            this.rtxNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxNote_KeyPress);
            this.rtxNote.TextChanged += new System.EventHandler(this.rtxNote_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripSeparator6,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.toolStripSeparator7,
            this.selectAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 148);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(126, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cắtToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.cutToolStripMenuItem.Text = "Cắt";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "saoChépToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.copyToolStripMenuItem.Text = "Sao chép";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "dánToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.pasteToolStripMenuItem.Text = "Dán";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "xóaTấtCảToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.clearAllToolStripMenuItem.Text = "Xóa tất cả";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(126, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "chọnTấtCảToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.selectAllToolStripMenuItem.Text = "Chọn tất cả";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // QuickNoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 485);
            this.Controls.Add(this.rtxNote);
            this.Controls.Add(this.toolEdit);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuickNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ghi chú nhanh";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolEdit.ResumeLayout(false);
            this.toolEdit.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ToolStrip toolEdit;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbBackNote;
        private System.Windows.Forms.ToolStripLabel tslNoteNum;
        private System.Windows.Forms.ToolStripButton tsbNextNote;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tsbFont;
        private System.Windows.Forms.ToolStripComboBox tsbSize;
        private System.Windows.Forms.ToolStripButton tsbBold;
        private System.Windows.Forms.ToolStripButton tsbItalic;
        private System.Windows.Forms.ToolStripButton tsbUnderline;
        private System.Windows.Forms.ToolStripButton tsbStrickOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbLeftAlign;
        private System.Windows.Forms.ToolStripButton tsbCenterAlign;
        private System.Windows.Forms.ToolStripButton tsbRightAlign;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbBullet;
        private System.Windows.Forms.ToolStripButton tsbIncIndent;
        private System.Windows.Forms.ToolStripButton tsbDecIndent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbTimeStamp;
        private System.Windows.Forms.ToolStripButton tsbLine;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox rtxNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    }
}
