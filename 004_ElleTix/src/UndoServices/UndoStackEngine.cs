/*
 * Keeps designer undo units on two stacks so changes can be stepped back and forth. AddUndoUnit
 * pushes each new unit onto the undo stack and empties the redo stack. PerformUndo moves the top
 * unit from undo to redo, and PerformRedo moves it back.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace UndoServices
{
	internal partial class UndoStackEngine : UndoEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasUndoUnits()
		{
			return this.undoStack.Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasRedoUnits()
		{
			return this.redoStack.Count > 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PerformUndo()
		{
			if (this.undoStack.Count <= 0)
			{
				return;
			}
			try
			{
				UndoEngine.UndoUnit undoUnit = this.undoStack.Pop();
				// If Undo throws, the unit has already been popped and is not pushed onto the
				// other stack. The message goes only to debug output.
				undoUnit.Undo();
				this.redoStack.Push(undoUnit);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(errorMessagePrefix + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PerformRedo()
		{
			if (this.redoStack.Count <= 0)
			{
				return;
			}
			try
			{
				UndoEngine.UndoUnit undoUnit = this.redoStack.Pop();
				// UndoUnit.Undo switches direction on each call, so calling it on a unit taken
				// from the redo stack reapplies its changes.
				undoUnit.Undo();
				this.undoStack.Push(undoUnit);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(errorMessagePrefix + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddUndoUnit(UndoEngine.UndoUnit unit)
		{
			this.undoStack.Push(unit);
			// Undoing twice and then making an edit leaves nothing to redo.
			this.redoStack.Clear();
		}
	}
}
