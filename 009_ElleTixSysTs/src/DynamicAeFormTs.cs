using System;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch add/edit dialog of a table that has no form of its own, as DynamicAeForm is for the
	/// other screens: a caption and a touch input per column of the table (SCOLUMN, by CONTROLTYPE:
	/// TSTextBox, TSNumericUpDown, TSDatePicker, TSCheckBox, TSLookupEdit of the referenced table),
	/// bound to the record by a No1FieldMapper. LƯU saves (required and unique fields are checked
	/// first) and closes with OK; the grid that opened it (SetManagement) shows the saved record.
	/// </summary>
	public class DynamicAeFormTs : Form, IAddEditForm, IManagementSupport
	{
		private readonly STABLEDESCRow row;
		private readonly int loai;
		private readonly No1FieldMapper fieldMapper = new No1FieldMapper();
		private readonly No1Manager no1Manager = new No1Manager();
		private IManagement management;
		private TSLabel lblHeader;
		private Panel pnlFields;
		private TSButton btnSave;
		private TSButton btnCancel;

		public DynamicAeFormTs(STABLEDESCRow row, string id, int loai)
		{
			this.row = row;
			this.loai = loai;
			InitializeComponent();
			lblHeader.Text = row.DESCRIPTION.ToUpper();
			fieldMapper.Table = row.NAME;
			CreateFields();
			no1Manager.UpdateList.Add(new No1UpdateList { FieldMapper = fieldMapper });
			fieldMapper.EndInit();
			ReLoad(id);
		}

		/// <summary>The function whose rights apply to the table.</summary>
		public string SFUNCTIONID { get { return row.SFUNCTIONID; } }
		public No1FieldMapper FieldMapper { get { return fieldMapper; } }

		/// <summary>
		/// Counts the values set so far (a preset category or kind) as changes, so that closing
		/// without saving asks first.
		/// </summary>
		public void SetUnSave()
		{
			fieldMapper.IsChanged = true;
		}

		/// <summary>A caption and input for each column a user fills (not hidden, not an image), one under another.</summary>
		private void CreateFields()
		{
			int top = 10;
			foreach (SCOLUMNRow col in Config.GetColumns(row.NAME).Values)
			{
				if (col.NAME == "ID" || col.CONTROLTYPE == "NotShow" || col.CONTROLTYPE == "Image" || col.CONTROLTYPE == "RadioButton") continue;
				if (!DbUtils.GetTrueFalseByConfigID(col.ENABLECONFIGID) || !DbUtils.CanView(col.SFUNCTIONID)) continue;
				Control ctl = CreateControl(col);
				bool allowEmpty = col.ALLOWEMPTY != "NO", allowDuplicate = col.ALLOWDUPLICATE != "NO";
				TSLabel lbl = new TSLabel();
				lbl.BackColor = Color.Transparent;
				lbl.Location = new Point(10, top + 8);
				lbl.Size = new Size(250, 30);
				lbl.Text = col.CAPTION.ToUpper() + ":";
				ctl.Name = col.NAME;
				ctl.Location = new Point(270, top);
				ctl.Width = pnlFields.Width - 300;
				ctl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				((INo1Control)ctl).SetBackColor(Config.GetBackColor(allowEmpty, allowDuplicate));
				pnlFields.Controls.Add(lbl);
				pnlFields.Controls.Add(ctl);
				top += Math.Max(ctl.Height, 40) + 10;
				fieldMapper.Maps.Add(new No1FieldMap { DataField = col.NAME, EditControl = ctl, LabelControl = lbl, AllowEmpty = allowEmpty, AllowDuplicate = allowDuplicate });
			}
		}

		private static Control CreateControl(SCOLUMNRow col)
		{
			switch (col.CONTROLTYPE)
			{
				case "Number": return new TSNumericUpDown();
				case "Date": return new TSDatePicker();
				case "CheckBox": return new TSCheckBox();
				case "Lookup":
					STABLEDESCRow refTable = Config.GetTableByID(col.REFTABLEID);
					if (refTable == null) break;
					TSLookupEdit lk = new TSLookupEdit();
					lk.Table = refTable.NAME;
					return lk;
			}
			TSTextBox txt = new TSTextBox();
			txt.KeyboardHeaderText = col.CAPTION.ToUpper();
			return txt;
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
			if (fieldMapper[fieldName] == null)
				fieldMapper.Maps.Add(new No1FieldMap { DataField = fieldName, Value = fieldID });
		}

		public void SetManagement(IManagement management) { this.management = management; }
		#endregion

		private void btnSave_Click(object sender, EventArgs e)
		{
			bool isNew = fieldMapper.ID.Length == 0;
			if (isNew ? !DbUtils.CanAdd(row.SFUNCTIONID) : !DbUtils.CanEdit(row.SFUNCTIONID))
			{
				UiUtils.ShowNoRightsToAccess();
				return;
			}
			try
			{
				if (!no1Manager.Update()) return;
			}
			catch (Exception ex)
			{
				UiUtils.ProcessException(ex);
				return;
			}
			MiraRix.RaiseOnRecordSaved(fieldMapper.ID, isNew, row, loai, null);
			if (management != null) management.RefreshRecord(fieldMapper.ID, isNew);
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void DynamicAeFormTs_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK) return;
			if (!no1Manager.CanClose) e.Cancel = true;
		}

		private TSButton CreateButton(string text, Color backColor, int left, EventHandler click)
		{
			TSButton btn = new TSButton();
			btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btn.BackColor = backColor;
			btn.BorderColor = Color.White;
			btn.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			btn.ForeColor = Color.White;
			btn.HotColor = Color.FromArgb(192, 64, 0);
			btn.Location = new Point(left, 710);
			btn.Size = new Size(160, 50);
			btn.Text = text;
			btn.Click += click;
			this.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.pnlFields = new Panel();
			this.SuspendLayout();
			this.lblHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.lblHeader.Location = new Point(12, 12);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(1000, 50);
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.pnlFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlFields.AutoScroll = true;
			this.pnlFields.BackColor = Color.FromArgb(84, 135, 162);
			this.pnlFields.Location = new Point(12, 68);
			this.pnlFields.Size = new Size(1000, 634);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.pnlFields);
			this.btnSave = CreateButton("LƯU", Color.FromArgb(0, 64, 0), 686, new EventHandler(this.btnSave_Click));
			this.btnCancel = CreateButton("HỦY BỎ", Color.Maroon, 852, new EventHandler(this.btnCancel_Click));
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(1024, 768);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "DynamicAeFormTs";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "DynamicAeFormTs";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosing += new FormClosingEventHandler(this.DynamicAeFormTs_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
