namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Base class for Port Operations
    /// </summary>
    public abstract class CaldaNexPortBase
    {
        /// <summary>
        /// Returns the shared ErrorLog instance each time rather than holding its own logger.
        /// </summary>
        public ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }

        protected CaldaNexPortBase()
        {
        }
    }
}
