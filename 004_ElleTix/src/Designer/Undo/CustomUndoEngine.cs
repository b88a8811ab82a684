/*
 * Keeps undo and redo history in two stacks of undo units: RvIJyhuR8vV for undo and NI5JyLETFLR
 * for redo. AddUndoUnit fills the undo stack, and PerformUndo and PerformRedo apply a unit and
 * then move it to the other stack. Errors raised while applying a unit go to debug output instead
 * of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Designer.Undo
{
	internal partial class CustomUndoEngine : UndoEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool CanUndo()
		{
			return GetStackCount(RvIJyhuR8vV) > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool CanRedo()
		{
			return GetStackCount(NI5JyLETFLR) > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PerformUndo()
		{
			// An empty stack makes the call do nothing, so callers need not check CanUndo first.
			int num = GetStackCount(RvIJyhuR8vV);
			if (num <= 0)
			{
				return;
			}
			try
			{
				UndoEngine.UndoUnit undoUnit = RvIJyhuR8vV.Pop();
				ApplyUndo(undoUnit);
				// The unit reaches the redo stack only after Undo returns; if Undo throws, the
				// popped unit is left in neither stack.
				NI5JyLETFLR.Push(undoUnit);
			}
			catch (Exception ex)
			{
				// The logged text is Ql9JyabFyjc followed directly by the exception message, with
				// no separator between them.
				LogDebugMessage(JoinMessages(Ql9JyabFyjc, GetExceptionMessage(ex)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PerformRedo()
		{
			int num = GetStackCount(NI5JyLETFLR);
			if (num <= 0)
			{
				return;
			}
			try
			{
				UndoEngine.UndoUnit undoUnit = NI5JyLETFLR.Pop();
				// UndoUnit.Undo switches between undoing and redoing, so this same call replays
				// the unit.
				ApplyUndo(undoUnit);
				RvIJyhuR8vV.Push(undoUnit);
			}
			catch (Exception ex)
			{
				LogDebugMessage(JoinMessages(Ql9JyabFyjc, GetExceptionMessage(ex)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddUndoUnit(UndoEngine.UndoUnit unit)
		{
			// Every new unit goes onto the undo stack; the redo stack is cleared here.
			RvIJyhuR8vV.Push(unit);
			NI5JyLETFLR.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStackCount(object c)
		{
			return ((Stack<UndoEngine.UndoUnit>)c).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyUndo(object c)
		{
			((UndoEngine.UndoUnit)c).Undo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinMessages(object c, object e)
		{
			return (string)c + (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogDebugMessage(object c)
		{
			Debug.WriteLine((string)c);
		}
	}
}
