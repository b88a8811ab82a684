using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DbMapping;

using Debts.Forms;
using Forms;
using ElleTix.Sys.Ts;
using Records;
using System.Data;
using ElleTix.Db;

namespace ElleTix.Sys
{
    public partial class MenuTs : UserControl
    {
        /// <summary>
        /// Opens the add/edit form for the table the menu row names, and returns quietly if the id
        /// is empty, no table row loads or no form is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OpenMenuEditor(object ArgMenuRow)
        {
            if (GetStringLength(GetMenuTableDescId(ArgMenuRow)) == 0)
                return;

            STABLEDESCRow _r = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(ArgMenuRow));
            if (_r == null)
                return;

            // ProvideFormArguments is passed as the handler, so the form's arguments depend on the
            // shared CurrentMenuRow rather than on ArgMenuRow.
            Form _form = (Form)CreateAddEditForm(GetTableName(_r), new CustomAeFormHandler(ProvideFormArguments), "");
            if (_form == null)
                return;

            ReloadForm((IAddEditForm)_form, "");

            // When the filter type is 1, the LOAI field is preset to the menu's type value.
            if (GetMenuFilterByType(ArgMenuRow) == 1)
                SetFormValue((IAddEditForm)_form, "LOAI", GetMenuType(ArgMenuRow));

            if (_form is IManagementSupport)
            {
                // A navigator over this table and menu row is attached only to forms that support
                // management.
                RecordNavigator _navigator = new RecordNavigator(_r, (SMENURow)ArgMenuRow);
                AttachManagement((IManagementSupport)_form, _navigator);
            }

            // In touch mode the dynamic form is marked unsaved before it is shown.
            if (MiraRix.TouchMode && _form is DynamicAeFormTs)
                MarkUnsaved((DynamicAeFormTs)_form);

            ShowDialogResult(_form);
        }

        /// <summary>
        /// Changes only _mnuId, and only when the current menu row's filter type is 30. For
        /// example, filter 30 with type 12 gives _mnuId 12, while filter 1 leaves it untouched; _t
        /// and _capt are never changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ProvideFormArguments(ref Type _t, object _form, ref int _mnuId, ref string _capt)
        {
            if (GetMenuFilterByType(CurrentMenuRow) != 30)
                return;

            _mnuId = GetMenuType(CurrentMenuRow);
        }

        /// <summary>
        /// Chooses a screen by the form record's type. Types 3 and 5 return the page or control
        /// they create. Types 2 and 7 show a dialog and return null. Type 6 applies the change and
        /// returns null. Type 1 returns whatever the management operation returns, and any other
        /// type does nothing and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CreateMenuContent(object ArgMenuRow)
        {
            if (GetStringLength(GetMenuFormId(ArgMenuRow)) == 0)
                return null;

            SFORMRow _r = new SFORMRow((string)GetMenuFormId(ArgMenuRow));
            if (IsRowNull(_r))
                return null;

            if (GetFormType(_r) == 1)
            {
                // The new row comes from the same table as the menu row but only carries copied
                // form settings. Filter type 30 makes the form category flow on as the menu type.
                SMENURow _rmn = new SMENURow((DataRow)CreateNewRow(GetRowTable(GetMenuRow(ArgMenuRow))));
                SetMenuTableDescId(_rmn, GetFormTableDescId(_r));
                SetMenuFilterByType(_rmn, 30);
                SetMenuType(_rmn, GetFormCategory(_r));
                SetMenuName(_rmn, GetFormName(_r));
                return ExecuteMenuOperation(_rmn, GetFormLayout(_r), GetFormRefConfig(_r), GetFormFilterConfig(_r),
                    GetFormTableDesc(_r), GetFormId(_r), MENU_OPERATION.QUAN_TRI);
            }
            else if (GetFormType(_r) == 5)
            {
                Control _cntrl = (Control)GetCallerRow(GetMenuFormId(ArgMenuRow));
                Form _frm;

                // A user control has no window of its own, so it is placed, docked to fill, in a
                // borderless MainForm.
                if (_cntrl is No1UserControl)
                {
                    SetCallerMenu(_cntrl as No1UserControl, ArgMenuRow);
                    InitializeLayout(_cntrl as No1UserControl);

                    _frm = new MainForm();
                    SetFormBorderStyle(_frm, FormBorderStyle.None);
                    SetShowIcon(_frm, false);
                    SetAutoScroll(_frm, false);
                    SetFormSize(_frm, GetControlSize(_cntrl));
                    AddControl(GetControls2(_frm), _cntrl);
                    SetDock(_cntrl, DockStyle.Fill);
                    SetWindowState(_frm, FormWindowState.Maximized);
                    // The window is first sized to the control and then resized to the primary
                    // screen bounds while maximized.
                    SetFormSize(_frm, GetScreenBounds(GetPrimaryScreen()).Size);
                    ReloadControlState(_cntrl as No1UserControl);
                }
                else
                {
                    // Any other control is shown only if it is itself a Form; otherwise nothing is
                    // displayed but the control is still returned.
                    _frm = _cntrl as Form;
                }

                if (_frm != null)
                {
                    SetText(_frm, GetMenuName(ArgMenuRow));
                    ShowDialogResult(_frm);
                }

                return _cntrl;
            }
            else if (GetFormType(_r) == 7)
            {
                TonKhoTs _tk = new TonKhoTs((string)GetMenuName(ArgMenuRow), _r);
                ShowDialogResult(_tk);
                return null;
            }
            else if (GetFormType(_r) == 2)
            {
                CongNoMgTs _cn = new CongNoMgTs((string)GetMenuName(ArgMenuRow), _r);
                ShowDialogResult(_cn);
                return null;
            }
            else if (GetFormType(_r) == 3)
            {
                return MiraRix.PageFactory.CreatePage<DebtListControl>((string)GetMenuName(ArgMenuRow), new object[] { _r });
            }
            else if (GetFormType(_r) == 6)
            {
                ApplyChange(_r, ArgMenuRow);
            }

            return null;
        }

        /// <summary>
        /// Types 4 and 9 open TonQuyTs. Type 6 opens the caller's control, but only if it is a
        /// No1Form. Every other type does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowImageForm(object ArgFormRow, object ArgCallerMenu)
        {
            if (GetFormType(ArgFormRow) == 4 || GetFormType(ArgFormRow) == 9)
            {
                TonQuyTs data_form = new TonQuyTs((SFORMRow)ArgFormRow);
                ShowDialogResult(data_form);
                return;
            }

            if (GetFormType(ArgFormRow) != 6)
                return;

            Control _ctrl = (Control)GetCallerRow(GetFormId(ArgFormRow));
            if (!(_ctrl is No1Form))
                return;

            SetFormCallerMenu(_ctrl as No1Form, ArgCallerMenu);
            InitializeForm(_ctrl as No1Form);

            // The form's stored image becomes the window icon only when the bytes are present and
            // non-empty.
            byte[] _backGroundImage = (byte[])GetFormImage(ArgFormRow);
            if (_backGroundImage != null && _backGroundImage.Length > 0)
            {
                Image _image = (Image)ToImage(_backGroundImage);
                SetFormIcon(_ctrl as Form, ConvertToPngIcon(_image));
            }

            ShowDialogResult(_ctrl as Form);
        }

        /// <summary>
        /// Resolves the form's control through a code runner whose name is the form class name. In
        /// touch mode "Ts" is appended, so a class named X is looked up as XTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Control BuildMenuControl(object ArgFormName)
        {
            if (MiraRix.DataAutoGenerating)
                RunSystemTest(ArgFormName);

            DynamicCalls.ControlDescriptor _descriptor = new DynamicCalls.ControlDescriptor((string)ArgFormName, default(DesignModes.ControlKind));
            object _codeRunner = LoadCodeRunner(ConcatTwoStrings(GetFormClassName(LoadForm(ArgFormName)), MiraRix.TouchMode ? "Ts" : ""));
            Control _ctrl = (Control)InvokeResolver(_descriptor, _codeRunner);

            // Only No1UserControl keeps a reference to the runner that built it.
            if (_ctrl is No1UserControl)
                ((No1UserControl)_ctrl).CodeRunner = _codeRunner;

            return _ctrl;
        }

        /// <summary>
        /// Tree tables open TreeTableMgTs and return null. Grid and master tables open TreeGridMgTs
        /// and return it. Other table types, or an empty table id, return null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CreateTreeGridManager(object ArgMenuRow, object _layout, object _refConfig, object _filterConfig,
            object _tableDescName, object _formId, MENU_OPERATION _operation)
        {
            if (GetStringLength(GetMenuTableDescId(ArgMenuRow)) <= 0)
                return null;

            STABLEDESCRow _stbl = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(ArgMenuRow));
            TABLE_TYPE _tableType = (TABLE_TYPE)GetTableType(_stbl);

            if (_tableType == TABLE_TYPE.TREE)
            {
                TreeTableMgTs _tree = new TreeTableMgTs((string)GetTableName(_stbl), (string)GetTableFunctionId(_stbl), false);
                ShowDialogResult(_tree);
                return null;
            }

            if (_tableType != TABLE_TYPE.GRID && _tableType != TABLE_TYPE.MASTER)
                return null;

            // With a form id, the form's function id replaces the menu's. Without one, the table's
            // reference config replaces the one passed in.
            string _functionId = (string)GetMenuFunctionId(ArgMenuRow);
            if (_formId != null && GetStringLength(_formId) != 0)
                _functionId = (string)GetFormFunctionId(LoadForm(_formId));
            else
                _refConfig = GetTableRefConfig(_stbl);

            // If neither the menu nor the form supplies a function id, the table's own id is used.
            if (GetStringLength(_functionId) == 0)
                _functionId = (string)GetTableFunctionId(_stbl);

            // A function id that fails the database login check stops the grid from opening; an
            // empty id skips the check.
            if (GetStringLength(_functionId) > 0 && !CanLoginDb(_functionId))
                return null;

            // The category filter is the menu type only for filter type 30, and -1 otherwise.
            TreeGridMgTs _grid = new TreeGridMgTs(_stbl, "",
                GetMenuFilterByType(ArgMenuRow) == 30 ? GetMenuType(ArgMenuRow) : -1,
                (byte[])_layout, (byte[])_refConfig, (byte[])_filterConfig,
                (string)_tableDescName, (string)_formId, _functionId, (SMENURow)ArgMenuRow);
            ShowDialogResult(_grid);
            return _grid;
        }
    }
}
