namespace Obrefen.CWW.CWWLib.PrinterClone
{
    public class PrinterCloneStatus : Base
    {
        /// <summary>
        /// Passes the given settings to the base rather than the singleton.
        /// </summary>
        public PrinterCloneStatus(IGlobalSettings GS) : base(GS) { }
    }
}
