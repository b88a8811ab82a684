using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ElleTix.Designer
{
    /// <summary>
    /// The fields of a table not mapped yet (its columns as the database has them), to choose the
    /// ones a field mapper or grid gets; Selected holds the chosen names.
    /// </summary>
    public class FieldGen : Form
    {
        private readonly CheckedListBox fields = new CheckedListBox();

        public FieldGen(string table, List<string> exclude)
        {
            Text = "Chọn trường - " + table;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 400);
            fields.Dock = DockStyle.Fill;
            fields.CheckOnClick = true;
            // WHERE 1 = 0 returns no rows, only the columns, so this reads the schema without
            // data.
            foreach (DataColumn column in Config.Db.GetTable("SELECT * FROM " + table + " WHERE 1 = 0").Columns)
                if (!exclude.Contains(column.ColumnName)) fields.Items.Add(column.ColumnName);
            Controls.Add(fields);
            Controls.Add(DialogButtons.Create(this));
        }

        public List<object> Selected
        {
            get
            {
                // A new list on each read, in the order the fields are listed, not the order they
                // were checked.
                List<object> selected = new List<object>();
                foreach (object item in fields.CheckedItems) selected.Add(item);
                return selected;
            }
        }
    }

    /// <summary>
    /// The controls to generate for mapped fields: for each field (Field) its caption, its control
    /// type and whether to generate it (Select), edited in the given table.
    /// </summary>
    public class ControlGen : Form
    {
        public ControlGen(DataTable fields, string table)
        {
            Text = "Sinh control - " + table;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 360);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            DataGridViewCheckBoxColumn select = new DataGridViewCheckBoxColumn();
            select.DataPropertyName = "Select";
            select.HeaderText = "Chọn";
            select.Width = 50;
            DataGridViewTextBoxColumn field = new DataGridViewTextBoxColumn();
            field.DataPropertyName = "Field";
            field.HeaderText = "Trường";
            field.ReadOnly = true;
            DataGridViewTextBoxColumn caption = new DataGridViewTextBoxColumn();
            caption.DataPropertyName = "Caption";
            caption.HeaderText = "Tiêu đề";
            caption.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn();
            type.DataPropertyName = "ControlType";
            type.HeaderText = "Loại control";
            type.Items.AddRange("No1TextBox", "No1LookupEdit", "No1DatePicker", "No1NumericUpDown", "No1CheckBox", "No1ComboBox");
            type.Width = 130;
            grid.Columns.AddRange(select, field, caption, type);
            grid.DataSource = fields;
            Controls.Add(grid);
            Controls.Add(DialogButtons.Create(this));
            // The cell being edited is committed on closing, so the DataTable holds the last
            // change when the caller reads it.
            FormClosing += delegate { grid.EndEdit(); };
        }
    }

    /// <summary>
    /// A control of the designed form (under its root): labels only, or the input controls
    /// (INo1Control); SelectedControl is the one chosen, or null for "none".
    /// </summary>
    public class SelectControl : Form
    {
        private readonly ListBox controls = new ListBox();

        public SelectControl(Control root, bool labels)
        {
            Text = labels ? "Chọn nhãn" : "Chọn control";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 380);
            controls.Dock = DockStyle.Fill;
            controls.DisplayMember = "Name";
            // The "(không)" entry is a string at index 0; SelectedControl turns it into null.
            controls.Items.Add("(không)");
            if (root != null) Add(root, labels);
            controls.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Controls.Add(controls);
            Controls.Add(DialogButtons.Create(this));
        }

        private void Add(Control parent, bool labels)
        {
            foreach (Control child in parent.Controls)
            {
                // Labels are collected at any depth, but the search never goes inside an
                // INo1Control, so nothing nested in an input control is listed.
                if (labels ? child is Label : child is INo1Control) controls.Items.Add(child);
                if (!(child is INo1Control)) Add(child, labels);
            }
        }

        public Control SelectedControl
        {
            get { return controls.SelectedItem as Control; }
        }
    }

    /// <summary>
    /// The web form to build: for adding or editing a record, with or without a page after a
    /// successful save, for a Firebird or an SQL Server database. The chosen kind is the dialog's
    /// result: Abort adds, Ignore adds with the success page, No edits, OK edits with it.
    /// </summary>
    public class AddEditType : Form
    {
        private readonly CheckBox fireBird = new CheckBox();

        public AddEditType()
        {
            Text = "Loại form";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(300, 190);
            // The caller reads the chosen kind from these results; changing one changes which form
            // is built.
            AddChoice("Thêm mới", DialogResult.Abort, 10);
            AddChoice("Thêm mới và thông báo", DialogResult.Ignore, 45);
            AddChoice("Sửa", DialogResult.No, 80);
            AddChoice("Sửa và thông báo", DialogResult.OK, 115);
            fireBird.Text = "Firebird";
            // Firebird is the default; unchecked means SQL Server.
            fireBird.Checked = true;
            fireBird.Location = new Point(10, 155);
            Controls.Add(fireBird);
        }

        private void AddChoice(string text, DialogResult result, int top)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Location = new Point(10, top);
            button.Size = new Size(280, 28);
            Controls.Add(button);
        }

        public bool IsFireBird
        {
            get { return fireBird.Checked; }
        }
    }

    /// <summary>
    /// The web (PHP) form of a designed form: an HTML section with an input for each mapped field
    /// of its field mappers, and the PHP code that reads or writes the record with parameters.
    /// hasError is set (and the message shown) when the form has nothing to build from.
    /// </summary>
    public static class HtmlBuilder
    {
        public static string curFileName = "";
        public static bool hasError;

        private static List<No1FieldMapper> Mappers(Control form)
        {
            List<No1FieldMapper> mappers = new List<No1FieldMapper>();
            // Mappers are found only through the form's site container, so a form without a site
            // has none.
            IContainer container = form.Site == null ? null : form.Site.Container;
            if (container != null)
                foreach (IComponent component in container.Components)
                    if (component is No1FieldMapper) mappers.Add((No1FieldMapper)component);
            // Each build call warns on its own, so building both parts of a form without a mapper
            // warns twice.
            if (mappers.Count == 0)
            {
                hasError = true;
                Msg.ShowWarning("Form không có No1FieldMapper để sinh web form");
            }
            return mappers;
        }

        public static string BuildHtmlForm(Form form, BuildMode mode, string section, bool isFireBird)
        {
            // Reset on every call, so hasError tells about the last build only.
            hasError = false;
            StringBuilder html = new StringBuilder("<!--Start Section-->\r\n");
            html.Append("<form method=\"post\" action=\"" + section + ".php\">\r\n");
            // Edit forms post the ID back; the generated UPDATE reads it from $_POST['ID'].
            if (mode == BuildMode.Edit || mode == BuildMode.EditSuccess) html.Append("<input type=\"hidden\" name=\"ID\" value=\"<?php echo htmlspecialchars($row['ID']); ?>\"/>\r\n");
            foreach (No1FieldMapper mapper in Mappers(form))
            {
                foreach (No1FieldMap map in mapper.Maps)
                {
                    string field = Convert.ToString(map.DataField);
                    string caption = map.LabelControl == null ? field : map.LabelControl.Text;
                    // In edit modes the values come from $row, which the PHP part reads only when
                    // not adding.
                    string value = mode == BuildMode.Add || mode == BuildMode.AddSuccess ? "" : "<?php echo htmlspecialchars($row['" + field + "']); ?>";
                    // Captions are HTML-encoded; field names go in as they are.
                    html.Append("<label for=\"" + field + "\">" + System.Net.WebUtility.HtmlEncode(caption) + "</label>\r\n");
                    html.Append("<input type=\"text\" id=\"" + field + "\" name=\"" + field + "\" value=\"" + value + "\"/><br/>\r\n");
                }
            }
            html.Append("<input type=\"submit\" value=\"Ghi\"/>\r\n</form>\r\n<!--End Section-->");
            return html.ToString();
        }

        public static string BuildPhpCode(Form form, string tableVariable, BuildMode mode, string section, bool isFireBird)
        {
            hasError = false;
            StringBuilder php = new StringBuilder("<?php\r\n//Start Section\r\n");
            // DB_NAME, DB_USER and DB_PASSWORD are PHP constants the page must already define.
            php.Append("$db = new PDO(" + (isFireBird ? "'firebird:dbname=' . DB_NAME" : "'sqlsrv:Database=' . DB_NAME") + ", DB_USER, DB_PASSWORD);\r\n");
            foreach (No1FieldMapper mapper in Mappers(form))
            {
                string table = Convert.ToString(mapper.Table);
                List<string> fields = new List<string>();
                foreach (No1FieldMap map in mapper.Maps) fields.Add(Convert.ToString(map.DataField));
                // With several mappers this variable is set again for each, so the last table
                // stays in it.
                php.Append("$" + tableVariable + " = '" + table + "';\r\n");
                bool adding = mode == BuildMode.Add || mode == BuildMode.AddSuccess;
                // $_REQUEST takes the ID from either the query string or the posted form.
                if (!adding) php.Append("$read = $db->prepare('SELECT * FROM " + table + " WHERE ID = ?');\r\n$read->execute(array($_REQUEST['ID']));\r\n$row = $read->fetch(PDO::FETCH_ASSOC);\r\n");
                php.Append("if ($_SERVER['REQUEST_METHOD'] == 'POST') {\r\n");
                // For fields NAME and NOTE: "INSERT INTO T (ID, STATUS, NAME, NOTE) VALUES (?, 30,
                // ?, ?)", where Insert repeats ", ?" once per field, or "UPDATE T SET NAME = ?,
                // NOTE = ? WHERE ID = ?".
                string sql = adding
                    ? "INSERT INTO " + table + " (ID, STATUS, " + string.Join(", ", fields.ToArray()) + ") VALUES (?, 30" + new StringBuilder().Insert(0, ", ?", fields.Count) + ")"
                    : "UPDATE " + table + " SET " + string.Join(" = ?, ", fields.ToArray()) + " = ? WHERE ID = ?";
                // The new ID comes from PHP's uniqid(). STATUS is the literal 30 in the SQL, so it
                // takes no parameter.
                php.Append("    $save = $db->prepare('" + sql + "');\r\n    $save->execute(array(" + (adding ? "uniqid(), " : ""));
                // Values follow the field order of the SQL, each ending with ", "; PHP accepts the
                // trailing comma before the closing parenthesis.
                foreach (string field in fields) php.Append("$_POST['" + field + "'], ");
                // For an update the ID comes last, matching WHERE ID = ?.
                php.Append(adding ? "));\r\n" : "$_POST['ID']));\r\n");
                if (mode == BuildMode.AddSuccess || mode == BuildMode.EditSuccess) php.Append("    echo 'Cập nhật thành công';\r\n");
                php.Append("}\r\n");
            }
            // The UI file is included after the save, so the success message prints before the
            // form.
            php.Append("include '" + section + ".ui.php';\r\n//End Section\r\n?>");
            return php.ToString();
        }
    }

    /// <summary>The OK and Cancel buttons along the bottom of a dialog.</summary>
    internal static class DialogButtons
    {
        public static Control Create(Form dialog)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            // Right to left: Thoát, added first, lands rightmost, with Đồng ý to its left.
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            Button cancel = new Button();
            cancel.Text = "Thoát";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "Đồng ý";
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            // Enter presses Đồng ý and Esc presses Thoát in every dialog built with these buttons.
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
            return buttons;
        }
    }
}
