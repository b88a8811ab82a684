/*
 * Edits report styles per section (font, colours, outer borders, cell borders and row height) held
 * as columns of one DataTable row. CreateStyleSchema builds the table with one set of columns per
 * name from GetSectionNames, and FillStyleTable appends the single row of defaults. In the dialog,
 * selecting a tree node whose Tag is a section prefix calls LoadSection, which pushes that
 * section's columns into the controls while isLoading is set; every later control change calls
 * SaveSection, which writes all the controls back into row 0. Value serializes the whole table,
 * and the many small static helpers each wrap one framework call used by these methods.
 */
namespace ReportDesigner
{
	using System;
    using System.Data;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using FastReport;
    using ElleTix.Sys;
	using ElleTix.Db;
	using System.Data.OleDb;
	using System.Collections.Generic;
	using ElleTix.Utils;

	/// <summary>
	/// A fixed-size dialog built on No1Form; OK and Cancel close it with the matching DialogResult,
	/// and the caller reads Value afterwards.
	/// </summary>
	internal class StyleEditorForm: ElleTix.Sys.No1Form
	{
        /// <summary>
        /// Holds the section prefix string chosen in the tree; null until the first node with a Tag
        /// is selected.
        /// </summary>
        object currentSection=null ;
        /// <summary>
        /// The style table whose row 0 holds every section's settings; LoadSection and SaveSection
        /// both index it directly.
        /// </summary>
        object styleTable;
        /// <summary>
        /// True only while LoadSection is pushing stored values into the controls.
        /// </summary>
        bool isLoading=false ;
		#region Declaration
			System.ComponentModel.IContainer components = null;
			ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1 = null;
			System.Windows.Forms.TabControl tabControl1 = null;
			System.Windows.Forms.TabPage tabPage1 = null;
			System.Windows.Forms.Label label1 = null;
			System.Windows.Forms.Label label2 = null;
			System.Windows.Forms.Label label3 = null;
			/// <summary>
			/// Its Text is what SaveSection stores as FONTNAME, whether or not that text matches a
			/// list item.
			/// </summary>
			System.Windows.Forms.ComboBox cboFont = null;
			/// <summary>
			/// Has no DecimalPlaces set, so it holds whole numbers only.
			/// </summary>
			System.Windows.Forms.NumericUpDown spFontSize = null;
			System.Windows.Forms.CheckBox chkNghieng = null;
			System.Windows.Forms.CheckBox chkDam = null;
			System.Windows.Forms.Label label4 = null;
			System.Windows.Forms.Label label6 = null;
			System.Windows.Forms.Label label5 = null;
			System.Windows.Forms.CheckBox chkBorderTop = null;
			System.Windows.Forms.CheckBox chkBorderRight = null;
			System.Windows.Forms.CheckBox chkBorderLeft = null;
			System.Windows.Forms.CheckBox chkBorderBottom = null;
			System.Windows.Forms.Label label7 = null;
			/// <summary>
			/// Its five items, in order, give the stored BORDERSTYLE index 0 through 4.
			/// </summary>
			System.Windows.Forms.ComboBox cboBorderStyle = null;
			System.Windows.Forms.Button btnCancel = null;
			System.Windows.Forms.Button btnOK = null;
			System.Windows.Forms.CheckBox chkGachChan = null;
			/// <summary>
			/// The Tags set in InitializeComponent are the section prefixes; the two group parent
			/// nodes have none.
			/// </summary>
			System.Windows.Forms.TreeView tvMain = null;
			System.Windows.Forms.Label lblMauChu = null;
			System.Windows.Forms.Label lblMauNen = null;
			System.Windows.Forms.Label lblMauKhung = null;
			/// <summary>
			/// One dialog is shared by all four colour labels and is never reset, so it opens on
			/// the last colour chosen in any of them.
			/// </summary>
			System.Windows.Forms.ColorDialog colorDialog1 = null;
			/// <summary>
			/// Two decimal places, with Minimum and Maximum left at their defaults.
			/// </summary>
			System.Windows.Forms.NumericUpDown spChieuCao = null;
			System.Windows.Forms.Label label8 = null;
			System.Windows.Forms.Label lblKhungO = null;
			System.Windows.Forms.CheckBox chkBorderCellRight = null;
			System.Windows.Forms.CheckBox chkBorderCellLeft = null;
			System.Windows.Forms.CheckBox chkBorderCellBottom = null;
			System.Windows.Forms.CheckBox chkBorderCellTop = null;
			System.Windows.Forms.Label label10 = null;
			System.Windows.Forms.Label label11 = null;
		#endregion
        /// <summary>
        /// Expects a table shaped by CreateStyleSchema: every name written below must already exist
        /// as a column.
        /// </summary>
        internal static void FillStyleTable(object table)
        {
            string[] sections;
            System.Data.DataRow row;
            string section;
            int index;
			// Gets the same seven prefixes CreateStyleSchema used, so every column name built
			// below exists in the table.
			sections = (string[])(StyleEditorForm.GetSectionNamesBoxed());
			// NewRow gives a detached row with the table's columns; it joins the table only at
			// AddRow.
			row = (System.Data.DataRow)(StyleEditorForm.CreateRow(table));
			index = 0;
			while (index < sections.Length)
			{
				section = sections[index];
				// Every section starts with the same font, Tahoma at size 9.
				row[(section + "FONTNAME")] = "Tahoma";
				row[(section + "FONTSIZE")] = 9;
				// Detail rows start with normal weight; every other section starts with the bold
				// flag set to 30.
				row[(section + "FONTBOLD")] = (StyleEditorForm.StringEquals(section, "DATA") ? 0 : 30);
				row[(section + "FONTITALIC")] = 0;
				row[(section + "FONTUNDERLINE")] = 0;
				// Colours are stored as ARGB integers, for example White is -1, Black is -16777216
				// and Gray is -8355712; ColorFromArgb turns them back with alpha included.
				row[(section + "BACKCOLOR")] = StyleEditorForm.GetWhite().ToArgb();
				row[(section + "FORECOLOR")] = StyleEditorForm.GetBlack().ToArgb();
				row[(section + "BORDERCOLOR")] = StyleEditorForm.GetGray().ToArgb();
				// All four outer borders start switched on with the flag value 30, which
				// LoadSection reads as checked.
				row[(section + "BORDERTOP")] = 30;
				row[(section + "BORDERBOTTOM")] = 30;
				row[(section + "BORDERLEFT")] = 30;
				row[(section + "BORDERRIGHT")] = 30;
				row[(section + "BORDERSTYLE")] = 1;
				// Default row height is 0.5, matching the centimetre spinner with two decimal
				// places.
				row[(section + "HEIGHT")] = 0.5f;
				row[(section + "CELLBORDERCOLOR")] = StyleEditorForm.GetGray().ToArgb();
				// Cell borders start switched on in the same way, drawn in Gray.
				row[(section + "CELLBORDERLEFT")] = 30;
				row[(section + "CELLBORDERTOP")] = 30;
				row[(section + "CELLBORDERRIGHT")] = 30;
				row[(section + "CELLBORDERBOTTOM")] = 30;
				index++;
			}
			// The row is appended only after all sections are filled; calling this again appends a
			// second row, while the editor reads and writes only row 0.
			StyleEditorForm.AddRow(StyleEditorForm.GetRows(table), row);
        }
        /// <summary>
        /// Called only from tvMain_AfterSelect; reads row 0, sets all nineteen controls from the
        /// section's columns, and makes this section the target of later saves.
        /// </summary>
        private void LoadSection(string section)
        {
            System.Data.DataRow row;
			// Set before any control is touched: each setter below raises a change event, and
			// without this flag the first one would call SaveSection and copy the previous
			// section's control values over this section's columns.
			isLoading = true;
			// Recorded before the controls are set, so the first save after loading goes to this
			// section's columns.
			currentSection = section;
			// Every section lives in columns of the single row 0, so styleTable must hold at least
			// one row before a tree node is selected.
			row = (System.Data.DataRow)(StyleEditorForm.GetRowAt(GetRows(styleTable), 0));
			// Flags are stored as 30 for on and 0 for off, and only exactly 30 reads as checked
			// here, so any other nonzero value loads as unchecked and is saved back as 0.
			StyleEditorForm.SetChecked(chkBorderRight, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERRIGHT"))) == 30);
			StyleEditorForm.SetChecked(chkBorderBottom, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERBOTTOM"))) == 30);
			StyleEditorForm.SetChecked(chkBorderLeft, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERLEFT"))) == 30);
			StyleEditorForm.SetChecked(chkBorderTop, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERTOP"))) == 30);
			// NumericUpDown throws if Value is outside Minimum..Maximum, and the spinner keeps its
			// default range, so a stored height outside it fails here.
			StyleEditorForm.SetNumericValue(spChieuCao, StyleEditorForm.ToDecimal(StyleEditorForm.GetRowValue(row, (section + "HEIGHT"))));
			// The border style list has five entries, so a stored value must be -1 through 4; the
			// default of 1 selects the second entry.
			StyleEditorForm.SetSelectedIndex(cboBorderStyle, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERSTYLE"))));
			// Colours are restored onto the labels' BackColor, which is where SaveSection reads
			// them back.
			StyleEditorForm.SetBackColor(lblMauKhung, StyleEditorForm.ColorFromArgb(StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BORDERCOLOR")))));
			StyleEditorForm.SetBackColor(lblMauNen, StyleEditorForm.ColorFromArgb(StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "BACKCOLOR")))));
			StyleEditorForm.SetBackColor(lblMauChu, StyleEditorForm.ColorFromArgb(StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "FORECOLOR")))));
			// Setting Text accepts a font name that is not in the list.
			StyleEditorForm.SetText(cboFont, StyleEditorForm.GetRowValue(row, (section + "FONTNAME")).ToString());
			// The same range rule applies to the font size spinner.
			StyleEditorForm.SetNumericValue(spFontSize, StyleEditorForm.IntToDecimal(StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "FONTSIZE")))));
			// Font flags follow the same rule as the borders: only 30 loads as checked.
			StyleEditorForm.SetChecked(chkDam, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "FONTBOLD"))) == 30);
			StyleEditorForm.SetChecked(chkNghieng, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "FONTITALIC"))) == 30);
			StyleEditorForm.SetChecked(chkGachChan, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "FONTUNDERLINE"))) == 30);
			// Cell border flags load the same way, and the cell border colour goes onto its own
			// label below.
			StyleEditorForm.SetChecked(chkBorderCellRight, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "CELLBORDERRIGHT"))) == 30);
			StyleEditorForm.SetChecked(chkBorderCellLeft, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "CELLBORDERLEFT"))) == 30);
			StyleEditorForm.SetChecked(chkBorderCellTop, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "CELLBORDERTOP"))) == 30);
			StyleEditorForm.SetChecked(chkBorderCellBottom, StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "CELLBORDERBOTTOM"))) == 30);
			StyleEditorForm.SetBackColor(lblKhungO, StyleEditorForm.ColorFromArgb(StyleEditorForm.ToInt(StyleEditorForm.GetRowValue(row, (section + "CELLBORDERCOLOR")))));
			// Cleared only after the last control is set; an exception from a setter above leaves
			// the flag set and later edits are not saved.
			isLoading = false;
        }
        /// <summary>
        /// Shared by the four colour labels; each label's BackColor is the only place the chosen
        /// colour is held until SaveSection copies it.
        /// </summary>
        private void ColorLabel_Click(object sender, System.EventArgs e)
        {
			// Cancelling the dialog keeps the label's colour and writes nothing.
			if (StyleEditorForm.ShowColorDialog(colorDialog1) != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			// sender is whichever of the four labels was clicked, so one handler serves them all;
			// the save follows at once so the new colour reaches the table.
			StyleEditorForm.SetBackColor(sender as System.Windows.Forms.Control, StyleEditorForm.GetDialogColor(colorDialog1));
			SaveSection();
        }
		/// <summary>
		/// Builds one table with 19 columns per section, 7 sections giving 133 columns, all meant
		/// for a single row.
		/// </summary>
		internal static System.Data.DataTable CreateStyleSchema()
		{
			System.Data.DataTable table;
			string[] sections;
			string section;
			int index;
			table = (System.Data.DataTable)(new System.Data.DataTable());
			// The table is named Data.
			StyleEditorForm.SetTableName(table, "Data");
			sections = (string[])(StyleEditorForm.GetSectionNames());
			index = 0;
			while (index < sections.Length)
			{
				section = (string)sections[index];
				// Column names join prefix and setting, for example COLUMNFONTNAME or
				// TOTALBORDERSTYLE; LoadSection and SaveSection build the same strings, so a
				// renamed setting must change in all three places and in FillStyleTable.
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FONTNAME"), StyleEditorForm.GetTypeFromHandle(typeof(System.String).TypeHandle));
				// Font size, the flags, the colours and the style index are all Int32.
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FONTSIZE"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FONTBOLD"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FONTITALIC"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FONTUNDERLINE"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BACKCOLOR"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "FORECOLOR"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERCOLOR"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERTOP"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERBOTTOM"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERLEFT"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERRIGHT"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "BORDERSTYLE"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				// HEIGHT is the only decimal column; SaveSection writes the spinner's decimal into
				// it directly.
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "HEIGHT"), StyleEditorForm.GetTypeFromHandle(typeof(System.Decimal).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "CELLBORDERCOLOR"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "CELLBORDERTOP"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "CELLBORDERBOTTOM"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "CELLBORDERLEFT"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				StyleEditorForm.AddColumn(StyleEditorForm.GetColumns(table), (section + "CELLBORDERRIGHT"), StyleEditorForm.GetTypeFromHandle(typeof(System.Int32).TypeHandle));
				index++;
			}
			// Returns the table with no rows; FillStyleTable must add row 0 before LoadSection can
			// run.
			return table;
		}
		/// <summary>
		/// These names are the column prefixes and must match the tree node Tags; their order has
		/// no effect elsewhere.
		/// </summary>
		internal static string[] GetSectionNames()
		{
			// A new array is built on every call, so a caller that changes its copy affects no
			// other caller.
			string[] names = new string[7];
			names[0] = "COLUMN";
			names[1] = "DATA";
			names[2] = "GROUPHEADER1";
			names[3] = "GROUPFOOTER1";
			names[4] = "GROUPHEADER2";
			names[5] = "GROUPFOOTER2";
			names[6] = "TOTAL";
			return names;
		}
        /// <summary>
        /// Edits are written to the table as each control changes, so these bytes include them
        /// whether the dialog closed with OK or Cancel.
        /// </summary>
        public byte[] Value
        {
            get
            {
				{
					// Serializes the whole table, all sections at once.
					return (byte[])(StyleEditorForm.ConvertToBytes(styleTable));
				}
			}
		}
        /// <summary>
        /// Switching nodes never saves by itself; each edit is already in the table before the
        /// selection changes.
        /// </summary>
        private void tvMain_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            string section;
            bool hasNode;
			// Starts empty and is overwritten before use, because an empty or missing Tag returns
			// early.
			section = (string)("");
			// A null node ends the handler without loading anything.
			hasNode = (bool)(!((StyleEditorForm.GetEventNode(e) == null)));
			if (hasNode)
			{
				// The two group parent nodes have no Tag, so selecting them returns here and
				// leaves the previous section loaded and editable.
				if (StyleEditorForm.GetNodeTag(StyleEditorForm.GetEventNode(e)) != null && StyleEditorForm.GetLength(StyleEditorForm.GetNodeTag(StyleEditorForm.GetEventNode(e)).ToString()) != 0)
				{
					// A Tag must equal one of the GetSectionNames prefixes, or the column lookups
					// in LoadSection fail.
					section = (string)StyleEditorForm.GetNodeTag(StyleEditorForm.GetEventNode(e)).ToString();
				}
				else
				{
					return;
				}
				// Reached only with a non-empty Tag; it reloads the section even when that section
				// is already the current one.
				LoadSection(section);
			}
        }
        /// <summary>
        /// Covers both the font and border style combos; either change saves the whole current
        /// section.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SaveSection();
        }
		/// <summary>
		/// Copies every control into the current section's columns of row 0 at once, so a change to
		/// one control also rewrites the other 18 columns from what the controls show.
		/// </summary>
		private void SaveSection()
		{
			string section;
			System.Data.DataRow row;
			// Skipped while LoadSection fills the controls, so the row is only written from fully
			// loaded controls.
			if (isLoading)
			{
				return;
			}
			// Assumes a section has been loaded; until then currentSection is null and the column
			// names below lose their section prefix.
			section = (string)(this.currentSection);
			// Row 0 is the only row written, matching what LoadSection reads.
			row = (System.Data.DataRow)(StyleEditorForm.GetRowAt(GetRows(styleTable), 0));
			// Only SelectedIndexChanged is wired for this combo, so typed font text reaches the
			// table only when a list item is picked or another control triggers a save.
			StyleEditorForm.SetRowValue(row, (section + "FONTNAME"), StyleEditorForm.GetText(cboFont));
			// The cast truncates toward zero; the spinner has no decimal places, so the value is
			// already whole.
			StyleEditorForm.SetRowValue(row, (section + "FONTSIZE"), StyleEditorForm.DecimalToInt(StyleEditorForm.GetNumericValue(spFontSize)));
			// A checked box stores 30 and an unchecked one 0, the two values LoadSection tells
			// apart.
			StyleEditorForm.SetRowValue(row, (section + "FONTBOLD"), (int)(StyleEditorForm.IsChecked(chkDam) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "FONTITALIC"), (int)(StyleEditorForm.IsChecked(chkNghieng) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "FONTUNDERLINE"), (int)(StyleEditorForm.IsChecked(chkGachChan) ? 30 : 0));
			// Colours come from the labels' BackColor rather than from the dialog, so a label
			// repainted elsewhere is saved as shown.
			StyleEditorForm.SetRowValue(row, (section + "FORECOLOR"), StyleEditorForm.GetBackColor(lblMauChu).ToArgb());
			StyleEditorForm.SetRowValue(row, (section + "BACKCOLOR"), StyleEditorForm.GetBackColor(lblMauNen).ToArgb());
			// The outer border flags use the same 30 or 0 rule.
			StyleEditorForm.SetRowValue(row, (section + "BORDERRIGHT"), (int)(StyleEditorForm.IsChecked(chkBorderRight) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "BORDERLEFT"), (int)(StyleEditorForm.IsChecked(chkBorderLeft) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "BORDERTOP"), (int)(StyleEditorForm.IsChecked(chkBorderTop) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "BORDERBOTTOM"), (int)(StyleEditorForm.IsChecked(chkBorderBottom) ? 30 : 0));
			// With no item selected SelectedIndex is -1, and that value is stored as it is.
			StyleEditorForm.SetRowValue(row, (section + "BORDERSTYLE"), (int)StyleEditorForm.GetSelectedIndex(cboBorderStyle));
			StyleEditorForm.SetRowValue(row, (section + "BORDERCOLOR"), StyleEditorForm.GetBackColor(lblMauKhung).ToArgb());
			// The cell border flags use it as well.
			StyleEditorForm.SetRowValue(row, (section + "CELLBORDERRIGHT"), (int)(StyleEditorForm.IsChecked(chkBorderCellRight) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "CELLBORDERLEFT"), (int)(StyleEditorForm.IsChecked(chkBorderCellLeft) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "CELLBORDERTOP"), (int)(StyleEditorForm.IsChecked(chkBorderCellTop) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "CELLBORDERBOTTOM"), (int)(StyleEditorForm.IsChecked(chkBorderCellBottom) ? 30 : 0));
			StyleEditorForm.SetRowValue(row, (section + "CELLBORDERCOLOR"), StyleEditorForm.GetBackColor(lblKhungO).ToArgb());
			// Stored with the spinner's two decimal places, for example 0.75.
			StyleEditorForm.SetRowValue(row, (section + "HEIGHT"), StyleEditorForm.GetNumericValue(spChieuCao));
        }
        /// <summary>
        /// Every flag checkbox routes here, so each tick saves the whole current section.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            SaveSection();
        }
        /// <summary>
        /// Covers the font size and height spinners.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			SaveSection();
		}
		/// <summary>
		/// Standard designer disposal: components are released only when disposing is true, and
		/// base disposal always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				StyleEditorForm.DisposeObject(components);
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the layout: the tree on the left, one tab page of settings on the right, OK and
		/// Cancel anchored at the bottom right. Node Tags supply the section prefixes, and every
		/// editing control is wired to a handler that ends in SaveSection; the two group parent
		/// nodes get no Tag, which tvMain_AfterSelect relies on to skip them. OK and Cancel only
		/// set DialogResult and never touch the table.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode columnNode = new System.Windows.Forms.TreeNode("Tiêu để cột");
			System.Windows.Forms.TreeNode dataNode = new System.Windows.Forms.TreeNode("Dữ liệu chi tiết");
			System.Windows.Forms.TreeNode groupHeaderNode = new System.Windows.Forms.TreeNode("Header");
			System.Windows.Forms.TreeNode groupFooterNode = new System.Windows.Forms.TreeNode("Footer");
			System.Windows.Forms.TreeNode groupNode = new System.Windows.Forms.TreeNode("Nhóm cha", new System.Windows.Forms.TreeNode[] { groupHeaderNode, groupFooterNode });
			System.Windows.Forms.TreeNode subGroupHeaderNode = new System.Windows.Forms.TreeNode("Header");
			System.Windows.Forms.TreeNode subGroupFooterNode = new System.Windows.Forms.TreeNode("Footer");
			System.Windows.Forms.TreeNode subGroupNode = new System.Windows.Forms.TreeNode("Nhóm con", new System.Windows.Forms.TreeNode[] { subGroupHeaderNode, subGroupFooterNode });
			System.Windows.Forms.TreeNode totalNode = new System.Windows.Forms.TreeNode("Tổng cộng");
			kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			tvMain = new System.Windows.Forms.TreeView();
			btnCancel = new System.Windows.Forms.Button();
			btnOK = new System.Windows.Forms.Button();
			tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			lblKhungO = new System.Windows.Forms.Label();
			chkBorderCellRight = new System.Windows.Forms.CheckBox();
			chkBorderCellLeft = new System.Windows.Forms.CheckBox();
			chkBorderCellBottom = new System.Windows.Forms.CheckBox();
			chkBorderCellTop = new System.Windows.Forms.CheckBox();
			label10 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			spChieuCao = new System.Windows.Forms.NumericUpDown();
			label8 = new System.Windows.Forms.Label();
			lblMauNen = new System.Windows.Forms.Label();
			lblMauKhung = new System.Windows.Forms.Label();
			lblMauChu = new System.Windows.Forms.Label();
			chkGachChan = new System.Windows.Forms.CheckBox();
			cboBorderStyle = new System.Windows.Forms.ComboBox();
			label7 = new System.Windows.Forms.Label();
			chkBorderRight = new System.Windows.Forms.CheckBox();
			chkBorderLeft = new System.Windows.Forms.CheckBox();
			chkBorderBottom = new System.Windows.Forms.CheckBox();
			chkBorderTop = new System.Windows.Forms.CheckBox();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			cboFont = new System.Windows.Forms.ComboBox();
			spFontSize = new System.Windows.Forms.NumericUpDown();
			chkNghieng = new System.Windows.Forms.CheckBox();
			chkDam = new System.Windows.Forms.CheckBox();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			colorDialog1 = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
			kryptonPanel1.SuspendLayout();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(spChieuCao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spFontSize)).BeginInit();
			SuspendLayout();
			kryptonPanel1.Controls.Add(tvMain);
			kryptonPanel1.Controls.Add(btnCancel);
			kryptonPanel1.Controls.Add(btnOK);
			kryptonPanel1.Controls.Add(tabControl1);
			kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			kryptonPanel1.Name = "kryptonPanel1";
			kryptonPanel1.Size = new System.Drawing.Size(527, 325);
			kryptonPanel1.TabIndex = 0;
			tvMain.ItemHeight = 21;
			tvMain.Location = new System.Drawing.Point(3, 3);
			tvMain.Name = "tvMain";
			columnNode.Name = "Tiêu để cột";
			columnNode.Tag = "COLUMN";
			columnNode.Text = "Tiêu để cột";
			dataNode.Name = "Node0";
			dataNode.Tag = "DATA";
			dataNode.Text = "Dữ liệu chi tiết";
			groupHeaderNode.Name = "Node2";
			groupHeaderNode.Tag = "GROUPHEADER1";
			groupHeaderNode.Text = "Header";
			groupFooterNode.Name = "Node3";
			groupFooterNode.Tag = "GROUPFOOTER1";
			groupFooterNode.Text = "Footer";
			groupNode.Name = "Node1";
			groupNode.Text = "Nhóm cha";
			subGroupHeaderNode.Name = "Node5";
			subGroupHeaderNode.Tag = "GROUPHEADER2";
			subGroupHeaderNode.Text = "Header";
			subGroupFooterNode.Name = "Node7";
			subGroupFooterNode.Tag = "GROUPFOOTER2";
			subGroupFooterNode.Text = "Footer";
			subGroupNode.Name = "Node4";
			subGroupNode.Text = "Nhóm con";
			totalNode.Name = "Node8";
			totalNode.Tag = "TOTAL";
			totalNode.Text = "Tổng cộng";
			tvMain.Nodes.AddRange(new System.Windows.Forms.TreeNode[] { columnNode, dataNode, groupNode, subGroupNode, totalNode });
			tvMain.Size = new System.Drawing.Size(147, 285);
			tvMain.TabIndex = 6;
			tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvMain_AfterSelect);
			btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(449, 294);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 28);
			btnCancel.TabIndex = 5;
			btnCancel.Text = "Hủy bỏ";
			btnCancel.UseVisualStyleBackColor = true;
			btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOK.Location = new System.Drawing.Point(368, 294);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 28);
			btnOK.TabIndex = 4;
			btnOK.Text = "Chấp nhận";
			btnOK.UseVisualStyleBackColor = true;
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Location = new System.Drawing.Point(152, 3);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(371, 285);
			tabControl1.TabIndex = 3;
			tabPage1.Controls.Add(lblKhungO);
			tabPage1.Controls.Add(chkBorderCellRight);
			tabPage1.Controls.Add(chkBorderCellLeft);
			tabPage1.Controls.Add(chkBorderCellBottom);
			tabPage1.Controls.Add(chkBorderCellTop);
			tabPage1.Controls.Add(label10);
			tabPage1.Controls.Add(label11);
			tabPage1.Controls.Add(spChieuCao);
			tabPage1.Controls.Add(label8);
			tabPage1.Controls.Add(lblMauNen);
			tabPage1.Controls.Add(lblMauKhung);
			tabPage1.Controls.Add(lblMauChu);
			tabPage1.Controls.Add(chkGachChan);
			tabPage1.Controls.Add(cboBorderStyle);
			tabPage1.Controls.Add(label7);
			tabPage1.Controls.Add(chkBorderRight);
			tabPage1.Controls.Add(chkBorderLeft);
			tabPage1.Controls.Add(chkBorderBottom);
			tabPage1.Controls.Add(chkBorderTop);
			tabPage1.Controls.Add(label6);
			tabPage1.Controls.Add(label5);
			tabPage1.Controls.Add(cboFont);
			tabPage1.Controls.Add(spFontSize);
			tabPage1.Controls.Add(chkNghieng);
			tabPage1.Controls.Add(chkDam);
			tabPage1.Controls.Add(label4);
			tabPage1.Controls.Add(label3);
			tabPage1.Controls.Add(label2);
			tabPage1.Controls.Add(label1);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(363, 259);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "Thiết lập";
			tabPage1.UseVisualStyleBackColor = true;
			lblKhungO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblKhungO.Cursor = System.Windows.Forms.Cursors.Hand;
			lblKhungO.Location = new System.Drawing.Point(254, 113);
			lblKhungO.Name = "lblKhungO";
			lblKhungO.Size = new System.Drawing.Size(53, 20);
			lblKhungO.TabIndex = 28;
			lblKhungO.Click += new System.EventHandler(ColorLabel_Click);
			chkBorderCellRight.AutoSize = true;
			chkBorderCellRight.Location = new System.Drawing.Point(304, 168);
			chkBorderCellRight.Name = "chkBorderCellRight";
			chkBorderCellRight.Size = new System.Drawing.Size(47, 17);
			chkBorderCellRight.TabIndex = 27;
			chkBorderCellRight.Text = "Phải";
			chkBorderCellRight.UseVisualStyleBackColor = true;
			chkBorderCellRight.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderCellLeft.AutoSize = true;
			chkBorderCellLeft.Location = new System.Drawing.Point(254, 168);
			chkBorderCellLeft.Name = "chkBorderCellLeft";
			chkBorderCellLeft.Size = new System.Drawing.Size(44, 17);
			chkBorderCellLeft.TabIndex = 26;
			chkBorderCellLeft.Text = "Trái";
			chkBorderCellLeft.UseVisualStyleBackColor = true;
			chkBorderCellLeft.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderCellBottom.AutoSize = true;
			chkBorderCellBottom.Location = new System.Drawing.Point(278, 191);
			chkBorderCellBottom.Name = "chkBorderCellBottom";
			chkBorderCellBottom.Size = new System.Drawing.Size(48, 17);
			chkBorderCellBottom.TabIndex = 25;
			chkBorderCellBottom.Text = "Dưới";
			chkBorderCellBottom.UseVisualStyleBackColor = true;
			chkBorderCellBottom.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderCellTop.AutoSize = true;
			chkBorderCellTop.Location = new System.Drawing.Point(278, 144);
			chkBorderCellTop.Name = "chkBorderCellTop";
			chkBorderCellTop.Size = new System.Drawing.Size(48, 17);
			chkBorderCellTop.TabIndex = 24;
			chkBorderCellTop.Text = "Trên";
			chkBorderCellTop.UseVisualStyleBackColor = true;
			chkBorderCellTop.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(205, 141);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(50, 13);
			label10.TabIndex = 23;
			label10.Text = "Khung ô:";
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(182, 116);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(73, 13);
			label11.TabIndex = 22;
			label11.Text = "Màu khung ô:";
			spChieuCao.DecimalPlaces = 2;
			spChieuCao.Location = new System.Drawing.Point(295, 57);
			spChieuCao.Name = "spChieuCao";
			spChieuCao.Size = new System.Drawing.Size(53, 20);
			spChieuCao.TabIndex = 21;
			spChieuCao.ValueChanged += new System.EventHandler(NumericUpDown_ValueChanged);
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(207, 60);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(81, 13);
			label8.TabIndex = 20;
			label8.Text = "Chiều cao (cm):";
			lblMauNen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblMauNen.Cursor = System.Windows.Forms.Cursors.Hand;
			lblMauNen.Location = new System.Drawing.Point(81, 57);
			lblMauNen.Name = "lblMauNen";
			lblMauNen.Size = new System.Drawing.Size(53, 20);
			lblMauNen.TabIndex = 19;
			lblMauNen.Click += new System.EventHandler(ColorLabel_Click);
			lblMauKhung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblMauKhung.Cursor = System.Windows.Forms.Cursors.Hand;
			lblMauKhung.Location = new System.Drawing.Point(81, 110);
			lblMauKhung.Name = "lblMauKhung";
			lblMauKhung.Size = new System.Drawing.Size(53, 20);
			lblMauKhung.TabIndex = 18;
			lblMauKhung.Click += new System.EventHandler(ColorLabel_Click);
			lblMauChu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lblMauChu.Cursor = System.Windows.Forms.Cursors.Hand;
			lblMauChu.Location = new System.Drawing.Point(81, 84);
			lblMauChu.Name = "lblMauChu";
			lblMauChu.Size = new System.Drawing.Size(53, 20);
			lblMauChu.TabIndex = 17;
			lblMauChu.Click += new System.EventHandler(ColorLabel_Click);
			chkGachChan.AutoSize = true;
			chkGachChan.Location = new System.Drawing.Point(282, 33);
			chkGachChan.Name = "chkGachChan";
			chkGachChan.Size = new System.Drawing.Size(79, 17);
			chkGachChan.TabIndex = 16;
			chkGachChan.Text = "Gạch chân";
			chkGachChan.UseVisualStyleBackColor = true;
			chkGachChan.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			cboBorderStyle.FormattingEnabled = true;
			cboBorderStyle.Items.AddRange(new object[] { "Không", "Liền nét", "Chấm", "Đứt", "Chấm đứt" });
			cboBorderStyle.Location = new System.Drawing.Point(81, 221);
			cboBorderStyle.Name = "cboBorderStyle";
			cboBorderStyle.Size = new System.Drawing.Size(195, 21);
			cboBorderStyle.TabIndex = 15;
			cboBorderStyle.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(6, 224);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(64, 13);
			label7.TabIndex = 14;
			label7.Text = "Kiểu khung:";
			chkBorderRight.AutoSize = true;
			chkBorderRight.Location = new System.Drawing.Point(131, 165);
			chkBorderRight.Name = "chkBorderRight";
			chkBorderRight.Size = new System.Drawing.Size(47, 17);
			chkBorderRight.TabIndex = 13;
			chkBorderRight.Text = "Phải";
			chkBorderRight.UseVisualStyleBackColor = true;
			chkBorderRight.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderLeft.AutoSize = true;
			chkBorderLeft.Location = new System.Drawing.Point(81, 165);
			chkBorderLeft.Name = "chkBorderLeft";
			chkBorderLeft.Size = new System.Drawing.Size(44, 17);
			chkBorderLeft.TabIndex = 12;
			chkBorderLeft.Text = "Trái";
			chkBorderLeft.UseVisualStyleBackColor = true;
			chkBorderLeft.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderBottom.AutoSize = true;
			chkBorderBottom.Location = new System.Drawing.Point(105, 188);
			chkBorderBottom.Name = "chkBorderBottom";
			chkBorderBottom.Size = new System.Drawing.Size(48, 17);
			chkBorderBottom.TabIndex = 11;
			chkBorderBottom.Text = "Dưới";
			chkBorderBottom.UseVisualStyleBackColor = true;
			chkBorderBottom.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkBorderTop.AutoSize = true;
			chkBorderTop.Location = new System.Drawing.Point(105, 141);
			chkBorderTop.Name = "chkBorderTop";
			chkBorderTop.Size = new System.Drawing.Size(48, 17);
			chkBorderTop.TabIndex = 10;
			chkBorderTop.Text = "Trên";
			chkBorderTop.UseVisualStyleBackColor = true;
			chkBorderTop.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(6, 142);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(41, 13);
			label6.TabIndex = 9;
			label6.Text = "Khung:";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(6, 114);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(64, 13);
			label5.TabIndex = 8;
			label5.Text = "Màu khung:";
			cboFont.FormattingEnabled = true;
			cboFont.Location = new System.Drawing.Point(81, 4);
			cboFont.Name = "cboFont";
			cboFont.Size = new System.Drawing.Size(267, 21);
			cboFont.TabIndex = 7;
			cboFont.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
			spFontSize.Location = new System.Drawing.Point(81, 31);
			spFontSize.Name = "spFontSize";
			spFontSize.Size = new System.Drawing.Size(53, 20);
			spFontSize.TabIndex = 6;
			spFontSize.ValueChanged += new System.EventHandler(NumericUpDown_ValueChanged);
			chkNghieng.AutoSize = true;
			chkNghieng.Location = new System.Drawing.Point(210, 33);
			chkNghieng.Name = "chkNghieng";
			chkNghieng.Size = new System.Drawing.Size(66, 17);
			chkNghieng.TabIndex = 5;
			chkNghieng.Text = "Nghiêng";
			chkNghieng.UseVisualStyleBackColor = true;
			chkNghieng.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			chkDam.AutoSize = true;
			chkDam.Location = new System.Drawing.Point(156, 33);
			chkDam.Name = "chkDam";
			chkDam.Size = new System.Drawing.Size(48, 17);
			chkDam.TabIndex = 4;
			chkDam.Text = "Đậm";
			chkDam.UseVisualStyleBackColor = true;
			chkDam.CheckedChanged += new System.EventHandler(CheckBox_CheckedChanged);
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(6, 34);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(63, 13);
			label4.TabIndex = 3;
			label4.Text = "Kích thước:";
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(6, 88);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(52, 13);
			label3.TabIndex = 2;
			label3.Text = "Màu chữ:";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 7);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(52, 13);
			label2.TabIndex = 1;
			label2.Text = "Font chữ:";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 58);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(52, 13);
			label1.TabIndex = 0;
			label1.Text = "Màu nền:";
			AcceptButton = btnOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(527, 325);
			Controls.Add(kryptonPanel1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TemplateStyle";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Định dạng";
			((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
			kryptonPanel1.ResumeLayout(false);
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(spChieuCao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spFontSize)).EndInit();
			ResumeLayout(false);
		}
		internal static void InitializeLibrary()
		{
			Startup.StartupHelper.BoeOhU7FKmS7A();
		}
		/// <summary>
		/// Returns the installed font families boxed as object; a caller casts it back to an array
		/// of FontFamily.
		/// </summary>
		internal static object GetFontFamilies()
		{
			return System.Drawing.FontFamily.Families;
		}
		/// <summary>
		/// Casts to ComboBox, so any other control throws InvalidCastException.
		/// </summary>
		internal static object GetComboItems(object c) => ((System.Windows.Forms.ComboBox)(c)).Items;
		internal static object GetFontFamilyName(object c) => ((System.Drawing.FontFamily)(c)).Name;
		internal static int AddComboItem(object c, object e) => ((System.Windows.Forms.ComboBox.ObjectCollection)(c)).Add(e);
		/// <summary>
		/// Each call builds a new, empty table.
		/// </summary>
		internal static object GetStyleSchema()
		{
			return StyleEditorForm.CreateStyleSchema();
		}
		internal static void FillDataTable(object c, object e)
		{
			ElleTix.Utils.ConvertTo.DataTable(c, (System.Data.DataTable)(e));
		}
		internal static object GetRows(object c) => ((System.Data.DataTable)(c)).Rows;
		/// <summary>
		/// Works for both Rows and Columns, which share InternalDataCollectionBase.
		/// </summary>
		internal static int GetCount(object c) => ((System.Data.InternalDataCollectionBase)(c)).Count;
		internal static void BuildStyleRows(object c)
		{
			StyleEditorForm.FillStyleTable(c);
		}
		internal static bool Always() => true;
		internal static bool Never() => false;
		/// <summary>
		/// Boxed so FillStyleTable casts it back to string[]; each call gives a fresh array.
		/// </summary>
		internal static object GetSectionNamesBoxed()
		{
			return StyleEditorForm.GetSectionNames();
		}
		internal static object CreateRow(object c) => ((System.Data.DataTable)(c)).NewRow();
		/// <summary>
		/// Throws InvalidCastException if either argument is not a string; a null string joins as
		/// empty.
		/// </summary>
		internal static object ConcatStrings(object c, object e)
		{
			return ((string)(c) + (string)(e));
		}
		/// <summary>
		/// Indexing by a column name that doesn't exist throws ArgumentException, and a value the
		/// column's type can't hold throws on assignment.
		/// </summary>
		internal static void SetRowValue(object c, object e, object g) => ((System.Data.DataRow)(c))[(string)e] = g;
		/// <summary>
		/// Ordinal, case-sensitive equality; two nulls compare equal.
		/// </summary>
		internal static bool StringEquals(object c, object e)
		{
			return ((string)(c) == (string)(e));
		}
		internal static System.Drawing.Color GetWhite()
		{
			return System.Drawing.Color.White;
		}
		internal static System.Drawing.Color GetBlack()
		{
			return System.Drawing.Color.Black;
		}
		internal static System.Drawing.Color GetGray()
		{
			return System.Drawing.Color.Gray;
		}
		internal static void AddRow(object c, object e) => ((System.Data.DataRowCollection)(c)).Add((System.Data.DataRow)(e));
		/// <summary>
		/// Throws IndexOutOfRangeException when the collection holds fewer rows than asked for;
		/// LoadSection and SaveSection both ask for index 0.
		/// </summary>
		internal static object GetRowAt(object c, int e) => ((System.Data.DataRowCollection)(c))[e];
		/// <summary>
		/// A column never written holds DBNull.Value, and that value is what gets passed on to the
		/// conversions.
		/// </summary>
		internal static object GetRowValue(object c, object e) => ((System.Data.DataRow)(c))[(string)e];
		internal static void SetText(object c, object e) => ((System.Windows.Forms.Control)(c)).Text = (string)e;
		internal static int ToInt(object c)
		{
			return ElleTix.Utils.ConvertTo.Int(c);
		}
		/// <summary>
		/// Exact: every int has a decimal equal to it.
		/// </summary>
		internal static decimal IntToDecimal(int c)
		{
			return (decimal)(c);
		}
		internal static void SetNumericValue(object c, decimal e) => ((System.Windows.Forms.NumericUpDown)(c)).Value = e;
		/// <summary>
		/// Assigning the value the box already has raises no CheckedChanged, so no save follows.
		/// </summary>
		internal static void SetChecked(object c, bool e) => ((System.Windows.Forms.CheckBox)(c)).Checked = e;
		/// <summary>
		/// Reads the int as 0xAARRGGBB, so a negative value always has an alpha of 128 or more.
		/// </summary>
		internal static System.Drawing.Color ColorFromArgb(int c)
		{
			return System.Drawing.Color.FromArgb(c);
		}
		internal static void SetBackColor(object c, System.Drawing.Color e) => ((System.Windows.Forms.Control)(c)).BackColor = e;
		/// <summary>
		/// Changing the index raises SelectedIndexChanged, which reaches SaveSection unless
		/// isLoading is set.
		/// </summary>
		internal static void SetSelectedIndex(object c, int e) => ((System.Windows.Forms.ListControl)(c)).SelectedIndex = e;
		internal static decimal ToDecimal(object c)
		{
			return ElleTix.Utils.ConvertTo.Decimal(c);
		}
		/// <summary>
		/// Modal: returns only once the user closes the dialog.
		/// </summary>
		internal static System.Windows.Forms.DialogResult ShowColorDialog(object c) => ((System.Windows.Forms.CommonDialog)(c)).ShowDialog();
		/// <summary>
		/// Color keeps the last choice between calls, even after a cancel.
		/// </summary>
		internal static System.Drawing.Color GetDialogColor(object c) => ((System.Windows.Forms.ColorDialog)(c)).Color;
		internal static void SetTableName(object c, object e) => ((System.Data.DataTable)(c)).TableName = (string)e;
		internal static object GetColumns(object c) => ((System.Data.DataTable)(c)).Columns;
		internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
		{
			return System.Type.GetTypeFromHandle(c);
		}
		/// <summary>
		/// Throws DuplicateNameException if the name already exists, so every section prefix and
		/// setting pair must be distinct.
		/// </summary>
		internal static object AddColumn(object c, object e, System.Type g) => ((System.Data.DataColumnCollection)(c)).Add((string)e, g);
		internal static object ConvertToBytes(object c)
		{
			return ElleTix.Utils.ConvertTo.DataTableToArray((System.Data.DataTable)(c));
		}
		internal static object GetEventNode(object c) => ((System.Windows.Forms.TreeViewEventArgs)(c)).Node;
		internal static object GetNodeTag(object c) => ((System.Windows.Forms.TreeNode)(c)).Tag;
		/// <summary>
		/// Throws InvalidCastException for a non-string; tvMain_AfterSelect calls ToString first to
		/// avoid it.
		/// </summary>
		internal static int GetLength(object c) => ((string)(c)).Length;
		internal static object GetText(object c) => ((System.Windows.Forms.Control)(c)).Text;
		internal static decimal GetNumericValue(object c) => ((System.Windows.Forms.NumericUpDown)(c)).Value;
		/// <summary>
		/// Truncates toward zero, so 12.9 gives 12, and throws OverflowException for values outside
		/// the Int32 range.
		/// </summary>
		internal static int DecimalToInt(decimal c)
		{
			return (int)(c);
		}
		internal static bool IsChecked(object c) => ((System.Windows.Forms.CheckBox)(c)).Checked;
		internal static System.Drawing.Color GetBackColor(object c) => ((System.Windows.Forms.Control)(c)).BackColor;
		internal static int GetSelectedIndex(object c) => ((System.Windows.Forms.ListControl)(c)).SelectedIndex;
		/// <summary>
		/// Casts to IDisposable, so the argument must implement it.
		/// </summary>
		internal static void DisposeObject(object c) => ((System.IDisposable)(c)).Dispose();
		/// <summary>
		/// These wrappers each cast their object argument to one framework type and set a single
		/// property or add a single handler, the same assignments InitializeComponent makes
		/// directly; a wrong argument type throws InvalidCastException.
		/// </summary>
		internal static void BeginInitialize(object c) => ((System.ComponentModel.ISupportInitialize)(c)).BeginInit();
		internal static void SuspendControlLayout(object c) => ((System.Windows.Forms.Control)(c)).SuspendLayout();
		internal static void SuspendFormLayout(object c) => ((System.Windows.Forms.Control)(c)).SuspendLayout();
		internal static object GetControls(object c) => ((System.Windows.Forms.Control)(c)).Controls;
		internal static void AddControl(object c, object e) => ((System.Windows.Forms.Control.ControlCollection)(c)).Add((System.Windows.Forms.Control)(e));
		internal static void SetDock(object c, System.Windows.Forms.DockStyle e) => ((System.Windows.Forms.Control)(c)).Dock = e;
		internal static void SetLocation(object c, System.Drawing.Point e) => ((System.Windows.Forms.Control)(c)).Location = e;
		internal static void SetName(object c, object e) => ((System.Windows.Forms.Control)(c)).Name = (string)e;
		internal static void SetSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)(c)).Size = e;
		internal static void SetTabIndex(object c, int e) => ((System.Windows.Forms.Control)(c)).TabIndex = e;
		internal static void SetItemHeight(object c, int e) => ((System.Windows.Forms.TreeView)(c)).ItemHeight = e;
		internal static void SetNodeName(object c, object e) => ((System.Windows.Forms.TreeNode)(c)).Name = (string)e;
		internal static void SetNodeTag(object c, object e) => ((System.Windows.Forms.TreeNode)(c)).Tag = e;
		internal static void SetNodeText(object c, object e) => ((System.Windows.Forms.TreeNode)(c)).Text = (string)e;
		internal static object GetNodes(object c) => ((System.Windows.Forms.TreeView)(c)).Nodes;
		internal static void AddNodes(object c, object e) => ((System.Windows.Forms.TreeNodeCollection)(c)).AddRange((System.Windows.Forms.TreeNode[])(e));
		/// <summary>
		/// Adding the same handler twice makes it run twice for each event.
		/// </summary>
		internal static void AddAfterSelect(object c, object e) => ((System.Windows.Forms.TreeView)(c)).AfterSelect += (System.Windows.Forms.TreeViewEventHandler)(e);
		internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles e) => ((System.Windows.Forms.Control)(c)).Anchor = e;
		internal static void SetDialogResult(object c, System.Windows.Forms.DialogResult e) => ((System.Windows.Forms.Button)(c)).DialogResult = e;
		internal static void SetUseVisualStyle(object c, bool e) => ((System.Windows.Forms.ButtonBase)(c)).UseVisualStyleBackColor = e;
		internal static void SetSelectedTab(object c, int e) => ((System.Windows.Forms.TabControl)(c)).SelectedIndex = e;
		internal static void SetTabLocation(object c, System.Drawing.Point e) => ((System.Windows.Forms.TabPage)(c)).Location = e;
		internal static void SetPadding(object c, System.Windows.Forms.Padding e) => ((System.Windows.Forms.Control)(c)).Padding = e;
		internal static void SetPageIndex(object c, int e) => ((System.Windows.Forms.TabPage)(c)).TabIndex = e;
		internal static void SetPageVisualStyle(object c, bool e) => ((System.Windows.Forms.TabPage)(c)).UseVisualStyleBackColor = e;
		internal static void SetBorderStyle(object c, System.Windows.Forms.BorderStyle e) => ((System.Windows.Forms.Label)(c)).BorderStyle = e;
		internal static object GetHandCursor()
		{
			return System.Windows.Forms.Cursors.Hand;
		}
		internal static void SetCursor(object c, object e) => ((System.Windows.Forms.Control)(c)).Cursor = (System.Windows.Forms.Cursor)(e);
		internal static void AddClick(object c, object e) => ((System.Windows.Forms.Control)(c)).Click += (System.EventHandler)(e);
		internal static void SetAutoSize(object c, bool e) => ((System.Windows.Forms.Control)(c)).AutoSize = e;
		internal static void AddCheckedChanged(object c, object e) => ((System.Windows.Forms.CheckBox)(c)).CheckedChanged += (System.EventHandler)(e);
		internal static void SetDecimalPlaces(object c, int e) => ((System.Windows.Forms.NumericUpDown)(c)).DecimalPlaces = e;
		internal static void AddValueChanged(object c, object e) => ((System.Windows.Forms.NumericUpDown)(c)).ValueChanged += (System.EventHandler)(e);
		internal static void SetFormattingEnabled(object c, bool e) => ((System.Windows.Forms.ListControl)(c)).FormattingEnabled = e;
		internal static void AddItems(object c, object e) => ((System.Windows.Forms.ComboBox.ObjectCollection)(c)).AddRange((object[])(e));
		internal static void AddSelectedIndexChanged(object c, object e) => ((System.Windows.Forms.ComboBox)(c)).SelectedIndexChanged += (System.EventHandler)(e);
		internal static void SetAcceptButton(object c, object e) => ((System.Windows.Forms.Form)(c)).AcceptButton = (System.Windows.Forms.IButtonControl)(e);
		internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF e) => ((System.Windows.Forms.ContainerControl)(c)).AutoScaleDimensions = e;
		internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e) => ((System.Windows.Forms.ContainerControl)(c)).AutoScaleMode = e;
		internal static void SetCancelButton(object c, object e) => ((System.Windows.Forms.Form)(c)).CancelButton = (System.Windows.Forms.IButtonControl)(e);
		internal static void SetClientSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Form)(c)).ClientSize = e;
		internal static object GetFormControls(object c) => ((System.Windows.Forms.Control)(c)).Controls;
		internal static void SetFormBorderStyle(object c, System.Windows.Forms.FormBorderStyle e) => ((System.Windows.Forms.Form)(c)).FormBorderStyle = e;
		internal static void SetMaximizeBox(object c, bool e) => ((System.Windows.Forms.Form)(c)).MaximizeBox = e;
		internal static void SetMinimizeBox(object c, bool e) => ((System.Windows.Forms.Form)(c)).MinimizeBox = e;
		internal static void SetControlName(object c, object e) => ((System.Windows.Forms.Control)(c)).Name = (string)e;
		internal static void SetShowIcon(object c, bool e) => ((System.Windows.Forms.Form)(c)).ShowIcon = e;
		internal static void SetShowInTaskbar(object c, bool e) => ((System.Windows.Forms.Form)(c)).ShowInTaskbar = e;
		internal static void SetSizeGripStyle(object c, System.Windows.Forms.SizeGripStyle e) => ((System.Windows.Forms.Form)(c)).SizeGripStyle = e;
		internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition e) => ((System.Windows.Forms.Form)(c)).StartPosition = e;
		internal static void EndInitialize(object c) => ((System.ComponentModel.ISupportInitialize)(c)).EndInit();
		internal static void ResumeControlLayout(object c, bool e) => ((System.Windows.Forms.Control)(c)).ResumeLayout(e);
		internal static void PerformControlLayout(object c) => ((System.Windows.Forms.Control)(c)).PerformLayout();
		internal static void ResumeFormLayout(object c, bool e) => ((System.Windows.Forms.Control)(c)).ResumeLayout(e);
	}
}
