using System;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
    public class OpenPortsService : OpenPortsServiceBase
    {
        public OpenPortsService()
        {
        }

        /// <summary>
        /// Synchronize between means check each supplied record with DB entrie
        /// trucate extrac old records and insert new.
        /// </summary>
        /// <param name="entityCollection"></param>
        /// <param name="DiscoveryDataID"></param>
        public void Synchronize(TList<OpenPorts> entityCollection, int DiscoveryDataID)
        {
            GetByDiscoveryDataID(DiscoveryDataID).ForEach(dbPort =>
            {
                OpenPorts port = entityCollection.Find(OpenPortsColumn.PortNumber, dbPort.PortNumber);
                if (port != null && port.PortTypeEnumID == dbPort.PortTypeEnumID)
                {
                    //record already present.
                    entityCollection.Remove(port);
                }
                else
                    Delete(dbPort);
            });

            Insert(entityCollection);
        }
    }
}
