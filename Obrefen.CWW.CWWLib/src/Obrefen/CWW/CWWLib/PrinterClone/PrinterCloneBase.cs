namespace Obrefen.CWW.CWWLib.PrinterClone
{
    /// <summary>
    /// Builds the base with the shared GlobalSettings singleton.
    /// </summary>
    public class PrinterCloneBase : Base
    {
        public PrinterCloneBase()
            : base(GlobalSettings.getInstance()) { }

        /// <summary>
        /// Each access fetches the singleton, so a static member can use it without an instance.
        /// </summary>
        protected static GlobalSettings GS
        {
            get
            {
                return GlobalSettings.getInstance();
            }
        }

    }
}
