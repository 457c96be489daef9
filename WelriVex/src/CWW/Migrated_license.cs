namespace Obrefen.CWW
{
    /// <summary>
    /// The licence control the licence administration page holds (the concrete control behind the
    /// abstract <see cref="license"/> base); the page only places it.
    /// </summary>
    public class Migrated_license : license
    {
    }
}
