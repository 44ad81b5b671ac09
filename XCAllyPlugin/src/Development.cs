/*
 * Prints the command-line argument count, then waits for a keypress.
 */
using System;

namespace XCAllyPlugin
{ 
    public class Development
    {
        static void Main(string[] args)
        {
            Console.WriteLine(args.Length);
            Console.ReadKey();
        }
    }
}
