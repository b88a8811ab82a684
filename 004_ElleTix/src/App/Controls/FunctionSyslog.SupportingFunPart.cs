/*
 * Declares the child-control fields of the ControlAccessors user control and its Dispose override.
 * The fields hold toolbar buttons and separators, a status strip with labels and a progress bar, a
 * context menu with its items, a text box, a tab page, an image list and a split container, plus
 * several fields typed only as object and two bool flags. Dispose passes cachedValue to
 * DisposeObject first, then calls DisposeContainer for the control.
 */
using System.Data.Common;
using System.Windows.Forms;

using ElleTix.Utils;

using ElleTix.Db;
namespace App.Controls
{
	internal partial class ControlAccessors : UserControl
	{
		/// <summary>
		/// Only this field is released directly in Dispose; it stays null when nothing was created
		/// for it.
		/// </summary>
		private System.ComponentModel.Container cachedValue;

		/// <summary>
		/// This is the only field whose type comes from the Krypton toolkit; the rest are standard
		/// Windows Forms types or plain object.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer extraSlot01;

		private object extraSlot02;

		private System.Windows.Forms.TabPage extraSlot03;

		private System.Windows.Forms.TextBox extraSlot04;

		private System.Windows.Forms.ToolStrip extraSlot05;

		/// <summary>
		/// Despite its name, this field is a ToolStripButton, not a CheckBox, so any code using it
		/// must treat it as a toolbar button.
		/// </summary>
		private System.Windows.Forms.ToolStripButton enableCheckBox;

		private System.Windows.Forms.StatusStrip extraSlot07;

		private System.Windows.Forms.ToolStripStatusLabel extraSlot08;

		private System.Windows.Forms.ToolStripStatusLabel extraSlot09;

		private System.Windows.Forms.ToolStripSeparator extraSlot10;

		private System.Windows.Forms.ToolStripButton extraSlot11;

		private System.Windows.Forms.ToolStripProgressBar extraSlot12;

		private System.Windows.Forms.ToolStripButton extraSlot13;

		private System.Windows.Forms.ToolStripSeparator extraSlot14;

		private System.Windows.Forms.ToolStripButton extraSlot15;

		private System.Windows.Forms.ToolStripSeparator extraSlot16;

		private System.Windows.Forms.ToolStripButton extraSlot17;

		private System.Windows.Forms.ToolStripButton extraSlot18;

		private System.Windows.Forms.ToolStripSeparator extraSlot19;

		private object extraSlot20;

		private System.Windows.Forms.ImageList extraSlot21;

		private System.Windows.Forms.ToolStripButton extraSlot22;

		private System.Windows.Forms.ToolStripButton extraSlot23;

		private System.Windows.Forms.ContextMenuStrip extraSlot24;

		private System.Windows.Forms.ToolStripMenuItem clearButton;

		private System.Windows.Forms.ToolStripMenuItem copyRowsButton;

		private System.Windows.Forms.ToolStripMenuItem exportButton;

		private System.Windows.Forms.ToolStripMenuItem extraSlot28;

		private System.Windows.Forms.ToolStripSeparator extraSlot29;

		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;

		private System.Windows.Forms.ToolStripMenuItem extraSlot31;

		private object extraSlot32;

		private System.Windows.Forms.ToolStripButton allowEditing;

		private System.Windows.Forms.ToolStripButton extraSlot34;

		private System.Windows.Forms.ToolStripButton extraSlot35;

		/// <summary>
		/// This field is typed as object, so callers must cast it before using it as any specific
		/// type.
		/// </summary>
		private object connection;

		/// <summary>
		/// Both bool flags start as false until some code sets them.
		/// </summary>
		private bool stateFlag;

		private object extraSlot37;

		private bool isBusy;

		private object dataGrid;

		private object cellText;

		private object extraSlot40;

		/// <summary>
		/// NoInlining stops the JIT from inlining Dispose, so it keeps its own frame in stack
		/// traces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Managed objects are touched only when disposing is true, meaning Dispose was called
			// explicitly. The null check covers a control that never filled the field.
			if (disposing && cachedValue != null)
			{
				DisposeObject(cachedValue);
			}
			// Runs on both paths, with the flag passed through unchanged.
			DisposeContainer(this, disposing);
		}
	}
}
