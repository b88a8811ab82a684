/*
 * Reacts to events raised by the form designer and its editing panel. Saving pushes the designed
 * layout to the owner and writes the server and client code editors into either a form row or a
 * table-description row, chosen by the layout mode, then reloads the record. Opening the dynamic
 * form saves the layout the same way, shows it in a dialog, then reruns startup and reloads
 * settings. Key handling maps keys to designer commands, undo-engine actions and toolbar clicks.
 */
using DbMapping;
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Editing
{
    internal partial class BuildToolPanel : UserControl, IManagement
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDesignerSave(object c, EventArgs e)
        {
            // The wait cursor is restored only at the end, after the save and the reload have both
            // finished.
            SetControlCursor(this, GetWaitCursor());

            // When isBusy is set, the hosted value is not sent and a notice is shown instead, but
            // the code rows are still saved and the record reloaded.
            if (!isBusy)
                SendTextToOwner(GetHostedValue(designer), clipboardData == null ? null : GetControlText(clipboardData));
            else
                ShowInfoMessage("Thiết kế giao diện sẽ không được lưu lại ở độ phân giải này");

            SaveFormRows();
            // Reloads with null arguments so the panel shows what was just written.
            OnRecordLoaded(null, null);
            SetControlCursor(this, GetDefaultCursor());
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenDynamicForm(object c, EventArgs e)
        {
            DbMapping.STABLEDESCRow _tableDesc;
            int _profileId;
            DbMapping.SFORMRow _fsform;
            DynamicAeForm _dlg;

            SetControlCursor(this, GetWaitCursor());
            // Sends the current designer content before the dialog is built, so the dialog works
            // from the layout as it now stands.
            SendTextToOwner(GetHostedValue(designer), clipboardData == null ? null : GetControlText(clipboardData));
            SetControlCursor(this, GetDefaultCursor());

            // Stays -1 in table mode; only a form supplies its own kind.
            _profileId = -1;

            bool _isForm = layoutMode != DesignPageKind.DesignerLoader.Table;

            // In form mode documentSource names a form row, and the table description is reached
            // through that form; in table mode it names the table description directly.
            if (_isForm)
            {
                _fsform = new DbMapping.SFORMRow((string)documentSource);
                _tableDesc = new DbMapping.STABLEDESCRow((string)GetFormStableDescId(_fsform));
                _profileId = GetFormKind(_fsform);
            }
            else
                _tableDesc = new DbMapping.STABLEDESCRow((string)documentSource);

            _dlg = new DynamicAeForm(_tableDesc, "", _profileId);

            SetFormManagement(_dlg, this);
            ShowFormDialog(_dlg);

            // Runs only after the modal dialog closes, so startup and configuration pick up
            // whatever the dialog changed.
            RunStartup();

            LoadConfiguration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStateFlags(object c, EventArgs e)
        {
            // The tabs are checked in order and each match returns, so at most one page updater
            // runs per call.
            if (GetSelectedTabPage(currentState) == codeTabPage)
            {
                UpdateCodePage();
                return;
            }

            if (GetSelectedTabPage(currentState) == deleteTarget)
            {
                UpdateDeletePage();
                return;
            }

            if (GetSelectedTabPage(currentState) == cutTarget)
                UpdateCutPage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveFormRows()
        {
            DbMapping.STABLEDESCRow _fs;
            DbMapping.SFORMRow _sForm;

            // With neither code editor present there is nothing to write, so no row is created or
            // saved.
            if (pendingCommand == null && deleteCommand == null)
                return;

            // Picks the target row type the same way as OpenDynamicForm: form rows unless the
            // layout mode is Table.
            if (layoutMode != DesignPageKind.DesignerLoader.Table)
            {
                _sForm = new DbMapping.SFORMRow((string)documentSource);

                // Each editor that exists overwrites its column with its text as bytes; a missing
                // editor leaves that column as the row already holds it.
                if (pendingCommand != null)
                    SetFormServerCode(_sForm, ToByteArray(GetControlText(pendingCommand)));

                if (deleteCommand != null)
                    SetFormClientCode(_sForm, ToByteArray(GetControlText(deleteCommand)));

                SaveFormRow(_sForm);
            }
            else
            {
                _fs = new DbMapping.STABLEDESCRow((string)documentSource);

                if (pendingCommand != null)
                    SetServerCode(_fs, ToByteArray(GetControlText(pendingCommand)));

                if (deleteCommand != null)
                    SetClientCode(_fs, ToByteArray(GetControlText(deleteCommand)));

                SaveStableDescRow(_fs);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnComponentAdded(object c, ComponentEventArgs e)
        {
            // Adding or removing a component changes what can be selected, so the property
            // selection is re-applied from the host.
            ApplyPropertySelection(designerHost, designer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnComponentRemoved(object c, ComponentEventArgs e)
        {
            ApplyPropertySelection(designerHost, designer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnComponentChanged(object c, ComponentChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleKeyShortcut(object c, KeyEventArgs e, bool CtrlDown, bool KeyDown)
        {
            Control selCtrl;
            ISelectionService _selSvr;
            Component _sel;
            object[] _selObjs;
            int _i;

            // Delete, Escape and Down act whatever KeyDown is; every letter shortcut below needs
            // KeyDown to be true.
            if (GetPressedKeyCode(e) == Keys.Delete)
            {
                RunActionCommand(designer, "DELETE");
            }
            else if (GetPressedKeyCode(e) == Keys.Z && KeyDown)
            {
                InvokeRefreshAction(GetUndoEngine(designer));
            }
            else if (GetPressedKeyCode(e) == Keys.Y && KeyDown)
            {
                InvokeResetAction(GetUndoEngine(designer));
            }
            else if (GetPressedKeyCode(e) == Keys.A && KeyDown)
            {
                RunActionCommand(designer, "SELECTALL");
            }
            else if (GetPressedKeyCode(e) == Keys.C && KeyDown)
            {
                RunActionCommand(designer, "COPY");
            }
            else if (GetPressedKeyCode(e) == Keys.V && KeyDown)
            {
                RunActionCommand(designer, "PASTE");
            }
            else if (GetPressedKeyCode(e) == Keys.X && KeyDown)
            {
                RunActionCommand(designer, "CUT");
            }
            else if (GetPressedKeyCode(e) == Keys.S && KeyDown)
            {
                ClickToolStripItem(clipboardData2);
            }
            else if (GetPressedKeyCode(e) == Keys.T && KeyDown)
            {
                ClickToolStripItem(cachedPosition);
            }
            else if (GetPressedKeyCode(e) == Keys.Escape)
            {
                // While that toolbar button is checked, Escape only clicks it and stops, leaving
                // the selection as it is.
                if (IsButtonChecked(cachedPosition))
                {
                    ClickToolStripItem(cachedPosition);
                    return;
                }

                selCtrl = GetWrappedValue(GetPropertyGridHost(designerHost)) as Control;
                if (selCtrl == null)
                    return;

                // Moves the selection up only when the parent has a site, so it stays on
                // components that belong to the designer.
                if (GetComponentSite(GetControlParent(selCtrl)) == null)
                    return;

                _selSvr = GetDesignService(designer, typeof(ISelectionService)) as ISelectionService;
                SetSelectedComponents2(_selSvr, new object[] { GetControlParent(selCtrl) });
            }
            else if (GetPressedKeyCode(e) == Keys.Down)
            {
                // Each selected component that is a Control moves down one pixel; other components
                // are skipped. For example, a control at Top 40 ends at 41.
                _selObjs = (object[])GetWrappedItem(GetPropertyGridHost(designerHost));
                _i = 0;
                while (_i < _selObjs.Length)
                {
                    _sel = (Component)_selObjs[_i];
                    if (_sel is Control)
                    {
                        SetControlTop(_sel as Control, GetControlTop(_sel as Control) + 1);
                    }
                    _i++;
                }
            }
        }
    }
}
