using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
}
