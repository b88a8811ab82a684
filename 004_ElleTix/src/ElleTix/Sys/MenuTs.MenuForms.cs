/*
 * Static helpers of MenuTs that open whatever a menu row points to, either a table's add/edit
 * form, a form record's content or a table manager. OpenMenuForm builds an add/edit form from the
 * menu's table description. BuildMenuContent branches on the form record's type. Its type-1 branch
 * makes a new menu row stamped with location order 30, and both HandleCustomAeForm and
 * CreateTableManager treat that value as a signal to use the menu kind. HandleCustomAeForm reads
 * the shared static currentMenuRow instead of its parm, so that field must already hold the right
 * row when CreateAeForm calls the delegate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Designer;
using ElleTix.Sys.Ts;
using ElleTix.PluginHelper;
using DbMapping;

namespace ElleTix.Sys
{
    public partial class MenuTs : UserControl
    {
        #region StaticMethods
        static private void OpenMenuForm(object parm)
        {
            // An empty table description id ends the call before any lookup, as does a failed
            // lookup below.
            if (GetStringLength(GetMenuTableDescId(parm)) == 0)
                return;
            STABLEDESCRow tableDesc = (STABLEDESCRow)GetTableById(GetMenuTableDescId(parm));
            if (tableDesc == null)
                return;
            // The delegate lets HandleCustomAeForm change the form id. A null form ends without
            // showing anything.
            Form frm = (Form)CreateAeForm(GetTableDescName(tableDesc), new CustomAeFormHandler(HandleCustomAeForm), "");
            if (frm == null)
                return;
            ReloadForm((IAddEditForm)frm, "");
            // Only location order 1 presets the "LOAI" field with the menu kind. Other orders keep
            // the values left by ReloadForm.
            if (GetMenuLocationOrder(parm) == 1)
            {
                SetFormValue((IAddEditForm)frm, "LOAI", (object)GetMenuKind(parm));
            }
            if (frm is IManagementSupport)
            {
                // The menu row is cast to SMENURow here, so parm must be one whenever the form
                // supports management.
                Records.RecordManager manager = new Records.RecordManager(tableDesc, (SMENURow)parm);
                SetFormManagement((IManagementSupport)frm, manager);
            }
            if (MiraRix.TouchMode)
            {
                // In touch mode, only DynamicAeFormTs forms are marked unsaved before they are
                // shown.
                if (frm is DynamicAeFormTs)
                    SetUnsaved((DynamicAeFormTs)frm);
            }
            ShowFormDialog(frm);
        }
        static private void HandleCustomAeForm(ref Type frmType, object parm, ref int id, ref string instance) 
        {
            // The parm argument is ignored. When currentMenuRow has location order 30, id becomes
            // its menu kind. frmType and instance are left unchanged.
            if (GetMenuLocationOrder(currentMenuRow) == 30)
            {
                id = GetMenuKind(currentMenuRow);
            }
        }
        static private object BuildMenuContent(object row)
        {
            SFORMRow formRow = null;
            SMENURow mRow = null;
            Control control = null;
            Form targetForm = null;
            object result = null;

            // A missing form id or a null form record returns null without opening anything.
            if (GetStringLength(GetMenuFormId(row)) == 0)
                return null;
            formRow = new SFORMRow((string)GetMenuFormId(row));
            if (IsRowNull(formRow))
                return null;

            // Only cases 1, 5 and 3 set the result. Cases 7, 2 and 6 and any unknown type return
            // null.
            switch (GetFormType(formRow))
            {
                case 1:
                    // The new row comes from the same table as the caller's row, so it has the
                    // same columns, and is then filled from the form record.
                    mRow = new SMENURow((DataRow)NewTableRow(GetRowTable(GetRowData(row))));
                    SetMenuTableDescId(mRow, GetFormTableDescId(formRow));
                    // Order 30 carries the form kind forward. For example, form kind 4 becomes
                    // menu kind 4, and CreateTableManager then passes 4 to TreeGridMgTs instead of
                    // -1.
                    SetMenuLocationOrder(mRow, 30);
                    SetMenuKind(mRow, GetFormKind(formRow));
                    SetMenuName(mRow, GetFormName(formRow));
                    result = BuildMenuItem(mRow, GetFormLayout(formRow), GetFormReferenceConfig(formRow), GetFormFilterConfig(formRow), GetFormTableDesc(formRow), GetFormId(formRow), MENU_OPERATION.QUAN_TRI);
                    break;
                case 5:
                    control = (Control)GetNestedValue(GetMenuFormId(row));
                    if (control is No1UserControl)
                    {
                        // The caller menu is set before InitializeComponents, and InitializeData
                        // runs only after the control is docked into the host.
                        SetCallerMenu(control as No1UserControl, row);
                        InitializeComponents(control as No1UserControl);
                        targetForm = new Startup.MainForm();
                        SetFormBorderStyle(targetForm, FormBorderStyle.None);
                        SetShowIcon(targetForm, false);
                        SetShowInTaskbar(targetForm, false);
                        SetFormSize(targetForm, GetControlSize(control));
                        AddControl(GetControls2(targetForm), control);
                        SetDock(control, DockStyle.Fill);
                        SetWindowState(targetForm, FormWindowState.Maximized);
                        // The size is set twice: first to the control's size, then to the primary
                        // screen bounds after maximizing.
                        SetFormSize(targetForm, GetScreenBounds(GetPrimaryScreen()).Size);
                        InitializeData(control as No1UserControl);
                    }
                    else
                    {
                        // A control that is neither type gives a null targetForm, so nothing is
                        // shown, but the control is still returned.
                        targetForm = control as Form;
                    }
                    if (targetForm != null)
                    {
                        SetText(targetForm, GetRowName(row));
                        ShowFormDialog(targetForm);
                    }
                    result = control;
                    break;
                case 7:
                    TonKhoTs stockForm = new TonKhoTs((string)GetRowName(row), formRow);
                    ShowFormDialog(stockForm);
                    break;
                #region CONG_NO_MG
                case 2:
                    CongNoMgTs congnoForm = new CongNoMgTs((string)GetRowName(row), formRow);
                    ShowFormDialog(congnoForm);
                    break;
                #endregion
                case 3:
                    // The page host's created page is returned instead of a dialog being shown.
                    result = MiraRix.PageHost.CreatePage<DebtManagement.DebtPaymentForm>((string)GetRowName(row), new object[] { formRow });
                    break;
                case 6:
                    // Type 6 only assigns values here. ApplyFormImage is where type 6 opens a
                    // form.
                    AssignValue(formRow, row);
                    break;
                default:
                    break;
            }
            return result;
        }
        static private void ApplyFormImage(object form, object row)
        {
            int formType = GetFormType(form);
            // Types 4 and 9 open TonQuyTs. Only type 6 continues, and every other type does
            // nothing.
            if (formType == 4 || formType == 9)
            {
                TonQuyTs cashForm = new TonQuyTs((SFORMRow)form);
                ShowFormDialog(cashForm);
                return;
            }
            if (formType != 6)
                return;
            Control control = (Control)GetNestedValue(GetFormId(form));
            if (!(control is No1Form))
                return;
            SetFormCallerMenu(control as No1Form, row);
            ApplyFormSettings(control as No1Form);
            // The form icon is replaced only when the image bytes are present and non-empty.
            byte[] icon = (byte[])GetFormImage32(form);
            if (icon != null && icon.Length > 0)
            {
                Image image = (Image)ToImage(icon);
                SetFormIcon(control as Form, GetPngIconFromImage(image));
            }
            ShowFormDialog(control as Form);
        }
        static private Control MenuItemControl(object menuKey)
        {
            if (MiraRix.DataAutoGenerating)
            {
                RunUiTest(menuKey);
            }
            DynamicCalls.ControlDescriptor resolver = new DynamicCalls.ControlDescriptor((string)menuKey, DesignModes.ControlKind.Form);
            // In touch mode the class name gets a "Ts" suffix, so a class X resolves as XTs.
            object runner = GetCodeRunner(ConcatTwo(GetFormClassName(GetForm(menuKey)), MiraRix.TouchMode ? "Ts" : ""));
            Control control = (Control)ResolveValue(resolver, runner);
            // The runner is also stored on No1UserControl results so they keep a reference to it.
            if (control is No1UserControl)
            {
                (control as No1UserControl).CodeRunner = runner;
            }
            return (control);
        }
        static object CreateTableManager(object menuRow, object layout, object referenceConfig, object filterConfig, object tableDesc, object formId, MENU_OPERATION op)
        {
            // Only grid and master tables return a manager. Tree tables show their own dialog and
            // return null, as do empty or unknown ids.
            if (GetStringLength(GetMenuTableDescId(menuRow)) <= 0)
                return null;
            STABLEDESCRow tableDescRow = (STABLEDESCRow)GetTableById(GetMenuTableDescId(menuRow));
            if (tableDescRow == null)
                return null;
            TABLE_TYPE tableType = (TABLE_TYPE)GetTableType(tableDescRow);
            if (tableType == TABLE_TYPE.TREE)
            {
                TreeTableMgTs treeTableMgTs = new TreeTableMgTs((string)GetTableDescName(tableDescRow), (string)GetTableFunctionId(tableDescRow), false);
                ShowFormDialog(treeTableMgTs);
                return null;
            }
            if (tableType != TABLE_TYPE.GRID && tableType != TABLE_TYPE.MASTER)
                return null;
            string functionId = (string)GetMenuFunctionId(menuRow);
            // With a form id, the function id comes from that form and the referenceConfig
            // argument is kept. Without one, referenceConfig is replaced by the table's own.
            if (formId != null && GetStringLength(formId) != 0)
            {
                functionId = (string)GetFormFunctionId(GetForm(formId));
            }
            else
            {
                referenceConfig = GetTableReferenceConfig(tableDescRow);
            }
            // If neither the menu nor the form gives a function id, the table's id is used.
            if (GetStringLength(functionId) == 0)
            {
                functionId = (string)GetTableFunctionId(tableDescRow);
            }
            // A non-empty function id must pass CanLogin2. An empty one skips the check.
            if (GetStringLength(functionId) > 0 && !CanLogin2(functionId))
                return null;
            // The menu kind is passed only for location order 30; otherwise -1 is passed.
            TreeGridMgTs treeGridMgTs = new TreeGridMgTs(tableDescRow, "", (GetMenuLocationOrder(menuRow) == 30) ? GetMenuKind(menuRow) : -1, (byte[])layout, (byte[])referenceConfig, (byte[])filterConfig, (string)tableDesc, (string)formId, functionId, (SMENURow)menuRow);
            ShowFormDialog(treeGridMgTs);
            return treeGridMgTs;
        }
        #endregion
    }
}
