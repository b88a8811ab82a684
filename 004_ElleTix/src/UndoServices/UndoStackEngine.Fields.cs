using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace UndoServices
{
    /// <summary>
    /// The undo and redo stacks of the form designer's undo engine (ActionEditor.GetUndoEngineExt):
    /// each designer change (add, remove, property change) is one unit.
    /// </summary>
    internal partial class UndoStackEngine
    {
        private readonly Stack<UndoEngine.UndoUnit> undoStack = new Stack<UndoEngine.UndoUnit>();
        private readonly Stack<UndoEngine.UndoUnit> redoStack = new Stack<UndoEngine.UndoUnit>();
        private const string errorMessagePrefix = "UndoStackEngine: ";

        public UndoStackEngine(IServiceProvider provider) : base(provider)
        {
        }
    }
}
