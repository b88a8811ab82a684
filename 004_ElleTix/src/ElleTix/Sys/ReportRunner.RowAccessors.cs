/*
 * Static helpers, each taking loosely typed arguments (mostly object) and casting them to a
 * concrete row, control or data type before doing a single property set, method call or event
 * subscription. They cover report and report template rows, WinForms and Krypton controls, SQL
 * execution, test logging and small string and color builders. None keep state, so they can be
 * called in any order. A cast to the wrong runtime type throws InvalidCastException.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Designer;
using ElleTix.Utils;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        /// <summary>
        /// c must be an SREPORTTEMPLATERow; the int is assigned without conversion.
        /// </summary>
        internal static void SetReportColumnAutoWidth(object c, int e) => ((SREPORTTEMPLATERow)c).COLAUTOWIDTH = e;

        /// <summary>
        /// A null e passes the string cast and is stored as null; a non-string throws.
        /// </summary>
        internal static void SetReportNote(object c, object e) => ((SREPORTTEMPLATERow)c).NOTE = (string)e;

        internal static void SetImageId2(object c, object e) => ((SREPORTTEMPLATERow)c).SIMAGEID = (string)e;

        /// <summary>
        /// e must be a byte array or null.
        /// </summary>
        internal static void SetConfigData(object c, object e) => ((SREPORTTEMPLATERow)c).CONFIG = (byte[])e;

        internal static void SetReportId(object c, object e) => ((SREPORTTEMPLATERow)c).SREPORTID = (string)e;

        /// <summary>
        /// The SREPORTRow test runs first. Any other object, null included, takes the template
        /// branch, so null throws NullReferenceException there.
        /// </summary>
        internal static void SetItemType(object c, int e)
        {
            // the import files reports (SREPORT) and their groups
            if (c is SREPORTRow) ((SREPORTRow)c).ITEMTYPE = e;
            else ((SREPORTTEMPLATERow)c).ITEMTYPE = e;
        }

        /// <summary>
        /// Uses the same dispatch as SetItemType: an SREPORTRow gets AUTOID, and every other object
        /// is treated as a template row.
        /// </summary>
        internal static void SetAutoId(object c, long e)
        {
            if (c is SREPORTRow) ((SREPORTRow)c).AUTOID = e;
            else ((SREPORTTEMPLATERow)c).AUTOID = e;
        }

        /// <summary>
        /// The row is cast to the template-typed BaseRow, and its Update persists the pending
        /// changes.
        /// </summary>
        internal static void SaveRow(object c) => ((ElleTix.Db.BaseRow<DbMapping.SREPORTTEMPLATEInfo>)c).Update();

        internal static void SetRawMode(object c, int e) => ((SREPORTRow)c).RAWMODE = e;

        internal static void SetCodeData(object c, object e) => ((SREPORTRow)c).CODE = (byte[])e;

        /// <summary>
        /// App.Designer.ManagementControl is read at each call, so the designer must already exist.
        /// </summary>
        internal static void ApplyToggleState(bool c)
        {
            App.Designer.ManagementControl.ApplyDesignState(c);
        }

        /// <summary>
        /// Converts client coordinates of control c to screen coordinates, the form ShowDropDown
        /// below expects.
        /// </summary>
        internal static Point ToScreenPoint(object c, Point e) => ((Control)c).PointToScreen(e);

        internal static void ShowDropDown(object c, Point e) => ((ToolStripDropDown)c).Show(e);

        internal static void SetEditValue2(object c, object e) => ((INo1Control)c).EditValue = e;

        /// <summary>
        /// Returns the table built by BuildConfigTable on the column chooser form, boxed as object.
        /// </summary>
        internal static object GetUnderlyingValue(object c) => ((ColumnSelection.ColumnChooserForm)c).BuildConfigTable();

        internal static object ConvertDataTableToArray(object c)
        {
            return ConvertTo.DataTableToArray((DataTable)c);
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so "a", null, "b", "c" gives "abc".
        /// </summary>
        internal static object ConcatFourStrings(object c, object e, object g, object i)
        {
            return string.Concat((string)c, (string)e, (string)g, (string)i);
        }

        internal static void SetAutoGenerateColumns(object c, bool e) => ((DataGridView)c).AutoGenerateColumns = e;

        /// <summary>
        /// Returns the column table from BuildColumnTable, not an editor instance.
        /// </summary>
        internal static object CreateDefaultEditor()
        {
            return ReportTemplates.ReportTemplateEditForm.BuildColumnTable();
        }
        internal static void SetLayoutGuid(object c, object e) => ((BaseDataGridView)c).GUID = (string)e;

        internal static object GetSelectedPage(object c) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).SelectedPage;

        // the selected report of the report tree or of the report list
        internal static object GetSelectedId2(object c) => c is No1TreeTable ? ((No1TreeTable)c).SelectedID : ((ElleTix.Sys.MiscDataGridView)c).SelectedID;

        internal static void SelectControl(object c) => ((System.Windows.Forms.Control)c).Select();

        /// <summary>
        /// e is cast to string as the key; g is passed on without conversion.
        /// </summary>
        internal static void SetAddEditFormValue(object c, object e, object g) => ((ElleTix.Sys.IAddEditForm)c).SetValue((string)e, g);

        /// <summary>
        /// The text is run exactly as given, with no parameters.
        /// </summary>
        internal static void ExecuteSqlText(object c, object e) => ((ElleTix.Db.Database)c).ExecSql((string)e);

        /// <summary>
        /// The enumerator is boxed, so the caller must cast it back to IEnumerator.
        /// </summary>
        internal static object GetArrangedElementEnumerator(object c) => ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator();

        /// <summary>
        /// Returns the same StringBuilder, so calls can be chained.
        /// </summary>
        internal static object AppendTextLine(object c, object e) => ((System.Text.StringBuilder)c).AppendLine((string)e);

        /// <summary>
        /// c must be a string or null.
        /// </summary>
        internal static void WriteTestLog(object c, bool isErrorMessage)
        {
            SystemTesting.SetLog((string)c, isErrorMessage);
        }

        internal static void SetSelectedId(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).SelectedID = (string)e;

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control.
        /// </summary>
        internal static void SuspendLayoutOfControl(object c) => ((System.Windows.Forms.Control)c).SuspendLayout();

        internal static void SetControlSize(object c, System.Drawing.Size e) => ((System.Windows.Forms.Control)c).Size = e;

        internal static void AddPageRange(object c, object e) => ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])e);

        internal static void SetPageAutoHiddenSlideSize(object c, System.Drawing.Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = e;

        internal static void SetPageLastVisibleSet(object c, bool e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = e;

        internal static void SetControlName(object c, object e) => ((System.Windows.Forms.Control)c).Name = (string)e;

        internal static void SetTreeDoubleRaiseEditEvent(object c, bool value) => ((ElleTix.Sys.No1TreeTable)c).DoubleRaiseEditEvent = value;

        /// <summary>
        /// Each call adds the handler again, so two calls make it run twice per event.
        /// </summary>
        internal static void AddContextMenuShowingHandler(object c, object e) => ((ElleTix.Sys.No1TreeTable)c).OnContextMenuShowing += (ElleTix.Sys.No1TreeTable.OnContextMenuShowingHandler)e;

        internal static void SetGridAllowUserToAddRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToAddRows = e;

        internal static void SetGridAllowUserToDeleteRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToDeleteRows = e;

        internal static void SetGridAllowUserToOrderColumns(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToOrderColumns = e;

        internal static void SetGridAllowUserToResizeRows(object c, bool e) => ((System.Windows.Forms.DataGridView)c).AllowUserToResizeRows = e;

        /// <summary>
        /// Alpha is fixed at 255. Each component must be in 0–255 or FromArgb throws
        /// ArgumentException; for example, (255, 0, 0) gives opaque red.
        /// </summary>
        internal static Color CreateColorFromRgb(int c, int e, int g)
        {
            return Color.FromArgb(c, e, g);
        }
    }
}
