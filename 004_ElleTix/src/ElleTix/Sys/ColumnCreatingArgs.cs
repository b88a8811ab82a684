using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// Args for Form.ColumnCreating event.
    /// </summary>
    public class ColumnCreatingArgs
    {
        /// <summary>
        /// Creates a new instance of the ColumnCreatingArgs class.
        /// </summary>
        public ColumnCreatingArgs()
        {
            Cancel = false;
            // Both texts start empty rather than null, so a handler can read or append them before
            // assigning without a null check.
            ColumnName = "";
            Caption = "";
            // Every column joins quick search unless a handler opts it out.
            AllowSearch = true;
        }
        /// <summary>
        /// Whether to cancel the normal column creating process.
        /// </summary>
        public bool Cancel;
        /// <summary>
        /// The name of the column.
        /// </summary>
        public string ColumnName;
        /// <summary>
        /// The caption of the column.
        /// </summary>
        public string Caption;
        /// <summary>
        /// Whether the column can be used in the quick search box.
        /// </summary>
        public bool AllowSearch;
    }
}
