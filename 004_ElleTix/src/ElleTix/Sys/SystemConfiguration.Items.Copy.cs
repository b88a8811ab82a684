/*
 * Builds the configuration form's item editing: adding italic caption labels to pages, flagging
 * items whose controls change, and writing changed values back on save. Saving runs cancellable
 * before-save hooks, stores each changed item by its data type, lets each page save, refreshes
 * base configuration, writes printer choices to an INI file and closes the dialog with OK. Search
 * builds a group filter from the tree, opens a search form and highlights the chosen item's
 * control until a timer tick clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Common;
using DbMapping;
using ElleTix.Utils;
using ElleTix.Db;
using System.Drawing;
using System.ComponentModel;
using ElleTix.Sys.Ts;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System.Management;
using FastReport;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        /// <summary>
        /// Adds nothing for a null entry or an empty caption; otherwise places the label at top and
        /// advances the caller's top by indentStep, so later controls stack below it.
        /// </summary>
        void CreateItemLabel(ConfigEntry entry, KryptonPage page, ref int top)
        {
            if (entry == null || GetStringLength(entry.Caption) <= 0)
                return;

            No1Label lbl = new No1Label();
            lbl.Text = entry.Caption;
            SetControlTop(lbl, top);
            // With a scale factor other than 1 the size is multiplied by it and divided by 1.05,
            // e.g. a 9pt font with factor 1.2 becomes about 10.29pt; with factor 1 only the style
            // changes to italic.
            if (!DecimalEquals(MiraRix.FontSizeFactor, new decimal(1)))
            {
                lbl.Font = new Font((FontFamily)GetFontFamily(GetControlFont(lbl)),
                    GetFontSize(GetControlFont(lbl)) * (float)DecimalToFloat(MiraRix.FontSizeFactor) / 1.05f,
                    FontStyle.Italic);
            }
            else
            {
                lbl.Font = new Font((Font)GetControlFont(lbl), FontStyle.Italic);
            }
            page.Controls.Add(lbl);
            entry.CaptionLabel = lbl;
            top = top + indentStep;
        }

        /// <summary>
        /// Flags every item whose control raised the event; the apply button is enabled even when
        /// no item matches.
        /// </summary>
        void MarkChangedItems(object sender, object e)
        {
            foreach (ConfigItem i in configItems)
            {
                if ((object)i.Control != sender)
                    continue;
                i.IsChanged = true;
            }
            applyButton.Enabled = true;
        }

        void SaveSettings(object c, EventArgs e)
        {
            // One cancel argument is shared by the global hook and every page, so any of them
            // setting Cancel stops the save before anything is written.
            CancelEventArgs g = new CancelEventArgs(false);
            MiraRix.TriggerBeforeSaveConfig(configItems, g);
            if (GetCancel(g))
                return;

            if (configPages != null)
            {
                foreach (ISystemConfigPage page in configPages)
                {
                    RaiseBeforeSave(page, g);
                    if (GetCancel(g))
                        return;
                }
            }

            SCONFIGRow row;
            foreach (ConfigItem j in configItems)
            {
                // Only items flagged by MarkChangedItems are written; each gets a fresh row looked
                // up by its id, and the control's value is converted by the row's data type code.
                if (j.IsChanged == false)
                    continue;
                row = new SCONFIGRow((string)GetConfigId(j.Row));
                switch (GetDataType(row))
                {
                    case 1:
                        SetConfigTextValue(row, ToStringValue(GetControlEditValue(j.Control)));
                        break;
                    case 2:
                        // A null date is cleared with a direct UPDATE, and continue skips
                        // UpdateRow; single quotes in the id are doubled, so O'K is written as
                        // 'O''K'.
                        if (GetControlEditValue(j.Control) == null)
                        {
                            ExecuteSql(Config.DbAccess, ConcatThree("UPDATE SCONFIG SET DATETIMEVALUE = NULL WHERE ID = '", Convert.ToString(GetConfigId(j.Row)).Replace("'", "''"), "'"));
                            continue;
                        }
                        SetConfigDateTimeValue(row, ToDateValue(GetControlEditValue(j.Control)));
                        break;
                    case 3:
                        SetConfigIntValue(row, ToIntValue(GetControlEditValue(j.Control)));
                        break;
                    case 4:
                        SetConfigDecimalValue(row, ToDecimalValue(GetControlEditValue(j.Control)));
                        break;
                    case 5:
                        // Same null handling as dates, applied to the blob column.
                        if (GetControlEditValue(j.Control) == null)
                        {
                            ExecuteSql(Config.DbAccess, ConcatThree("UPDATE SCONFIG SET BLOBVALUE = NULL WHERE ID = '", Convert.ToString(GetConfigId(j.Row)).Replace("'", "''"), "'"));
                            continue;
                        }
                        SetConfigBlobValue(row, (byte[])GetControlEditValue(j.Control));
                        break;
                }
                // A data type code outside 1 to 5 sets no value, but the row still reaches
                // UpdateRow.
                UpdateRow(row);
            }

            // Pages save after the item rows are written, so a cancel here leaves those rows
            // already stored.
            if (configPages != null)
            {
                foreach (ISystemConfigPage page in configPages)
                {
                    SaveConfigPage(page, g);
                    if (GetCancel(g))
                        return;
                }
            }

            RefreshBaseConfig();

            if (hasChanges)
            {
                foreach (ComboBox o in comboBoxes)
                {
                    // Each printer combo box's text is written under the PRINTER section, keyed by
                    // the box's Tag.
                    WriteIniString(printerName, "PRINTER", GetControlTag(o).ToString(), GetControlText(o));
                }
            }

            bool needsGlobalAction = false;
            if (entryRows != null)
            {
                // Every entry is checked without stopping at the first true result, and the global
                // action then runs once if any check returned true.
                foreach (ConfigEntry2 db in entryRows)
                {
                    if (RunFormCheck(db))
                        needsGlobalAction = true;
                }
            }

            // Each flag is true only when the value read equals 30.
            MiraRix.HienThiXuongDongNeuDoRongCotNho = GetWrapTextWhenNarrow() == 30;
            MiraRix.LocDuLieuBoKhoangTrang = GetFilterBlankData() == 30;

            if (needsGlobalAction)
                InvokeGlobalAction();
            ConfigureTracking("Cập nhật cấu hình toàn hệ thống", TrackingMode.Other, "", 0, "", "");
            applyButton.Enabled = false;
            SetFormDialogResult(this, DialogResult.OK);
        }

        void SearchConfigItem(object c, EventArgs e)
        {
            // Joins one condition per tree node with OR, e.g. nodes A and B give "SCONFIGGROUPID =
            // 'A' OR SCONFIGGROUPID = 'B'"; with no nodes the filter stays empty.
            string sqlThuoc = "";
            IEnumerator mnuItem_iEnum = (IEnumerator)GetTreeNodeEnumerator(GetTreeNodes(tvMain.tvMain));
            try
            {
                while (MoveNextEnumerator(mnuItem_iEnum))
                {
                    TreeNode tn = (TreeNode)GetEnumeratorCurrent(mnuItem_iEnum);
                    if (GetStringLength(sqlThuoc) > 0)
                    {
                        sqlThuoc = (string)ConcatTwo(sqlThuoc, " OR ");
                    }
                    sqlThuoc = (string)ConcatFourStrings(sqlThuoc, "SCONFIGGROUPID = '", GetTreeNodeId(tvMain, tn), "'");
                }
            }
            finally
            {
                // Disposes the enumerator only when it implements IDisposable, as foreach does.
                IDisposable disposable = mnuItem_iEnum as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            SystemConfigSearch.SystemConfigSearchForm searchForm = new SystemConfigSearch.SystemConfigSearchForm(configTable, sqlThuoc);
            if (ShowFormDialog(searchForm) != DialogResult.OK)
            {
                return;
            }
            SCONFIGRow row = (SCONFIGRow)GetFormDataSource(searchForm);
            SCONFIGGROUPRow r = new SCONFIGGROUPRow((String)GetConfigGroupId(row));
            // Building the chosen row's group first fills configItems with that group's items
            // before the matching one is searched.
            BuildGroupControls(r);

            foreach (ConfigItem ci in configItems)
            {
                if (AreStringsEqual(GetConfigId(ci.Row), GetConfigId(row)) == false)
                    continue;
                // Clears any earlier highlight, then colours the label, or the control itself when
                // there is no label, focuses the control and starts the timer whose tick clears
                // the highlight.
                UpdateCurrentControlState();
                currentControl = ci.Label != null ? ci.Label : (Control)ci.Control;
                SetControlForeColor(currentControl, HighlightColor());
                currentControl.BackColor = LightPinkColor();
                SelectControl((Control)ci.Control);
                SetActiveControl(this, (Control)ci.Control);
                SetTimerEnabled(refreshTimer, true);
            }
        }

        void OnRefreshTimerTick(object c, EventArgs e)
        {
            UpdateCurrentControlState();
        }

        /// <summary>
        /// currentControl keeps its reference after the reset, so a second call just repeats the
        /// colour reset and stops the timer again.
        /// </summary>
        void UpdateCurrentControlState()
        {
            bool b = currentControl == null;
            if (b == false)
            {
                SetControlForeColor(currentControl, BlackColor());
                currentControl.BackColor = TransparentColor();
            }

            SetTimerEnabled(refreshTimer, false);
        }

        /// <summary>
        /// Opens the report designer for the STEMPLATE application template, passing the id and
        /// text of the selected node in POYp9nnirnV and report variables built from that id.
        /// </summary>
        void OnEditTemplateLinkClicked(object c, LinkLabelLinkClickedEventArgs e)
        {
            ReportProcessor.ShowDesigner("", Tables.STEMPLATE.ToString(),
                STEMPLATEInfo.APPLICATION.ToString(),
                (string)GetSelectedTreeId(POYp9nnirnV),
                (string)GetSelectedTreeText(POYp9nnirnV), ReportHelpers.ReportVariables.CreateReportVariables(GetSelectedTreeId(POYp9nnirnV)),
                ShowDialogMode.None);
        }
    }
}
