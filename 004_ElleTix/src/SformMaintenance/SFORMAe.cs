using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// The add/edit form of a form (SFORM row): its name, class, table, data group, type and note.
    /// "Ghi" saves and closes with OK; "Ghi và thiết kế" saves and closes with Yes, so that the
    /// caller opens the form's designer.
    /// </summary>
    internal class SFORMAe : No1Form, IAddEditForm
    {
        private SFORMRow row = new SFORMRow();
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtClassName = new TextBox();
        private readonly ComboBox cboTable = new ComboBox();
        private readonly NumericUpDown numLoai = new NumericUpDown();
        private readonly ComboBox cboFormType = new ComboBox();
        private readonly TextBox txtNote = new TextBox();

        public SFORMAe()
        {
            Text = "Form";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 250);
            cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTable.DisplayMember = "DESCRIPTION";
            cboTable.ValueMember = "ID";
            // The table list gets a blank first row (ID ""), so a form with no table can be shown
            // and saved; Save stores "" for it.
            DataTable tables = Config.Db.GetTable("SELECT ID, DESCRIPTION FROM STABLEDESC ORDER BY DESCRIPTION");
            DataRow none = tables.NewRow();
            none["ID"] = "";
            none["DESCRIPTION"] = "";
            tables.Rows.InsertAt(none, 0);
            cboTable.DataSource = tables;
            cboFormType.DropDownStyle = ComboBoxStyle.DropDownList;
            // Save stores the selected index as FORMTYPE, so the order of this list is the stored
            // value.
            cboFormType.Items.AddRange(Enum.GetNames(typeof(FORM_TYPE)));
            // Minimum stays at its default 0; a LOAI outside 0..1000 makes the assignment in
            // ReLoad throw.
            numLoai.Maximum = 1000;
            AddField("Tên form", txtName, 10);
            AddField("Tên lớp", txtClassName, 40);
            AddField("Bảng", cboTable, 70);
            AddField("Loại", numLoai, 100);
            AddField("Kiểu form", cboFormType, 130);
            AddField("Ghi chú", txtNote, 160);
            AddButton("Ghi", DialogResult.OK, 100);
            AddButton("Ghi và thiết kế", DialogResult.Yes, 190);
            Button cancel = AddButton("Thoát", DialogResult.Cancel, 310);
            CancelButton = cancel;
        }

        private void AddField(string caption, Control editor, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(10, top + 3);
            label.AutoSize = true;
            editor.Location = new Point(100, top);
            editor.Size = new Size(300, 21);
            Controls.Add(label);
            Controls.Add(editor);
        }

        private Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = new Point(left, 210);
            // Captions over 10 characters get the wider button: "Ghi và thiết kế" has 15.
            button.Size = new Size(text.Length > 10 ? 115 : 85, 26);
            // "Ghi" and "Ghi và thiết kế" close the form only when Save succeeds; a failed check
            // leaves it open. Thoát closes through its own DialogResult without saving.
            if (result != DialogResult.Cancel)
                button.Click += delegate { if (Save()) DialogResult = result; };
            else button.DialogResult = result;
            Controls.Add(button);
            return button;
        }

        /// <summary>Loads the form with the ID; an empty ID starts a new form.</summary>
        public void ReLoad(string ID)
        {
            row = string.IsNullOrEmpty(ID) ? new SFORMRow() : new SFORMRow(ID);
            txtName.Text = row.NAME;
            txtClassName.Text = row.CLASSNAME;
            cboTable.SelectedValue = row.STABLEDESCID ?? "";
            numLoai.Value = row.LOAI;
            // An out-of-range FORMTYPE is clamped: with 3 names, -1 shows as index 0 and 7 as
            // index 2.
            cboFormType.SelectedIndex = Math.Max(0, Math.Min(row.FORMTYPE, cboFormType.Items.Count - 1));
            txtNote.Text = row.NOTE;
        }

        public string GetID()
        {
            return row.ID;
        }

        public void SetValue(string fieldName, object fieldID)
        {
            row[fieldName] = fieldID;
            // Only name, class and table are refreshed; the other editors keep what they show.
            ReLoadControls();
        }

        private void ReLoadControls()
        {
            txtName.Text = row.NAME;
            txtClassName.Text = row.CLASSNAME;
            cboTable.SelectedValue = row.STABLEDESCID ?? "";
        }

        /// <summary>The saved form's row.</summary>
        public DataRow GetDataRow()
        {
            return row.Row;
        }

        private bool Save()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                Msg.ShowWarning("Mời bạn nhập tên form");
                txtName.Select();
                return false;
            }
            row.NAME = txtName.Text.Trim();
            row.CLASSNAME = txtClassName.Text.Trim();
            // SelectedValue is null when nothing is chosen; it is stored as "", the same as the
            // blank row.
            row.STABLEDESCID = cboTable.SelectedValue == null ? "" : cboTable.SelectedValue.ToString();
            row.LOAI = (int)numLoai.Value;
            // No selection (-1) saves as 0.
            row.FORMTYPE = Math.Max(0, cboFormType.SelectedIndex);
            row.NOTE = txtNote.Text;
            // The row is written before true lets the caller close the form with OK or Yes.
            row.Update();
            return true;
        }
    }
}
