using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;

namespace ElleTix.Sys
{
    /// <summary>
    /// The add/edit dialog of a table that has no form of its own (BaseDynamicAe): its designed
    /// layout, or else one caption and input per column of the table (SCOLUMN, by CONTROLTYPE:
    /// text, number, date, check box, lookup of the referenced table).
    /// </summary>
    public class DynamicAeForm : BaseDynamicAe, IAddEditForm
    {
        public DynamicAeForm(STABLEDESCRow row, string id, int loai) : base(row, loai)
        {
            ReLoad(id);
        }

        /// <summary>A caption and input for each column a user fills (not hidden, not an image).</summary>
        protected override void CreateFields(Control container)
        {
            TableLayoutPanel pnlFields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            container.Controls.Add(pnlFields);
            foreach (SCOLUMNRow col in (Config.GetColumns(row.NAME) ?? new Dictionary<string, SCOLUMNRow>()).Values)
            {
                if (col.NAME == "ID" || col.CONTROLTYPE == "NotShow" || col.CONTROLTYPE == "Image" || col.CONTROLTYPE == "RadioButton") continue;
                if (!DbUtils.GetTrueFalseByConfigID(col.ENABLECONFIGID) || !DbUtils.CanView(col.SFUNCTIONID)) continue;
                Control ctl = CreateControl(col);
                Label lbl = new Label { Text = col.CAPTION + ":", AutoSize = true, Anchor = AnchorStyles.Left };
                ctl.Name = col.NAME;
                ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                pnlFields.Controls.Add(lbl);
                pnlFields.Controls.Add(ctl);
                AddMap(col, ctl, lbl);
            }
        }

        private static Control CreateControl(SCOLUMNRow col)
        {
            switch (col.CONTROLTYPE)
            {
                case "Number": return new No1NumericUpDown { Maximum = decimal.MaxValue, Minimum = decimal.MinValue, DecimalPlaces = col.FORMAT.StartsWith("n") && col.FORMAT.Length == 2 ? col.FORMAT[1] - '0' : 0 };
                case "Date": return new No1DatePicker();
                case "CheckBox": return new No1CheckBox();
                case "Lookup":
                    STABLEDESCRow refTable = Config.GetTableByID(col.REFTABLEID);
                    if (refTable == null) return new No1TextBox();
                    No1LookupEdit lk = new No1LookupEdit();
                    lk.LoadData(refTable.NAME);
                    return lk;
            }
            return new No1TextBox();
        }
    }
}
