using System;
using System.Windows.Forms;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class Timer : LoggingClass
    {
        /// <summary>
        /// Pumps Windows messages while waiting so forms keep repainting. Zero or negative seconds
        /// returns after the first check.
        /// </summary>
        public static void Wait(double Seconds)
        {
            DateTime start = DateTime.Now;
            while (true)
            {
                if(DateTime.Now.Subtract(start).TotalSeconds >= Seconds) { break; }
                Application.DoEvents();
            }
        }
    }
}
