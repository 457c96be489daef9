namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Auto is zero, so an unset or default value means Auto.
    /// </summary>
    public enum PolicyCacheMode
    {
        Auto = 0,
        Off = 1,
        On = 2
    }
}
