/*
 * Declares a form that derives from No1Form, with its control fields, an import of the native
 * PeekMessage call and a Dispose override. Dispose first hands the components container to
 * DisposeResource, but only during explicit disposal, and then always calls DisposeFormResources
 * with the same flag.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Sys.Ts;

namespace App.Ui.Helpers {
	internal partial class MainForm: No1Form {
		/// <summary>
		/// Passed to DisposeResource in Dispose only when disposing is true and the field is not
		/// null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList sessionState;
		private System.Windows.Forms.TreeView treeView;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator pageCollection;
		private System.Windows.Forms.ContextMenuStrip deleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addButtonEnabled;
		private System.Windows.Forms.ToolStripMenuItem editButtonEnabled;
		private System.Windows.Forms.ToolStripMenuItem menuState;
		private System.Windows.Forms.ToolStripSeparator treeNodes;
		private System.Windows.Forms.ToolStripMenuItem dialogOwner;
		private System.Windows.Forms.ToolStripMenuItem windowTitle;
		private System.Windows.Forms.ToolStripMenuItem sortOrder;
		private System.Windows.Forms.ToolStripMenuItem filterValue;
		private System.Windows.Forms.ToolStripMenuItem childLevelEnabled;
		private System.Windows.Forms.ToolStripMenuItem selectedRow;
		private System.Windows.Forms.ToolStripMenuItem hasPagesEnabled;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel errorDetails;
		private ElleTix.Sys.Framework.CollapsibleSplitter userSettings;
		private System.Windows.Forms.ToolStripMenuItem toolTipText;
		private System.Windows.Forms.ToolStripMenuItem clipboardData;
		private int currentUserId;
		private string layoutHandle = "";

		/// <summary>
		/// Win32 PeekMessage looks in the calling thread's message queue for a message numbered
		/// between filterMin and filterMax and fills message if one is found, returning true.
		/// removeFlags decides whether that message is taken off the queue.
		/// </summary>
		[global::System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
		private static extern bool PeekMessage(
			[global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.Out] ref global::Interop.NativeMessage message, 
			global::System.Runtime.InteropServices.HandleRef    windowHandle, 
			Int32                                               filterMin, 
			Int32                                               filterMax, 
			Int32                                               removeFlags);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			// When disposing is false, as on the finalizer path, components is skipped. The null
			// check covers a form whose container was never created.
			if (disposing && components != null) {
				DisposeResource(components);
			}

			// Runs on both the explicit and the finalizer path, and receives the disposing flag so
			// it can tell them apart.
			DisposeFormResources(this, disposing);
		}
	}

}
