using System.Web;
using Obrefen.CWW.CWWLib;
using System.DirectoryServices;
using System.Data.SqlClient;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
    public class CommonUI
    {

        #region

        /// <summary>
        /// Callback type carrying the URL to redirect to after metering is saved.
        /// </summary>
        public delegate void SaveMeteringDelegate(string redirectUrl);

        #endregion
    }
}
