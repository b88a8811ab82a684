using System.Data.Common;
using System.Windows.Forms;

using ElleTix.Utils;

using ElleTix.Db;
namespace App.Controls2
{
	internal partial class ControlAccessors : UserControl
	{
		/// <summary>
		/// Only this field is released directly in Dispose; it stays null when nothing was created
		/// for it.
		/// </summary>
		private object cachedValue;

		private object extraSlot01;

		private object extraSlot02;

		private object extraSlot03;

		private object extraSlot04;

		private object extraSlot05;

		private object enableCheckBox;

		private object extraSlot07;

		private object extraSlot08;

		private object extraSlot09;

		private object extraSlot10;

		private object extraSlot11;

		private object extraSlot12;

		private object extraSlot13;

		private object extraSlot14;

		private object extraSlot15;

		private object extraSlot16;

		private object extraSlot17;

		private object extraSlot18;

		private object extraSlot19;

		private object extraSlot20;

		private object extraSlot21;

		private object extraSlot22;

		private object extraSlot23;

		private object extraSlot24;

		private object clearButton;

		private object copyRowsButton;

		private object exportButton;

		private object extraSlot28;

		private object extraSlot29;

		private object copyMenuItem;

		private object extraSlot31;

		private object extraSlot32;

		private object allowEditing;

		private object extraSlot34;

		private object extraSlot35;

		private object connection;

		private bool stateFlag;

		private object extraSlot37;

		private bool isBusy;

		private object dataGrid;

		private object cellText;

		private object extraSlot40;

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
