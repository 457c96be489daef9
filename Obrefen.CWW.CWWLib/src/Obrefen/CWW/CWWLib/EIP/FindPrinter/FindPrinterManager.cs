/*
 * Asks a remote device management service about printers by serializing a one-command XML package
 * to UTF-8 and sending it through CommunicationManager.PollForData on the
 * "GALDELOR_XDM_AssetQuery" channel. Only the first returned reply is read. FindPrinters sends a
 * find-similar-printer query built from colour, service and location filters, and
 * ProcessFindSimilarPrinterResults maps each returned UUID to a local printer ID.
 * GetPrinterDetails sends a details query for one printer and turns its capability flags into
 * codes. CreateFindPrinterResultsByPrinterID makes no remote call and fills a result from local
 * configuration data instead. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.EIP.FindPrinter
{
    public class FindPrinterManager : Base
    {

        /// <summary>
        /// Returns null when nothing comes back, when the reply holds no printers, or when an
        /// ArgumentException is caught and logged; any other exception reaches the caller.
        /// </summary>
        public static List<FindPrinterResult> FindPrinters(string printerUUID, ColorType colorType, List<ServiceType> serviceType, LocationType locationType)
        {
            List<FindPrinterResult> printers = null;

            try
            {
                // create find similar printer request
                Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterCommandType fspcmd = new Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterCommandType();
                // Each command gets a fresh GUID as its id.
                fspcmd.id = Guid.NewGuid().ToString();
                fspcmd.version = "1.0";

                Obrefen.GALDELOR.RemoteDeviceManagement.CommandPkgType cpkg = new Obrefen.GALDELOR.RemoteDeviceManagement.CommandPkgType();
                // The package keeps a reference to fspcmd, so the parameters set below still go
                // into the serialized request.
                cpkg.command = new Obrefen.GALDELOR.RemoteDeviceManagement.CommandType[] { fspcmd };

                fspcmd.commandParameters = new Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterParamType();
                fspcmd.commandParameters.printerUUID = printerUUID;

                // ColorType.All is sent as Unknown, Color as True and every other value as False.
                if (colorType == ColorType.All)
                    fspcmd.commandParameters.IsColor = Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.Unknown;
                else
                    fspcmd.commandParameters.IsColor = colorType == ColorType.Color ? Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True : Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.False;
                    
                // A flag is true only if its service is in the list; for example [Print, Scan]
                // sends print and scan true, copy and fax false. A null list throws
                // NullReferenceException, which is not caught here.
                fspcmd.commandParameters.IsPrintCapable = serviceType.Contains(ServiceType.Print);
                fspcmd.commandParameters.IsCopyCapable = serviceType.Contains(ServiceType.Copy);
                fspcmd.commandParameters.IsScanCapable = serviceType.Contains(ServiceType.Scan);
                fspcmd.commandParameters.IsFaxCapable = serviceType.Contains(ServiceType.Fax);

                // Any other value falls to default and leaves LocationType at the generated type's
                // default.
                switch (locationType)
                {
                    case LocationType.Bulding:
                        fspcmd.commandParameters.LocationType = Obrefen.GALDELOR.RemoteDeviceManagement.LocationType.Building;
                        break;
                    case LocationType.Floor:
                        fspcmd.commandParameters.LocationType = Obrefen.GALDELOR.RemoteDeviceManagement.LocationType.Floor;
                        break;
                    case LocationType.Site:
                        fspcmd.commandParameters.LocationType = Obrefen.GALDELOR.RemoteDeviceManagement.LocationType.Site;
                        break;
                    case LocationType.WorkArea:
                        fspcmd.commandParameters.LocationType = Obrefen.GALDELOR.RemoteDeviceManagement.LocationType.WorkArea;
                        break;
                    default:
                        break;
                }

                byte[] request = System.Text.Encoding.UTF8.GetBytes(
                    CaldaNex.Utilities.XMLSerializerUtils.SerializeObject(cpkg));
                
                byte[][] returnData = CaldaNex.Process.CommunicationProxy.CommunicationManager.Instance().PollForData("GALDELOR_XDM_AssetQuery", request, true);
                // printers is still null at this point, so the caller gets null, not an empty
                // list.
                if (returnData == null || returnData.Length == 0) return printers;
                printers = ProcessFindSimilarPrinterResults(returnData[0]);
               

            }
            catch (ArgumentException ae)
            {
                // A reply item with a null printerUUID makes new Guid throw ArgumentNullException,
                // which lands here. A malformed UUID raises FormatException, which is not caught.
                ErrorLog.getInstance().logError(ae);
            }

            return printers;
        }

        /// <summary>
        /// Returns null for empty bytes, a null package, an empty statusReturn or a reply with no
        /// parameters, so an empty list is never returned. Otherwise there is one result per
        /// returned item.
        /// </summary>
        public static List<FindPrinterResult> ProcessFindSimilarPrinterResults(byte[] returnData)
        {
            List<FindPrinterResult> printerslist = null;
            if (returnData == null || returnData.Length == 0) return printerslist;
            string statusReply = Encoding.UTF8.GetString(returnData);

            Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType cpkg =
                    (Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType)CaldaNex.Utilities.XMLSerializerUtils.DeserializeObject(statusReply, typeof(Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType));

            if (cpkg == null || cpkg.statusReturn.Length == 0) return printerslist;

            // Only the first status return is read, and it must be a FindSimilarPrinterReturnType
            // or the cast throws InvalidCastException.
            Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterReturnType rpkg = (Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterReturnType)cpkg.statusReturn[0];

            if (rpkg.commandParameters == null || rpkg.commandParameters.Length == 0) return printerslist;
                        

            printerslist = new List<FindPrinterResult>();
            foreach (Obrefen.GALDELOR.RemoteDeviceManagement.FindSimilarPrinterReturnParamType item in rpkg.commandParameters)
            {
               // The remote UUID is turned into the local printer ID. Status and InstallUrl stay
               // unset; Capabilities are fetched later on first read.
               int printerId =  CaldaNex.Process.DeviceManager.DeviceFacade.GetPrinterIdByGuid(new Guid(item.printerUUID));

               printerslist.Add(
                   new FindPrinterResult
                   {
                       PrinterID = printerId,
                       Model = item.model,
                       Location = item.location
                   });
            }

            return printerslist;
        }

        /// <summary>
        /// Looks up the printer's GUID, sends a details command over the same channel and returns
        /// capability codes in the fixed order colour, copy, fax, print, scan. A flag adds its code
        /// only when it is True; Unknown and False add nothing. For example, colour True, print
        /// True and the rest False gives ["SDE_COLOR", "SDE_PRINT"].
        /// </summary>
        public static List<string> GetPrinterDetails(int printerID)
        {
            List<string> capabilities = new List<string>();
            Guid printerGuid = CaldaNex.Process.DeviceManager.DeviceFacade.GetPrinterGuidById(printerID);
            Obrefen.GALDELOR.RemoteDeviceManagement.GetPrinterDetailsCommandType gpcmd = new Obrefen.GALDELOR.RemoteDeviceManagement.GetPrinterDetailsCommandType();
            gpcmd.commandParameters = new Obrefen.GALDELOR.RemoteDeviceManagement.GetPrinterDetailsParamType();
            gpcmd.commandParameters.printerUUID = printerGuid.ToString();
            gpcmd.id = Guid.NewGuid().ToString();
            gpcmd.version = "1.0";

            Obrefen.GALDELOR.RemoteDeviceManagement.CommandPkgType cpkg = new Obrefen.GALDELOR.RemoteDeviceManagement.CommandPkgType();
            cpkg.command = new Obrefen.GALDELOR.RemoteDeviceManagement.CommandType[] { gpcmd };

            byte[] request = System.Text.Encoding.UTF8.GetBytes(
                    CaldaNex.Utilities.XMLSerializerUtils.SerializeObject(cpkg));

            byte[][] returnData = CaldaNex.Process.CommunicationProxy.CommunicationManager.Instance().PollForData("GALDELOR_XDM_AssetQuery", request, true);
            
            // Unlike the search methods, a missing reply gives an empty list, not null.
            if (returnData == null || returnData.Length == 0) return capabilities;
            string statusReply = Encoding.UTF8.GetString(returnData[0]);
            Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType rpkg = (Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType)CaldaNex.Utilities.XMLSerializerUtils.DeserializeObject(statusReply, typeof(Obrefen.GALDELOR.RemoteDeviceManagement.CommandReturnPkgType));
            // Only the first status return is read, cast to the details reply type.
            Obrefen.GALDELOR.RemoteDeviceManagement.GetPrinterDetailsReturnType gpr = (Obrefen.GALDELOR.RemoteDeviceManagement.GetPrinterDetailsReturnType)rpkg.statusReturn[0];
            if (gpr.commandParameters.IsColor == Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True)
                capabilities.Add("SDE_COLOR");
            if (gpr.commandParameters.IsCopyCapable == Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True)
                capabilities.Add("SDE_COPY");
            if (gpr.commandParameters.IsFaxCapable == Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True)
                capabilities.Add("SDE_FAX");
            if (gpr.commandParameters.IsPrintCapable == Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True)
                capabilities.Add("SDE_PRINT");
            if (gpr.commandParameters.IsScanCapable == Obrefen.GALDELOR.RemoteDeviceManagement.TriStateValues.True)
                capabilities.Add("SDE_SCAN");
            return capabilities;
            
        }

        /// <summary>
        /// Builds a result from local printer configuration without a remote query; Capabilities
        /// are left to load on first read.
        /// </summary>
        public static FindPrinterResult CreateFindPrinterResultsByPrinterID(int printerID)
        {
            ConfigurationSet.Printer pObj = new ConfigurationSet.Printer(printerID);
            if (pObj == null)
                return null;

            FindPrinterResult fpResult = new FindPrinterResult();
            fpResult.PrinterID = pObj.p_printerID;
            fpResult.Location = pObj.p_location;
            fpResult.Model = pObj.p_model;
            // Status text is always looked up in English, using the printer's status string ID.
            fpResult.Status = GlobalSettings.getInstance().LangObject.getString("en", pObj.p_statusStringID);
            // The install URL is built from the printer's unique ID in string form.
            fpResult.InstallUrl = EIP.Email.EmailManager.GetPrinterInstallUrl(pObj.p_uniqueID.ToString());
            return fpResult;
        }
    }
}
