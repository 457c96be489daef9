namespace Obrefen.Installer.Platform.Core.Bootstrapper
{
    /// <summary>
    /// Switches that pass bootstrapper context on the command line; they must match in caller and
    /// callee.
    /// </summary>
    public static class CommandLineConstants
    {
        public const string BootstrapperPrereqCheckCommand = "/prereqcheck";
        public const string CalledFromBootstrapperCommand = "/bootstrapped";
    }
}
