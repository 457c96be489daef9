using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process
{
    public class ExportBase
    {
        /// <summary>
        /// Returns the shared settings instance on every access instead of caching it.
        /// </summary>
        public GlobalSettings GS
        {
            get 
            {
                return GlobalSettings.getInstance();
            }
        }

        public ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }

    }
}
