/*
 * Toolbar handlers for the report tree: they save .rp files through WriteReportFile and run edit
 * actions on treeTable. ExportReport gathers nodes from every root with CollectDataNodes before
 * writing, then saves each one under a file name unique within that export. Most edit handlers
 * pass through EnsureTreeLoaded first, which shows a password prompt until one succeeds and then
 * leaves ShowDeveloperTools set, so later clicks skip it.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Docking;
using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.Designer;
using ElleTix.Plugin;
using ElleTix.Sys.Ts;
using FastColoredTextBoxNS;
using FastReport;
using FastReport.Utils;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Barcode;
using FastReport.Design;
using FastReport.Design.StandardDesigner;

namespace ElleTix.Sys
{
	public partial class ReportRunner: UserControl,ITestingSupport
	{
		private void ExportReport(object sender,EventArgs e)
		{
			FolderBrowserDialog vdlg=new FolderBrowserDialog();
			if(vdlg.ShowDialog()!=DialogResult.OK) return;
			List<TreeNode> vlist=new List<TreeNode>();
			foreach(TreeNode x in this.treeTable.tvMain.Nodes){
				CollectDataNodes(x,vlist);
			}
			// An exception from any report ends the whole export at that point with a single
			// warning; files written before it stay on disk.
			try{
				HashSet<string> vused=new HashSet<string>(StringComparer.OrdinalIgnoreCase);
				foreach(var x in vlist){
					string vid=treeTable.GetNodeId(x);
					string vname=x.Text+".rp";
					// Characters not allowed in file names become '_', so "A/B" is saved as
					// "A_B.rp".
					char[] iv=Path.GetInvalidFileNameChars();
					foreach(var ix in iv){
						vname=vname.Replace(ix,'_');
					}
					// The display text forms the file name; a name already used in this export gets
					// a numeric suffix so each report keeps its own file.
					string vbase=vname.Substring(0,vname.Length-3);
					int vn=1;
					// Matching ignores case: a second "Sales.rp" or "sales.rp" becomes
					// "Sales_1.rp", a third "Sales_2.rp".
					while(!vused.Add(vname))
						vname=vbase+"_"+(vn++)+".rp";
					string vpath=vdlg.SelectedPath+"\\"+vname;
					WriteReportFile(vid,vpath);
				}
			}catch(Exception ex){
				MessageBox.Show("Không thể xuất file."+Environment.NewLine+ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		private bool EnsureTreeLoaded()
		{
			// Once set, the flag skips the prompt for the rest of this control's use; success also
			// turns on label editing so rename handlers can call BeginEdit.
			if(ShowDeveloperTools) return true;
			DeveloperAccess2.PasswordPromptForm vdlg=new DeveloperAccess2.PasswordPromptForm();
			if(vdlg.ShowDialog()!=DialogResult.OK)
				return false;
			ShowDeveloperTools=true;
			treeTable.tvMain.LabelEdit=true;
			return true;
		}
		private void OnRefreshClick(object sender,EventArgs e)
		{
			if(!EnsureTreeLoaded()) return;
			treeTable.DeleteSelectedItem(true);
		}
		private void OnSelectionChanged(object sender,EventArgs e)
		{
			if(!EnsureTreeLoaded()) return;
			if(treeTable.tvMain.SelectedNode==null) return;
			treeTable.tvMain.SelectedNode.BeginEdit();
		}
		private void OnExpandCollapse(object sender,EventArgs e)
		{
			if(!EnsureTreeLoaded()) return;
			treeTable.tvMain.LabelEdit=true;
			treeTable.AddFolderNode(false);
		}
		private void OnNodeAction(object sender,EventArgs e)
		{
			if(!EnsureTreeLoaded()) return;
			treeTable.EditSelectedNode();
		}
		private void OnFilterChanged(object sender,EventArgs e)
		{
			if(!EnsureTreeLoaded()) return;
			treeTable.AddItemNode(false);
		}
		private void OnSearchRequested(object sender,EventArgs e)
		{
			// This delete uses CheckDeleteAllowed as its gate instead of the password prompt.
			if(!CheckDeleteAllowed()) return;
			treeTable.DeleteSelectedItem(true);
		}
		
		private void OnSaveReportClick(object sender, EventArgs e)
		{
			SaveFileDialog vsfd=new SaveFileDialog();
			vsfd.Filter="Reporting file (*.rp)|*.rp";
			if(vsfd.ShowDialog()!=DialogResult.OK) return;
			try{
				// Only the selected node's id is written, to the path the user picked.
				WriteReportFile(treeTable.GetSelectedId(),vsfd.FileName);
			}catch(Exception ex){
				MessageBox.Show("Không thể ghi file"+Environment.NewLine+ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
