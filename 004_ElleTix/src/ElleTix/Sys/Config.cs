using DbMapping;
using ElleTix.Utils;
using System.Runtime.CompilerServices;

namespace ElleTix.Sys
{
}
