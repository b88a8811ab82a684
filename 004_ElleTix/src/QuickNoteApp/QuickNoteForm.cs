/*
 * A rich-text quick-note window that keeps one user's notes in the SQUICKNOTE table and pages
 * through them in TIMECREATED order. LoadNote is the single path that reads a note by its
 * zero-based position, or creates an empty one when that position holds none, and it updates
 * currentIndex, noteCount and the page label together. Every text change writes the whole RTF back
 * to the current row, except while LoadNote sets the content under the isLoading flag. Toolbar
 * buttons, shortcut keys and the context menu all act on the current selection of rtxNote, and
 * SelectionChanged mirrors that selection's formatting back onto the toolbar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;

namespace QuickNoteApp
{
    internal partial class QuickNoteForm : No1Form
    {
        /// <summary>
        /// Key of the note on screen; it holds a string, and the save and delete code casts it back
        /// to one.
        /// </summary>
        private object noteId;
        /// <summary>
        /// Set only for the duration of LoadNote, so that assigning Rtf or Text there does not save
        /// the note back as if the user had edited it.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Zero-based position of the shown note among the user's notes ordered by TIMECREATED; the
        /// label shows it plus one.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Kept in step by hand: decremented on delete and incremented when LoadNote creates a
        /// note, rather than recounted each time.
        /// </summary>
        private int noteCount;
        private KeyEventArgs lastKeyEventArgs;
        #region Start / End

        /// <summary>Opens on the user's last note (a new one when there is none).</summary>
        public QuickNoteForm()
        {
            InitializeComponent();
            // The font list is filled before the first note loads, so the font box has items when
            // the first SelectionChanged sets its text.
            foreach (FontFamily family in FontFamily.Families)
                tsbFont.Items.Add(family.Name);
            LoadLastNote();
        }

        private void rtxNote_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // When the selection's formatting cannot be read as one font, the exception is
                // swallowed and the toolbar keeps its previous state.
                tsbFont.Text = this.rtxNote.SelectionFont.Name;

                tsbLeftAlign.Checked = this.rtxNote.SelectionAlignment == HorizontalAlignment.Left;
                tsbCenterAlign.Checked = this.rtxNote.SelectionAlignment == HorizontalAlignment.Center;
                tsbRightAlign.Checked = this.rtxNote.SelectionAlignment == HorizontalAlignment.Right;

                tsbSize.Text = this.rtxNote.SelectionFont.Size.ToString();
                tsbBold.Checked = this.rtxNote.SelectionFont.Bold;
                tsbItalic.Checked = this.rtxNote.SelectionFont.Italic;
                tsbUnderline.Checked = this.rtxNote.SelectionFont.Underline;
                tsbStrickOut.Checked = this.rtxNote.SelectionFont.Strikeout;
                tsbBullet.Checked = this.rtxNote.SelectionBullet;
            }
            catch { }
        }

        private void rtxNote_TextChanged(object sender, EventArgs e)
        {
            if (this.isLoading)
                return;

            // The full RTF is stored as ASCII bytes, and LoadNote decodes it with the same
            // encoding.
            string rtf = this.rtxNote.Rtf;
            byte[] data = Encoding.ASCII.GetBytes(rtf);

            SQUICKNOTERow row = new SQUICKNOTERow((string)this.noteId);
            row.NOTEDATA = data;
            row.Update();
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            // The last remaining note is never deleted, so LoadNote always has a note to show
            // afterwards.
            if (this.noteCount <= 1)
                return;

            if (Msg.ShowYesNo("Bạn có chắc muốn xóa ghi chú không?") != DialogResult.Yes)
                return;

            string sql = $"DELETE FROM SQUICKNOTE WHERE ID = '{EscapeSql((string)this.noteId)}'";
            Config.Db.ExecSql(sql);

            this.noteCount--;

            // With 3 notes and index 2 shown, noteCount drops to 2 and index 1 loads; from index
            // 0, index 0 reloads and now shows the note that followed the deleted one.
            if (this.currentIndex == this.noteCount)
                this.LoadNote(this.currentIndex - 1);
            else
                this.LoadNote(this.currentIndex);
        }
        #endregion

        #region Toolbar
        private void tsbBold_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already flipped Checked before Click runs, so Checked is the
                // new state: OR adds bold, and XOR drops the flag when the selection has it.
                // Italic, underline and strikeout below follow the same pattern.
                FontStyle newstyle = this.tsbBold.Checked ?
                    this.rtxNote.SelectionFont.Style | FontStyle.Bold :
                    this.rtxNote.SelectionFont.Style ^ FontStyle.Bold;

                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont, newstyle);
            }
            catch { }
        }

        private void tsbItalic_Click(object sender, EventArgs e)
        {
            try
            {
                FontStyle newstyle = this.tsbItalic.Checked ?
                    this.rtxNote.SelectionFont.Style | FontStyle.Italic :
                    this.rtxNote.SelectionFont.Style ^ FontStyle.Italic;

                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont, newstyle);
            }
            catch { }
        }

        private void tsbUnderline_Click(object sender, EventArgs e)
        {
            try
            {
                FontStyle newstyle = this.tsbUnderline.Checked ?
                        this.rtxNote.SelectionFont.Style | FontStyle.Underline :
                        this.rtxNote.SelectionFont.Style ^ FontStyle.Underline;

                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont, newstyle);
            }
            catch { }
        }

        private void tsbStrickOut_Click(object sender, EventArgs e)
        {
            try
            {
                FontStyle newstyle = this.tsbStrickOut.Checked ?
                        this.rtxNote.SelectionFont.Style | FontStyle.Strikeout :
                        this.rtxNote.SelectionFont.Style ^ FontStyle.Strikeout;

                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont, newstyle);
            }
            catch { }
        }

        private void tsbBullet_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtxNote.SelectionBullet = this.tsbBullet.Checked;
            }
            catch { }
        }

        private void tsbDecIndent_Click(object sender, EventArgs e)
        {
            try
            {
                // Indent moves in steps of 15 and never goes below 0.
                this.rtxNote.SelectionIndent = Math.Max(this.rtxNote.SelectionIndent - 15, 0);
            }
            catch { }
        }

        private void tsbIncIndent_Click(object sender, EventArgs e)
        {
            try
            {
                // Capped at 100: from 95 one click gives 100, not 110.
                this.rtxNote.SelectionIndent = Math.Min(this.rtxNote.SelectionIndent + 15, 100);
            }
            catch { }
        }

        private void tsbTimeStamp_Click(object sender, EventArgs e)
        {
            try
            {
                // The time comes from Config.Db.DbDateTime and is written as dd/MM/yyyy with a
                // 12-hour clock and AM/PM designator; the inserted text replaces any selection.
                DbMapping.SUSERRow userrow = new DbMapping.SUSERRow(DbConfig.UserID);
                this.rtxNote.SelectedText = "[" + Config.Db.DbDateTime.ToString("dd/MM/yyyy hh:mm tt") + "] " + userrow.NAME + " viết: " + Environment.NewLine;
            }
            catch { }
        }

        private void tsbLine_Click(object sender, EventArgs e)
        {
            try
            {
                // Draws a horizontal line by striking through a long run of spaces, then ends it
                // with a line break.
                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont, this.rtxNote.SelectionFont.Style | FontStyle.Strikeout);
                this.rtxNote.SelectedText = "                                                                                                                                                                                                        " + Environment.NewLine;
            }
            catch { }
        }

        private void tsbLeftAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtxNote.SelectionAlignment = HorizontalAlignment.Left;
            }
            catch { }
        }

        private void tsbCenterAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtxNote.SelectionAlignment = HorizontalAlignment.Center;
            }
            catch { }
        }

        private void tsbRightAlign_Click(object sender, EventArgs e)
        {
            try
            {
                this.rtxNote.SelectionAlignment = HorizontalAlignment.Right;
            }
            catch { }
        }

        private void LoadLastNote()
        {
            string sql = "SELECT COUNT(*) FROM  SQUICKNOTE WHERE USERCREATEDID = '" + EscapeSql(DbConfig.UserID) + "'";
            // With no notes the count is 0, so LoadNote receives -1, which makes it create the
            // first note.
            this.noteCount = Config.Db.GetFirstFieldInt(sql);

            this.LoadNote(this.noteCount - 1);
        }

        private void tsbNextNote_Click(object sender, EventArgs e)
        {
            // On the last note, moving forward is allowed only when that note has text, so no
            // chain of blank notes builds up; otherwise index noteCount is requested and LoadNote
            // creates a new note there.
            if (this.currentIndex != this.noteCount - 1 || this.rtxNote.Text.Trim().Length != 0)
                this.LoadNote(this.currentIndex + 1);
        }

        private void tsbBackNote_Click(object sender, EventArgs e)
        {
            if (this.currentIndex == 0)
                return;

            this.LoadNote(this.currentIndex - 1);
        }

        private void tsbSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Parse failures, such as text that is empty or half typed, are caught and leave
                // the font unchanged.
                float size = float.Parse(this.tsbSize.Text.Trim());
                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont.FontFamily.Name, size, this.rtxNote.SelectionFont.Style);
            }
            catch { }
        }

        private void tsbSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                float size = float.Parse(this.tsbSize.Text.Trim());
                this.rtxNote.SelectionFont = new Font(this.rtxNote.SelectionFont.FontFamily.Name, size, this.rtxNote.SelectionFont.Style);
            }
            catch { }
        }

        /// <summary>
        /// Typed text goes through the same handler, which applies it only when it matches a list
        /// entry (SelectedIndex not negative).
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

                this.rtxNote.SelectionFont = new Font(this.tsbFont.Text, this.rtxNote.SelectionFont.Size, this.rtxNote.SelectionFont.Style);
            }
            catch { }
        }
        #endregion

        #region Logic

        private void LoadNote(int number)
        {
            this.isLoading = true;

            DataRow row = null;

            // A negative position only arises when there are no notes; it becomes 0 and row stays
            // null, so a new note is created below.
            if (number < 0)
            {
                number = 0;
            }
            else if (!Config.Db.IsSqlServer)
            {
                // The FIRST 1 SKIP n form returns the note at position n directly; when n is past
                // the end, no row comes back and a new note is created.
                string sql = "SELECT FIRST 1 SKIP " + number.ToString()
                    + " ID, NOTEDATA FROM SQUICKNOTE WHERE USERCREATEDID = '" + EscapeSql(DbConfig.UserID)
                    + "' ORDER BY TIMECREATED";

                row = Config.Db.GetFirstRow(sql);
            }
            else
            {
                // The count guard keeps the nested query from returning the last note when the
                // position is past the end.
                int count = Config.Db.GetFirstFieldInt("SELECT COUNT(*) FROM SQUICKNOTE WHERE USERCREATEDID = '" + EscapeSql(DbConfig.UserID) + "'");

                if (count > number)
                {
                    // For position 2 the inner query takes the first three notes in ascending
                    // TIMECREATED order, and the outer descending TOP 1 picks the third of them.
                    string sql = "SELECT TOP 1 * FROM (SELECT TOP " + (number + 1).ToString()
                        + " ID, NOTEDATA, TIMECREATED FROM SQUICKNOTE WHERE USERCREATEDID = '" + EscapeSql(DbConfig.UserID)
                        + "' ORDER BY TIMECREATED ASC) A ORDER BY TIMECREATED DESC";

                    row = Config.Db.GetFirstRow(sql);
                }
            }

            if (row != null)
            {
                // A row whose NOTEDATA is null shows as empty text.
                if (row["NOTEDATA"] != DBNull.Value)
                {
                    this.noteId = row["ID"].ToString();
                    byte[] data = (byte[])row["NOTEDATA"];
                    this.rtxNote.Rtf = System.Text.Encoding.ASCII.GetString(data);
                }
                else
                {
                    this.noteId = row["ID"].ToString();
                    this.rtxNote.Text = "";
                }
            }
            else
            {
                SQUICKNOTERow note = new SQUICKNOTERow();

                // A new note starts with null NOTEDATA on the non-SQL Server path and an empty
                // byte array on SQL Server.
                if (!Config.Db.IsSqlServer)
                    note.NOTEDATA = null;
                else
                    note.NOTEDATA = new byte[0];

                note.Update();

                this.noteId = note.ID;
                this.rtxNote.Text = "";
                this.noteCount++;
            }

            this.currentIndex = number;
            // After the first note is created from nothing, position 0 with count 1 shows as
            // "1/1".
            this.tslNoteNum.Text = (this.currentIndex + 1).ToString() + "/" + this.noteCount.ToString();
            this.tsbBackNote.Enabled = (number >= 1);

            this.isLoading = false;
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; a null value
            // is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region Sự kiện khác
        private void rtxNote_KeyDown(object sender, KeyEventArgs e)
        {
            this.lastKeyEventArgs = e;

            if (e.Control && !e.Shift && !e.Alt)
            {
                if (e.KeyCode == Keys.B)
                {
                    tsbBold.Checked = !tsbBold.Checked;
                    tsbBold_Click(sender, null);
                }
                else if (e.KeyCode == Keys.I)
                {
                    tsbItalic.Checked = !tsbItalic.Checked;
                    tsbItalic_Click(sender, null);
                }
                else if (e.KeyCode == Keys.U)
                {
                    tsbUnderline.Checked = !tsbUnderline.Checked;
                    tsbUnderline_Click(sender, null);
                }
                else if (e.KeyCode == Keys.R)
                    tsbRightAlign_Click(sender, null);
                else if (e.KeyCode == Keys.L)
                    tsbLeftAlign_Click(sender, null);
                else if (e.KeyCode == Keys.E)
                    tsbCenterAlign_Click(sender, null);
            }

            switch (e.KeyCode)
            {
                // Escape closes the form whatever modifier keys are held.
                case Keys.Escape:
                    this.Close(); break;

                default:
                    break;
            }
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.Paste();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.SelectAll();
        }

        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.Undo();
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtxNote.Clear();
        }
        #endregion

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cut, paste and clear-all need an editable box; cut and copy also need a non-empty
            // selection.
            this.cutToolStripMenuItem.Enabled = !this.rtxNote.ReadOnly && this.rtxNote.SelectionLength > 0;
            this.undoToolStripMenuItem.Enabled = this.rtxNote.CanUndo;
            this.pasteToolStripMenuItem.Enabled = !this.rtxNote.ReadOnly;
            this.copyToolStripMenuItem.Enabled = this.rtxNote.SelectionLength > 0;
            this.clearAllToolStripMenuItem.Enabled = !this.rtxNote.ReadOnly;
            this.undoToolStripMenuItem.Enabled = !this.rtxNote.ReadOnly;
        }

        private void rtxNote_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' && this.lastKeyEventArgs.KeyCode == Keys.I)
                e.Handled = true;
        }
    }
}
