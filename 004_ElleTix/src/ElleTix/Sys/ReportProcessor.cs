using DbMapping;
using FastReport;
using FastReport.Csv;
using FastReport.Table;
using FastReport.Utils;
using ElleTix.Utils;
using System.Runtime.CompilerServices;

namespace ElleTix.Sys
{
}
