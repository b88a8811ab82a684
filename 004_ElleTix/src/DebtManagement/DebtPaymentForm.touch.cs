using System.Windows.Forms;

namespace DebtManagement
{
    /// <summary>
    /// The debt payment page is a user control (as its other part declares); the touch menu names it for
    /// the menu's form type 3 while that part is not built yet.
    /// </summary>
    internal partial class DebtPaymentForm : UserControl
    {
    }
}
