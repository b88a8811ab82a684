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
			// A single try surrounds the loop, so the first failure stops the reports still
			// waiting to export.
			try{
				foreach(var x in vlist){
					string vid=treeTable.GetNodeId(x);
					string vname=x.Text+".rp";
					// Characters that Windows rejects in file names become '_', e.g. "A/B" becomes
					// "A_B.rp".
					char[] iv=Path.GetInvalidFileNameChars();
					foreach(var ix in iv){
						vname=vname.Replace(ix,'_');
					}
					// Only the display text forms the file name, so two reports with the same text
					// map to one file and the later one overwrites the earlier.
					string vpath=vdlg.SelectedPath+"\\"+vname;
					WriteReportFile(vid,vpath);
				}
			}catch(Exception ex){
				MessageBox.Show("Không thể xuất file."+Environment.NewLine+ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		private void CollectDataNodes(TreeNode vnode,List<TreeNode> vlist)
		{
			// Folders are not exported but are still walked, so reports nested at any depth are
			// included.
			if(this.treeTable.GetNodeType(vnode)==TreeItemType.Data)
				vlist.Add(vnode);
			if(vnode.Nodes.Count>0){
				foreach(TreeNode x in vnode.Nodes)
					CollectDataNodes(x,vlist);
			}
		}
		private bool EnsureTreeLoaded()
		{
			// After one successful password prompt, later edits skip the prompt for the rest of
			// the session.
			if(ShowDeveloperTools) return true;
			DeveloperAccess2.PasswordPromptForm vdlg=new DeveloperAccess2.PasswordPromptForm();
			if(vdlg.ShowDialog()!=DialogResult.OK)
				return false;
			ShowDeveloperTools=true;
			// Label editing turns on only after the password check, so renaming stays locked until
			// then.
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
			if(!CheckDeleteAllowed()) return;
			treeTable.DeleteSelectedItem(true);
		}
		
		/// <summary>
		/// Writes one report and its templates to vsave; vpath is the report id, not a file path.
		/// The write order is the file format, so any reader must consume fields in exactly this
		/// sequence.
		/// </summary>
		private void WriteReportFile(string vpath, string vsave)
		{
			// Any existing file is removed first, so an export always replaces rather than
			// appends.
			if(File.Exists(vsave))
				File.Delete(vsave);
			SREPORTRow vr=new SREPORTRow(vpath);
			FileStream vst=new FileStream(vsave,FileMode.Create);
			try{
			BinaryWriter vwr=new BinaryWriter(vst,Encoding.UTF8);
			vwr.Write(vr.ReportName);
			// A report without a parent writes an empty parent name, so the field is always
			// present.
			string vparent="";
			if(vr.ParentId.Length>0){
				SREPORTRow vp=new SREPORTRow(vr.ParentId);
				vparent=vp.ReportName;
			}
			vwr.Write(vparent);
			// A length goes before each optional value; null is written as 0 with nothing after
			// it, so a reader knows whether to read a value.
			vwr.Write(vr.ReportSql==null?0:vr.ReportSql.Length);
			if(vr.ReportSql!=null)
				vwr.Write(vr.ReportSql);
			vwr.Write(vr.ReportParams==null?0:vr.ReportParams.Length);
			if(vr.ReportParams!=null)
				vwr.Write(vr.ReportParams);
			vwr.Write(vr.ImageId);
			byte[] vdata=vr.DetailView;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vdata=vr.Detail2View;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vdata=vr.FilterConfig;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vwr.Write(vr.FilterOnTop);
			vdata=vr.Format;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vwr.Write(vr.HasDetail);
			vwr.Write(vr.HasDetail2);
			vdata=vr.Image32;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vdata=vr.MasterView;
			vwr.Write(vdata==null?0:vdata.Length);
			if(vdata!=null)
				vwr.Write(vdata);
			vwr.Write(vr.Reminder);
			vwr.Write(vr.ReportSqlMode);
			vwr.Write(vr.VerticalLayout);
			vwr.Write(vr.ViewInReportMg);
			///Copy template
			DataTable vt=Config.Db.GetTable("SELECT * FROM SREPORTTEMPLATE WHERE SREPORTID = '"+(vpath??"").Replace("'","''")+"'");
			// The template row count comes before the rows so a reader knows how many template
			// records follow.
			vwr.Write(vt.Rows.Count);
			foreach(DataRow x in vt.Rows){
				SREPORTTEMPLATERow vtr=new SREPORTTEMPLATERow(x);
				vwr.Write(vtr.TemplateName);
				vwr.Write(vtr.AutoGenReport);
				vwr.Write(vtr.ColAutoWidth);
				vwr.Write(vtr.TemplateNote);
				vwr.Write(vtr.TemplateId);
				vwr.Write(vtr.LandscapeTemplateId);
				vwr.Write(vtr.TemplateImageId);
				vwr.Write(vtr.ReportTemplate==null?0:vtr.ReportTemplate.Length);
				if(vtr.ReportTemplate!=null)
					vwr.Write(vtr.ReportTemplate);
				vwr.Write(vtr.TemplateConfig==null?0:vtr.TemplateConfig.Length);
				if(vtr.TemplateConfig!=null)
					vwr.Write(vtr.TemplateConfig);
			}
			// SortOrder and Code come after the templates; moving them would shift every later
			// read.
			vwr.Write(vr.SortOrder);
			vwr.Write(vr.Code==null?0:vr.Code.Length);
			if(vr.Code!=null)
				vwr.Write(vr.Code);
			vwr.Flush();
			vst.Flush();
			vst.Close();
			}
			finally{
				if(vst!=null) vst.Dispose();
			}
		}
		
		private void OnSaveReportClick(object sender, EventArgs e)
		{
			SaveFileDialog vsfd=new SaveFileDialog();
			vsfd.Filter="Reporting file (*.rp)|*.rp";
			if(vsfd.ShowDialog()!=DialogResult.OK) return;
			try{
				WriteReportFile(treeTable.GetSelectedId(),vsfd.FileName);
			}catch(Exception ex){
				MessageBox.Show("Không thể ghi file"+Environment.NewLine+ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
