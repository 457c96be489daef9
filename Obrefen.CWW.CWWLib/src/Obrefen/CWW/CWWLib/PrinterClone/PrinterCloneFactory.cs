namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    public class PrinterCloneFactory
    {
    }
}
