using System.Linq;
using Obrefen.DeviceManagement.Data.SQL;
using Obrefen.DeviceManagement.Entities.MobilePrinting;
using MobilePrintAdmin = Obrefen.DeviceManagement.Entities.MobilePrinting.MobilePrintAdmin;
using Data_MobilePrinting = Obrefen.DeviceManagement.Data.MobilePrinting;

namespace Obrefen.DeviceManagement.Business.MobilePrinting
{
    /// <summary>
    /// The mobile print administration settings: the single settings row, handed out as an entity.
    /// </summary>
    public static class MobilePrintManager
    {
        /// <summary>
        /// The stored settings; a new entity with the data layer's defaults when none are stored.
        /// </summary>
        public static MobilePrintAdmin GetAdminSettings()
        {
            Data_MobilePrinting.MobilePrintAdmin dataAdmin = Data_MobilePrinting.MobilePrintAdmin.ListAll().FirstOrDefault()
                ?? new Data_MobilePrinting.MobilePrintAdmin();
            MobilePrintAdmin admin = new MobilePrintAdmin();
            BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IMobilePrintAdmin>(dataAdmin, admin);
            return admin;
        }

        /// <summary>
        /// Stores the given settings in the single settings row (created when none is stored). The
        /// asset manager page passes true for the flag; nothing among the files says what it selects.
        /// </summary>
        public static void SetAdminSettings(MobilePrintAdmin admin, bool notify)
        {
            Data_MobilePrinting.MobilePrintAdmin dataAdmin = Data_MobilePrinting.MobilePrintAdmin.ListAll().FirstOrDefault()
                ?? new Data_MobilePrinting.MobilePrintAdmin();
            BusinessManager.CopyPropertiesTo<Data_MobilePrinting.IMobilePrintAdmin>(admin, dataAdmin);
            dataAdmin.Save();
        }

        /// <summary>
        /// Which device column serves as a device's print alias; the IPv4 address when the
        /// settings name none.
        /// </summary>
        public static PrintAlias GetPrintAlias()
        {
            using (XDMObjectsDataContext context = new XDMObjectsDataContext())
            {
                int? alias = context.MobilePrintAdmins.Select(admin => admin.PrintAlias).FirstOrDefault();
                return alias.HasValue ? (PrintAlias)alias.Value : PrintAlias.SDE_NONE_USE_IPV4;
            }
        }
    }
}
