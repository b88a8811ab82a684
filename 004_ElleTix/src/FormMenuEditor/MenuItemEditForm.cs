/*
 * Edits one menu row through a field mapper and a manager, and keeps its controls enabled or
 * disabled to match the chosen menu type. Saving validates the code length, gives a new row its
 * auto ID and item type, and checks that no matching form of type 1 already exists before the
 * manager writes the row. When the tree quick-adds a row, SetData presets the parent, path and
 * sort order. For new rows, the menu code follows the name as it is typed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;

namespace FormMenuEditor
{
    internal partial class MenuItemEditForm : No1Form, IAddEditForm, ITreeQuickAdd
    {
        /// <summary>
        /// Holds designer components, which Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Control parentMenuControl;
        private No1FieldMapper fieldMapper;
        private No1Manager manager;
        private TextBox menuNameTextBox;
        private TextBox menuCodeTextBox;
        private No1ComboBox menuTypeComboBox;
        private No1LookupEdit tableLookupEdit;
        private Control typeGroup34Control;
        private Control typeGroup510Control;
        private CheckBox parameterCheckBox;
        private TextBox parameterTextBox;
        private NumericUpDown parameterNumeric;
        private CheckBox formKindCheckBox;
        private No1NumericUpDown formKindNumeric;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void saveButton_Click(object sender, EventArgs e)
        {
            // Codes longer than 36 characters are rejected before anything is assigned or written,
            // so a rejected save leaves the mapper untouched.
            if (menuCodeTextBox.Text.Length > 36)
            {
                Msg.ShowWarning("Chiều dài menu code phải nhỏ hơn 36");
                return;
            }

            // An empty ID marks a new row, which needs an AUTOID from the table's current maximum
            // and the Data item type before Update inserts it.
            if (fieldMapper.ID.Length == 0)
            {
                fieldMapper[DbMapping.SMENUInfo.AUTOID].Value = DbUtils.GetMaxAutoID(DbMapping.Tables.SMENU.ToString());
                fieldMapper[DbMapping.SMENUInfo.ITEMTYPE].Value = TreeItemType.Data;
            }

            if (menuTypeComboBox.SelectedIndex == 0)
            {
                // The table value is null-coalesced to empty and its single quotes are doubled
                // before it goes into the query; LOAI takes the form-kind number even when that
                // control is disabled.
                string sql = "SELECT NAME FROM SFORM WHERE FORMTYPE = " + 1.ToString()
                    + " AND STABLEDESCID = '" + (tableLookupEdit.StringValue ?? string.Empty).Replace("'", "''")
                    + "' AND LOAI = " + formKindNumeric.Value.ToString();
                string formName = Config.ConfigClient.GetFirstFieldString(sql);
                // A non-empty name means a matching form already exists, so the save stops and the
                // warning names that form.
                if (formName.Length > 0)
                {
                    Msg.ShowWarning("Mời bạn dùng 'Mở form dạng tab' và chọn form '" + formName + "'");
                    return;
                }
            }

            // The dialog closes with OK only after Update reports success; on failure the form
            // stays open.
            if (!manager.Update())
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Hàm lấy dữ liệu của chức năng
        /// </summary>
        /// <returns>Dữ liệu của chức năng</returns>
        public DataRow GetDataRow()
        {
            return fieldMapper.GetDataRow();
        }

        /// <summary>
        /// Hàm đặt dữ liệu cho chức năng: the place the tree gives a new row (ITreeQuickAdd): its
        /// parent, the parent's path and the sort order after its last sibling.
        /// </summary>
        public void SetData(string ParentID, string ParentDir, string SortOrder)
        {
            fieldMapper[DbMapping.SMENUInfo.PARENTID].Value = ParentID;
            fieldMapper[DbMapping.SMENUInfo.PARENTDIR].Value = ParentDir;
            fieldMapper[DbMapping.SMENUInfo.SORTORDER].Value = SortOrder;
            // Marks the preset values as unchanged and locks the parent control, so the parent
            // given here stays fixed.
            fieldMapper.IsChanged = false;
            parentMenuControl.Enabled = false;
        }

        /// <summary>
        /// Hàm lấy ID chức năng
        /// </summary>
        /// <returns>ID chức năng</returns>
        public string GetID()
        {
            return fieldMapper.ID;
        }

        public void ReLoad(string ID)
        {
            fieldMapper.Fill(ID);
        }

        public void SetValue(string fieldName, object value)
        {
        }

        void MenuItemEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled whenever the manager reports it cannot close.
            e.Cancel = !manager.CanClose;
        }

        private void parameterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            parameterTextBox.Enabled = parameterCheckBox.Checked;
            parameterNumeric.Enabled = parameterCheckBox.Checked;
        }

        private void menuTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index enables its own set of controls; for example, index 5 enables only
            // typeGroup510Control, while index 1 enables the table lookup and the form-kind check
            // box.
            tableLookupEdit.Enabled = (menuTypeComboBox.SelectedIndex <= 2 || menuTypeComboBox.SelectedIndex == 6) || menuTypeComboBox.SelectedIndex == 7;
            typeGroup34Control.Enabled = menuTypeComboBox.SelectedIndex == 3 || menuTypeComboBox.SelectedIndex == 4;
            typeGroup510Control.Enabled = menuTypeComboBox.SelectedIndex == 5 || menuTypeComboBox.SelectedIndex == 10;
            formKindCheckBox.Enabled = menuTypeComboBox.SelectedIndex == 0 || menuTypeComboBox.SelectedIndex == 1 || menuTypeComboBox.SelectedIndex == 2;
            // The numeric's enabled state depends on both the check box and the type, so it is
            // recomputed here as well as on check changes.
            formKindCheckBox_CheckedChanged(null, null);
        }

        void formKindCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box still leaves the numeric disabled for index 3 or above.
            formKindNumeric.Enabled = formKindCheckBox.Checked && (menuTypeComboBox.SelectedIndex == 0 || menuTypeComboBox.SelectedIndex == 1 || menuTypeComboBox.SelectedIndex == 2);
        }

        private void menuNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Existing rows keep their stored code while the name is edited; only the refresh
            // label regenerates it.
            if (fieldMapper.ID.Length != 0)
            {
                return;
            }
            menuCodeTextBox.Text = DbUtils.ConvertToCode(menuNameTextBox.Text);
        }

        private void refreshCodeLabel_Click(object sender, EventArgs e)
        {
            menuCodeTextBox.Text = DbUtils.ConvertToCode(menuNameTextBox.Text);
        }

        void tableLookupEdit_CustomLoadData(object sender, CustomLoadDataArgs e)
        {
            // Limits the lookup's rows to names that contain no hyphen.
            e.And("NAME NOT LIKE '%-%'");
        }
    }
}
