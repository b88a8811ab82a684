using System;

namespace ElleTix.Sys
{
    /// <summary>Lets a handler supply the number of a new record (No) itself; Handled says it did.</summary>
    public class CustomGenNoArgs : EventArgs
    {
        public bool Handled;
        public string No = "";
    }
}
