/*
 * Declares the child controls of a column-editing user control, namely a numbered grid with text,
 * combo-menu, button and combo-box columns, a tool strip of buttons and separators, a timer, a
 * panel of labels, text boxes, check boxes and lookup edits, and a context menu. The class also
 * overrides disposal. Dispose hands the components object to DisposeResource only on a disposing
 * call, then always passes this control and the flag to DisposeContainer.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Security.Permissions;
using System.Management;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace App.Controls
{
	internal partial class ColumnEditor : UserControl
	{
		/// <summary>
		/// Typed as object and released only by Dispose, which passes it to DisposeResource when
		/// disposing is true and the field is non-null.
		/// </summary>
		private object components;
		private NumberedGridView bindingSource2;
		private System.Windows.Forms.ToolStrip cachedValue02;
		private System.Windows.Forms.ToolStripButton cachedValue03;
		private System.Windows.Forms.ToolStripButton addButton;
		private System.Windows.Forms.ToolStripSeparator cachedValue05;

		private System.Windows.Forms.ToolStripButton cachedValue06;
		private System.Windows.Forms.Timer cachedValue07;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel cachedValue08;
		private System.Windows.Forms.Label cachedValue09;
		private No1TextBox cachedValue10;
		private System.Windows.Forms.CheckBox cachedValue11;
		private System.Windows.Forms.Label cachedValue12;
		private No1TextBox cachedValue13;
		private No1TextBox cachedValue14;
		private System.Windows.Forms.CheckBox cachedValue15;
		private object cachedValue16;
		private No1LookupEdit cachedValue17;
		private System.Windows.Forms.ToolStripSeparator cachedValue18;
		private System.Windows.Forms.ToolStripButton cachedValue19;
		private System.Windows.Forms.ToolStripSeparator cachedValue20;
		private System.Windows.Forms.ToolStripButton cachedValue21;
		private System.Windows.Forms.CheckBox cachedValue22;
		private System.Windows.Forms.CheckBox cachedValue23;
		private System.Windows.Forms.ToolStripButton cachedValue24;
		private System.Windows.Forms.ToolStripButton cachedValue25;

		private No1ComboBox cachedValue26;
		private System.Windows.Forms.ContextMenuStrip cachedValue27;
		private System.Windows.Forms.ToolStripMenuItem cachedValue28;
		private System.Windows.Forms.ToolStripMenuItem cachedValue29;
		private System.Windows.Forms.CheckBox cachedValue30;
		private System.Windows.Forms.ToolStripSeparator cachedValue31;
		private System.Windows.Forms.ToolStripButton cachedValue32;
		private System.Windows.Forms.CheckBox cachedValue33;
		private No1LookupEdit cachedValue34;
		private System.Windows.Forms.Label cachedValue35;
		private System.Windows.Forms.CheckBox cachedValue36;
		private DataGridViewTextBoxColumn cachedValue37;
		private DataGridViewTextBoxColumn cachedValue38;
		private DataGridViewTextBoxColumn cachedValue39;
		private object cachedValue40;
		private object cachedValue41;
		/// <summary>
		/// Despite its name, this is a grid column of type DataGridViewComboMenuColumn, like
		/// cachedValue43 and cachedValue44.
		/// </summary>
		private DataGridViewComboMenuColumn bindingSource;
		private DataGridViewComboMenuColumn cachedValue43;
		private DataGridViewComboMenuColumn cachedValue44;
		private DataGridViewButtonColumn cachedValue45;
		private DataGridViewComboBoxColumn cachedValue46;
		private DataGridViewTextBoxColumn cachedValue47;
		private object cachedValue48;
		private object cachedValue49;
		private object cachedValue50;
		private object cachedValue51;
		private object cachedValue52;
		private int designTypeCode;
		private object cachedValue53;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) // Clean up any resources being used.
		{
			// A false flag is the finalizer path in the standard dispose pattern, so managed
			// members such as components are left alone and only DisposeContainer runs.
			if (disposing)
			{
				// The null check skips the release when components was never assigned.
				if (components != null)
				{
					DisposeResource(components);
				}
			}
			// This runs on both paths, and after components has been released.
			DisposeContainer(this, disposing);
		}
	}
}
