/*
 * Builds a full-screen list form for one configured table: a category tree on the left, a filter
 * panel above it and a data grid on the right. The constructor reads the table's column metadata
 * to choose a sort order, build the grid columns and load the category tree, then builds filter
 * controls and applies the first filter. When the grid loads data, its query is rewritten so
 * lookup columns return referenced names and the LOAI and extra filter clauses are added. Clicking
 * a tree node reloads the grid for that category. On adding, a category is chosen and handed to
 * the new record through the CategoryID field. Deleting a record also deletes rows in child and
 * detail tables that point to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Sys.Ts.Properties;

namespace ElleTix.Sys.Ts
{
	public class TreeGridMgTs : Form
	{
		public event EventHandler OnInit;
		public event EventHandler OnAfterLoad;
		#region Private members
		/// <summary>
		/// Extra WHERE condition, appended to every grid query and passed to the add/edit form.
		/// </summary>
		string filter;
		/// <summary>
		/// ORDER BY text; the constructor can replace it with a date sort or the COTTANG column.
		/// </summary>
		string sortBy = "NAME";
		/// <summary>
		/// When zero or more, records are limited to this LOAI value and new records get it; a
		/// negative value turns that off.
		/// </summary>
		int loai;

		public FilterManagerTs filterManager;
		bool mustSelectCategoryOnAdd = true;
		STABLEDESCRow row;
		/// <summary>
		/// Search text typed on the on-screen keyboard; applied only while btnTim is active.
		/// </summary>
		string loc = "";
		/// <summary>
		/// One-row table whose DATA cell holds serialized per-column settings, read by LoadColumn.
		/// </summary>
		private System.Data.DataTable dtConfig;
		string childDescription;
		/// <summary>
		/// Category picked in grMain_OnAdding, written into the next edit form and then cleared so
		/// it is used once.
		/// </summary>
		string CategoryID = "";
		string SFORMID;
		/// <summary>
		/// When not null, used in place of row.FILTERCONFIG to build the filter panel.
		/// </summary>
		byte[] filterConfig;
		#endregion
		#region Constructor
		public TreeGridMgTs(STABLEDESCRow row, string filter, int loai, byte[] config, byte[] refConfig, byte[] filterConfig, string childDescription, string SFORMID, string SFUNCTIONID, DbMapping.SMENURow menuRow)
		{
			InitializeComponent();
			// Grid settings are keyed by SFORMID when given, otherwise by the table's ID.
			grMain.GUID = SFORMID.Length == 0 ? row.ID : SFORMID;
			this.filterConfig = filterConfig;

			if (SFUNCTIONID.Length > 0)
				grMain.sFunctionID = SFUNCTIONID;

			this.SFORMID = SFORMID;
			this.childDescription = childDescription;
			this.loai = loai;
			Dictionary<string, SCOLUMNRow> dicColumns = Config.GetColumns(row.NAME);
			foreach (SCOLUMNRow colRow in dicColumns.Values)
			{
				// A NGAY column switches the default sort to date then creation time; a value of
				// 30 gives oldest first, anything else newest first.
				if (colRow.NAME == "NGAY")
				{
					if (SystemConfig.PhieuGanNhatODuoi == 30) sortBy = "NGAY ASC, TIMECREATED ASC";
					else sortBy = "NGAY DESC, TIMECREATED DESC";
					break;
				}
			}
			// A non-empty COTTANG overrides any date sort with that column's name alone.
			if (row.COTTANG.Length > 0)
			{
				var col = Config.GetColumnByID(row.COTTANG);
				if (col != null) sortBy = col.NAME;
			}
			grMain.CustomLoadData += new CustomLoadDataHandler(DataGrid_CustomLoadData);
			grMain.OnInitNewRecord += new ElleTix.Sys.Ts.TSDataGrid.OnInitNewRecordHandler(grMain_OnInitNewRecord);
			// The form hook is attached only when records are limited by LOAI.
			if (loai >= 0)
			{
				grMain.CustomAeForm += new CustomAeFormHandler(grMain_CustomAeForm);
			}
			grMain.AfterCreatedEditForm += new TSDataGrid.AfterCreatedFormHandler(grMain_AfterCreatedEditForm);

			this.filter = filter;
			this.row = row;
			if (config != null)
			{
				dtConfig = CreateDataTable();
				ConvertTo.DataTable(config, dtConfig);
			}
			// LoadColumn must run before the tree check below, because only it can set
			// tvMain.Table through LoadCategory.
			LoadColumn();
			// Picking a category on add is required only when MUSTSELECTCATEGORY equals 30.
			MustSelectCategoryOnAdd = row.MUSTSELECTCATEGORY == 30;
			grMain.OnDeleted += new TSDataGrid.OnDeletedHandler(grMain_OnDeleted);
			LoadFilter();
			// OnInit is raised before the filter manager finishes setup and runs its first filter;
			// OnAfterLoad is raised after that filter.
			if (OnInit != null) OnInit(this, EventArgs.Empty);
			filterManager.EndInit();
			filterManager.Filter();
			if (OnAfterLoad != null) OnAfterLoad(this, EventArgs.Empty);
			this.DoubleBuffered = true;
			lblHeader.Text = "DANH MỤC " + row.DESCRIPTION.ToUpper();
			// With no category column there is no tree, so the tree and its edit button are
			// hidden.
			if (tvMain.Table == null)
			{
				tvMain.Visible = false;
				btnDieuChinhNhom.Visible = false;
			}
			this.DoubleBuffered = true;
		}
		#endregion

		private System.Data.DataTable dtFilter;
		/// <summary>
		/// Builds the filter panel, then fits the tree below it and ends the tree 10 pixels above
		/// btnDieuChinhNhom; when no control was made the panel is hidden and the tree moves up to
		/// its place.
		/// </summary>
		private void LoadFilter()
		{
			filterManager = new FilterManagerTs();
			filterManager.DataGrid = grMain;
			CreateFilterControls(filterConfig == null ? row.FILTERCONFIG : filterConfig, out dtFilter, ref filterManager, ref pnlFilter, Config.GetColumns(row.NAME));
			if (pnlFilter.Controls.Count == 0) 
			{
				tvMain.Top = pnlFilter.Top;
				pnlFilter.Visible = false;
			}
			else tvMain.Top = pnlFilter.Top + pnlFilter.Height + 10;
			tvMain.Height = btnDieuChinhNhom.Top - 10 - tvMain.Top;
		}

		/// <summary>
		/// Schema that serialized filter rows are read into; VALUE may hold a date preset, such as
		/// one of the labels matched in CreateFilterControls.
		/// </summary>
		internal static System.Data.DataTable CreateFilterTable()
		{
			return new System.Data.DataTable()
			{
				TableName = "Data",
				Columns = {
					{"NAME", typeof(string)},
					{"ID", typeof(string)},
					{"SORTORDER", typeof(int)},
					{"VALUE", typeof(Object)},
					{"TREEVIEW", typeof(bool)}
				}
			};
		}
        /// <summary>
        /// Fills pnlFilter with a label and control for each filter row whose column is in dic, and
        /// adds a FilterMap per control to the manager. A manager passed in has its maps cleared
        /// first; a null one is replaced by a new manager. An empty filter table hides the panel.
        /// </summary>
        public static void CreateFilterControls(byte[] data, out System.Data.DataTable dtFilter, ref FilterManagerTs filterManager, ref Panel pnlFilter, Dictionary<string, SCOLUMNRow> dic)
		{
			dtFilter = CreateFilterTable();
			ConvertTo.DataTable(data, dtFilter);
			if (filterManager == null)
			{
				filterManager = new FilterManagerTs();
			}
			else
			{
				filterManager.Maps.Clear();
			}
			if (dtFilter.Rows.Count == 0) pnlFilter.Visible = false;
			else
			{
				pnlFilter.SuspendLayout();
				if (pnlFilter.Controls.Count > 0)
					pnlFilter.Controls.Clear();
				int t = 7;
				int pad = 10;
				int xt = pad;
				int VS = 25;
				foreach (System.Data.DataRow r in dtFilter.Rows)
				{
					// Rows are matched by NAME when the manager has a grid and by ID otherwise, so
					// keys in dic must be of the same kind.
					string id = r[filterManager.DataGrid == null ? "ID" : "NAME"].ToString();
					if (dic.ContainsKey(id))
					{
						SCOLUMNRow col = dic[id];
						Control ctl = null;
						if (col.CONTROLTYPE == ControlType.TEXT)
						{
							TSTextBox txtXe = new TSTextBox();
							ctl = txtXe;
						}
						else if (col.CONTROLTYPE == ControlType.CHECKBOX)
						{
							TSCheckBox chk = new TSCheckBox();
							chk.AutoSize = true;
							chk.BackColor = System.Drawing.Color.Transparent;
							ctl = chk;
							chk.ThreeState = true;
							// The three-state checkbox starts indeterminate, neither checked nor
							// unchecked.
							chk.CheckState = CheckState.Indeterminate;
						}
						else if (col.CONTROLTYPE == ControlType.LOOKUP)
						{
							var RefTable = Config.GetTableByID(col.REFTABLEID);
							TSLookupEdit lk = new TSLookupEdit();
							ctl = lk;
                            lk.Table = RefTable.NAME;
						}
						else if (col.CONTROLTYPE == ControlType.DATE)
						{
							var filter = new TSFilterDateRange();
							ctl = filter;
							filter.BackColor = System.Drawing.Color.Transparent;
							// A preset in VALUE sets the starting range; an empty or unmatched
							// value leaves the dates as they are.
							string val = r["VALUE"].ToString();
							if (val.Length > 0)
							{
								var today = MiraRix.GetSystemDate();
								switch (val)
								{
									case "Hôm nay":
										filter.FromDate = today;
										filter.ToDate = today;
										break;
									case "Tuần này":
										// The week runs from Sunday: on a Wednesday (DayOfWeek 3)
										// the range is today minus 3 days to today plus 4 days.
										filter.FromDate = today.AddDays(-(int)today.DayOfWeek);
										filter.ToDate = today.AddDays(7 - (int)today.DayOfWeek);
										break;
									case "Năm nay":
										filter.FromDate = new DateTime(today.Year, 1, 1);
										// First day of next year minus one day gives 31 December
										// of this year.
										filter.ToDate = new DateTime(today.Year + 1, 1, 1).AddDays(-1);
										break;
									case "7 ngày gần nhất":
										// The rolling presets run from N days before today up to
										// today.
										filter.FromDate = today.AddDays(-7);
										filter.ToDate = today;
										break;
									case "15 ngày gần nhất":
										filter.FromDate = today.AddDays(-15);
										filter.ToDate = today;
										break;
									case "30 ngày gần nhất":
										filter.FromDate = today.AddDays(-30);
										filter.ToDate = today;
										break;
									case "45 ngày gần nhất":
										filter.FromDate = today.AddDays(-45);
										filter.ToDate = today;
										break;
									case "90 ngày gần nhất":
										filter.FromDate = today.AddDays(-90);
										filter.ToDate = today;
										break;
									case "Tháng này":
										// Subtracting Day minus one gives the first of the month,
										// for example the 17th minus 16 days is the 1st.
										filter.FromDate = today.AddDays(1 - today.Day);
										filter.ToDate = filter.TuNgay.AddMonths(1).AddDays(-1);
										break;
								}
							}
						}
						// Control types other than text, checkbox, lookup and date get no control
						// and no map.
						if (ctl != null)
						{
							TSLabel lbl = new TSLabel();
							lbl.Text = col.CAPTION;
							var map = new FilterMap();
							map.Control = (INo1Control)ctl;
							map.Label = lbl;
							// A name with a dot is already qualified; otherwise the owning table's
							// name is prefixed to give TABLE.COLUMN.
							if (col.NAME.Contains("."))
							{
								map.Field = col.NAME;
							}
							else map.Field = Config.GetTableByID(col.STABLEDESCID).NAME + "." + col.NAME;
							filterManager.Maps.Add(map);
							// Each entry stacks downward: with t at 7 the label sits at 7, the
							// control at 42 and, if 30 high, t ends at 82, which becomes the panel
							// height.
							lbl.Location = new System.Drawing.Point(xt, t);
							pnlFilter.Controls.Add(lbl);
							lbl.DoAutoSize();
							t += VS + pad;
							ctl.Location = new System.Drawing.Point(xt, t);
							ctl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
							// Controls fill the panel width minus 10 pixels on each side, 274 for
							// the 294-wide panel.
							ctl.Width = pnlFilter.Width - 2 * pad;
							pnlFilter.Controls.Add(ctl);
							t += ctl.Height + pad;
						}
					}
				}
				pnlFilter.Height = t;
				pnlFilter.ResumeLayout();
			}
		}
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public bool MustSelectCategoryOnAdd
		{
			get
			{
				return mustSelectCategoryOnAdd;
			}
			set
			{
				mustSelectCategoryOnAdd = value;
			}
		}

		/// <summary>
		/// After a record is deleted, removes rows in tables whose MASTERTABLEID is this table,
		/// matched on a column named after the table plus ID, then rows in DETAIL tables whose
		/// lookup columns reference this table.
		/// </summary>
		void grMain_OnDeleted(string ID, bool Permanent)
		{
			//delete followings
			string stableid = Config.GetTableDesc(grMain.Table.ToString()).ID;
			// Single quotes are doubled so the ID can sit inside the quoted SQL literals below.
			string safeId = (ID ?? "").Replace("'", "''");
			string sql = "SELECT NAME FROM STABLEDESC WHERE MASTERTABLEID = '" + stableid + "'";
			var dt = Config.Db.GetTable(sql);
			foreach (System.Data.DataRow r in dt.Rows)
			{
				Config.Db.ExecSql("DELETE FROM " + r["NAME"] + " WHERE " + grMain.Table + "ID = '" + safeId + "'");
			}
			//delete references
			sql = "SELECT STABLEDESC.TABLETYPE, STABLEDESC.NAME AS TBL, SCOLUMN.NAME AS COL FROM SCOLUMN INNER JOIN STABLEDESC ON SCOLUMN.STABLEDESCID = STABLEDESC.ID WHERE REFTABLEID = '" + stableid + "' AND TABLETYPE = " + ((int)TABLE_TYPE.DETAIL).ToString();
			dt = Config.Db.GetTable(sql);
			foreach (System.Data.DataRow r in dt.Rows)
			{
				Config.Db.ExecSql("DELETE FROM " + r["TBL"].ToString() + " WHERE " + r["COL"].ToString() + " = '" + safeId + "'");
			}
		}

		#region Private Functions

		/// <summary>
		/// Adds a grid column for each shown column. Header text comes from CAPTION, then a title
		/// config text, then the saved per-column CAPTION, with the last one present winning. Saved
		/// USE of 0, a disabled config or missing view rights drops the column. Lookup columns with
		/// a referenced table get a subquery in dicReplace and are shown as text.
		/// </summary>
		private void LoadColumn()
		{
			lstCat = new List<object[]>();
			grMain.Table = row.NAME;
			if (childDescription.Length > 0) grMain.TableDescription = childDescription;
			Dictionary<string, SCOLUMNRow> dicColumns = Config.GetColumns(row.NAME);
			if (dicColumns == null) return;
			System.Data.DataTable dt = null;
			if (dtConfig != null)
			{
				dt = CreateDetailTable();
				ConvertTo.DataTable(dtConfig.Rows[0]["DATA"], dt);
			}
			foreach (SCOLUMNRow colRow in dicColumns.Values)
			{
				// These control types never get a grid column.
				if (colRow.CONTROLTYPE == "RadioButton"
				 || colRow.CONTROLTYPE == "Image"
				 || colRow.CONTROLTYPE == "NotShow") continue;

				TSGridColumn gridCol = new TSGridColumn();
				gridCol.HeaderText = colRow.CAPTION;
				gridCol.Format = colRow.FORMAT;
				gridCol.DataField = colRow.NAME;
				gridCol.ColumnType = GetColumnType(colRow);
				gridCol.DataType = Config.GetColumnType(row.NAME, colRow.NAME);
				// The NAME column can never be hidden.
				gridCol.AllowHidden = colRow.NAME != "NAME";
				if (colRow.TITLECONFIGID.Length > 0)
				{
					string txt = DbUtils.GetTextValByConfgID(colRow.TITLECONFIGID);
					if (txt.Length > 0) gridCol.HeaderText = txt;
				}
				bool use = true;
				if (dt != null)
				{
					var rs = dt.Select("SCOLUMNID = '" + colRow.ID + "'");
					if (rs.Length > 0)
					{
						string cap = rs[0]["CAPTION"].ToString();
						if (cap.Length > 0) gridCol.HeaderText = cap;
						if (ConvertTo.Int(rs[0]["USE"]) == 0)
						{
							use = false;
						}
					}
				}
				if (!DbUtils.GetTrueFalseByConfigID(colRow.ENABLECONFIGID)
					|| !DbUtils.CanView(colRow.SFUNCTIONID))
				{
					use = false;
				}
				if (use && gridCol.ColumnType == GridColumnType.LOOKUP && colRow.REFTABLEID.Length > 0)
				{
					STABLEDESCRow refRow = Config.GetTableByID(colRow.REFTABLEID);
					if (refRow != null)
					{
						gridCol.RefTable = refRow.NAME;
						// Tree-type references are recorded in lstCat, and the one matching
						// row.CATEGORYCOL also drives the left tree.
						if (refRow.TABLETYPE == (int)TABLE_TYPE.TREE)
						{
							lstCat.Add(new object[] { refRow, colRow });
							if (colRow.NAME == row.CATEGORYCOL)
							{
								LoadCategory(colRow, refRow);
							}
						}
						if (dicReplace == null) dicReplace = new Dictionary<string, string>();
						// The quoted column name in the grid's SELECT is later swapped for a
						// subquery returning the referenced row's NAME under the same alias, which
						// is why the column is then changed to TEXT.
						dicReplace.Add("\"" + colRow.NAME + "\"", "(SELECT NAME FROM " + refRow.NAME + " WHERE ID = " + colRow.NAME + ") AS " + colRow.NAME);
						gridCol.ColumnType = GridColumnType.TEXT;
					}
				}
				if (use) grMain.Columns.Add(gridCol);
			}
		}
		List<object[]> lstCat;
		/// <summary>
		/// Sets the field used for category filtering and defaults, and loads the tree from the
		/// referenced table.
		/// </summary>
		private void LoadCategory(SCOLUMNRow colRow, STABLEDESCRow refRow)
		{
			{
				categoryField = colRow.NAME;
				tvMain.Table = refRow.NAME;
				tvMain.LoadData();
			}
		}

		/// <summary>
		/// Maps a control-type name to a grid column type; any other name, including empty, becomes
		/// TEXT.
		/// </summary>
		internal static GridColumnType GetColumnType(SCOLUMNRow colRow)
		{
			switch (colRow.CONTROLTYPE)
			{
				case "Date":
					return GridColumnType.DATETIME;
				case "Number":
					return GridColumnType.NUMBER;
				case "Lookup":
					return GridColumnType.LOOKUP;
				case "CheckBox":
					return GridColumnType.BOOLEAN;
			}
			return GridColumnType.TEXT;
		}

		private System.Data.DataTable CreateDetailTable()
		{
			return new System.Data.DataTable()
			{
				TableName = "Data",
				Columns = {
					{"SCOLUMNID", typeof(string)},
					{"CAPTION", typeof(string)},
					{"USE", typeof(int)},
					{"AUTOREPORT", typeof(string)}
				}
			};
		}

		private System.Data.DataTable CreateDataTable()
		{
			return new System.Data.DataTable()
			{
				TableName = "Data",
				Columns = {
					{"CAPTION", typeof(string)},
					{"TABLEID", typeof(string)},
					{"DATA", typeof(byte[])}
				}
			};
		}
		#endregion

		#region Event

		/// <summary>
		/// Gives a new edit form its LOAI and the category chosen in grMain_OnAdding; clearing
		/// CategoryID keeps a later form from reusing it, and a DynamicAeFormTs is then marked
		/// unsaved.
		/// </summary>
		void grMain_AfterCreatedEditForm(IAddEditForm form, string ID)
		{
			if (loai >= 0) form.SetValue("LOAI", loai);
			if (categoryField != null && CategoryID.Length > 0)
			{
				form.SetValue(categoryField.ToString(), CategoryID);
				CategoryID = "";
        if (form is DynamicAeFormTs)
        {
          ((DynamicAeFormTs)form).SetUnSave();
        }
			}
		}

		/// <summary>
		/// Hands this form's LOAI and extra filter to the add/edit form through the ref parameters.
		/// </summary>
		void grMain_CustomAeForm(ref Type Type, string ID, ref int loai, ref string where)
		{
			loai = this.loai;
			where = filter;
		}

		#endregion

		#region Function

		/// <summary>
		/// Rewrites each grid query: lookup column names are replaced by their subqueries, and the
		/// LOAI and extra filter clauses are joined with AND onto the existing Where.
		/// </summary>
		void DataGrid_CustomLoadData(object sender, CustomLoadDataArgs e)
		{
			if (dicReplace != null)
			{
				foreach (string key in dicReplace.Keys)
				{
					e.Select = e.Select.Replace(key, dicReplace[key]);
				}
			}
			if (loai >= 0)
			{
				e.Where += " AND LOAI = " + loai.ToString();
			}
			if (filter.Length > 0) e.Where += " AND " + filter;
			if (sortBy.Length > 0) e.OrderBy = sortBy;
		}

		private object categoryField;

		[System.ComponentModel.Editor("ElleTix.Designer.FieldUITypeEditor, ElleTix.Sys", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public object CategoryField
		{
			get { return categoryField; }
			set
			{
				categoryField = value;
			}
		}

		/// <summary>
		/// A new record takes the selected tree node as its category and, when set, the LOAI value.
		/// </summary>
		void grMain_OnInitNewRecord(TSDataGrid grid, object aeform)
		{
			if (tvMain.SelectedID.Length > 0)
			{
				((IAddEditForm)aeform).SetValue(CategoryField.ToString(), tvMain.SelectedID);
			}
			if (loai >= 0)
			{
				((IAddEditForm)aeform).SetValue("LOAI", loai);
			}
		}

		private void btnThoat_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// After the category editor closes the tree is reloaded to show its changes.
		/// </summary>
		private void btnDieuChinhNhom_Click(object sender, EventArgs e)
		{
			var ccc = new TreeTableMgTs(tvMain.Table.ToString(),"",false);
			ccc.ShowDialog();
			tvMain.LoadData();
		}

		/// <summary>
		/// Toggles keyboard search; switching it off clears the grid filter but keeps the typed
		/// text.
		/// </summary>
		private void btnTim_Click(object sender, EventArgs e)
		{
			btnTim.Hot = !btnTim.Hot;
			grMain.ShowKeyboard = btnTim.Hot;
			DoFilter();
		}

		Dictionary<string, string> dicReplace;
		/// <summary>
		/// Reloads the grid for the clicked node: the recycle and all nodes load without a category
		/// condition, the not-set node loads rows where the field IS NULL, and any other node
		/// matches its ID, so field X and ID A'B give X='A''B'. The recycle node also loads hidden
		/// items and swaps the add button for restore.
		/// </summary>
		private void tvMain_OnTsGridItemClicked(System.Data.DataRow r, Control btn)
		{
			var ID = tvMain.SelectedID;
			var isInRecyle = tvMain.IsInRecyle();
			var isInAll = tvMain.IsInAll();
			var isInNotSet = tvMain.IsInNotSet();
			grMain.LoadHiddenItem = isInRecyle;
			var Filter = isInRecyle || isInAll ? "" : isInNotSet ? categoryField + " IS NULL" : categoryField + "='" + (ID ?? "").Replace("'", "''") + "'";
			grMain.LoadData(Filter);
			// The grid selection is reset by the reload, so edit, delete and restore stay disabled
			// until a row is clicked.
			btnSua.Enabled = false;
			btnXoa.Enabled = false;
			btnThem.Visible = !isInRecyle;

			btnRestore.Visible = isInRecyle;
			btnRestore.Enabled = false;
		}

		/// <summary>
		/// thuc hien main filter
		/// </summary>
		private void DoFilter()
		{
			grMain.Filter = btnTim.Hot ? loc : "";
		}

		/// <summary>
		/// Back removes the last character, so AB becomes A and then empty; any other key text is
		/// appended, and the grid filter is reapplied.
		/// </summary>
		private void keyboard_OnButtonPressed(string text)
		{
			if (text == "Back")
			{
				if (loc.Length <= 1) loc = ""; else loc = loc.Substring(0, loc.Length - 1);
			}
			else
			{
				loc += text;
			}
			DoFilter();
		}

		private void btnConfig_Click(object sender, EventArgs e)
		{
			var frm = new TreeGridMgTsConfig();
			frm.ShowDialog();
		}

		/// <summary>
		/// Decides the category for a new record. When a category is required and a tree exists but
		/// nothing is selected, a picker dialog opens; OK stores its selection and any other result
		/// cancels the add. Otherwise the tree selection, possibly empty, is used.
		/// </summary>
		void grMain_OnAdding(ref bool cancel)
		{
			if (mustSelectCategoryOnAdd && tvMain.Table != null)
			{
				if (tvMain.SelectedID.Length == 0)
				{
					TreeTableMgTs ttmg = new TreeTableMgTs(ConvertTo.String(tvMain.Table), "", true);
					ttmg.LoadData();
					if (ttmg.ShowDialog() == DialogResult.OK)
					{
						CategoryID = ttmg.SelectedID;
					}
					else
					{
						cancel = true;
					}
				}
				else CategoryID = tvMain.SelectedID;
			}
			else
			{
				CategoryID = tvMain.SelectedID;
			}
		}

		#endregion

		/// <summary>
		/// Restore becomes available only once a row is clicked in the recycle view.
		/// </summary>
		private void grMain_OnTsGridItemClicked(System.Data.DataRow r, Control btn)
		{
			var isInRecyle = tvMain.IsInRecyle();
			if (isInRecyle)
			{
				btnRestore.Enabled = true;
			}
		}

		private void btnRestore_Click(object sender, EventArgs e)
		{
			grMain.DoRestore();
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private TSLabel lblHeader;
		private TSDataGrid grMain;
		private TsTree tvMain;
		private TSButton btnThoat;
		private TSButton btnDieuChinhNhom;
		private TSButton btnThem;
		private TSButton btnSua;
		private TSButton btnXoa;
		private TSButton btnRefresh;
		private TSButton btnTim;
		private TSButton btnConfig;
		private TSLabel tsLabel4;
		private TSLabel tsLabel5;
		private System.Windows.Forms.Panel pnlFilter;
		private TSButton btnRestore;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// grMain is given the add, edit, delete and refresh buttons to drive; btnRestore shares
		/// btnThem's position and starts hidden, so the tree click handler shows one or the other.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeGridMgTs));
			this.pnlFilter = new System.Windows.Forms.Panel();
			this.btnConfig = new TSButton();
			this.btnTim = new TSButton();
			this.btnRefresh = new TSButton();
			this.btnXoa = new TSButton();
			this.btnSua = new TSButton();
			this.btnThem = new TSButton();
			this.btnDieuChinhNhom = new TSButton();
			this.grMain = new TSDataGrid();
			this.btnThoat = new TSButton();
			this.tvMain = new TsTree();
			this.lblHeader = new TSLabel();
			this.tsLabel4 = new TSLabel();
			this.tsLabel5 = new TSLabel();
			this.btnRestore = new TSButton();
			((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFilter
			// 
			this.pnlFilter.BackColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.pnlFilter.Location = new System.Drawing.Point(10, 58);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(294, 100);
			this.pnlFilter.TabIndex = 23;
			// 
			// btnConfig
			// 
			this.btnConfig.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnConfig.BackColor = System.Drawing.Color.Maroon;
			this.btnConfig.BorderColor = System.Drawing.Color.White;
			this.btnConfig.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnConfig.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
			this.btnConfig.ForeColor = System.Drawing.Color.White;
			this.btnConfig.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnConfig.Icon = ((System.Drawing.Image)(resources.GetObject("btnConfig.Icon")));
			this.btnConfig.IconAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnConfig.Image = null;
			this.btnConfig.ImageMode = false;
			this.btnConfig.Location = new System.Drawing.Point(314, 717);
			this.btnConfig.Name = "btnConfig";
			this.btnConfig.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnConfig.Size = new System.Drawing.Size(46, 46);
			this.btnConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnConfig.TabIndex = 13;
			this.btnConfig.TabStop = false;
			this.btnConfig.Visible = false;
			this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
			// 
			// btnTim
			// 
			this.btnTim.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnTim.BorderColor = System.Drawing.Color.White;
			this.btnTim.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnTim.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTim.ForeColor = System.Drawing.Color.White;
			this.btnTim.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnTim.Icon = null;
			this.btnTim.Image = null;
			this.btnTim.ImageMode = false;
			this.btnTim.Location = new System.Drawing.Point(877, 12);
			this.btnTim.Name = "btnTim";
			this.btnTim.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnTim.Size = new System.Drawing.Size(135, 40);
			this.btnTim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnTim.TabIndex = 12;
			this.btnTim.TabStop = false;
			this.btnTim.Text = "TÌM";
			this.btnTim.Click += new System.EventHandler(this.btnTim_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnRefresh.BorderColor = System.Drawing.Color.White;
			this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefresh.ForeColor = System.Drawing.Color.White;
			this.btnRefresh.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnRefresh.Icon = null;
			this.btnRefresh.Image = null;
			this.btnRefresh.ImageMode = false;
			this.btnRefresh.Location = new System.Drawing.Point(739, 12);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnRefresh.Size = new System.Drawing.Size(132, 40);
			this.btnRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnRefresh.TabIndex = 11;
			this.btnRefresh.TabStop = false;
			this.btnRefresh.Text = "REFRESH";
			// 
			// btnXoa
			// 
			this.btnXoa.BackColor = System.Drawing.Color.Maroon;
			this.btnXoa.BorderColor = System.Drawing.Color.White;
			this.btnXoa.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnXoa.Enabled = false;
			this.btnXoa.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnXoa.ForeColor = System.Drawing.Color.White;
			this.btnXoa.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnXoa.Icon = null;
			this.btnXoa.Image = null;
			this.btnXoa.ImageMode = false;
			this.btnXoa.Location = new System.Drawing.Point(608, 12);
			this.btnXoa.Name = "btnXoa";
			this.btnXoa.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnXoa.Size = new System.Drawing.Size(125, 40);
			this.btnXoa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnXoa.TabIndex = 10;
			this.btnXoa.TabStop = false;
			this.btnXoa.Text = "XÓA";
			// 
			// btnSua
			// 
			this.btnSua.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnSua.BorderColor = System.Drawing.Color.White;
			this.btnSua.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSua.Enabled = false;
			this.btnSua.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSua.ForeColor = System.Drawing.Color.White;
			this.btnSua.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnSua.Icon = null;
			this.btnSua.Image = null;
			this.btnSua.ImageMode = false;
			this.btnSua.Location = new System.Drawing.Point(462, 12);
			this.btnSua.Name = "btnSua";
			this.btnSua.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnSua.Size = new System.Drawing.Size(140, 40);
			this.btnSua.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnSua.TabIndex = 9;
			this.btnSua.TabStop = false;
			this.btnSua.Text = "CHỈNH SỬA";
			// 
			// btnThem
			// 
			this.btnThem.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnThem.BorderColor = System.Drawing.Color.White;
			this.btnThem.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnThem.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnThem.ForeColor = System.Drawing.Color.White;
			this.btnThem.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnThem.Icon = null;
			this.btnThem.Image = null;
			this.btnThem.ImageMode = false;
			this.btnThem.Location = new System.Drawing.Point(320, 12);
			this.btnThem.Name = "btnThem";
			this.btnThem.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnThem.Size = new System.Drawing.Size(136, 40);
			this.btnThem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnThem.TabIndex = 8;
			this.btnThem.TabStop = false;
			this.btnThem.Text = "THÊM MỚI";
			// 
			// btnDieuChinhNhom
			// 
			this.btnDieuChinhNhom.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btnDieuChinhNhom.BackColor = System.Drawing.Color.FromArgb(0, 64, 0);
			this.btnDieuChinhNhom.BorderColor = System.Drawing.Color.White;
			this.btnDieuChinhNhom.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDieuChinhNhom.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
			this.btnDieuChinhNhom.ForeColor = System.Drawing.Color.White;
			this.btnDieuChinhNhom.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnDieuChinhNhom.Icon = null;
			this.btnDieuChinhNhom.Image = null;
			this.btnDieuChinhNhom.ImageMode = false;
			this.btnDieuChinhNhom.Location = new System.Drawing.Point(12, 712);
			this.btnDieuChinhNhom.Name = "btnDieuChinhNhom";
			this.btnDieuChinhNhom.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnDieuChinhNhom.Size = new System.Drawing.Size(289, 46);
			this.btnDieuChinhNhom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnDieuChinhNhom.TabIndex = 7;
			this.btnDieuChinhNhom.TabStop = false;
			this.btnDieuChinhNhom.Text = "ĐIỀU CHỈNH NHÓM";
			this.btnDieuChinhNhom.Click += new System.EventHandler(this.btnDieuChinhNhom_Click);
			// 
			// grMain
			// 
			this.grMain.AddButton = this.btnThem;
			this.grMain.AllowDeleting = true;
			this.grMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grMain.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.grMain.BorderColor = System.Drawing.Color.White;
			this.grMain.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.grMain.CellTextColor = System.Drawing.Color.White;
			this.grMain.ColumnCount = 4;
			this.grMain.DeleteButton = this.btnXoa;
			this.grMain.EditButton = this.btnSua;
			this.grMain.FilterAutoVisible = true;
			this.grMain.GUID = "3c2a671f-3835-4b7f-abca-1fb8555349f1";
			this.grMain.Location = new System.Drawing.Point(314, 60);
			this.grMain.Margin = new System.Windows.Forms.Padding(5);
			this.grMain.Name = "grMain";
			this.grMain.ParentColor = System.Drawing.Color.Transparent;
			this.grMain.RefreshButton = this.btnRefresh;
			this.grMain.Round = true;
			this.grMain.RowCount = 7;
			this.grMain.ScrollColor = System.Drawing.Color.FromArgb(9, 52, 66);
			this.grMain.sFunctionID = "";
			this.grMain.ShowCaption = false;
			this.grMain.Size = new System.Drawing.Size(705, 650);
			this.grMain.TabIndex = 2;
			this.grMain.OnAdding += new TSDataGrid.OnAddingHandler(this.grMain_OnAdding);
			this.grMain.OnTsGridItemClicked += new OnTsGridItemClickedHandler(this.grMain_OnTsGridItemClicked);
			// 
			// btnThoat
			// 
			this.btnThoat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnThoat.BackColor = System.Drawing.Color.Maroon;
			this.btnThoat.BorderColor = System.Drawing.Color.White;
			this.btnThoat.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnThoat.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
			this.btnThoat.ForeColor = System.Drawing.Color.White;
			this.btnThoat.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnThoat.Icon = null;
			this.btnThoat.Image = null;
			this.btnThoat.ImageMode = false;
			this.btnThoat.Location = new System.Drawing.Point(899, 718);
			this.btnThoat.Name = "btnThoat";
			this.btnThoat.ParentColor = System.Drawing.Color.Transparent;
			this.btnThoat.Size = new System.Drawing.Size(120, 45);
			this.btnThoat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnThoat.TabIndex = 4;
			this.btnThoat.TabStop = false;
			this.btnThoat.Text = "THOÁT";
			this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
			// 
			// tvMain
			// 
			this.tvMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.tvMain.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
			this.tvMain.BorderColor = System.Drawing.Color.White;
			this.tvMain.CellFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.tvMain.CellTextColor = System.Drawing.Color.White;
			this.tvMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.tvMain.GUID = "2b690648-22be-435e-b6bd-b935e0639551";
			this.tvMain.Location = new System.Drawing.Point(10, 106);
			this.tvMain.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.tvMain.Name = "tvMain";
			this.tvMain.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.tvMain.Round = true;
			this.tvMain.RowCount = 10;
			this.tvMain.ScrollColor = System.Drawing.Color.FromArgb(9, 52, 66);
			this.tvMain.ShowAllNode = true;
			this.tvMain.ShowCaption = false;
			this.tvMain.ShowConfig = false;
			this.tvMain.ShowEmptyNode = true;
			this.tvMain.ShowRecycleNode = true;
			this.tvMain.Size = new System.Drawing.Size(291, 600);
			this.tvMain.TabIndex = 3;
			this.tvMain.OnTsGridItemClicked += new OnTsGridItemClickedHandler(this.tvMain_OnTsGridItemClicked);
			// 
			// lblHeader
			// 
			this.lblHeader.BackColor = System.Drawing.Color.Maroon;
			this.lblHeader.Border = true;
			this.lblHeader.BorderColor = System.Drawing.Color.White;
			this.lblHeader.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblHeader.ForeColor = System.Drawing.Color.White;
			this.lblHeader.Gradient = true;
			this.lblHeader.Location = new System.Drawing.Point(12, 12);
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new System.Drawing.Size(289, 40);
			this.lblHeader.TabIndex = 1;
			this.lblHeader.Text = "DANH MỤC";
			this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tsLabel4
			// 
			this.tsLabel4.BackColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.tsLabel4.BorderColor = System.Drawing.Color.White;
			this.tsLabel4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tsLabel4.ForeColor = System.Drawing.Color.White;
			this.tsLabel4.Location = new System.Drawing.Point(6, 6);
			this.tsLabel4.Name = "tsLabel4";
			this.tsLabel4.ParentColor = System.Drawing.Color.Transparent;
			this.tsLabel4.Round = true;
			this.tsLabel4.Size = new System.Drawing.Size(302, 758);
			this.tsLabel4.TabIndex = 19;
			// 
			// tsLabel5
			// 
			this.tsLabel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tsLabel5.BackColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.tsLabel5.BorderColor = System.Drawing.Color.White;
			this.tsLabel5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.tsLabel5.ForeColor = System.Drawing.Color.White;
			this.tsLabel5.Location = new System.Drawing.Point(314, 6);
			this.tsLabel5.Name = "tsLabel5";
			this.tsLabel5.ParentColor = System.Drawing.Color.Transparent;
			this.tsLabel5.Round = true;
			this.tsLabel5.Size = new System.Drawing.Size(705, 50);
			this.tsLabel5.TabIndex = 21;
			// 
			// btnRestore
			// 
			this.btnRestore.BackColor = System.Drawing.Color.FromArgb(64, 0, 64);
			this.btnRestore.BorderColor = System.Drawing.Color.White;
			this.btnRestore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRestore.Enabled = false;
			this.btnRestore.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRestore.ForeColor = System.Drawing.Color.White;
			this.btnRestore.HotColor = System.Drawing.Color.FromArgb(192, 64, 0);
			this.btnRestore.Icon = null;
			this.btnRestore.Image = null;
			this.btnRestore.ImageMode = false;
			this.btnRestore.Location = new System.Drawing.Point(320, 12);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.ParentColor = System.Drawing.Color.FromArgb(84, 135, 162);
			this.btnRestore.Size = new System.Drawing.Size(136, 40);
			this.btnRestore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.btnRestore.TabIndex = 24;
			this.btnRestore.TabStop = false;
			this.btnRestore.Text = "KHÔI PHỤC";
			this.btnRestore.Visible = false;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// TreeGridMgTs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(11, 65, 85);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.pnlFilter);
			this.Controls.Add(this.btnConfig);
			this.Controls.Add(this.btnTim);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnXoa);
			this.Controls.Add(this.btnSua);
			this.Controls.Add(this.btnThem);
			this.Controls.Add(this.btnDieuChinhNhom);
			this.Controls.Add(this.grMain);
			this.Controls.Add(this.btnThoat);
			this.Controls.Add(this.tvMain);
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.tsLabel4);
			this.Controls.Add(this.tsLabel5);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TreeGridMgTs";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "TreeGridMg";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tvMain)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
