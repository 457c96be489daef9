using Obrefen.DeviceManagement.Data.CustomerImport;
using Obrefen.DeviceManagement.Entities.CustomerImport;

namespace Obrefen.DeviceManagement.Business.CustomerImport
{
    /// <summary>
    /// This is the Business Manager for the Customer Import Functionality for JOIN Mode
    /// </summary>
    public class CustomerImportManager
    {
        /// <summary>
        /// Reads the first stored settings row only. If no row exists, indexing [0] throws.
        /// </summary>
        public static Obrefen.DeviceManagement.Entities.CustomerImport.CustomerImportSettings GetCustomerImportSettings()
        {
            Obrefen.DeviceManagement.Data.CustomerImport.CustomerImportSettings dataCustomerImportSettings = Obrefen.DeviceManagement.Data.CustomerImport.CustomerImportSettings.ListAll()[0];
            Obrefen.DeviceManagement.Entities.CustomerImport.CustomerImportSettings enitityCustomerImportSettings = new Obrefen.DeviceManagement.Entities.CustomerImport.CustomerImportSettings();
            // Only the members of ICustomerImportSettings are copied into the entity.
            Business.BusinessManager.CopyPropertiesTo<Obrefen.DeviceManagement.Data.CustomerImport.ICustomerImportSettings>(dataCustomerImportSettings, enitityCustomerImportSettings);
            return enitityCustomerImportSettings;
        }
    }
}
