using DbMapping;
using FastReport;
using FastReport.Data;
using FastReport.Design;
using FastReport.Table;
using FastReport.Utils;
using ElleTix.Utils;
using SourceGrid;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
}
