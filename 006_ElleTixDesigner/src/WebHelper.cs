/*
 * Lets a form designer generate a PHP web page from a Windows Forms form and pick database tables
 * or fields. The WebHelper control is placed on a form, and its designer adds a smart-tag action.
 * That action finds the hosting form and asks for a build mode and a target .ui.php file. It has
 * HtmlBuilder produce HTML and PHP text, then writes both files, replacing only the marked section
 * when a file already exists. FieldSelector is a separate dialog that lists enum names from types
 * looked up by name. It filters them as the user types and returns the chosen entry as an enum
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Reflection;
using ElleTix.Sys;

namespace ElleTix.Designer
{
    /// <summary>
    /// The Designer attribute makes the form designer use WebHelperDesigner for this control, which
    /// adds the build action to the control's smart-tag panel.
    /// </summary>
    [Designer(typeof(WebHelperDesigner))]
    public class WebHelper : UserControl
    {
        private IContainer components = null;

        public WebHelper()
        {
            InitializeComponent();
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebHelper));
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.Name = "WebHelper";
            this.Size = new Size(32, 32);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Designer for WebHelper; it keeps every action list the base ControlDesigner offers and
    /// appends the build action list.
    /// </summary>
    public class WebHelperDesigner : ControlDesigner
    {
        DesignerActionListCollection al = null;
        /// <summary>
        /// A new collection is built on every read, with base lists first and the custom list last.
        /// If anything throws, the error is shown and whatever was added so far is returned.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                try
                {
                    //We are adding our own set of action lists to the existed action lists.
                    al = new DesignerActionListCollection();
                    al.AddRange(base.ActionLists);
                    //Creating own action list with all the entries.
                    al.Add(new WebHelperActionList(this));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }
                return al;
            }
        }

        /// <summary>
        /// Exposes the protected RaiseComponentChanged so outside code can tell the designer a
        /// member changed, letting it record the change for undo and mark the form as modified.
        /// </summary>
        public void RaiseChanged(MemberDescriptor member, object oldvalue, object newvalue)
        {
            this.RaiseComponentChanged(member, oldvalue, newvalue);
        }

    }

    /// <summary>
    /// Supplies the single smart-tag entry and carries out the page build against the form that
    /// contains the WebHelper.
    /// </summary>
    public class WebHelperActionList : DesignerActionList
    {
        WebHelperDesigner designer;
        public WebHelperActionList(WebHelperDesigner parent)
            : base(parent.Component)
        {
            designer = parent;
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection acitems = new DesignerActionItemCollection();
            // The designer calls the method by the name given in this string, so it must match the
            // BuildHtml method name exactly.
            acitems.Add(new DesignerActionMethodItem(this, "BuildHtml", "Build web html"));

            return acitems;
        }
        /// <summary>
        /// Static, so the default start folder below is applied at most once per process.
        /// </summary>
        static bool firstTime = true;
        void BuildHtml()
        {
            try
            {
                // FindForm walks up the parent chain to the form hosting this control; it is null
                // when the control is not sited on a form.
                Form fm = Mapper.FindForm();
                if (fm == null)
                {
                    Msg.ShowWarning("Không tìm thấy form");
                    return;
                }

                AddEditType type = new AddEditType();
                DialogResult rs = type.ShowDialog();
                if (rs == System.Windows.Forms.DialogResult.Cancel) return;

                // Maps the dialog result to a mode: Abort gives Add, Ignore gives AddSuccess, No
                // gives Edit, and any other non-Cancel result gives EditSuccess.
                BuildMode mode = rs == DialogResult.Abort ? BuildMode.Add : rs == DialogResult.Ignore ? BuildMode.AddSuccess : rs == DialogResult.No ? BuildMode.Edit : BuildMode.EditSuccess;

                SaveFileDialog fileSave = new SaveFileDialog();
                if (firstTime && !fileSave.InitialDirectory.StartsWith("D:\\wamp21\\www"))
                {
                    firstTime = false;
                    fileSave.InitialDirectory = "D:\\wamp21\\www";
                }
                fileSave.Filter = "Php file type(*.php)|*.php";
                fileSave.FileName = fm.Name.ToLower() + ".ui.php";
                // The section name comes from the proposed file name, not the one the user finally
                // picks. For example, form "Order" gives "order.ui.php", then "order.ui", then
                // "order" after the trailing ".ui" is removed.
                string section = Path.GetFileNameWithoutExtension(fileSave.FileName);
                if (section.EndsWith(".ui")) section = section.Substring(0, section.Length - 3);
                if (fileSave.ShowDialog() == DialogResult.OK)
                {
                    bool IsFireBird = type.IsFireBird;
                    string fileName = fileSave.FileName;
                    // The check passes when the name contains "ui.php" anywhere. The same
                    // replacement later derives the PHP file name, so "order.ui.php" pairs with
                    // "order.php".
                    if (fileName.Replace("ui.php", "php") == fileName)
                    {
                        Msg.ShowWarning("Tên file phải kết thúc bằng .ui.php");
                        return;
                    }
                    //Build Html
                    HtmlBuilder.curFileName = fileSave.FileName;
                    string result = HtmlBuilder.BuildHtmlForm(fm, mode, section, IsFireBird);
                    // HtmlBuilder reports failure through a static flag rather than an exception,
                    // so it is checked after each build step before anything is written.
                    if (HtmlBuilder.hasError) return;

                    //Build Php
                    string phpContent = HtmlBuilder.BuildPhpCode(fm, "table", mode, section, IsFireBird);
                    if (HtmlBuilder.hasError) return;

                    //Save html content
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            // Opening for read and write, then closing at once, checks that the
                            // existing file is not locked or read-only, so the build stops before
                            // any partial write.
                            using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite)) { }
                        }
                        catch (Exception exd)
                        {
                            Msg.ShowError(exd.Message);
                            return;
                        }
                    }

                    if (File.Exists(fileName))
                    {
                        //Merge html file
                        int i = result.IndexOf("<!--End Section-->");
                        // Cuts the generated HTML just after its end marker so only the section is
                        // merged. This assumes the marker is present in the builder output.
                        result = result.Substring(0, i + "<!--End Section-->".Length);
                        string fileStr = File.ReadAllText(fileName);
                        // A file that is exactly one section is simply replaced by the new
                        // section.
                        if (fileStr.StartsWith("<!--Start Section-->") && fileStr.EndsWith("<!--End Section-->"))
                        {
                            File.WriteAllText(fileName, result);
                        }
                        else
                        {
                            int starti = fileStr.IndexOf("<!--Start Section-->");
                            int endi = fileStr.IndexOf("<!--End Section-->");
                            if (starti >= 0 && endi >= 0 && endi > starti)
                            {
                                // Keeps any text before the start marker and after the end marker
                                // and joins them to the new section with newlines. For example,
                                // "A<!--Start Section-->old<!--End Section-->B" becomes "A",
                                // newline, new section, newline, "B".
                                string s1 = starti > 0 ? fileStr.Substring(0, starti) : "";
                                endi = endi + "<!--End Section-->".Length;
                                string s2 = endi < fileStr.Length ? fileStr.Substring(endi) : "";
                                result = (s1.Length > 0 ? s1 + System.Environment.NewLine : "") + result + (s2.Length > 0 ? System.Environment.NewLine + s2 : "");
                                File.WriteAllText(fileName, result);
                            }
                            else
                            {
                                // When the markers are missing or out of order, the HTML file is
                                // left untouched, but the PHP file is still processed below.
                                Msg.ShowWarning("Nội dung file không đúng định dạng, mời bạn kiểm tra lại");
                            }
                        }
                    }
                    else
                    {
                        File.WriteAllText(fileName, result);
                    }

                    //Save php code
                    fileName = fileName.Replace("ui.php", "php");
                    if (File.Exists(fileName))
                    {
                        try
                        {
                            using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite)) { }
                        }
                        catch (Exception exd)
                        {
                            Msg.ShowError(exd.Message);
                            return;
                        }
                    }
                    if (File.Exists(fileName))
                    {
                        //Merge
                        int starti = phpContent.IndexOf("//Start Section");
                        int i = phpContent.IndexOf("//End Section");
                        // Keeps the generated PHP from its start marker through the end of its end
                        // marker. A new file, by contrast, receives the full generated text.
                        phpContent = phpContent.Substring(starti, i + "//End Section".Length - starti);
                        string fileStr = File.ReadAllText(fileName);

                        int osi = fileStr.IndexOf("//Start Section");
                        int oei = fileStr.IndexOf("//End Section");
                        // Uses the same splice rule as the HTML merge: user code outside the
                        // markers is kept, and only the marked section is replaced.
                        if (osi >= 0 && oei >= 0 && oei > osi)
                        {
                            string s1 = osi > 0 ? fileStr.Substring(0, osi) : "";
                            oei = oei + "//End Section".Length;
                            string s2 = oei < fileStr.Length ? fileStr.Substring(oei) : "";
                            phpContent = (s1.Length > 0 ? s1 + System.Environment.NewLine : "") + phpContent + (s2.Length > 0 ? System.Environment.NewLine + s2 : "");
                            File.WriteAllText(fileName, phpContent);
                        }
                        else
                        {
                            Msg.ShowWarning("Nội dung file không đúng định dạng, mời bạn kiểm tra lại");
                        }
                    }
                    else
                    {
                        File.WriteAllText(fileName, phpContent);
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.ShowWarning(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }

        }

        /// <summary>
        /// The component this list was built for, as a WebHelper; it is null if the component is
        /// some other type.
        /// </summary>
        internal WebHelper Mapper
        {
            get { return Component as WebHelper; }
        }


    }

    /// <summary>
    /// Dialog that picks either a table, or a field of a table, from enum types that the code looks
    /// up by name.
    /// </summary>
    public class FieldSelector : Form
    {
        private ListBox lstTable;
        private Button btnCancel;
        private Label label1;
        private Label label2;
        private ListBox lstField;
        private Button btnSelect;
        private TextBox txtTable;
        private TextBox txtFields;
        private IContainer components = null;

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
            this.lstTable = new ListBox();
            this.btnCancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lstField = new ListBox();
            this.btnSelect = new Button();
            this.txtTable = new TextBox();
            this.txtFields = new TextBox();
            this.SuspendLayout();
            // 
            // lstTable
            // 
            this.lstTable.FormattingEnabled = true;
            this.lstTable.Location = new Point(9, 39);
            this.lstTable.Name = "lstTable";
            this.lstTable.Size = new Size(243, 264);
            this.lstTable.Sorted = true;
            this.lstTable.TabIndex = 2;
            this.lstTable.DoubleClick += new EventHandler(this.lstTable_DoubleClick);
            this.lstTable.SelectedIndexChanged += new EventHandler(this.lstTable_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(430, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Danh sách bảng dữ liệu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(258, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(111, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Danh sách cột dữ liệu";
            // 
            // lstField
            // 
            this.lstField.FormattingEnabled = true;
            this.lstField.Location = new Point(261, 39);
            this.lstField.Name = "lstField";
            this.lstField.Size = new Size(243, 264);
            this.lstField.Sorted = true;
            this.lstField.TabIndex = 3;
            this.lstField.DoubleClick += new EventHandler(this.lstField_DoubleClick);
            this.lstField.SelectedIndexChanged += new EventHandler(this.lstField_SelectedIndexChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSelect.DialogResult = DialogResult.OK;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new Point(349, 311);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 28);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Chọn";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // txtTable
            // 
            this.txtTable.Location = new Point(152, 10);
            this.txtTable.Name = "txtTable";
            this.txtTable.Size = new Size(100, 20);
            this.txtTable.TabIndex = 0;
            this.txtTable.TextChanged += new EventHandler(this.txtTable_TextChanged);
            // 
            // txtFields
            // 
            this.txtFields.Location = new Point(404, 10);
            this.txtFields.Name = "txtFields";
            this.txtFields.Size = new Size(100, 20);
            this.txtFields.TabIndex = 1;
            this.txtFields.TextChanged += new EventHandler(this.txtFields_TextChanged);
            // 
            // FieldSelector
            // 
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(516, 344);
            this.Controls.Add(this.txtFields);
            this.Controls.Add(this.txtTable);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstField);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lstTable);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FieldSelector";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Chọn bảng/trường dữ liệu";
            this.Load += new EventHandler(this.FieldSelector_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// In table mode the width is cut to 268 so only the table list shows. currentField is
        /// stored before the table is preselected, because selecting a table fires the handler that
        /// fills the field list and looks for currentField.
        /// </summary>
        public FieldSelector(bool SelectTable, object currentTable, object currentField)
        {
            InitializeComponent();
            this.SelectTable = SelectTable;
            this.currentField = currentField;

            string[] TableItems = GetTables("");
            if (TableItems != null)
            {
                lstTable.Items.AddRange(TableItems);
            }

            if (SelectTable)
                this.Width = 268;

            if (currentTable != null)
            {
                for (int i = 0; i < lstTable.Items.Count; i++)
                    if (lstTable.Items[i].ToString() == currentTable.ToString())
                    {
                        lstTable.SelectedIndex = i;
                        break;
                    }
            }
        }

        /// <summary>
        /// Looks up the enum by its assembly-qualified name and returns null if it cannot be
        /// loaded. The filter is a case-insensitive substring match, so "ord" matches "Orders".
        /// </summary>
        private string[] GetTables(string filter)
        {
            TableInfo = Type.GetType("DbMapping.Tables,DbMapping");
            if (TableInfo == null)
            {
                return null;
            }

            string[] TableItems = Enum.GetNames(TableInfo);
            if (filter.Length == 0) return TableItems;

            List<string> li = new List<string>();
            foreach (string t in TableItems)
            {
                if (t.ToLower().IndexOf(filter.ToLower()) >= 0)
                    li.Add(t);
            }

            return li.ToArray();
        }

        /// <summary>
        /// Parses the selected text with the enum type cached by the last GetTables or GetFields
        /// call. The select button is enabled only while the needed list has a selection.
        /// </summary>
        public object EditValue
        {
            get
            {
                if (SelectTable)
                {
                    return Enum.Parse(TableInfo, lstTable.Text);
                }
                else
                    return Enum.Parse(FieldInfo, lstField.Text);
            }
        }

        /// <summary>
        /// The field enum name is derived from the table name. For example, table "Orders" looks up
        /// "DbMapping.OrdersInfo" in the DbMapping assembly and returns null if it is absent.
        /// </summary>
        private string[] GetFields(object table, string filter)
        {
            string TableStr = table.ToString();
            FieldInfo = Type.GetType("DbMapping." + TableStr + "Info,DbMapping");
            if (FieldInfo == null)
            {
                return null;
            }

            string[] FieldItems = Enum.GetNames(FieldInfo);
            if (filter.Length == 0) return FieldItems;

            List<string> li = new List<string>();
            foreach (string t in FieldItems)
            {
                if (t.ToLower().IndexOf(filter.ToLower()) >= 0)
                    li.Add(t);
            }

            return li.ToArray();
        }

        /// <summary>
        /// In field mode this rebuilds the field list for the newly selected table. It preselects
        /// currentField if it is found, otherwise the first field; if currentField is not in the
        /// list, no field is selected.
        /// </summary>
        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectTable)
            {
                UpdateButton();
                return;
            }

            lstField.Items.Clear();
            if (lstTable.SelectedIndex < 0)
                return;
            string[] FieldItems = GetFields(lstTable.Text, "");
            if (FieldItems != null)
            {
                lstField.Items.AddRange(FieldItems);
                if (currentField != null)
                {
                    for (int i = 0; i < lstField.Items.Count; i++)
                        if (lstField.Items[i].ToString() == currentField.ToString())
                        {
                            lstField.SelectedIndex = i;
                            break;
                        }

                }
                else if (lstField.Items.Count > 0)
                    lstField.SelectedIndex = 0;
            }

            UpdateButton();
        }

        /// <summary>
        /// These are set once in the constructor. TableInfo and FieldInfo are overwritten on each
        /// lookup and later used by EditValue to parse the selection.
        /// </summary>
        bool SelectTable;
        object currentField;
        Type TableInfo;
        Type FieldInfo;


        /// <summary>
        /// The Select button needs a table; field mode also needs a field.
        /// </summary>
        private void UpdateButton()
        {
            btnSelect.Enabled = lstTable.SelectedIndex >= 0 && (SelectTable || (!SelectTable && lstField.SelectedIndex >= 0));
        }

        private void lstField_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButton();
        }

        private void lstTable_DoubleClick(object sender, EventArgs e)
        {
            if (SelectTable)
            {
                // The double-clicked row is found from the cursor position, so clicks on empty
                // space below the items do nothing. PerformClick closes the dialog with OK because
                // btnSelect's DialogResult is OK.
                int id = lstTable.IndexFromPoint(lstTable.PointToClient(Cursor.Position));
                if (id >= 0)
                {
                    lstTable.SelectedIndex = id;
                    btnSelect.PerformClick();
                }
            }
        }

        private void lstField_DoubleClick(object sender, EventArgs e)
        {
            int id = lstField.IndexFromPoint(lstField.PointToClient(Cursor.Position));
            if (id >= 0)
            {
                lstField.SelectedIndex = id;
                btnSelect.PerformClick();
            }
        }

        private void FieldSelector_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refilters the tables and selects the first match, which in field mode also reloads the
        /// field list.
        /// </summary>
        private void txtTable_TextChanged(object sender, EventArgs e)
        {
            lstTable.Items.Clear();
            string[] TableItems = GetTables(txtTable.Text);
            if (TableItems != null) lstTable.Items.AddRange(TableItems);
            if (lstTable.Items.Count > 0) lstTable.SelectedIndex = 0;
        }

        /// <summary>
        /// Refilters only the selected table's fields and does not select any match.
        /// </summary>
        private void txtFields_TextChanged(object sender, EventArgs e)
        {
            lstField.Items.Clear();
            if (lstTable.SelectedIndex < 0)
                return;
            string[] FieldItems = GetFields(lstTable.Text, txtFields.Text);
            if (FieldItems != null) lstField.Items.AddRange(FieldItems);
        }


    }
}
