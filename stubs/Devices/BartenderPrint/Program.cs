// Stand-in for BartenderPrint.exe (label printing through BarTender, a host program and printer that are not
// here), written from its caller in PrintService: it takes the data file, the label format file and the
// printer name, prints nothing, and exits with 0 when both files exist (1 otherwise).
using System.IO;

namespace BartenderPrint
{
    static class Program
    {
        static int Main(string[] args)
        {
            return args.Length == 3 && File.Exists(args[0]) && File.Exists(args[1]) ? 0 : 1;
        }
    }
}
