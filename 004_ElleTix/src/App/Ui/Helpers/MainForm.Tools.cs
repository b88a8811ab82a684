using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Designer;
using App.TableDesigner;
using DbMapping;
using ElleTix.Sys;

namespace App.Ui.Helpers
{
    /// <summary>
    /// The developer tools window's constructor and the helpers its code calls that were missing.
    /// </summary>
    internal partial class MainForm
    {
        /// <summary>
        /// The developer tools at a developer level: 3 opens them from the toolbar's Thiết kế button
        /// and the QUẢN TRỊ menu, 4 (the second Thiết kế button) is the web edition. The level is
        /// handed on to the tools (which buttons and code pages they show).
        /// </summary>
        public MainForm(int level)
        {
            InitializeComponents();
            currentUserId = level;
            PopulateSchemaTree();
        }

        private void DisposeForm(bool disposing)
        {
            base.Dispose(disposing);
        }

        internal static DialogResult AskYesNoMessage(object message) => Msg.ShowYesNo((string)message);
        internal static void ShowErrorMessage(object message) => Msg.ShowError((string)message);
        internal static void DeleteStableDescRow(object row) => ((ElleTix.Db.BaseRow<STABLEDESCInfo>)row).Delete();
        internal static object ReadInnerValue(object form) => ((MenuTableEditor.TableEditForm)form).GetTableRow();
        internal static object ReadInnerName(object form) => ((MenuTableEditor.TableEditForm)form).GetGroupRow();
        internal static void InvokeRefresh(object tableDesigner) => ((BindingAccessors)tableDesigner).RefreshSchema();
        internal static void ApplyInnerUpdate(object designer) => ((ManagementControl)designer).LoadFieldMappers();
        internal static void ReloadForm(object form, object id) => ((SFORMAe)form).ReLoad((string)id);
        internal static object GetFormDataRow(object form) => ((SFORMAe)form).GetDataRow();
        internal static long GetHandleValue(IntPtr handle) => (long)handle;
        internal static bool IsAltKeyDown(object args) => ((KeyEventArgs)args).Alt;
        internal static void AddDataRowToCollection(object rows, object row) => ((DataRowCollection)rows).Add((DataRow)row);
        internal static object GetInnerDataSource(object searchForm) => ((Dialogs.ObjectSearchForm)searchForm).SelectedConfigRow();
        internal static void ClearNodeMap(object map) => ((Dictionary<DataRow, TreeNode>)map).Clear();
    }
}
