using System;

namespace DBCreateNT.UI.WIX
{
    public class Program
    {
        private static int Main(string[] args)
        {
            // Result code of RunWix becomes the process exit code for calling scripts.
            var iRetVal = new Business.WIX.Program().RunWix();
            // Setting ExitCode too keeps the code if exit bypasses this return.
            Environment.ExitCode = iRetVal;
            return iRetVal;
        }
    }
}
