using System.Collections;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW
{
    public abstract class displayDevice : CWWBasePage
    {

        /// <summary>
        /// Starts empty and is public so markup and derived pages can read it.
        /// </summary>
        public string disabled = "";

        protected displayDevice()
        {
        }

        /// <summary>
        /// Each derived page supplies the supplies data for the printer with this ID.
        /// </summary>
        public abstract ArrayList GetSuppliesData(int iPrinterID);
    }
}
