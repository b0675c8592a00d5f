using System;

namespace MeldaRio.Tests
{
    /// <summary>
    /// Starts the program's main form with this process' command line, as the program does, and
    /// prints what the port tab and the command box show once it has connected; with the argument
    /// "exit" it then chooses File, Exit and prints whether the window closed.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            using (FormDriver driver = new FormDriver())
            {
                FormDriver.Pump(1500);
                Console.WriteLine(driver.Text("lblISFVer"));
                Console.WriteLine(driver.Text("rtbCmd"));
                Console.WriteLine("Send enabled: " + driver.Get<System.Windows.Forms.Button>("btnMBWrite").Enabled);
                if (Array.IndexOf(args, "exit") >= 0)
                {
                    driver.Menu("exitToolStripMenuItem");
                    Console.WriteLine(driver.Form.IsDisposed || !driver.Form.Visible ? "closed" : "open");
                }
                Console.WriteLine(string.Join("|", driver.Messages));
            }
            return 0;
        }
    }
}
