/*
 * A drop-down-list combo box that presents its selection as an integer edit value through
 * INo1Control. Setting EditValue clears the text and then selects the converted index only when it
 * falls inside the item list; null, DBNull or out-of-range values are not applied. Each selection
 * change raises OnEditValueChanged with the new index unless LockEvent is set, so callers can set
 * it while loading values to suppress the notification.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Management;
using ElleTix.Utils;
using Ionic.Zip;
using Ionic.Zlib;
using System.Net.NetworkInformation;
using Aspose.Cells;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;

namespace Controls
{
	internal class EditComboBox : ComboBox, INo1Control
	{
		private bool lockEvent;
		private No1ControlChangedHandler editValueChanged;
		public EditComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			lockEvent     = false;
		}
		protected override void OnSelectedIndexChanged(EventArgs c)
		{
			base.OnSelectedIndexChanged(c);
			// The base call runs first, so ordinary SelectedIndexChanged subscribers are still
			// notified while locked; only the edit-value event is suppressed.
			if (lockEvent) { return; }
			if (editValueChanged == null) { return; }
			editValueChanged(this, SelectedIndex);
		}
		public event No1ControlChangedHandler OnEditValueChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			add => editValueChanged = (No1ControlChangedHandler) Delegate.Combine(editValueChanged, value);
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			remove => editValueChanged = (No1ControlChangedHandler) Delegate.Remove(editValueChanged, value);
		}
		public object EditValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => SelectedIndex;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Text = "";
				if (value != null && value != DBNull.Value)
				{
					var index = ConvertTo.Int(value);
					// With three items only 0 to 2 are accepted; an index of 3 returns without
					// changing the selection.
					if (index < 0 || index > Items.Count - 1) { return; }
					SelectedIndex = index;
				}
			}
		}
		public bool LockEvent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => lockEvent;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => lockEvent = value;
		}
		public bool IsEmpty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => SelectedIndex < 0 || Text.Length == 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ActiveInput()
		{
			Select();
			DroppedDown = true;
		}

		// The rest of INo1Control (the interface grew after this control was written).
		private bool lastEnabled = true;
		/// <summary>
		/// Saves the current Enabled state so ResetReadOnly restores it.
		/// </summary>
		public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
		public void ResetReadOnly() { Enabled = lastEnabled; }
		public void SetBackColor(System.Drawing.Color c) { BackColor = c; }
		/// <summary>
		/// Random.Next(Count) yields 0 to Count-1, so only valid indexes are chosen; an empty list
		/// is left alone.
		/// </summary>
		public void InputRandomData() { if (Items.Count > 0) SelectedIndex = new System.Random().Next(Items.Count); }
	}
}
