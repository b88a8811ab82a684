/*
 * Edits one SREPORT record held in the field mapper currentRow, and moves its stored byte fields
 * in and out of the form's grids and text editor. ReLoad fills the mapper by Id. For a new record
 * it builds a default column table; for an existing one it reads the PRN bytes back as a DataTable
 * and DIENGIAI as editor text. SetData reads currentRow, so it relies on the row already being
 * filled, as ReLoad does, and then assigns parent id, path and sort order. PrintReport writes the
 * editor text and grid table back as bytes and saves. For a record that was new, it then creates a
 * linked template row.
 */
using ElleTix.Utils;
using ElleTix.Sys;
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using FastReport;
using System.IO;
using FastReport.Utils;
using DbMapping;
using ElleTix.Db;
using System.Runtime.CompilerServices;
namespace App.Reporting
{
	internal partial class ReportEditForm : No1Form, IAddEditForm, ITreeQuickAdd
	{
		private Dictionary<DataRow, INo1Control> rowControls;
		private object editorControl;
		private object idValue;
		private object templateValue;
		private bool isModified;
		private System.ComponentModel.Container groupValue;
		private object parentControl;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Mapper for the SREPORT row being edited; every public method reads or writes through it.
		/// </summary>
		private ElleTix.Sys.No1FieldMapper currentRow;
		/// <summary>
		/// Consulted by ConfirmClose to decide whether the form may close.
		/// </summary>
		private ElleTix.Sys.No1Manager closeAllowed;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel sortOrder;
		private ElleTix.Sys.No1Picture categoryValue;
		private ElleTix.Sys.No1TextBox reportNameValue;
		private ElleTix.Sys.No1Label columnValue;
		private ElleTix.Sys.No1TextBox widthValue;
		private ElleTix.Sys.No1Label headerValue;
		private ElleTix.Sys.No1LookupEdit bodyValue;
		private ElleTix.Sys.No1Label footerValue;
		private ElleTix.Sys.No1CheckBox stampValue;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator currentMode;
		private ComponentFactory.Krypton.Navigator.KryptonPage deleteButton;
		private ComponentFactory.Krypton.Navigator.KryptonPage addButton;
		private ColumnDesigner.ColumnTreeEditor editButton;
		private ColumnDesigner.ColumnTreeEditor moveUpButton;
		private ComponentFactory.Krypton.Navigator.KryptonPage moveDownButton;
		private ElleTix.Sys.No1CheckBox exportButton;
		private ElleTix.Sys.No1CheckBox previewButton;
		private ElleTix.Sys.No1CheckBox closeButton;
		private ColumnDesigner.ColumnTreeEditor printButton;
		/// <summary>
		/// Checkbox that drives UpdateButtonStates and decides whether PrintReport stores a built
		/// FastReport layout in a new template.
		/// </summary>
		private ElleTix.Sys.No1CheckBox lastValue;
		private ElleTix.Sys.No1CheckBox fontValue;
		private ComponentFactory.Krypton.Navigator.KryptonPage selectAllCheck;
		private System.Windows.Forms.CheckBox leftToggle;
		private System.Windows.Forms.CheckBox fallbackValue;
		private object auxValue1;
		private ElleTix.Sys.MiscDataGridView columnSource;
		private ElleTix.Sys.MiscDataGridView dataSetTarget;
		private System.Windows.Forms.DataGridViewTextBoxColumn filterValue;
		private System.Windows.Forms.DataGridViewCheckBoxColumn rowsValue;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkValue;
		private System.Windows.Forms.DataGridViewCheckBoxColumn sheetValue;
		private object auxValue2;
		private System.Windows.Forms.DataGridView dataSource2;
		private ComponentFactory.Krypton.Navigator.KryptonPage exportPath;
		private System.Windows.Forms.SplitContainer zoomValue;
		private System.Windows.Forms.Panel dataSource;
		private System.Windows.Forms.Panel orientationValue;
		private object auxValue3;
		private System.Windows.Forms.Label copiesValue;
		private ElleTix.Sys.MiscDataGridView dateValue;
		private FastColoredTextBoxNS.FastColoredTextBox reportParameters;
		private System.Windows.Forms.DataGridViewTextBoxColumn sumValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn countValue;
		private System.Windows.Forms.DataGridViewComboBoxColumn groupFilter;
		private System.Windows.Forms.DataGridViewComboBoxColumn sortField;
		private System.Windows.Forms.DataGridViewCheckBoxColumn checkColumn;
		private object auxValue4;
		private System.Windows.Forms.DataGridViewTextBoxColumn styleValue;
		private object auxValue5;
		private ElleTix.Sys.No1CheckBox fontNameValue;
		private ComponentFactory.Krypton.Navigator.KryptonPage modeCopy;
		private ElleTix.Sys.No1TextBox alignValue;
		private ElleTix.Sys.No1Label boldValue;
		private ElleTix.Sys.No1CheckBox italicValue;
		private ComponentFactory.Krypton.Navigator.KryptonPage modeAdd;
		private ComponentFactory.Krypton.Navigator.KryptonPage borderValue;
		private System.Windows.Forms.ImageList shadingValue;
		private System.Windows.Forms.Label marginTopValue;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer previewValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrintReport( object c , EventArgs e)
		{
			bool  g=false;
			DataTable  i;
			StringWriter  j;
			SREPORTTEMPLATERow  m;
			Report  o;
			MemoryStream  p;
			SREPORTRow  r;
			// An empty id marks a new record: it gets the next auto id for SREPORT and the Data
			// item type, and g remembers this for the template step after saving.
			if(GetTextLength(GetFieldId(currentRow))==0)
			{
				g=true;
				SetMapValue(GetFieldValue(currentRow,SREPORTInfo.ID),GetMaxAutoId(DbMapping.Tables.SREPORT.ToString()));
				SetMapValue(GetFieldValue(currentRow,SREPORTInfo.ITEMTYPE),TreeItemType.Data);
			}
			// The editor text and the grid table are both stored as byte arrays; the table goes
			// through XML so ReLoad can read it back with ReadTableXml.
			SetMapValue(GetFieldValue(currentRow,SREPORTInfo.DIENGIAI),ToByteArray(GetControlText(reportParameters)));
			i=GetGridDataSource(dataSource2) as DataTable;
			j=new StringWriter();
			WriteTableXml(i,j);
			SetMapValue(GetFieldValue(currentRow,SREPORTInfo.PRN),ToByteArray(j.ToString()));
			// editorControl and idValue are optional; when either is null, its field keeps
			// whatever the row already held.
			if(editorControl!=null)
			{
				SetMapValue(GetFieldValue(currentRow,SREPORTInfo.USERNAME),ToByteArray(GetControlText(editorControl)));
			}
			if(idValue!=null)
			{
				SetMapValue(GetFieldValue(currentRow,SREPORTInfo.MA),ToByteArray(GetControlText(idValue)));
			}
			// If saving fails the dialog stays open and no template row is written.
			if(!SaveChanges(currentRow))
				return;
			// Only for a record that was new: a template row is created from the name text, the
			// report id and the value looked up in bodyValue.
			if(g)
			{
				m=new SREPORTTEMPLATERow();
				SetTemplateName(m,GetControlText(reportNameValue));
				SetTemplateReportId(m,GetFieldId(currentRow));
				SetTemplateImageId(m,GetLookupValue(bodyValue));
				// The layout from BuildReport is saved into a memory stream, which is rewound to
				// its start before its bytes are stored as template data.
				if(IsChecked(lastValue))
				{
					o=BuildReport();
					p=new MemoryStream();
					SaveReportTo(o,p);
					SeekStream(p,0L,SeekOrigin.Begin);
					SetTemplateData(m,GetBytes(p));
				}
				UpdateTemplateRow(m);
				// The report row is reopened by id and its last template id is set to the template
				// just written.
				r=new SREPORTRow((string)GetFieldId(currentRow));
				SetLastTemplateId(r,GetTemplateId(m));
				UpdateReportRow(r);
			}
			if(isModified)
			{
				SetBusyState(false);
			}
			// Setting DialogResult to OK closes the form when it is shown as a modal dialog.
			SetDialogResult(this,DialogResult.OK);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataRow GetDataRow()
		{
			return (DataRow)GetDataRow2(currentRow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(string  parentId ,string parentPath,string parentOrder )
		{
			string  i;
			SREPORTRow  j;
			// With no parentId passed in, the parent comes from the row's stored PARENTID, and
			// only when that parent row exists; otherwise the passed values are used unchanged,
			// even if empty.
			if (GetTextLength(parentId) == 0)
			{
				i = (string)ToDisplayString(GetFieldValue(currentRow,SREPORTInfo.PARENTID));
				if (GetTextLength(i) > 0)
				{
					j = new SREPORTRow(i);
					if (!IsRowNull(j))
					{
						parentId = i;
						parentOrder = (string)ResolveSortOrder(i,DbMapping.Tables.SREPORT.ToString());
						// The path joins the parent's directory and its auto id with ":".
						parentPath = (string)ConcatObjects(GetParentDirectory(j),GetAutoId(j),":");
					}
				}
			}
			SetMapValue(GetFieldValue(currentRow,SREPORTInfo.SORTORDER),parentOrder);
			SetMapValue(GetFieldValue(currentRow,SREPORTInfo.PARENTID),parentId);
			SetMapValue(GetFieldValue(currentRow,SREPORTInfo.PARENTPATH),parentPath);
			// IsChanged is cleared so these assignments alone do not count as user edits, and
			// parentControl is disabled so the parent cannot be changed here.
			SetIsChanged(currentRow,false);
			SetControlEnabled(parentControl,false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetID()
		{
			return (string)GetFieldId(currentRow);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReLoad(string  Id)
		{
			DataTable  e;
			int  g;
			DataRow  i;
			DataGridViewTextBoxColumn  j;
			string  m;
			DataTable  o;
			StringReader  r;
			object  x;
			// Filling the row comes first because UpdateButtonStates and the Id checks below read
			// it.
			FillByName(currentRow,Id);
			UpdateButtonStates(null,null);
			// A new report gets a default table of 20 rows: TIEUDE as a string and NHOM, TONGNHOM
			// and TONGCONG as bools, all false. Each row is paired with a grid column in
			// columnSource that carries the row as its tag. Only the first row is titled "STT",
			// set to width 40 and visible; the other 19 stay hidden because their header is empty.
			if (GetTextLength(Id) == 0)
			{
				e = new DataTable();
				AddColumn(GetColumns(e),"TIEUDE",ResolveType(typeof(string).TypeHandle));
				AddColumn(GetColumns(e),"NHOM",ResolveType(typeof(bool).TypeHandle));
				AddColumn(GetColumns(e),"TONGNHOM",ResolveType(typeof(bool).TypeHandle));
				AddColumn(GetColumns(e),"TONGCONG",ResolveType(typeof(bool).TypeHandle));
				for (g = 0; g < 20; g++)
				{
					i = (DataRow)CreateRow(e);
					AddRow(GetRows(e),i);
					j = new DataGridViewTextBoxColumn();
					m = "";
					if (g == 0)
					{
						m = "STT";
					}
					SetRowValue(i,"NHOM",false);
					SetRowValue(i,"TONGNHOM",false);
					SetRowValue(i,"TONGCONG",false);
					SetRowValue(i,"TIEUDE",m);
					SetBandTag(j,i);
					SetColumnHeaderText(j,m);
					SetBandVisible(j,GetTextLength(m) > 0);
					if (g == 0)
					{
						SetColumnWidth(j,40);
					}
					AddGridColumn(GetGridColumns(columnSource),j);
				}
				SetGridDataSource(dataSetTarget,e);
			}
			o = (DataTable)GetReportRunner();
			if (GetTextLength(Id) > 0)
			{
				// Any error while parsing the PRN bytes is swallowed, so an empty or unreadable
				// PRN leaves the table as GetReportRunner returned it.
				try
				{
					string  p=(string)ToStringFromBytes((byte[])GetMapValue(GetFieldValue(currentRow,SREPORTInfo.PRN)));
					r=new System.IO.StringReader(p);
					ReadTableXml(o,r);
				}
				catch{}
				x = GetMapValue(GetFieldValue(currentRow,SREPORTInfo.DIENGIAI));
				// DIENGIAI may be null or DBNull; the editor text is set only when bytes are
				// present.
				if (x != null && x != DBNull.Value)
				{
					SetControlText(reportParameters,ToStringFromBytes((byte[])x));
				}
			}
			SetGridDataSource(dataSource2,o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue (string  Ten,object Value)
		{
			// Writes the named field straight into currentRow, with no check on the name.
			SetFieldValue(currentRow,Ten,Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfirmClose(object c , FormClosingEventArgs e)
		{
			// Closing is cancelled whenever IsCloseAllowed returns false.
			e.Cancel = !IsCloseAllowed(closeAllowed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtonStates (object c , EventArgs e)
		{
			// selectAllCheck shows only when lastValue is checked and the record is new.
			// addButton, deleteButton and moveDownButton show only when it is unchecked, and
			// previewValue's second panel collapses then.
			SetControlVisible(selectAllCheck,IsChecked(lastValue)&&GetTextLength(GetFieldId(currentRow))==0);
			SetControlVisible(addButton,!IsChecked(lastValue));
			SetControlVisible(deleteButton,!IsChecked(lastValue));
			SetControlVisible(moveDownButton,!IsChecked(lastValue));
			SetPanel2Collapsed(previewValue,!IsChecked(lastValue));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private FastReport.TextObject CreateTextObject( FastReport.IParent c , string t , String ObjectName , float Top , float Left , float Width , float Height , int FontSize)
		{
			float  p;
			// Position and size arrive in centimeters and are multiplied by Units.Centimeters; a
			// width of 2, for example, becomes 2 * Units.Centimeters.
			p=Units.Centimeters;
			FastReport.TextObject  r= new FastReport.TextObject();
			r.Width = Width * p;
			r.Height = Height * p;
			r.Left = Left * p;
			r.Top = Top * p;
			r.Text=t;
			r.Name = ObjectName;
			r.VertAlign = VertAlign.Center;
			r.HorzAlign = HorzAlign.Center;
			// A FontSize above zero replaces the font with a bold one of the same family at that
			// size; zero or less keeps the default font.
			if(FontSize > 0)
			{
				r.Font = new Font(r.Font.FontFamily, FontSize, FontStyle.Bold);
			}
			c.AddChild(r);
			// The object is added to its parent first, and only an empty ObjectName then gets a
			// name from AssignUniqueName.
			if(GetTextLength(ObjectName) == 0)
			{
				AssignUniqueName(r);
			}
			return r;
		}
	}
}
