/*
 * Holds one shared instance with a cached list of external services. The list is filled on the
 * first read of All by copying each data-layer record into a business ExternalService. It is built
 * once and then reused, and setting it to null makes the next read reload it.
 */
using System.Collections.Generic;
using Obrefen.DeviceManagement.Business;
using Obrefen.DeviceManagement.Data.ExternalServices;

namespace Obrefen.DeviceManagement.ExternalServices
{
    public class ExternalServiceList
    {
        private static readonly ExternalServiceList instance = new ExternalServiceList();
        private ExternalServiceList()
        {
        }
        public static ExternalServiceList Instance
        {
            get { return instance; }
        }

        private List<ExternalService> _All;
        public List<ExternalService> All
        {
            get
            {
                // The copy is typed as IExternalService, so only properties declared on that
                // interface with both a getter and a setter are transferred.
                if (_All == null)
                {
                    _All = new List<ExternalService>();
                    List<Data.ExternalServices.ExternalService> list = Data.ExternalServices.ExternalService.ListAll();
                    foreach (Data.ExternalServices.ExternalService item in list)
                    {
                        ExternalService entity = new ExternalService();
                        BusinessManager.CopyPropertiesTo<IExternalService>(item, entity);
                        _All.Add(entity);
                    }
                }
                return _All;
            }
            set { _All = value; }
        }
    }
}
