using System;

namespace MeldaRio.Tests
{
    /// <summary>
    /// Starts the program's main form with this process' command line, as the program does, and
    /// prints what the port tab and the command box show once it has connected.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            using (FormDriver driver = new FormDriver())
            {
                FormDriver.Pump(1500);
                Console.WriteLine(driver.Text("lblISFVer"));
                Console.WriteLine(driver.Text("rtbCmd"));
                Console.WriteLine(string.Join("|", driver.Messages));
            }
            return 0;
        }
    }
}
