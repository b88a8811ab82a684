// Stand-in for the light/relay board: the command that serves LightBoardServer until Enter.
using System;

namespace LightBoard
{
    internal static class Program
    {
        /// <summary>LightBoard.exe prefix lights account password, e.g. http://127.0.0.1:8897/ 8 admin 123</summary>
        private static int Main(string[] args)
        {
            int count;
            if (args.Length < 4 || !int.TryParse(args[1], out count))
            {
                Console.Error.WriteLine("LightBoard.exe prefix lights account password");
                return 1;
            }
            using (LightBoardServer board = new LightBoardServer(args[0], count, args[2], args[3]))
            {
                Console.WriteLine("LightBoard on " + args[0] + " (Enter stops it)");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
