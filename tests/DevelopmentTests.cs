/*
 * Starts the assembly that contains XCAllyPlugin.Development under mono with three arguments, and
 * expects "3" as its first output line. Standard input is closed first, so the program sees end of
 * input, and the process gets ten seconds to exit.
 */
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class DevelopmentTests
    {
        [Fact]
        public void ConsolePrintsArgumentCount()
        {
            ProcessStartInfo Start = new ProcessStartInfo("mono", $"\"{typeof(XCAllyPlugin.Development).Assembly.Location}\" a b c")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (Process Process = Process.Start(Start))
            {
                Process.StandardInput.Close();
                Assert.Equal("3", Process.StandardOutput.ReadLine());
                Assert.True(Process.WaitForExit(10000));
            }
        }
    }
}
