using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MeldaRio
{
    static class Program
    {
        /// <summary>
        /// The program's own folder, which holds SupportingFiles whatever the current folder is.
        /// </summary>
        internal static readonly string Folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, so forms pick up the themed control styles.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMailBoxFrdm());
        }
    }
}
