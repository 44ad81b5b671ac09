// Starts the XCally server stand-in: XCally.exe PORT APIKEY DATAFILE; it serves until stopped.
using System;
using System.Threading;

namespace XCally
{
    public class Program
    {
        static void Main(string[] args)
        {
            using (new XCallyServer(int.Parse(args[0]), args[1], args[2]))
            {
                Console.WriteLine($"XCally stand-in listening on http://127.0.0.1:{args[0]}/");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
