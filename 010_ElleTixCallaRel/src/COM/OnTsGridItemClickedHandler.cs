/*
 * Callback type that receives a DataRow together with a Control.
 */
using System.Data;
using System.Windows.Forms;

namespace ElleTix.CallaRel.COM
{
    public delegate void OnTsGridItemClickedHandler(DataRow r, Control btn);
}
