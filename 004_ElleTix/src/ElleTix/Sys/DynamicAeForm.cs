using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The add/edit dialog of a table that has no form of its own: one caption and input per
    /// column of the table (SCOLUMN, by CONTROLTYPE: text, number, date, check box, lookup of the
    /// referenced table), bound to the record by a No1FieldMapper. Ghi lại saves (required and
    /// unique fields are checked first) and closes with OK; the management list that opened it
    /// (SetManagement) shows the saved record.
    /// </summary>
    public class DynamicAeForm : No1Form, IAddEditForm, IManagementSupport
    {
        private readonly STABLEDESCRow row;
        private readonly int loai;
        private readonly No1FieldMapper fieldMapper = new No1FieldMapper();
        private readonly AeController aeController = new AeController();
        private readonly No1Manager no1Manager = new No1Manager();
        private IManagement management;
        private TableLayoutPanel pnlFields;
        private Button btnSave, btnCancel;

        public DynamicAeForm(STABLEDESCRow row, string id, int loai)
        {
            this.row = row;
            this.loai = loai;
            InitializeComponent();
            Text = UiUtils.UpperFirstChar(row.DESCRIPTION);
            fieldMapper.Table = row.NAME;
            CreateFields();
            aeController.Maps = fieldMapper.Maps;
            no1Manager.UpdateList.Add(new No1UpdateList { FieldMapper = fieldMapper });
            no1Manager.SaveButton = btnSave;
            no1Manager.CancelButton = btnCancel;
            fieldMapper.EndInit();
            ReLoad(id);
        }

        /// <summary>The function whose rights apply to the table.</summary>
        public string SFUNCTIONID { get { return row.SFUNCTIONID; } }
        public No1FieldMapper FieldMapper { get { return fieldMapper; } }
        public AeController Controller { get { return aeController; } }

        private void InitializeComponent()
        {
            pnlFields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            btnCancel = new Button { Text = "Đóng", DialogResult = DialogResult.Cancel };
            btnSave = new Button { Text = "Ghi lại" };
            btnSave.Click += OnSaveClick;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnSave);
            Controls.Add(pnlFields);
            Controls.Add(pnlButtons);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 420);
            FormClosing += OnFormClosing;
        }

        /// <summary>A caption and input for each column a user fills (not hidden, not an image).</summary>
        private void CreateFields()
        {
            foreach (SCOLUMNRow col in Config.GetColumns(row.NAME).Values)
            {
                if (col.NAME == "ID" || col.CONTROLTYPE == "NotShow" || col.CONTROLTYPE == "Image" || col.CONTROLTYPE == "RadioButton") continue;
                if (!DbUtils.GetTrueFalseByConfigID(col.ENABLECONFIGID) || !DbUtils.CanView(col.SFUNCTIONID)) continue;
                Control ctl = CreateControl(col);
                if (ctl == null) continue;
                bool allowEmpty = col.ALLOWEMPTY != "NO", allowDuplicate = col.ALLOWDUPLICATE != "NO";
                Label lbl = new Label { Text = col.CAPTION + ":", AutoSize = true, Anchor = AnchorStyles.Left };
                ctl.Name = col.NAME;
                ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                ctl.BackColor = Config.GetBackColor(allowEmpty, allowDuplicate);
                pnlFields.Controls.Add(lbl);
                pnlFields.Controls.Add(ctl);
                fieldMapper.Maps.Add(new No1FieldMap { DataField = col.NAME, EditControl = ctl, LabelControl = lbl, AllowEmpty = allowEmpty, AllowDuplicate = allowDuplicate });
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

        #region IAddEditForm, IManagementSupport
        /// <summary>Loads the record with this ID, or empties the inputs for a new one (empty ID).</summary>
        public void ReLoad(string ID)
        {
            if (string.IsNullOrEmpty(ID) || !fieldMapper.Fill(ID))
            {
                fieldMapper.EmptyControl();
                if (loai >= 0) SetValue("LOAI", loai);
            }
        }
        public string GetID() { return fieldMapper.ID; }
        public void SetValue(string fieldName, object fieldID)
        {
            fieldMapper.SetValue(fieldName, fieldID);
            // A field without an input (LOAI, a category) is still written with the record.
            if (fieldMapper.Maps.Find(m => m.FieldName == fieldName) == null)
                fieldMapper.Maps.Add(new No1FieldMap { DataField = fieldName, Value = fieldID });
        }
        public void SetManagement(IManagement management) { this.management = management; }
        #endregion

        /// <summary>Prepares the dialog before it is shown: the first input gets the focus.</summary>
        public override void RunAction()
        {
            ResizeByFactor();
            if (pnlFields.Controls.Count > 1) ActiveControl = pnlFields.Controls[1];
        }
        public void XUCpbwSq3Xr() { RunAction(); }

        private void OnSaveClick(object sender, EventArgs e)
        {
            bool isNew = fieldMapper.ID.Length == 0;
            string functionId = row.SFUNCTIONID;
            if (isNew ? !DbUtils.CanAdd(functionId) : !DbUtils.CanEdit(functionId)) { UiUtils.ShowNoRightsToAccess(); return; }
            try
            {
                if (!no1Manager.Update()) return;
            }
            catch (Exception ex)
            {
                UiUtils.ProcessException(ex);
                return;
            }
            MiraRix.RaiseOnRecordSaved(fieldMapper.ID, isNew, row, loai, aeController);
            if (management != null) management.RefreshRecord(fieldMapper.ID, isNew);
            DialogResult = DialogResult.OK;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK) return;
            if (!no1Manager.CanClose) e.Cancel = true;
        }
    }
}
