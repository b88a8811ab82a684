/*
 * Lets a user edit their quick notes one at a time in a rich-text box, storing each note's RTF as
 * ASCII bytes in the SQUICKNOTE table. CountRecord reads how many notes the current user has and
 * loads the newest one. LoadToView fetches the note at a zero-based position in TIMECREATED order,
 * or inserts an empty row when no note exists there. While LoadToView fills the editor it raises
 * _IsLoad, so txtNote_TextChanged, which writes the whole RTF back on every edit, skips that save.
 * Toolbar buttons, Ctrl shortcuts and a context menu change the formatting of the current
 * selection, and the handlers share _Id, _IndexRecord and _RecordCount.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using ElleTix.Sys;
using ElleTix.Db;
using DbMapping;

namespace QuickNotes
{
    internal class QuickNoteForm : ElleTix.Sys.No1Form
    {
        //Private biến số toàn cục.
        private object _Id;
        /// <summary>
        /// True only while LoadToView writes into txtNote, so programmatic text changes are not
        /// saved back.
        /// </summary>
        private bool _IsLoad = false;
        /// <summary>
        /// Zero-based position of the shown note among the user's notes ordered by TIMECREATED.
        /// </summary>
        private int _IndexRecord = 0;
        /// <summary>
        /// Note count kept in memory. CountRecord sets it, LoadToView increments it when it inserts
        /// a row, and delete decrements it.
        /// </summary>
        private int _RecordCount = 0;
        /// <summary>
        /// Last KeyDown arguments, kept so KeyPress can tell which key produced a character.
        /// </summary>
        private KeyEventArgs _e;

        #region Event chính của Form QuickNote

        /// <summary>
        /// Saves on every edit by rewriting NOTEDATA for _Id. The ASCII encoding here must match
        /// the decoding in LoadToView.
        /// </summary>
        private void txtNote_TextChanged(object sender, EventArgs e)
        {
            string _SQL;
            byte[] _Content;

            // Skipped during LoadToView, otherwise loading a note would immediately write it back.
            if (!_IsLoad)
            {
                _SQL = this.txtNote.Rtf;
                _Content = System.Text.Encoding.ASCII.GetBytes(_SQL);
                DbMapping.SQUICKNOTERow _r = new SQUICKNOTERow((string)_Id);
                _r.NOTEDATA = _Content;
                _r.Update();
            }
        }

        /// <summary>
        /// Reflects the selection's formatting on the toolbar. SelectionFont is null when the
        /// selection mixes fonts, so the exception is swallowed and any controls not yet set keep
        /// their previous state.
        /// </summary>
        private void txtNote_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                this.tsbFont.Text = this.txtNote.SelectionFont.Name;
                this.tsbItalic.Checked = this.txtNote.SelectionFont.Italic;
                this.tsbUnderline.Checked = this.txtNote.SelectionFont.Underline;
                this.tsbBold.Checked = this.txtNote.SelectionFont.Bold;
                this.tsbStrickOut.Checked = this.txtNote.SelectionFont.Strikeout;
                this.tsbSize.Text = this.txtNote.SelectionFont.Size.ToString();
                this.tsbBullet.Checked = this.txtNote.SelectionBullet;
                this.tsbRightAlign.Checked = this.txtNote.SelectionAlignment == HorizontalAlignment.Right;
                this.tsbCenterAlign.Checked = this.txtNote.SelectionAlignment == HorizontalAlignment.Center;
                this.tsbLeftAlign.Checked = this.txtNote.SelectionAlignment == HorizontalAlignment.Left;
            }
            catch { }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            string _SQL;

            // Refuses to delete when the count is one or less, so the user always keeps at least
            // one note.
            if (_RecordCount <= 1)
                return;

            if (Msg.ShowYesNo("Bạn có chắc muốn xóa ghi chú không?") != System.Windows.Forms.DialogResult.Yes)
                return;

            _SQL = "DELETE FROM SQUICKNOTE WHERE ID = '" + QuoteSql(_Id) + "'";
            Config.Db.ExecSql(_SQL);
            _RecordCount--;

            // After the decrement, an index equal to the count means the last note was deleted, so
            // the previous one is shown. Otherwise the next note has shifted into the same index.
            // Example: 3 notes showing index 2 gives count 2, so index 1 loads; showing index 0
            // loads the former index 1.
            if (_IndexRecord == _RecordCount)
                this.LoadToView(_IndexRecord - 1);
            else
                this.LoadToView(_IndexRecord);
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click fires. Checked ORs Bold into the style;
        /// unchecked XORs it out, e.g. Bold|Italic becomes Italic. The Ctrl+B path flips Checked
        /// itself to match this order.
        /// </summary>
        private void tsbBold_Click(object sender, EventArgs e)
        {
            // Chữ đậm
            try
            {
                System.Drawing.FontStyle _Style = this.tsbBold.Checked ? this.txtNote.SelectionFont.Style | System.Drawing.FontStyle.Bold : this.txtNote.SelectionFont.Style ^ System.Drawing.FontStyle.Bold;
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont, _Style);
            }
            catch { }
        }

        private void tsbItalic_Click(object sender, EventArgs e)
        {
            // Chữ Nghiêng
            try
            {
                System.Drawing.FontStyle _Style = this.tsbItalic.Checked ? this.txtNote.SelectionFont.Style | System.Drawing.FontStyle.Italic : this.txtNote.SelectionFont.Style ^ System.Drawing.FontStyle.Italic;
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont, _Style);
            }
            catch { }

        }

        private void tsbUnderline_Click(object sender, EventArgs e)
        {
            // Chữ Gạch dưới
            try
            {
                System.Drawing.FontStyle _Style = this.tsbUnderline.Checked ? this.txtNote.SelectionFont.Style | System.Drawing.FontStyle.Underline : this.txtNote.SelectionFont.Style ^ System.Drawing.FontStyle.Underline;
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont, _Style);
            }
            catch { }
        }

        private void tsbStrickOut_Click(object sender, EventArgs e)
        {
            // Chữ Gạch ngang
            try
            {
                System.Drawing.FontStyle _Style = this.tsbStrickOut.Checked ? this.txtNote.SelectionFont.Style | System.Drawing.FontStyle.Strikeout : this.txtNote.SelectionFont.Style ^ System.Drawing.FontStyle.Strikeout;
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont, _Style);
            }
            catch { }
        }

        private void tsbBullet_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.SelectionBullet = this.tsbBullet.Checked;
            }
            catch { }
        }

        /// <summary>
        /// SelectionIndent is in pixels and grows in steps of 15, capped at 100; e.g. 90 becomes
        /// 100.
        /// </summary>
        private void tsbIncIndent_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.SelectionIndent = Math.Min(this.txtNote.SelectionIndent + 15, 100);
            }
            catch { }
        }

        private void tsbDecIndent_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps down by 15 and never goes below 0.
                this.txtNote.SelectionIndent = Math.Max(this.txtNote.SelectionIndent - 15, 0);
            }
            catch { }
        }

        private void tsbTimeStamp_Click(object sender, EventArgs e)
        {
            //Thêm giờ
            try
            {
                // Uses the database clock rather than the local one, and the current user's NAME.
                // The text replaces any selection with a line such as "[dd/MM/yyyy hh:mm AM] NAME
                // viết: ".
                DbMapping.SUSERRow _User = new SUSERRow(ElleTix.Db.DbConfig.UserID);
                this.txtNote.SelectedText = "[" + Config.Db.DbDateTime.ToString("dd/MM/yyyy hh:mm tt") + "] " + _User.NAME + " viết: " + Environment.NewLine;
            }
            catch { }
        }

        private void tsbLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns strikeout on first so the inserted run of spaces takes that format and
                // draws as a horizontal line.
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont, this.txtNote.SelectionFont.Style | FontStyle.Strikeout);
                this.txtNote.SelectedText = "                                                                                                                                                                                                        " + Environment.NewLine;
            }
            catch { }

        }

        private void tsbLeftAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.SelectionAlignment = HorizontalAlignment.Left;
            }
            catch { }

        }

        private void tsbCenterAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.SelectionAlignment = HorizontalAlignment.Center;
            }
            catch { }
        }

        private void tsbRightAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtNote.SelectionAlignment = HorizontalAlignment.Right;
            }
            catch { }
        }

        private void tsbNextNote_Click(object sender, EventArgs e)
        {
            // Moves forward unless the last note is shown and is blank. From a non-blank last
            // note, index + 1 is past the end, so LoadToView inserts a new empty note, and blank
            // notes do not pile up.
            if (_IndexRecord != _RecordCount - 1 || this.txtNote.Text.Trim().Length != 0)
                this.LoadToView(_IndexRecord + 1);
        }

        private void tsbBackNote_Click(object sender, EventArgs e)
        {
            if (_IndexRecord != 0)
                this.LoadToView(_IndexRecord - 1);
        }

        #endregion

        #region Các hàm xử lý dữ liệu
        /// <summary>
        /// Hàm gán giá trị ghi chú vào form
        /// </summary>
        /// <param name="_Index"></param>
        private void LoadToView(int _Index)
        {
            byte[] _ll;
            string _SQL;
            DataRow dr = null;

            // Raised before any change to txtNote, and cleared only at the very end.
            _IsLoad = true;

            // A negative index, e.g. -1 from CountRecord when there are no notes, is clamped to 0.
            // No query runs, so dr stays null and a first note is inserted.
            if (_Index < 0)
            {
                _Index = 0;
            }
            else if (Config.DbAccess.IsSqlServer)
            {
                // Checks the count first because the TOP query would otherwise return the last row
                // for an index past the end. The inner query takes the oldest _Index + 1 notes and
                // the outer one keeps the newest of them; e.g. _Index 2 gives TOP 3, which yields
                // the third note.
                if (Config.DbAccess.GetFirstFieldInt("SELECT COUNT(*) FROM SQUICKNOTE WHERE USERCREATEDID = '" + QuoteSql(ElleTix.Db.DbConfig.UserID) + "'") > _Index)
                {
                    _SQL = "SELECT TOP 1 * FROM (SELECT TOP " + (_Index + 1) + " ID, NOTEDATA, TIMECREATED FROM SQUICKNOTE WHERE USERCREATEDID = '" + QuoteSql(ElleTix.Db.DbConfig.UserID) + "' ORDER BY TIMECREATED ASC) A ORDER BY TIMECREATED DESC";
                    dr = Config.Db.GetFirstRow(_SQL);
                }
            }
            else
            {
                // FIRST/SKIP skips _Index rows. When past the end it returns no row and falls into
                // the insert branch.
                _SQL = "SELECT FIRST 1 SKIP " + _Index + " ID, NOTEDATA FROM SQUICKNOTE WHERE USERCREATEDID = '" + QuoteSql(ElleTix.Db.DbConfig.UserID) + "' ORDER BY TIMECREATED";
                dr = Config.Db.GetFirstRow(_SQL);
            }

            if (dr != null)
            {
                // A null NOTEDATA still sets the note's ID, so later edits update this row.
                if (dr["NOTEDATA"] == DBNull.Value)
                {
                    _Id = dr["ID"].ToString();
                    this.txtNote.Text = "";
                }
                else
                {
                    _Id = dr["ID"].ToString();
                    _ll = (byte[])dr["NOTEDATA"];
                    this.txtNote.Rtf = System.Text.Encoding.ASCII.GetString(_ll);
                }
            }
            else
            {
                // No note exists at this position, so a new row is created. SQL Server gets an
                // empty byte array and other databases get null. Its ID is read after Update.
                DbMapping.SQUICKNOTERow _r = new SQUICKNOTERow();
                if (Config.DbAccess.IsSqlServer)
                    _r.NOTEDATA = new byte[0];
                else
                    _r.NOTEDATA = null;
                _r.Update();
                _Id = _r.ID;
                this.txtNote.Text = "";
                _RecordCount++;
            }

            this._IndexRecord = _Index;
            // Shows a one-based position, e.g. index 0 of 3 gives "1/3". Back is enabled only from
            // the second note onward.
            this.tslNoteNum.Text = (_IndexRecord + 1) + "/" + _RecordCount;
            this.tsbBackNote.Enabled = _Index >= 1;
            _IsLoad = false;
        }

        /// <summary>
        /// Hàm tính số lượng bản ghi
        /// </summary>
        private void CountRecord()
        {
            string _SQL;

            _SQL = "SELECT COUNT(*) FROM  SQUICKNOTE WHERE USERCREATEDID = '" + QuoteSql(ElleTix.Db.DbConfig.UserID) + "'";

            // Sets the count, then shows the newest note at index count - 1.
            this._RecordCount = (int)Config.Db.GetFirstField(_SQL);

            this.LoadToView(_RecordCount - 1);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; e.g. O'Neil
        /// becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string QuoteSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Hàm thao tác với keyboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Fn_KeyViewEvents(object sender, KeyEventArgs e)
        {
            _e = e;

            // Handles only plain Ctrl combinations. Toggle keys flip Checked before calling the
            // click handler, mirroring CheckOnClick, and pass null args, which the handlers
            // ignore.
            if (e.Control && !e.Shift && !e.Alt)
                switch (e.KeyCode)
                {
                    case Keys.B: //Ctrl + B
                        this.tsbBold.Checked = !this.tsbBold.Checked;
                        this.tsbBold_Click(sender, null);
                        break;
                    case Keys.E: //Ctrl + E
                        this.tsbCenterAlign_Click(sender, null);
                        break;
                    case Keys.I: //Ctrl + I
                        this.tsbItalic.Checked = !this.tsbItalic.Checked;
                        this.tsbItalic_Click(sender, null);
                        break;
                    case Keys.L: //Ctrl + L
                        this.tsbLeftAlign_Click(sender, null);
                        break;
                    case Keys.R: //Ctrl + R
                        this.tsbRightAlign_Click(sender, null);
                        break;
                    case Keys.U: //Ctrl + U
                        this.tsbUnderline.Checked = !this.tsbUnderline.Checked;
                        this.tsbUnderline_Click(sender, null);
                        break;
                }

            // Escape closes the form whatever modifiers are held.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Cập nhật trạng thái menu chuột phải
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cut needs both an editable box and a non-empty selection. Copy needs only a
            // selection.
            cutToolStripMenuItem.Enabled = !txtNote.ReadOnly && txtNote.SelectionLength > 0;
            undoToolStripMenuItem.Enabled = this.txtNote.CanUndo;
            pasteToolStripMenuItem.Enabled = !txtNote.ReadOnly;
            copyToolStripMenuItem.Enabled = txtNote.SelectionLength > 0;
            deleteAllToolStripMenuItem.Enabled = !txtNote.ReadOnly;
            undoToolStripMenuItem.Enabled = !txtNote.ReadOnly;
        }

        #endregion

        private void txtNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' && _e.KeyCode == Keys.I)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Typing in the font box goes through the same handler, which applies a font only when an
        /// item is selected.
        /// </summary>
        private void tsbFont_TextChanged(object sender, EventArgs e)
        {
            this.tsbFont_SelectedIndexChanged(sender, e);
        }

        private void tsbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tsbFont.SelectedIndex < 0)
                    return;
                this.txtNote.SelectionFont = new Font(this.tsbFont.Text, this.txtNote.SelectionFont.Size, this.txtNote.SelectionFont.Style);
            }
            catch { }
        }

        /// <summary>
        /// Unparsable or zero size text throws, and the exception is swallowed, so the font stays
        /// unchanged. For example, "8.5" gives an 8.5-point font that keeps the family and style.
        /// </summary>
        private void tsbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                float _Size = float.Parse(this.tsbSize.Text.Trim());
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont.FontFamily.Name, _Size, this.txtNote.SelectionFont.Style);
            }
            catch { }
        }

        private void tsbSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float _Size = float.Parse(this.tsbSize.Text.Trim());
                this.txtNote.SelectionFont = new Font(this.txtNote.SelectionFont.FontFamily.Name, _Size, this.txtNote.SelectionFont.Style);
            }
            catch { }

        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.Paste();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.SelectAll();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.txtNote.Undo();
        }

        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clear fires TextChanged, so the emptied note is saved at once.
            this.txtNote.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the context menu.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a caption panel, the toolbar, and txtNote filling the rest. It wires
        /// every handler, including txtNote KeyDown to Fn_KeyViewEvents. Back starts disabled and
        /// the counter starts at "0/0" until a note loads.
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
            this.txtNote = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.tsbRemove.Image = ElleTix.Sys.Properties.Resources.RemoveNote;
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
            this.tsbBackNote.Image = ElleTix.Sys.Properties.Resources.BackNote;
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
            this.tsbNextNote.Image = ElleTix.Sys.Properties.Resources.NextNote;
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
            // txtNote
            // 
            this.txtNote.AcceptsTab = true;
            this.txtNote.ContextMenuStrip = this.contextMenuStrip1;
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.HideSelection = false;
            this.txtNote.Location = new System.Drawing.Point(0, 64);
            this.txtNote.Name = "rtxNote";
            this.txtNote.Size = new System.Drawing.Size(649, 421);
            this.txtNote.TabIndex = 4;
            this.txtNote.Text = "";
            this.txtNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Fn_KeyViewEvents);
            this.txtNote.SelectionChanged += new System.EventHandler(this.txtNote_SelectionChanged);
            this.txtNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNote_KeyPress);
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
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
            this.deleteAllToolStripMenuItem,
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
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "xóaTấtCảToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.deleteAllToolStripMenuItem.Text = "Xóa tất cả";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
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
            this.Controls.Add(this.txtNote);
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

        /// <summary>
        /// Container the context menu registers with, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Rich-text editor holding the current note.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox txtNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    }
}
