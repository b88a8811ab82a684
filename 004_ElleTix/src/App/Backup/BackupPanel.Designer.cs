using System.Windows.Forms;

namespace App.Backup
{
	internal partial class BackupPanel : UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private object cachedState;
		private object gridSource;
		private object closingTab;
		private object logBox;
		private object headerBrush;
		private object exportButton2;
		private object cancelButton;
		private object itemList;
		private object menuSource;
		private object dataContext;
		private object saveButton;
		private object clearButton;
		private object commandTarget;
		private object statusLabel;
		private object searchFilter;
		private object sortOrder;
		private object pageIndex;
		private object logDatabase;
		private object errorMessage;
		private object queryEditor;
		private object iconList;
		private object lastUpdated;
		private object borderColor;
		private object backColor;
		private object foreColor;
		private object exportButton;
		private object clearButton2;
		private object eventLog;
		private object tagValue;
		private object copyMenuItem;
		private object columnWidth;
		private object refreshTimer;
		private object refreshButton;
		private object keyBindings;
		private object clipboardData;
		private object database;
		private bool isEnabled;
		private object queryHelper;
		private bool hasErrors;
		private object activeGrid;
		private object previewImage;
		private object footerNote;
		
		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if ((disposing)) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
