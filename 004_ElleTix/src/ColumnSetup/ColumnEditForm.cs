/*
 * Edits the settings of one column record through checkboxes, numeric spinners and lookup
 * controls. Before the default-value lookup binds its table, fixed entries are put at the top of
 * it, and a load handler narrows what the lookups it is attached to fetch. Clicking OK copies each
 * control's value into columnRow and closes with DialogResult.OK, so columnRow must be set first.
 */
using System;
using System.Windows.Forms;

namespace ColumnSetup
{
    using ElleTix.Sys;
    using System.Data;
    using DbMapping;

    internal partial class ColumnEditForm : No1Form
    {
        private System.ComponentModel.IContainer components;
        private object designerItem1;
        private CheckBox isSystemCheckBox;
        private object designerItem2;
        private object designerItem3;
        private object designerItem4;
        private object designerItem5;
        private No1LookupEdit enableConfigLookup;
        private No1LookupEdit titleConfigLookup;
        private object designerItem6;
        private NumericUpDown minValueUpDown;
        private NumericUpDown maxValueUpDown;
        private No1LookupEdit defaultConfigLookup;
        private No1LookupEdit functionLookup;
        private object designerItem7;
        private object designerItem8;
        private object designerItem9;
        private object designerItem10;
        private object designerItem11;
        private object designerItem12;
        private object designerItem13;
        private object designerItem14;
        private CheckBox showOnLookupCheckBox;
        private SCOLUMNRow columnRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void DefaultValueLookup_BeforeSetDataSource(object sender, DataTable table)
        {
            // Each call inserts at index 0, so the list ends in reverse order: the third decrypted
            // value comes first and "Today" fifth, all above the table's own rows.
            AddDefaultItem(table, "Today");
            AddDefaultItem(table, "Checked");
            AddDefaultItem(table, DbUtils.DecryptString("fwrChySJnxPZyI88DuIBThnseBhBA3Ph", "\"giá trị chuỗi\""));
            AddDefaultItem(table, DbUtils.DecryptString("+0fesJ0YTuFNimBgTMHQtAI45L9C38hT", "[giá trị số]"));
            AddDefaultItem(table, DbUtils.DecryptString("odfhqKRT85zf6XQWnBcH9m2qQm1wZvEf", "{sinh tự động}"));
        }

        /// <summary>
        /// ID and NAME both hold the given text, so choosing this item makes that text the lookup's
        /// value.
        /// </summary>
        void AddDefaultItem(DataTable table, string value)
        {
            DataRow row = table.NewRow();
            row["ITEMTYPE"] = 0;
            row["ID"] = value;
            row["NAME"] = value;
            row["STATUS"] = 30;
            table.Rows.InsertAt(row, 0);
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            columnRow.MINVALUE = minValueUpDown.Value;
            columnRow.MAXVALUE = maxValueUpDown.Value;
            // The checked state is stored as 30 or 0, not as a boolean.
            columnRow.ISSYSTEM = (isSystemCheckBox.Checked ? 30 : 0);
            // When no list item matches, StringValue is empty and the text shown in the box is
            // stored instead, so a typed value can still be saved.
            columnRow.DEFAULTCONFIGID = (defaultConfigLookup.StringValue.Length == 0 ? defaultConfigLookup.DisplayText : defaultConfigLookup.StringValue);
            columnRow.ENABLECONFIGID = enableConfigLookup.StringValue;
            columnRow.TITLECONFIGID = titleConfigLookup.StringValue;
            columnRow.SFUNCTIONID = functionLookup.StringValue;
            columnRow.SHOWONLOOKUP = (showOnLookupCheckBox.Checked ? 30 : 0);
            DialogResult = DialogResult.OK;
        }

        void Lookup_CustomLoadData(object sender, ElleTix.Sys.CustomLoadDataArgs e)
        {
            // Adds a condition to the lookup's query so rows whose NAME contains a hyphen are not
            // loaded.
            e.And("NAME NOT LIKE '%-%'");
        }
    }
}
