namespace Obrefen.Installer.Platform.Core.StringResolver
{
    public interface IStringResolver
    {
        /// <summary>
        /// Takes a raw string and returns its resolved text, for example a localised form for the
        /// UI.
        /// </summary>
        string Resolve(string stringToResolve);
    }
}
