using DbMapping;
using FastReport;
using FastReport.Csv;
using FastReport.Table;
using FastReport.Utils;
using ElleTix.Utils;
using System.Runtime.CompilerServices;

namespace ElleTix.Sys
{
    /// <summary>Runs the framework's FastReport reports.</summary>
    internal static class ReportProcessor
    {
        /// <summary>Prepares (runs) a report so that it can be shown, printed or exported.</summary>
        internal static void TjXphVIlQt7(object report)
        {
            ((Report)report).Prepare();
        }
    }
}
