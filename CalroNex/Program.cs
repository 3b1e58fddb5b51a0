/*
 * Starts the configurator as a single instance: a named system mutex keeps a second copy from
 * opening a window, exactly three command-line arguments switch on unattended install mode, and
 * the form then runs until closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CalroNex
{
    static class Program
    {
        public static string strInstall;
        public static string strHost;
        public static string strPort;
        public static string strMessages;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] cmdLine)
        {
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {
                // Arguments are read by position as host, port and messages flag; any other count,
                // including none, leaves interactive mode.
                if (cmdLine.Length == 3)
                {
                    strInstall = "Installation";
                    strHost = cmdLine[0];
                    strPort = cmdLine[1];
                    strMessages = cmdLine[2];
                }
                else
                {
                    strInstall = "";
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmClientConfigurator());

                mutex.ReleaseMutex();
            }




        }
        private static Mutex mutex = new Mutex(true, "{3e51c40e-eac4-4d84-be77-6236f2bbcf23}");
    }
}
