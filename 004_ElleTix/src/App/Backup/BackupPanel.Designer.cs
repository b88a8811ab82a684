using System.Windows.Forms;

namespace App.Backup
{
	internal partial class BackupPanel : UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer cachedState;
		private System.Windows.Forms.TabControl gridSource;
		private System.Windows.Forms.TabPage closingTab;
		private System.Windows.Forms.TextBox logBox;
		private System.Windows.Forms.ToolStrip headerBrush;
		private System.Windows.Forms.ToolStripButton exportButton2;
		private System.Windows.Forms.StatusStrip cancelButton;
		private System.Windows.Forms.ToolStripStatusLabel itemList;
		private System.Windows.Forms.ToolStripStatusLabel menuSource;
		private System.Windows.Forms.ToolStripSeparator dataContext;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripProgressBar clearButton;
		private System.Windows.Forms.ToolStripButton commandTarget;
		private System.Windows.Forms.ToolStripSeparator statusLabel;
		private System.Windows.Forms.ToolStripButton searchFilter;
		private System.Windows.Forms.ToolStripSeparator sortOrder;
		private System.Windows.Forms.ToolStripButton pageIndex;
		private System.Windows.Forms.ToolStripButton logDatabase;
		private System.Windows.Forms.ToolStripSeparator errorMessage;
		private FastColoredTextBoxNS.FastColoredTextBox queryEditor;
		private System.Windows.Forms.ImageList iconList;
		private System.Windows.Forms.ToolStripButton lastUpdated;
		private System.Windows.Forms.ToolStripButton borderColor;
		private System.Windows.Forms.ContextMenuStrip backColor;
		private System.Windows.Forms.ToolStripMenuItem foreColor;
		private System.Windows.Forms.ToolStripMenuItem exportButton;
		private System.Windows.Forms.ToolStripMenuItem clearButton2;
		private System.Windows.Forms.ToolStripMenuItem eventLog;
		private System.Windows.Forms.ToolStripSeparator tagValue;
		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem columnWidth;
		private System.Windows.Forms.ToolStripSeparator refreshTimer;
		private System.Windows.Forms.ToolStripButton refreshButton;
		private System.Windows.Forms.ToolStripButton keyBindings;
		private System.Windows.Forms.ToolStripButton clipboardData;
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
