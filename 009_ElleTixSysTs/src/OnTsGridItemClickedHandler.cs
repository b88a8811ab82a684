/*
 * Delegate that receives the clicked data row and the control that was pressed.
 */
namespace ElleTix.Sys.Ts
{
    using System.Data;
    using System.Windows.Forms;

    public delegate void OnTsGridItemClickedHandler(DataRow r, Control btn);
}
