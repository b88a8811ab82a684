using DbMapping;
using ElleTix.Db;
using ElleTix.Utils;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
}
