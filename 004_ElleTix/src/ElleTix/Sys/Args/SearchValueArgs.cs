using System;

namespace ElleTix.Sys
{
    /// <summary>A search for Value that a handler may answer with the found ID (Handled).</summary>
    public class SearchValueArgs : EventArgs
    {
        public string Value = "";
        public string ID = "";
        public bool Handled;
    }
}
