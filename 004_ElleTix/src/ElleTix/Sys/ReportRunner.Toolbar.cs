/*
 * Handles the report tree's toolbar. Its export paths write report records to binary ".rp" files:
 * one file for the selected entry through a save dialog, or one file per data node into a chosen
 * folder. Its editing buttons first pass CheckSelectionState, which asks for the developer
 * password once and then remembers success in allowDevTools. WriteReportFile emits a fixed
 * sequence of fields, so whatever reads these files must consume them in exactly the same order
 * and types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DbMapping;
using System.Data;
using System.IO;
using System.Text;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System.Linq;
using ComponentFactory.Krypton.Docking;

namespace ElleTix.Sys
{
    public partial class ReportRunner : UserControl, ITestingSupport
    {
        private void OnExportFolderButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog;

            dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            // Walks every root of the tree depth-first, so data nodes at any nesting level are
            // exported, not only those at the top.
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in reportTree.tvMain.Nodes)
            {
                CollectDataNodes(node, list);
            }
            // The try wraps the whole loop, so the first failure stops the remaining exports,
            // leaving files already written in place, and shows one warning.
            try
            {
                // Names are compared ignoring case, so "Sales.rp" and "SALES.rp" count as a clash
                // and the second gets a suffix.
                HashSet<string> used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (TreeNode node in list)
                {
                    // The node's id selects the record to export, while the file name below comes
                    // from its display text.
                    string name = (string)GetIdForNode(reportTree, node);
                    char[] invalidChars;
                    string path;
                    char ch;

                    // The file name comes from the node's display text, not its id. Every invalid
                    // file-name character becomes '_', so "A/B" gives "A_B.rp". A name already
                    // used in this export gets a numeric suffix, so each report keeps its own file.
                    path = node.Text + ".rp";
                    invalidChars = Path.GetInvalidFileNameChars();

                    for (int i = 0; i < invalidChars.Length; i++)
                    {
                        ch = invalidChars[i];
                        path = path.Replace(ch, '_');
                    }
                    // Strips the three-character ".rp" so suffixes go before the extension.
                    // Example: a second "A_B.rp" becomes "A_B_1.rp", a third "A_B_2.rp"; if
                    // "A_B_1.rp" was already taken by a node literally named that, the loop moves
                    // on to "A_B_2.rp".
                    string baseName = path.Substring(0, path.Length - 3);
                    int n = 1;
                    while (!used.Add(path))
                        path = baseName + "_" + (n++) + ".rp";

                    path = dialog.SelectedPath + "\\" + path;
                    WriteReportFile(name, path);
                }
            }
            catch (Exception ex)
            {
                ShowWarningMessage("Không thể xuất file." + "\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Pre-order recursion: a node is checked before its children, and children are searched
        /// even under a data node, so data nodes nested under data nodes are collected too.
        /// </summary>
        private void CollectDataNodes(TreeNode node, List<TreeNode> list)
        {
            if (reportTree.GetNodeType(node) == TreeItemType.Data)
                list.Add(node);
            if ((node.Nodes.Count > 0))
            {
                foreach (TreeNode x in node.Nodes)
                    CollectDataNodes(x, list);
            }
        }

        /// <summary>
        /// Returns true once the password dialog has succeeded in this control's lifetime; after
        /// that, no prompt appears again. On first success it also turns on label editing, which
        /// the rename button relies on.
        /// </summary>
        private bool CheckSelectionState()
        {
            DeveloperAccess.DeveloperPasswordForm dlg;
            if (allowDevTools)
                return true;
            dlg = new DeveloperAccess.DeveloperPasswordForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                allowDevTools = true;
            }
            else
                return false;
            reportTree.tvMain.LabelEdit = true;
            return true;
        }

        private void OnExpandButtonClick(object sender, EventArgs e)
        {
            if (!CheckSelectionState())
                return;
            // Runs the same tree call with true that the preview button runs after its own check.
            DeleteTreeEntry(reportTree, true);
        }

        private void OnCollapseButtonClick(object sender, EventArgs e)
        {
            if (!CheckSelectionState())
                return;
            if (reportTree.tvMain.SelectedNode == null)
                return;
            // In-place rename only works because CheckSelectionState has already enabled LabelEdit
            // on the tree.
            reportTree.tvMain.SelectedNode.BeginEdit();
        }

        private void OnRefreshButtonClick(object sender, EventArgs e)
        {
            if (!CheckSelectionState())
                return;
            reportTree.tvMain.LabelEdit = true;
            AddFolderEntry(reportTree, false);
        }

        private void OnClearButtonClick(object sender, EventArgs e)
        {
            if (!CheckSelectionState())
                return;
            EditTreeEntry(reportTree);
        }

        private void OnToggleButtonClick(object sender, EventArgs e)
        {
            if (!CheckSelectionState())
                return;
            AddItemEntry(reportTree, false);
        }

        private void OnPreviewButtonClick(object sender, EventArgs e)
        {
            if (!CheckPreviewState())
                return;
            DeleteTreeEntry(reportTree, true);
        }

        /// <summary>
        /// Writes one report record plus its template rows to path. Each byte array is written as
        /// an Int32 length followed by the bytes, with null written as length 0, so a reader gets
        /// an empty array back for null. Strings go through BinaryWriter's length-prefixed UTF-8
        /// form.
        /// </summary>
        private void WriteReportFile(string id, string path)
        {
            SREPORTRow sREPORT;
            FileStream stream;

            // Removes any existing file at path so the new export replaces it.
            if (File.Exists(path))
                File.Delete(path);
            sREPORT = new SREPORTRow(id);
            stream = new FileStream(path, FileMode.Create);
            try
            {
                BinaryWriter bw = new BinaryWriter(stream, Encoding.UTF8);

                bw.Write((string)GetReportName(sREPORT));

                // The parent is stored by its report name, not its id; a record with an empty
                // parent id stores an empty string.
                string vParentName = "";
                if (((string)GetParentId(sREPORT)).Length > 0)
                {
                    SREPORTRow parent = new SREPORTRow((string)GetParentId(sREPORT));
                    vParentName = (string)GetReportName(parent);
                }
                bw.Write(vParentName);

                byte[] b = (byte[])GetSql(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                b = (byte[])GetReportParams(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                bw.Write((string)GetImageId(sREPORT));

                b = (byte[])GetDetailView(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                b = (byte[])GetDetailView2(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                b = (byte[])GetFilterConfig(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                // Flags and modes are written with whatever types their getters return, so the
                // reader must read each with the same type.
                bw.Write(GetFilterOnTop(sREPORT));

                b = (byte[])GetReportBlob(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                bw.Write(GetHasDetail(sREPORT));
                bw.Write(GetHasDetail2(sREPORT));

                b = (byte[])GetImage32(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                b = (byte[])GetMasterView(sREPORT);
                if (b == null)
                    bw.Write(0);
                else
                {
                    bw.Write(b.Length);
                    bw.Write(b);
                }

                bw.Write(GetReminder(sREPORT));
                bw.Write(GetSqlMode(sREPORT));
                bw.Write(GetVerticalLayout(sREPORT));
                bw.Write(GetViewInReport(sREPORT));

                // The id is quoted by doubling single quotes, so an id of O'x becomes 'O''x' in
                // the query.
                DataTable templateTable = (DataTable)GetDatabaseTable(Config.DbAccess, "SELECT * FROM SREPORTTEMPLATE WHERE SREPORTID = '" + (id ?? "").Replace("'", "''") + "'");
                // The row count goes first so a reader knows how many template blocks follow.
                bw.Write(templateTable.Rows.Count);
                foreach (DataRow r in templateTable.Rows)
                {
                    // Each template block writes its strings in this order, then the template
                    // bytes and the config bytes, each length-prefixed.
                    SREPORTTEMPLATERow template = new SREPORTTEMPLATERow(r);
                    bw.Write((string)GetTemplateName(template));
                    bw.Write(GetAutoGenReport(template));
                    bw.Write(GetColumnAutoWidth(template));
                    bw.Write((string)GetTemplateNote(template));
                    bw.Write((string)GetTemplateId(template));
                    bw.Write((string)GetLandscapeTemplateId(template));
                    bw.Write((string)GetTemplateImageId(template));

                    b = (byte[])GetTemplate(template);
                    bw.Write(b == null ? 0 : b.Length);
                    if (b != null)
                        bw.Write(b);

                    b = (byte[])GetTemplateConfig(template);
                    bw.Write(b == null ? 0 : b.Length);
                    if (b != null)
                        bw.Write(b);
                }
                // The raw mode and code block come after all templates, so they are the last
                // fields in the file.
                bw.Write(GetRawMode(sREPORT));
                b = (byte[])GetCode(sREPORT);
                bw.Write(b == null ? 0 : b.Length);
                if (b != null)
                    bw.Write(b);

                bw.Flush();
                stream.Flush();
                stream.Close();
            }
            finally
            {
                // Closes the stream even when a getter or the query throws partway, leaving a
                // partial file on disk; closing again after the normal path is harmless for a
                // FileStream.
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Exports only the currently selected entry, using the id from GetSelectedId2, to a single
        /// user-chosen file.
        /// </summary>
        private void OnExportFileButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog dialog;

            dialog = new SaveFileDialog();

            dialog.Filter = "Reporting file (*.rp)|*.rp";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                WriteReportFile((string)GetSelectedId2(reportTree), (string)dialog.FileName);
            }
            catch (Exception ex)
            {
                // Any failure from reading the record or writing the file is shown as an error
                // with the exception message instead of propagating out of the click handler.
                ShowErrorMessage("Không thể ghi file" + "\r\n" + ex.Message);
            }
        }
    }
}
