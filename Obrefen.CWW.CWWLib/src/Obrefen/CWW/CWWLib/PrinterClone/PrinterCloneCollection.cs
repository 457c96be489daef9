using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Named list type that adds no behaviour of its own.
    /// </summary>
    public class PrinterCloneCollection : List<PrinterClone>
    {
    }
}
