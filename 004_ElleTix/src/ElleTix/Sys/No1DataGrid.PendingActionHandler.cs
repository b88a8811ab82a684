/*
 * Declares PendingActionHandler, a delegate type nested in No1DataGrid that takes no arguments and
 * returns nothing.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace ElleTix.Sys
{
    public partial class No1DataGrid : System.Windows.Forms.UserControl, ISupportInitialize, IManagement
    {

        internal delegate void PendingActionHandler();
    }
}
