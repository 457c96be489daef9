using System;

namespace PriteNia
{
    public class Helper
    {
        private Helper()
        {
        }

        /// <summary>
        /// Writes minutes:seconds.milliseconds, e.g. "04:07.215 ", then each item followed by a
        /// space.
        /// </summary>
        public static void Trace(params object[] list)
        {
            Console.Write(DateTime.Now.ToString("mm:ss.fff") + " ");
            for (int i = 0; i < list.Length; i++)
            {
                Console.Write("{0} ", list[i]);
            }
            Console.WriteLine();
        }

    }

}
