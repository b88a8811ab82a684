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
		private object components;
		private object bindingSource2;
		private object cachedValue02;
		private object cachedValue03;
		private object addButton;
		private object cachedValue05;

		private object cachedValue06;
		private object cachedValue07;
		private object cachedValue08;
		private object cachedValue09;
		private object cachedValue10;
		private object cachedValue11;
		private object cachedValue12;
		private object cachedValue13;
		private object cachedValue14;
		private object cachedValue15;
		private object cachedValue16;
		private object cachedValue17;
		private object cachedValue18;
		private object cachedValue19;
		private object cachedValue20;
		private object cachedValue21;
		private object cachedValue22;
		private object cachedValue23;
		private object cachedValue24;
		private object cachedValue25;

		private object cachedValue26;
		private object cachedValue27;
		private object cachedValue28;
		private object cachedValue29;
		private object cachedValue30;
		private object cachedValue31;
		private object cachedValue32;
		private object cachedValue33;
		private object cachedValue34;
		private object cachedValue35;
		private object cachedValue36;
		private object cachedValue37;
		private object cachedValue38;
		private object cachedValue39;
		private object cachedValue40;
		private object cachedValue41;
		private object bindingSource;
		private object cachedValue43;
		private object cachedValue44;
		private object cachedValue45;
		private object cachedValue46;
		private object cachedValue47;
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
			// Managed objects are touched only on an explicit Dispose call. From the finalizer
			// they may already have been finalized.
			if (disposing)
			{
				// The components field may still be null if nothing was assigned to it, so it is
				// checked first.
				if (components != null)
				{
					DisposeResource(components);
				}
			}
			// This runs whether or not disposing is true, so it is reached both on an explicit
			// Dispose call and from the finalizer. It comes after the components are released.
			DisposeContainer(this, disposing);
		}
	}
}
