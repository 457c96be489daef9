using System.Data.OleDb;

using System.Data.SqlClient;

namespace Obrefen.CWW.Data.DataContext
{
    public class XDMObjectsDataContext : XDMDataObjectsDataContext
    {        
        /// <summary>
        /// Private, so instances come only from CreateObject.
        /// </summary>
        private XDMObjectsDataContext()
            : base()
        {
        }

        public static XDMObjectsDataContext CreateObject()
        {
            // Returns null on the DSC family; callers must check for null before use.
            if (ApplicationEntitlement.GetPlatformFamilyType() == FamilyType.DSC)
            {
                //not applicable for DSC                
                return null;
            }
            else
            {
                return new XDMObjectsDataContext();
            }
        }
    }
}
