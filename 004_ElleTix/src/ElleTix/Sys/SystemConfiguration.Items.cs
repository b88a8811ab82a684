/*
 * Saves, looks up and designs system configuration items on this form. Saving runs cancellable
 * before-save hooks (a global trigger, then each config page). It then writes each changed item to
 * its SCONFIG row by data type and runs each page's save step. Finally it refreshes base config,
 * printer INI entries, two MiraRix flags and cached data, and closes the dialog with OK. Loading
 * searches the tree's groups, rebuilds the chosen group's controls and highlights the chosen item
 * in the shared activeLabel field, which blinkTimer clears on its next tick.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys.Ts;

using DbMapping;

using OptionSearch;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {
        /// <summary>
        /// Adds an italic caption for a row's section, advances top by one lineHeight and stores
        /// the label as the row's caption; rows with no section leave top unchanged. A font size
        /// factor other than 1 scales the size and divides by 1.05, e.g. 9pt with factor 1.2
        /// becomes about 10.29pt.
        /// </summary>
        private void ApplyItalicPageLabel(LayoutRow row, KryptonPage page, ref int top)
        {
            if (row == null || row.Section.Length <= 0)
                return;
            No1Label lbInfo = new No1Label();
            lbInfo.Text = row.Section;
            lbInfo.Top = top;
            if (MiraRix.FontSizeFactor != 1)
                lbInfo.Font = new Font(lbInfo.Font.FontFamily, lbInfo.Font.Size * (float)MiraRix.FontSizeFactor / 1.05f, FontStyle.Italic);
            else
                lbInfo.Font = new Font(lbInfo.Font, FontStyle.Italic);
            page.Controls.Add(lbInfo);
            row.Caption = lbInfo;
            top += lineHeight;
        }
        private void SaveConfiguration(object c, EventArgs e)
        {
            // One CancelEventArgs is shared by every hook, so any hook that sets Cancel stops the
            // save at that point.
            CancelEventArgs ce = new CancelEventArgs(false);
            MiraRix.TriggerBeforeSaveConfig(configItems, ce);
            if (ce.Cancel)
                return;
            if (configPages != null)
                foreach (ISystemConfigPage page in configPages)
                {
                    RaiseBeforeSave(page, ce);
                    if (ce.Cancel)
                        return;
                }
            foreach (var item in configItems)
            {
                // Only items marked changed are written.
                if (!item.IsChanged)
                    continue;
                string id = (string)GetConfigId(item.Row);
                SCONFIGRow row = new SCONFIGRow(id);
                // The row's data type picks the typed column: 1 text, 2 date/time, 3 integer, 4
                // decimal, 5 blob; any other type still calls Update with no value set.
                switch (GetDataType(row))
                {
                    case 1:
                        SetTextValue(row, ToStringValue(GetEditValue(item.Control)));
                        break;
                    case 2:
                        // A cleared value is written as NULL by direct SQL, skipping the row
                        // update; single quotes in the id are doubled to stay inside the literal.
                        if (GetEditValue(item.Control) == null)
                        {
                            Config.Me.ExecSql($"UPDATE SCONFIG SET DATETIMEVALUE = NULL WHERE ID = '{(id ?? "").Replace("'", "''")}'");
                            continue;
                        }
                        SetDateTimeValue(row, ToDateValue(GetEditValue(item.Control)));
                        break;
                    case 3:
                        SetIntValue(row, ToIntValue(GetEditValue(item.Control)));
                        break;
                    case 4:
                        SetDecimalValue(row, ToDecimalValue(GetEditValue(item.Control)));
                        break;
                    case 5:
                        if (GetEditValue(item.Control) == null)
                        {
                            Config.Me.ExecSql($"UPDATE SCONFIG SET BLOBVALUE = NULL WHERE ID = '{(id ?? "").Replace("'", "''")}'");
                            continue;
                        }
                        SetBlobValue(row, (byte[])GetEditValue(item.Control));
                        break;
                    default:
                        break;
                }
                row.Update();
            }
            if (configPages != null)
                foreach (ISystemConfigPage page in configPages)
                {
                    // A cancel here returns after item rows are already written, skipping the
                    // refresh and the dialog close.
                    InvokeDoSave(page, ce);
                    if (ce.Cancel)
                        return;
                }
            RefreshBaseConfig();
            // Printer choices are saved only once the configuration has loaded; each combo's Tag
            // names its INI key under PRINTER.
            if (configLoaded)
                foreach (ComboBox cbPrinterName in comboBoxes)
                    WriteIniValue(printerFile, "PRINTER", cbPrinterName.Tag.ToString(), cbPrinterName.Text);
            bool hasPendingGroup = false;
            if (pageGroups != null)
                foreach (var group in pageGroups)
                {
                    // Every group is checked without stopping early; cached data is reloaded once
                    // if any group is pending.
                    if (CheckPendingState(group))
                        hasPendingGroup = true;
                }
            // Each flag is true only when its stored value equals 30.
            MiraRix.HienThiXuongDongNeuDoRongCotNho = GetWrapTextWhenNarrow() == 30;
            MiraRix.LocDuLieuBoKhoangTrang = GetFilterBlankData() == 30;
            if (hasPendingGroup)
                RefreshCacheData();
            TrackChange("Cập nhật cấu hình toàn hệ thống", TrackingMode.Other, "", 0, "", "");
            SaveButton.Enabled = false;
            // Setting DialogResult closes the modal form with OK.
            this.DialogResult = DialogResult.OK;
        }
        private void LoadConfigItems(object sender, EventArgs e)
        {
            // Builds an OR filter over each top-level tree node's group id, so the search lists
            // only items of groups shown in the tree; an empty tree gives an empty filter.
            string filter = "";
            foreach (TreeNode tn in tvMain.TreeView.Nodes)
            {
                if (filter.Length > 0)
                    filter += " OR ";
                filter += "SCONFIGGROUPID = '" + (string)GetNodeId(tvMain, tn) + "'";
            }
            OptionSearchForm frmLoadConfig = new OptionSearchForm(configTable, filter);
            if (frmLoadConfig.ShowDialog() != DialogResult.OK)
                return;
            SCONFIGRow row = (SCONFIGRow)frmLoadConfig.SelectedKey;
            SCONFIGGROUPRow configGroup = new SCONFIGGROUPRow(row.SCONFIGGROUPID);
            // The group's controls are rebuilt before matching, so configItems holds that group's
            // items.
            BuildGroupControls(configGroup);
            foreach (var item in configItems)
            {
                if ((string)GetConfigId(item.Row) != (string)GetConfigId(row))
                    continue;
                // Any earlier highlight is cleared first; the match gets blue text on pink, focus,
                // and a timer whose tick clears it.
                BlinkActiveLabel();
                activeLabel = item.Label != null ? item.Label : (Control)(object)item.Control;
                activeLabel.ForeColor = Color.Blue;
                activeLabel.BackColor = Color.LightPink;
                ((Control)(object)item.Control).Select();
                this.ActiveControl = (Control)(object)item.Control;
                blinkTimer.Enabled = true;
            }
        }
        private void OnBlinkTimerTick(object sender, EventArgs e)
        {
            BlinkActiveLabel();
        }
        void BlinkActiveLabel()
        {
            if (activeLabel != null)
            {
                activeLabel.ForeColor = Color.Black;
                activeLabel.BackColor = Color.Transparent;
            }
            // Turning the timer off makes the highlight a single flash rather than a repeating
            // blink.
            blinkTimer.Enabled = false;
        }
        private void OnDesignLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the report designer for the template selected in designTable, passing report
            // variables built from its id.
            ReportProcessor.ShowDesigner("", DbMapping.Tables.STEMPLATE.ToString(), DbMapping.STEMPLATEInfo.Path.ToString(),
                                         (string)designTable.SelectedID,
                                         (string)designTable.SelectedText, ReportHelpers.ReportVariables.CreateReportVariables(designTable.SelectedID), ShowDialogMode.None);
        }
    }
}
