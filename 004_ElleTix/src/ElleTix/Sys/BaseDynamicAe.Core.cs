using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    /// <summary>
    /// The main body of BaseDynamicAe, whose declarations were missing: the add/edit dialog of a
    /// table's record. Its inputs are the table's designed add/edit layout (AELAYOUT, built by the
    /// form designer's ControlDescriptor with the table's compiled code, NAMEAe) when it has one,
    /// each input named as a column bound to that column; otherwise the subclass makes them
    /// (CreateFields). A No1FieldMapper reads and writes the record; Ghi lại saves (required and
    /// unique fields are checked first) and closes with OK; the management list that opened it
    /// (SetManagement) shows the saved record.
    /// </summary>
    public partial class BaseDynamicAe : No1Form, IAddEditForm, IViewOnlySupport, IGenDataSupport, IManagementSupport
    {
        protected readonly STABLEDESCRow row;
        protected readonly int loai;
        protected readonly No1FieldMapper fieldMapper = new No1FieldMapper();
        protected readonly AeController aeController = new AeController();
        protected readonly No1Manager no1Manager = new No1Manager();
        private IManagement management;
        private bool viewOnly;
        protected Panel pnlBody;
        protected Button btnSave, btnCancel;

        public BaseDynamicAe() : this(null, -1) { }

        protected BaseDynamicAe(STABLEDESCRow row, int loai)
        {
            this.row = row;
            this.loai = loai;
            pnlBody = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            btnCancel = new Button { Text = "Đóng", DialogResult = DialogResult.Cancel };
            btnSave = new Button { Text = "Ghi lại" };
            btnSave.Click += OnSaveClick;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnSave);
            Controls.Add(pnlBody);
            Controls.Add(pnlButtons);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 420);
            FormClosing += OnFormClosing;
            if (row == null) return;
            Text = UiUtils.UpperFirstChar(row.DESCRIPTION);
            if (row.IMAGE32 != null && row.IMAGE32.Length > 0) Icon = PngIconFromImage(ConvertTo.Image(row.IMAGE32));
            fieldMapper.Table = row.NAME;
            if (!LoadLayout()) CreateFields(pnlBody);
            aeController.Maps = fieldMapper.Maps;
            no1Manager.UpdateList.Add(new No1UpdateList { FieldMapper = fieldMapper });
            no1Manager.SaveButton = btnSave;
            no1Manager.CancelButton = btnCancel;
            fieldMapper.EndInit();
        }

        /// <summary>The function whose rights apply to the table.</summary>
        public string SFUNCTIONID { get { return row == null ? "" : row.SFUNCTIONID; } }
        public No1FieldMapper FieldMapper { get { return fieldMapper; } }
        public AeController Controller { get { return aeController; } }
        public STABLEDESCRow TableRow { get { return row; } }

        /// <summary>Makes the inputs of a table without a designed layout.</summary>
        protected virtual void CreateFields(Control container) { }

        /// <summary>Adds an input bound to a column, with the column's required and unique rules.</summary>
        protected void AddMap(SCOLUMNRow col, Control ctl, Label lbl)
        {
            bool allowEmpty = col.ALLOWEMPTY != "NO", allowDuplicate = col.ALLOWDUPLICATE != "NO";
            ctl.BackColor = Config.GetBackColor(allowEmpty, allowDuplicate);
            fieldMapper.Maps.Add(new No1FieldMap { DataField = col.NAME, EditControl = ctl, LabelControl = lbl, AllowEmpty = allowEmpty, AllowDuplicate = allowDuplicate });
        }

        /// <summary>The designed layout: its inputs named as columns are bound to them. False when the table has none.</summary>
        private bool LoadLayout()
        {
            if (row.AELAYOUT == null || row.AELAYOUT.Length == 0) return false;
            Control design = new DynamicCalls.ControlDescriptor(row.ID, DesignModes.ControlKind.Table).Query(Config.GetCodeRunner(row.NAME + "Ae")) as Control;
            if (design == null) return false;
            Dictionary<string, SCOLUMNRow> columns = Config.GetColumns(row.NAME) ?? new Dictionary<string, SCOLUMNRow>();
            ClientSize = new Size(Math.Max(design.Width, 300), design.Height + 36);
            design.Dock = DockStyle.Fill;
            pnlBody.Controls.Add(design);
            foreach (Control c in All(design))
            {
                SCOLUMNRow col;
                if (c is INo1Control && columns.TryGetValue(c.Name, out col)) AddMap(col, c, null);
                else if (c is GridMapper) ((GridMapper)c).FieldMapper = fieldMapper;
            }
            return true;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        #region IAddEditForm, IManagementSupport, IViewOnlySupport, IGenDataSupport
        /// <summary>Loads the record with this ID, or empties the inputs for a new one (empty ID).</summary>
        public void ReLoad(string ID)
        {
            if (string.IsNullOrEmpty(ID) || !fieldMapper.Fill(ID))
            {
                fieldMapper.EmptyControl();
                if (loai >= 0) SetValue("LOAI", loai);
                if (management != null) management.InitNewRecord(this);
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

        /// <summary>Shows the record without letting it change.</summary>
        public void SetViewOnly(bool viewOnly)
        {
            this.viewOnly = viewOnly;
            btnSave.Visible = !viewOnly;
            foreach (No1FieldMap m in fieldMapper.Maps)
            {
                INo1Control c = m.EditControl as INo1Control;
                if (c == null) continue;
                if (viewOnly) c.SetReadOnly(); else c.ResetReadOnly();
            }
        }

        /// <summary>Fills every input with test data and saves (the self-test's data maker).</summary>
        public void GenData(int recIndex, DateTime date)
        {
            ReLoad("");
            foreach (No1FieldMap m in fieldMapper.Maps)
                if (m.EditControl is INo1Control) ((INo1Control)m.EditControl).InputRandomData();
            btnSave.PerformClick();
        }
        #endregion

        /// <summary>Prepares the dialog before it is shown: the first input gets the focus.</summary>
        public override void RunAction()
        {
            ResizeByFactor();
            foreach (No1FieldMap m in fieldMapper.Maps)
                if (m.EditControl != null) { ActiveControl = m.EditControl as Control; break; }
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (viewOnly) return;
            bool isNew = fieldMapper.ID.Length == 0;
            if (isNew ? !DbUtils.CanAdd(SFUNCTIONID) : !DbUtils.CanEdit(SFUNCTIONID)) { UiUtils.ShowNoRightsToAccess(); return; }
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
            if (DialogResult == DialogResult.OK || viewOnly) return;
            if (!no1Manager.CanClose) e.Cancel = true;
        }

        /// <summary>An icon of a picture (the form's IMAGE32), through its PNG form.</summary>
        public static Icon PngIconFromImage(Image image)
        {
            if (image == null) return null;
            using (MemoryStream png = new MemoryStream())
            {
                new Bitmap(image, 32, 32).Save(png, ImageFormat.Png);
                MemoryStream ico = new MemoryStream();
                BinaryWriter w = new BinaryWriter(ico);
                // ICONDIR with one 32x32 entry whose data is the PNG.
                w.Write((short)0); w.Write((short)1); w.Write((short)1);
                w.Write((byte)32); w.Write((byte)32); w.Write((byte)0); w.Write((byte)0);
                w.Write((short)1); w.Write((short)32); w.Write((int)png.Length); w.Write(22);
                w.Write(png.ToArray());
                ico.Position = 0;
                try { return new Icon(ico); }
                catch (ArgumentException) { return Icon.FromHandle(new Bitmap(image, 32, 32).GetHicon()); }
            }
        }
    }
}
