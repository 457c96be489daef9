using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.SolvaNex;
using Obrefen.CWW.Discovery.IxdeLix;
using Obrefen.Net.Address;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using System.Net.Sockets;



namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// This class provides the services for the DiscoveryData table.
    /// </summary>
    [System.CLSCompliant(true)]
    public class DiscoveryDataService : DiscoveryDataServiceBase
    {

        /// <summary>
        /// One DiscoveredByService is shared by all methods of this instance to read and write the
        /// discovered-by links.
        /// </summary>
        private DiscoveredByService m_discoveredByService = new DiscoveredByService();

        /// <summary>
        /// Intializes the discovered by service class
        /// </summary>
        public DiscoveryDataService()
        {
 
        }
        #region method settings methods

        /// <summary>
        /// Get the latest method settings used that discovered the printer.
        /// 
        /// Method settings are used to discover devices.
        /// 
        /// A printer has a many-to-many relation ship with method settings
        /// 
        /// This will get the LAST method that was used to discover it 
        /// (using the LastDateFoundByMethod field in the discoveredBy table)
        /// 
        /// This data order by LastDateFoundByMethod, so that the latest method settings instance 
        /// that found the printer can be retreived.
        /// </summary>
        /// <param name="discoveryDataObj">The printer that was discovered by the method setting</param>
        /// <returns>Instance of method setting used to discover the printer</returns>
        [Obsolete("Use GetLatestDiscoveryMethodForDevice")]
        public MethodSettings GetLastestDiscoveryMethodForDevice(DiscoveryData discoveryDataObj)
        {
            // Kept for existing callers. It forwards to GetLatestDiscoveryMethodForDevice, and the
            // object must not be null.
            return GetLatestDiscoveryMethodForDevice(discoveryDataObj.PrimKey);
        }

        /// <summary>
        /// Get the latest method settings used that discovered the printer.
        /// 
        /// Method settings are used to discover devices.
        /// 
        /// A printer has a many-to-many relation ship with method settings
        /// 
        /// This will get the LAST method that was used to discover it 
        /// (using the LastDateFoundByMethod field in the discoveredBy table)
        /// 
        /// This data is ordered by LastDateFoundByMethod, so that the latest method settings instance 
        /// that found the printer can be retreived.
        /// </summary>
        /// <param name="discoveryDataPrimKey">The primary key of the printer that was discovered by the method setting</param>
        /// <returns>The latest method settings used to discover the printer</returns>
        [Obsolete("Use GetLatestDiscoveryMethodForDevice")]
        public MethodSettings GetLastestDiscoveryMethodForDevice(int discoveryDataPrimKey)
        {
            return GetLatestDiscoveryMethodForDevice(discoveryDataPrimKey);
        }


        /// <summary>
        /// Get the latest method settings used that discovered the printer.
        /// 
        /// Method settings are used to discover devices.
        /// 
        /// A printer has a many-to-many relation ship with method settings
        /// 
        /// This will get the LAST method that was used to discover it 
        /// (using the LastDateFoundByMethod field in the discoveredBy table)
        /// 
        /// This data is ordered by LastDateFoundByMethod, so that the latest method settings instance 
        /// that found the printer can be retreived.
        /// </summary>
        /// <param name="discoveryDataObj">The printer that was discovered by the method setting</param>
        /// <returns>The latest method settings used to discover the printer</returns>
        public MethodSettings GetLatestDiscoveryMethodForDevice(DiscoveryData discoveryDataObj)
        {
            // Reads PrimKey, so the argument must not be null.
            return GetLatestDiscoveryMethodForDevice(discoveryDataObj.PrimKey);
        }


        /// <summary>
        /// Get the latest method settings used that discovered the printer.
        /// 
        /// Method settings are used to discover devices.
        /// 
        /// A printer has a many-to-many relation ship with method settings
        /// 
        /// This will get the LAST method that was used to discover it 
        /// (using the LastDateFoundByMethod field in the discoveredBy table)
        /// 
        /// This data is ordered by LastDateFoundByMethod, so that the latest method settings instance 
        /// that found the printer can be retreived.
        /// </summary>
        /// <param name="discoveryDataPrimKey">The primary key of the printer that was discovered by the method setting</param>
        /// <returns>The latest method settings used to discover the printer</returns>
        public MethodSettings GetLatestDiscoveryMethodForDevice(int discoveryDataPrimKey)
        {
            // Looks for the most recent method that found the device, by LastDateFoundByMethod,
            // descending. The first loop accepts only the listed TCP/IP-style method types. The
            // second loop accepts any type except 20. Returns null when the device has no
            // discovered-by rows, or when every row is type 20.
            MethodSettingsService methodSettingsService = new MethodSettingsService();
            TList<DiscoveredBy> discoByListForDevice = m_discoveredByService.GetByDeviceDataPK(discoveryDataPrimKey);

            // The sort must happen before both loops, because each loop returns the first match it
            // reaches. Without it, an older method could be returned.
            discoByListForDevice.Sort("LastDateFoundByMethod DESC");

            // Loop on the discobylist to find method matching the preferences.
            for (int j = 0; j < discoByListForDevice.Count; j++)
            {
                // This is called once per row and looks up each method again. The switch reads
                // MethodType without a null check, so every MethodPK is expected to resolve.
                MethodSettings mset = methodSettingsService.GetByPrimKey(discoByListForDevice[j].MethodPK);
                switch (mset.MethodType)
                {
                    case -1:
                    case 0: //subnetBroadcast
                    case 1: //mulitCast 
                    case 2: //addressRange
                    case 3: //Address list.
                    case 4: //DHCP
                    case 5: //File import
                    case 6: //WSD
                    case 8:
                    case 9:
                    case 12: //UPnP
                    case 29: // Set communication settings method
                        return mset;
                    default:
                        //Don't pick the wins server, website and non-tcp/ip methods.
                        break;
                }
            }

            // Loop if a suitable device is not identified above.
            for (int j = 0; j < discoByListForDevice.Count; j++)
            {
                MethodSettings mset = methodSettingsService.GetByPrimKey(discoByListForDevice[j].MethodPK);
                switch (mset.MethodType)
                {
                    case 20: //non-supported method types
                        break;
                    default:
                        return mset;
                }

            }
            return null;
        }


        #endregion //method settings methods

        #region public String methods
   
        /// <summary>
        /// Given the ip address of a printer and a primary key of a 
        /// method settings object, determine if the printer was found
        /// using the method.
        /// 
        /// This method makes use of the many-to-many relationship
        /// between printer and method setting
        /// </summary>
        /// <param name="address">The ip address of the printer</param>
        /// <param name="methodPk">The primary key of the method setting object</param>
        /// <returns>True if the printer was discovered using the method setting or false</returns>
        public bool PrinterIpAddressDiscoveredByMethodPk(String address, int methodPk)
        {
            DiscoveryData discoveryData = GetByIpAddressDecimal(address);
            // A false result covers both a device with no record and a device not found by that
            // method.
            if (discoveryData == null) return false;

            return m_discoveredByService.IsDiscoveredByThisMethod(discoveryData.PrimKey, methodPk);
        }


        /// <summary>
        /// Get a TList of printers that have not been imported into the system.  
        /// This is done by retreiving all data where the HasBeenImported flag is set to false.
        /// </summary>
        /// <returns>TList of printers that have not been imported</returns>
        public TList<DiscoveryData> GetNotImportedPrinters()
        {
            int count = 0;
            // The page size of 1000000 on page 0 returns all matches in one call. The count output
            // is not used.
            return GetPaged(@" HasBeenImported=0 AND DeviceType >0 ", " DeviceType DESC ", 0, 1000000, out count);
        }


        /// <summary>
        /// Get the count of Trap registered devices
        /// </summary>
        public void GetCountTrapReg(out int iDevCount)
        {
            DiscoveryDataParameterBuilder paraFilter = new DiscoveryDataParameterBuilder();
            // Only records with TrapsInstalled equal to 1 are counted.
            paraFilter.AppendEquals(DiscoveryDataColumn.TrapsInstalled, "1");
            SqlFilterParameterCollection filter = paraFilter.GetParameters();

            TList<DiscoveryData> pagedDevices = Find(filter);
            // -1 tells callers that Find returned null. A count of 0 means no devices matched.
            if (pagedDevices != null)
                iDevCount = pagedDevices.Count;
            else
                iDevCount = -1;
        }

        #region web methods
       
        /// <summary>
        /// Check the HttpEnabled setting for a device
        /// </summary>
        /// <param name="ipAddress">The ip address to check</param>
        /// <param name="defaultSetting">Default setting for HTTPS</param>
        /// <returns>True if HTTPS is enabled for the device</returns>
        public bool IsHttpsEnabled(string ipAddress, bool defaultSetting)
        {
            // When no device matches the address, the caller's default is returned.
            bool ret = defaultSetting;
            TList<DiscoveryData> devices = base.GetByIpAddressDecimal(ipAddress);
            if (devices != null && devices.Count > 0)
            {
                int devicevalue = devices[0].HttpsEnabled;
                switch (devicevalue)
                {
                    // A device that is not SNMP capable gives no reading, so the caller's default
                    // applies.
                    case (int)HttpsEnabledCategories.NotSnmpCapable:/// = -2,
                        {
                            ret = defaultSetting;// Result = Default
                            break;
                        }

                    case (int)HttpsEnabledCategories.DisableSsl:/// = 0,
                    case (int)HttpsEnabledCategories.DisabledHttpsRequired:/// = -1,
                        {
                            ret = false; // Result = Disabled
                            break;
                        }

                    case (int)HttpsEnabledCategories.EnableSsl:/// = 1,
                    case (int)HttpsEnabledCategories.EnabledHttpsRequired:/// = 3
                        {
                            ret = true; // Result = Enable
                            break;
                        }
                    // Any value not listed above is treated as HTTPS enabled.
                    default:
                        ret = true;
                        break;
                }
            }
            return ret;
        }

        #endregion // web methods

        #region MAC address Service
        /// <summary>
        /// Get DiscoveryData by mac address
        /// </summary>
        /// <param name="macAddress">macAddress to search for</param>
        /// <returns>Matching DiscoveryData</returns>
        public DiscoveryData GetByMACAddress(string macAddress)
        {
            // Null or empty input returns null without querying.
            if (String.IsNullOrEmpty(macAddress))
            {
                return null;
            }

            TList<DiscoveryData> discoveryDataTList = base.GetByMACAddress(macAddress);

            if (discoveryDataTList != null && discoveryDataTList.Count > 0)
            {
                return discoveryDataTList[0];
            }

            return null;
        }
        #endregion


        #region IPX Service
        /// <summary>
        /// Get DiscoveryData by Ipx via the ipx mac address
        /// </summary>
        /// <param name="ipxAddr">IPX address to look for</param>
        /// <returns>Matching DiscoveryData</returns>
        public DiscoveryData GetByIpxMacAddress(string ipxAddr)
        {
            string network;
            string address;
            // A valid full IPX address is reduced to its node part, since records are looked up by
            // that part alone. Input that fails validation is searched as given.
            if (TalriraDiscoveryConst.NetTools.IsIpxAddressValid(ipxAddr, out network, out address))
            {
                ipxAddr = address;
            }

            TList<DiscoveryData> discoveryDataTList = GetByIPXAddress(ipxAddr);

            if (discoveryDataTList != null && discoveryDataTList.Count > 0)
            {
                return discoveryDataTList[0];
            }

            return null;


        }
        #endregion


        #region Obrefen Universal Address Service

        /// <summary>
        /// Get DiscoveryData by Obrefen Address
        /// </summary>
        /// <param name="talriraAddress">Obrefen Address to search for</param>
        /// <returns>Matching DiscoveryData object if available, else null</returns>
        public DiscoveryData GetByTalriraAddress(ITalriraAddress talriraAddress)
        {
            TList<DiscoveryData> discoveryDataTList = null;

            // Step 1: Check if IPv4 or IPv6 
            if (talriraAddress.IsIpv4OrIpv6)
            {
                discoveryDataTList = base.GetByIpAddressDecimal(talriraAddress.IpAddress.ToString());
            }
            else if (talriraAddress.IpxAddress != null) // Step 2: If not IPv4 or IPv6, could be a Ipx Address
            {
                discoveryDataTList = GetByIPXAddress(talriraAddress.IpxAddress.MacAddress);
            }

            if (discoveryDataTList != null && discoveryDataTList.Count > 0)
            {
                return discoveryDataTList[0];
            }

            return null;
        }

        /// <summary>
        /// Get DiscoveryData by Obrefen Address
        /// </summary>
        /// <param name="talriraAddress">Obrefen Address to search for</param>
        /// <returns>Matching DiscoveryData</returns>
        public DiscoveryData DeepLoadByTalriraAddress(ITalriraAddress talriraAddress)
        {
            TList<DiscoveryData> discoveryDataTList = null;

            // Step 1: Check if IPv4 or IPv6 
            if (talriraAddress.IsIpv4OrIpv6)
            {
                // The deep load brings in the SNMPv3Settings and PrinterAdmin children. If the
                // address is neither IP nor IPX, it returns null.
                discoveryDataTList = DeepLoadByIpAddressDecimal(talriraAddress.IpAddress.ToString(), true, DeepLoadType.IncludeChildren,
                                                                 typeof(SNMPv3Settings), typeof(PrinterAdmin));
            }
            else if (talriraAddress.IpxAddress != null) // Step 2: If not IPv4 or IPv6, could be a Ipx Address
            {
                discoveryDataTList = DeepLoadByIPXAddress(talriraAddress.IpxAddress.MacAddress, true, DeepLoadType.IncludeChildren,
                                                           typeof(SNMPv3Settings), typeof(PrinterAdmin));
            }

            if (discoveryDataTList != null && discoveryDataTList.Count > 0)
            {
                return discoveryDataTList[0];
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Get DiscoveryData by ip address
        /// </summary>
        /// <param name="ipAddressDecimal">Ip address to search for</param>
        /// <returns>Matching DiscoveryData</returns>
        public DiscoveryData GetByIpAddressDecimal(string ipAddressDecimal)
        {
            TList<DiscoveryData> discoveryDataTList = base.GetByIpAddressDecimal(ipAddressDecimal);

            // When several records share the address, the first one returned is used.
            if (discoveryDataTList != null && discoveryDataTList.Count > 0)
            {
                return discoveryDataTList[0];
            }
            return null;
        }

        /// <summary>
        /// Update the database with the DiscoveryData object that was populated with 
        /// information from the Device argument.
        /// </summary>
        /// <param name="entity">DiscoveryData object</param>
        /// <param name="warningToLogList">Warning messages from the update</param>
        /// <param name="device">The device info that was discovered</param>
        /// <param name="methodPk">The primary key from the method settings table</param>
        /// <returns>True if update is successfull or False</returns>
        public bool Update(DiscoveryData entity, out ArrayList warningToLogList, DiscDeviceData device, int methodPk)
        {
            // Update OidData variable to say it has not been imported.
            if (device.OidData.Contains("HasBeenImported"))
            {
                device.OidData[ "HasBeenImported"] = "0";
            }
            else
            {
                device.OidData.Add("HasBeenImported", "0");
            }
            if (device.OidData.Contains("importReason"))
            {
                device.OidData["importReason"] = ((int)ImportReasonCategories.ManuallyAddSnmpAddress).ToString();
            }
            else
            {
                device.OidData.Add("importReason", ((int)ImportReasonCategories.ManuallyAddSnmpAddress).ToString());
            }

            warningToLogList = UpdateEntityWithDeviceData(entity, device);
            // The short-circuit order matters. The discovered-by link is written only if the
            // entity update succeeds. A methodPk of 0 means no method to record, and then success
            // depends only on the update.
            return base.Update(entity) &&
                (methodPk == 0 || m_discoveredByService.UpdateDiscoveredBy(entity, methodPk));
        }


        /// <summary>
        /// Update only certain column in this data source.
        /// </summary>
        /// <remarks>All primary keys in enties.Discoverydata must be set.</remarks>
        /// <param name="entity">DiscoveryData object</param>
        /// <returns>True if update is successfull or False</returns>
        public override bool Update(DiscoveryData entity)
        {
            // The uniqueness pass runs before the base update, so other records have already lost
            // the address before this entity is written.
            VerifyUniqueIpv4Ipv6(entity);
            return base.Update(entity);
        }
        /// <summary>
        /// Insert only certain column in this data source
        /// </summary>
        /// <remarks>All primary keys in enties.Discoverydata must be set.</remarks>
        /// <param name="entity">DiscoveryData object</param>
        /// <returns>True if update is successfull or False</returns>
        public override bool Insert(DiscoveryData entity)
        {
            // Other records are cleared of the address before the insert. This happens even if the
            // insert itself then fails.
            VerifyUniqueIpv4Ipv6(entity);
            return base.Insert(entity);
        }

        /// <summary>
        /// Keeps each IPv4 and IPv6 address on at most one record. Any other record holding the
        /// same address has that address cleared, so the entity being saved keeps it. Only other
        /// records are changed; a record whose PrimKey equals the entity's is left as it is. A null
        /// entity is ignored, so the base insert or update still decides what happens with null.
        /// </summary>
        private void VerifyUniqueIpv4Ipv6(DiscoveryData entity)
        {
            if (entity == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(entity.IPv4))
            {
                // The first pass finds other records whose IPv4 column matches. It saves the old
                // value in LastKnownIPv4 before clearing it, and resets HasBeenImported so the
                // record counts as not imported again.
                TList<DiscoveryData> ipv4Duplicates = GetByIPv4(entity.IPv4);
                if (ipv4Duplicates != null)
                {
                    foreach (DiscoveryData data in ipv4Duplicates)
                    {
                        if (entity.PrimKey != data.PrimKey)
                        {
                            data.LastKnownIPv4 = data.IPv4;
                            data.IPv4 = string.Empty;
                            data.HasBeenImported = false;
                        }
                    }
                    // Saves every record the query returned, including the one equal to the
                    // entity, which was not changed. This goes through the override, so each saved
                    // duplicate is checked for uniqueness in turn.
                    Update(ipv4Duplicates);
                }
                // The second pass finds records whose IpAddressDecimal matches the new IPv4. Such
                // a record may store the address only in the decimal column, so both columns are
                // cleared, and LastKnownIPv4 records the address it lost.
                ipv4Duplicates = base.GetByIpAddressDecimal(entity.IPv4);
                if (ipv4Duplicates != null)
                {
                    foreach (DiscoveryData data in ipv4Duplicates)
                    {
                        if (entity.PrimKey != data.PrimKey)
                        {
                            data.LastKnownIPv4 = entity.IPv4;
                            data.IPv4 = string.Empty;
                            data.IpAddressDecimal = string.Empty;
                            data.HasBeenImported = false;
                        }
                    }
                    Update(ipv4Duplicates);
                }
            }
            if (!string.IsNullOrEmpty(entity.IPv6))
            {
                // The IPv6 handling works the same way as IPv4. IPv6Prefix is also reset to -1,
                // the value this class uses for "no prefix".
                TList<DiscoveryData> ipv6Duplicates = GetByIPv6(entity.IPv6);
                if (ipv6Duplicates != null)
                {
                    foreach (DiscoveryData data in ipv6Duplicates)
                    {
                        if (entity.PrimKey != data.PrimKey)
                        {
                            data.LastKnownIPv6 = data.IPv6;
                            data.IPv6 = string.Empty;
                            data.IPv6Prefix = -1;
                            data.HasBeenImported = false;
                        }
                    }
                    Update(ipv6Duplicates);
                }
                // This pass clears IpAddressDecimal as well, because a record addressed by IPv6
                // keeps its address text in that column too.
                ipv6Duplicates = base.GetByIpAddressDecimal(entity.IPv6);
                if (ipv6Duplicates != null)
                {
                    foreach (DiscoveryData data in ipv6Duplicates)
                    {
                        if (entity.PrimKey != data.PrimKey)
                        {
                            data.LastKnownIPv6 = entity.IPv6;
                            data.IPv6 = string.Empty;
                            data.IPv6Prefix = -1;
                            data.IpAddressDecimal = string.Empty;
                            data.HasBeenImported = false;
                        }
                    }
                    Update(ipv6Duplicates);
                }
            }
        }
        /// <summary>
        /// Insert the DiscoveryData object that was populated with 
        /// information from the Device argument.
        /// </summary>
        /// <param name="entity">Returns the inserted DiscoveryData object</param>
        /// <param name="warningToLogList">Warning messages from the update</param>
        /// <param name="device">The device info that was discovered</param>
        /// <param name="methodPk">The primary key from the method settings table</param>
        /// <returns>True if insert is successful</returns>
        public bool Insert(out DiscoveryData entity, out ArrayList warningToLogList, DiscDeviceData device, int methodPk)
        {
            // A new entity starts as not imported, with the manual-SNMP reason and the current
            // time as its discovery date. OidData values such as discoveryDate or importReason can
            // still overwrite these fields in UpdateEntityWithDeviceData.
            entity = new DiscoveryData();
            entity.DiscoveryDate = DateTime.Now; // Set discovery date to now
            entity.HasBeenImported = false;
            entity.ImportReason = (int)ImportReasonCategories.ManuallyAddSnmpAddress;

            warningToLogList = UpdateEntityWithDeviceData(entity, device);
            // The discovered-by link is written only after a successful insert, so the entity has
            // a PrimKey to link to.
            return base.Insert(entity) && m_discoveredByService.UpdateDiscoveredBy(entity, methodPk);
        }

       

        


        #region WebService Datatypes Converters

        /// <summary>
        /// Web service can't accept the "Guid" datatype, so we need Guids to be sent as strings.
        /// This function converts the string to guid datatype.
        /// </summary>
        /// <param name="inString">String to convert to a GUID</param>
        /// <returns>Guid instance that was converted from a string</returns>
        public Guid StringToGuid(String inString) 
        {
            // Throws if the string is not a valid GUID format.
            GuidConverter conv = new System.ComponentModel.GuidConverter();
            return (Guid)conv.ConvertFromString(inString);
        }

        /// <summary>
        /// Web service can't accept the "DateTime" datatype, so we need DateTimes to be sent
        /// as strings.
        /// This function converts the string to DateTime datatype.
        /// 
        /// If inString cannot be converted, then DateTime.Min is returned
        /// </summary>
        /// <param name="inString">String to convert to a DateTime</param>
        /// <returns>DateTime instance that was converted from a string</returns>
        private DateTime StringToDateTime(String inString) 
        {
            // Empty or unparsable input returns MinValue. Parsing follows the current culture.
            if (String.IsNullOrEmpty(inString)) return DateTime.MinValue;
            DateTime res;
            if (DateTime.TryParse(inString, out res))
                return res;
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// Web service can't accept the "int" datatype if it is null, so we need ints to be sent
        /// as strings.
        /// This function converts the string to int datatype.
        /// 
        /// If an int could not be converted, then -1 is returned
        /// </summary>
        /// <param name="inString">String to convert an int</param>
        /// <returns>Int instance that was converted from a string</returns>
        private int StringToInt(String inString)
        {
            int k; 
            // -1 means "not converted". A real -1 in the input cannot be told apart from a failed
            // conversion.
            if (Int32.TryParse(inString, out k))
                return k;
            else
                return -1;

        }
        /// <summary>
        /// Web service cannot accept the "Boolean" datatype if it is null, so we need bools to be sent
        /// as strings.
        /// This function converts the string to a boolean datatype
        /// 
        /// If a boolean could not be converted then the value set to false.
        /// </summary>
        /// <param name="inString">String to convert to a bool</param>
        /// <returns>Bool instance that was converted from a string</returns>
        private bool StringToBoolean(String inString )
        {
            // Only a value that parses as true gives true. Null, empty or unparsable input gives
            // false.
            return StringToNullableBoolean(inString) == true;
        }

        /// <summary>
        /// Web service cannot accept the "Boolean" datatype if it is null, so we need bools to be sent
        /// as strings.
        /// This function converts the string to a boolean datatype
        /// 
        /// If a boolean could not be converted then the nullable boolean is null.
        /// </summary>
        /// <param name="inString">String to convert to a bool</param>
        /// <returns>bool? instance that may be converted from a string.</returns>
        private bool? StringToNullableBoolean(String inString)
        {
            if (String.IsNullOrEmpty(inString)) return null;
            // "1" and "0" are accepted along with "true" and "false", with case ignored. Anything
            // else gives null.
            if ("1" == inString) return true;
            if ("0" == inString) return false;

            bool out_val;
            if (Boolean.TryParse(inString, out out_val))
                return out_val;
            else
                return null;
        }


        /// <summary>
        /// Web service does not accept longs in a canonical versiton. Thus we need to convert from
        /// a string, which is the way they are passed, to a long.
        /// </summary>
        /// <param name="inString">String to convert to a long</param>
        /// <returns>Long instance that may be converted from a string.</returns>
        private long StringToLong(string inString)
        {
            long longResult;
            // -1 marks a failed conversion, as in StringToInt.
            if (Int64.TryParse(inString, out longResult))
                return longResult;
            else
                return -1;   
        }

        #endregion // WebService Datatypes Converters
        
        
        /// <summary>
        /// Update the DiscoveryData entity with the DiscDeviceData
        /// </summary>
        /// <param name="entity">DiscoveryData to modify</param>
        /// <param name="device">DiscDeviceData to extract information from</param>
        /// <returns> ArrayList with warning messages</returns>
        public ArrayList UpdateEntityWithDeviceData(DiscoveryData entity , DiscDeviceData device)
        {
            // Copies each OidData key that is present onto the entity. Absent keys leave the
            // existing entity value unchanged. The only exceptions are HasBeenImported, which
            // defaults to false, and the timestamps at the end, which are always set. Values are
            // cast directly to the type each key is expected to hold, so a value of another type
            // throws InvalidCastException. The sysUptime cast is the only one whose exception is
            // caught.
            ArrayList warningCollections = new ArrayList();

            // Step 1: Address
            if (device.TalriraAddress.IpAddress != null)
            {
                // The hashtable can sometimes have an extra interface with an address that is 
                // different to the one that the method settings tried to discover.
                // If the address family is not ipv4, go and check if the hashtable has IPv4 address.


                string ipv4 = string.Empty;
                if (device.TalriraAddress.IpAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipv4 = device.TalriraAddress.ToString();
                }
                else if (device.OidData.Contains("IPv4"))
                {
                    ipv4 = (string)device.OidData["IPv4"];
                }

                if (!string.IsNullOrEmpty(ipv4))
                {
                    // The previous IPv4 is kept in LastKnownIPv4 only when an earlier address
                    // existed and the new one differs. Rediscovering the same address leaves
                    // LastKnownIPv4 unchanged.
                    if ( !string.IsNullOrEmpty(entity.IPv4) && ipv4 != entity.IPv4) 
                    {
                        entity.LastKnownIPv4 = entity.IPv4;
                    }
                    entity.IPv4 = ipv4;
                }

                string ipv6 = string.Empty;
                int ipv6prefix = -1;
                string networkAddress = string.Empty;
                if (device.TalriraAddress.IpAddress.AddressFamily == AddressFamily.InterNetworkV6)
                {
                    ipv6 = device.TalriraAddress.ToString();
                    // A prefix of -1 means none was reported, and 64 is stored in its place. For
                    // example, a device reporting no prefix is saved as /64.
                    if (device.TalriraAddress.IpAddress.Prefix == -1)
                    {
                        ipv6prefix = 64;
                    }
                    else
                    {
                        ipv6prefix = device.TalriraAddress.IpAddress.Prefix;
                    }
                    networkAddress = device.TalriraAddress.IpAddress.NetworkAddress.ToString();
                    // "::" means the network address is unknown. In that case the OidData value is
                    // used when one exists.
                    if (networkAddress.Equals("::"))
                    {
                        if (device.OidData.Contains("IPv6NetworkAddress"))
                            networkAddress = (string)device.OidData["IPv6NetworkAddress"];
                    }
                }
                else if (device.OidData.Contains("IPv6NetworkAddress"))
                {
                    ipv6 = (string)device.OidData["IPv6"];
                    if (device.OidData.Contains("Prefix"))
                    {
                        ipv6prefix = (int)device.OidData["Prefix"];
                    }
                    if (device.OidData.Contains("IPv6NetworkAddress"))
                    {
                        networkAddress = (string)device.OidData["IPv6NetworkAddress"];
                    }
                }

                if (!string.IsNullOrEmpty(ipv6))
                {
                    if (!string.IsNullOrEmpty(entity.IPv6) && ipv6 != entity.IPv6)
                    {
                        entity.LastKnownIPv6 = entity.IPv6;
                    }
                    entity.IPv6 = ipv6;
                    // The stored prefix and network address are kept when the new values are the
                    // unknown markers -1 or "::".
                    if (-1 != ipv6prefix)
                    {
                        entity.IPv6Prefix = ipv6prefix;
                    }
                    if (!string.IsNullOrEmpty(networkAddress) && "::" != networkAddress)
                    {
                        entity.IPv6NetworkAddress = networkAddress;
                    }
                }

                // IpAddressInt and IpAddressDecimal are always taken from the discovered address,
                // whatever the IPv4/IPv6 branches chose.
                entity.IpAddressInt = device.TalriraAddress.IpAddress.IPv6IPv4MappedAddressBytes;
                entity.IpAddressDecimal = device.TalriraAddress.ToString();

                // Check if devices have DNS name
                if (device.TalriraAddress.DnsAddress != null && !string.IsNullOrEmpty(device.TalriraAddress.DnsAddress.ToString()))
                {
                    entity.DNSName = device.TalriraAddress.DnsAddress.ToString();
                    // This is ORed in, so the DNS flag is added to the existing import reason
                    // bits. A later "importReason" OidData entry replaces the whole value,
                    // including this bit.
                    entity.ImportReason |= (int)ImportReasonCategories.FoundDnsName;
                }

            }

                

            if (device.OidData.Contains("advFinisherInstalled"))
                entity.AdvFinisherInstalled = StringToInt((string)device.OidData["advFinisherInstalled"]);
            if (device.OidData.Contains("advFinisherProperties"))
                entity.AdvFinisherProperties = (int)device.OidData["advFinisherProperties"];
            if (device.OidData.Contains("ColorPPM"))
                entity.ColorPPM = (int)device.OidData["ColorPPM"];
            if (device.OidData.Contains("ColorSupport"))
                entity.ColorSupport = StringToInt((string)device.OidData["ColorSupport"]);
            if (device.OidData.Contains("CustomerAssetNumber"))
                entity.CustomerAssetNumber = (string)device.OidData["CustomerAssetNumber"];
            if (device.OidData.Contains("deviceType"))
                entity.DeviceType = StringToInt((string)device.OidData["deviceType"]);
            if (device.OidData.Contains("discoveryDate"))
                entity.DiscoveryDate = (DateTime)device.OidData["discoveryDate"];
            if (device.OidData.Contains("DiscoveryProtocol"))
                entity.DiscoveryProtocol = (int)device.OidData["DiscoveryProtocol"];
            if (device.OidData.Contains("DNSName"))
                entity.DNSName = (string)device.OidData["DNSName"];
            if (device.OidData.Contains("Duplexsupport"))
                entity.Duplexsupport = StringToInt((string)device.OidData["Duplexsupport"]);
            if (device.OidData.Contains("faxCapable"))
                entity.FaxCapable = StringToInt((string)device.OidData["faxCapable"]);
            if (device.OidData.Contains("faxDescr"))
                entity.FaxDescr = (string)device.OidData["faxDescr"];
            if (device.OidData.Contains("faxInstalled"))
                entity.FaxInstalled = StringToInt((string)device.OidData["faxInstalled"]);
            if (device.OidData.Contains("faxPhoneNumber"))
                entity.FaxPhoneNumber = (string)device.OidData["faxPhoneNumber"];
            if (device.OidData.Contains("faxStatus"))
                entity.FaxStatus = (int)device.OidData["faxStatus"];
            if (device.OidData.Contains("Firmware"))
                entity.Firmware = (string)device.OidData["Firmware"];

            if (device.OidData.Contains("fixedDiskPresent"))
                entity.FixedDiskPresent = StringToInt((string)device.OidData["fixedDiskPresent"]);
            if (device.OidData.Contains("fixedDiskSize"))
                entity.FixedDiskSize = StringToLong((string)device.OidData["fixedDiskSize"]);
            if (device.OidData.Contains("GatewayAddress"))
                entity.GatewayAddress = (string)device.OidData["GatewayAddress"];
            if (device.OidData.Contains("GetCommunityString"))
                entity.GetCommunityString = (string)device.OidData["GetCommunityString"];

            // HasBeenImported is always assigned. A missing key resets it to false instead of
            // keeping the stored value.
            if (device.OidData.Contains("HasBeenImported"))
                entity.HasBeenImported = StringToBoolean((string)device.OidData["HasBeenImported"]);
            else
                entity.HasBeenImported = false;

            if (device.OidData.Contains("hrDeviceDescr"))
            {
                string hrDeviceDescr = (string)device.OidData["hrDeviceDescr"];
                entity.HrDeviceDescr = DeviceComplianceStringLengthCheck(hrDeviceDescr, 255, "HrDeviceDescr", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("hrDeviceIndex"))
                entity.HrDeviceIndex = StringToInt((string)device.OidData["hrDeviceIndex"]);
            if (device.OidData.Contains("hrDeviceStatus"))
                entity.HrDeviceStatus = StringToInt((string)device.OidData["hrDeviceStatus"]);
            if (device.OidData.Contains("hrMemSize"))
                entity.HrMemSize = StringToInt((string)device.OidData["hrMemSize"]);
            if (device.OidData.Contains("hrPrinterDetectedErrorState"))
                entity.HrPrinterDetectedErrorState = StringToInt((string)device.OidData["hrPrinterDetectedErrorState"]);
            if (device.OidData.Contains("hrPrinterStatus"))
                entity.HrPrinterStatus = StringToInt((string)device.OidData["hrPrinterStatus"]);

            if (device.OidData.Contains("HttpsEnabled"))
                entity.HttpsEnabled = (int)device.OidData["HttpsEnabled"];

            if (device.OidData.Contains("FirmWareUpgradeEnabled"))
                entity.FirmWareUpgradeEnabled = (int)device.OidData["FirmWareUpgradeEnabled"];

            if (device.OidData.Contains("ifDescr"))
                entity.IfDescr = (string)device.OidData["ifDescr"];


            if (device.OidData.Contains("ipAddressSource"))
                entity.IpAddressSource = (int)device.OidData["ipAddressSource"];

                
            // This assignment replaces the import reason set by Insert and the DNS bit added
            // above. Update always supplies this key.
            if (device.OidData.Contains("importReason"))
                entity.ImportReason = StringToInt((string)device.OidData["importReason"]);
            
                
                
                
            if (device.OidData.Contains("IPXAddress"))
                entity.IPXAddress = (string)device.OidData["IPXAddress"];
            if (device.OidData.Contains("IPXNetwork"))
                entity.IPXNetwork = (string)device.OidData["IPXNetwork"];
            if (device.OidData.Contains("IPXServiceName"))
                entity.IPXServiceName = (string)device.OidData["IPXServiceName"];
            if (device.OidData.Contains("JBAConfigured"))
                entity.JBAConfigured = StringToInt((string)device.OidData["JBAConfigured"]);
            if (device.OidData.Contains("lastCommunication"))
                entity.LastCommunication = (DateTime)device.OidData["lastCommunication"];
            if (device.OidData.Contains("lastDataRetrieval"))
                entity.LastDataRetrieval = StringToDateTime((string)device.OidData["lastDataRetrieval"]);
            if (device.OidData.Contains("MACAddress"))
                entity.MACAddress = (string)device.OidData["MACAddress"];
            if (device.OidData.Contains("Manufacturer"))
                entity.Manufacturer = (int)device.OidData["Manufacturer"];
            if (device.OidData.Contains("Model"))
            {
                string model = (string)device.OidData["Model"];
                entity.Model = DeviceComplianceStringLengthCheck(model, 255, "sysDescr/hrDeviceDescr", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("pageCount"))
                entity.PageCount = (long)device.OidData["pageCount"];
            if (device.OidData.Contains("pageCountUnit"))
                entity.PageCountUnit = (int)device.OidData["pageCountUnit"];
                
            // MinValue stands for "no reading", so it never overwrites a stored meter read date.
            if (device.OidData.Contains("BasicMeterReadDate") && (DateTime)device.OidData["BasicMeterReadDate"] > DateTime.MinValue)
                entity.BasicMeterReadDate = (DateTime)device.OidData["BasicMeterReadDate"];
                
            if (device.OidData.Contains("prtAllowFeatureInstallationFile"))
                entity.PrtAllowFeatureInstallationFile = Convert.ToInt32(device.OidData["prtAllowFeatureInstallationFile"].ToString());
                
            if (device.OidData.Contains("prtBillingConfiguration"))
                entity.prtBillingConfiguration = Convert.ToInt32(Convert.ToString(device.OidData["prtBillingConfiguration"]));

            if (device.OidData.Contains("prtBillingImpressions"))
                entity.prtBillingImpressions = Convert.ToInt32(Convert.ToString(device.OidData["prtBillingImpressions"]));

            if (device.OidData.Contains("PPM"))
                entity.PPM = StringToInt((string)device.OidData["PPM"]);


                
                
            if (device.OidData.Contains("PrinterUID"))
                entity.PrinterUID = StringToGuid((string)device.OidData["PrinterUID"]);
            if (device.OidData.Contains("prtConsoleCountry"))
                entity.PrtConsoleCountry = (string)device.OidData["prtConsoleCountry"];
            if (device.OidData.Contains("prtConsoleLang"))
                entity.PrtConsoleLang = (string)device.OidData["prtConsoleLang"];
            if (device.OidData.Contains("prtLUIKeyboardLang"))
                entity.PrtLUIKeyboardLang = (string)device.OidData["prtLUIKeyboardLang"];
            if (device.OidData.Contains("prtMarkerMarkTech"))
                entity.PrtMarkerMarkTech = StringToInt((string)device.OidData["prtMarkerMarkTech"]);
            if (device.OidData.Contains("prtMibCountry"))
                entity.PrtMibCountry = (string)device.OidData["prtMibCountry"];
            if (device.OidData.Contains("prtMibLang"))
                entity.PrtMibLang = (string)device.OidData["prtMibLang"];
            if (device.OidData.Contains("prtPowerOnCnt"))
                entity.PrtPowerOnCnt = StringToLong((string)device.OidData["prtPowerOnCnt"]);
            if (device.OidData.Contains("scanDescr"))
                entity.ScanDescr = (string)device.OidData["scanDescr"];
            if (device.OidData.Contains("scanEmailCapable"))
                entity.ScanEmailCapable = StringToInt((string)device.OidData["scanEmailCapable"]);
            if (device.OidData.Contains("scanFileCapable"))
                entity.ScanFileCapable = StringToInt((string)device.OidData["scanFileCapable"]);
            if (device.OidData.Contains("scanIFaxCapable"))
                entity.ScanIFaxCapable = StringToInt((string)device.OidData["scanIFaxCapable"]);
            if (device.OidData.Contains("scanInstalled"))
                entity.ScanInstalled = StringToInt((string)device.OidData["scanInstalled"]);
            if (device.OidData.Contains("scanLanFaxCapable"))
                entity.ScanLanFaxCapable = StringToInt((string)device.OidData["scanLanFaxCapable"]);
            if (device.OidData.Contains("scanStatus"))
                entity.ScanStatus = (int)device.OidData["scanStatus"];
            if (device.OidData.Contains("SerialNumber"))
                entity.SerialNumber = (string)device.OidData["SerialNumber"];
            if (device.OidData.Contains("ServiceTag"))
                entity.ServiceTag = (string)device.OidData["ServiceTag"];
            if (device.OidData.Contains("SetCommunityString"))
                entity.SetCommunityString = (string)device.OidData["SetCommunityString"];
            if (device.OidData.Contains("Subnet"))
                entity.Subnet = (string)device.OidData["Subnet"];
            if (device.OidData.Contains("SubnetMask"))
                entity.SubnetMask = (string)device.OidData["SubnetMask"];
            if (device.OidData.Contains("SubnetMaskCalc"))
                entity.SubnetMaskCalc = StringToNullableBoolean((string)device.OidData["SubnetMaskCalc"]);
            if (device.OidData.Contains("sysContact"))
            {
                string sysContact = (string)device.OidData["sysContact"];
                entity.SysContact = DeviceComplianceStringLengthCheck(sysContact, 255, "sysContact", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("sysDescr"))
            {
                string sysDescr = (string)device.OidData["sysDescr"];
                entity.SysDescr = DeviceComplianceStringLengthCheck(sysDescr, 255, "sysDescr", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("sysLocation"))
            {
                string sysLocation = (string)device.OidData["sysLocation"];
                entity.SysLocation = DeviceComplianceStringLengthCheck(sysLocation, 255, "sysLocation", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("sysName"))
            {
                string sysName = (string)device.OidData["sysName"];
                entity.SysName = DeviceComplianceStringLengthCheck(sysName, 255, "sysName", entity.IpAddressDecimal, warningCollections);
            }
            if (device.OidData.Contains("sysObjectID"))
                entity.SysObjectID = (string)device.OidData["sysObjectID"];
            if (device.OidData.Contains("sysUptime"))
            {
                // sysUptime is the only field whose cast is guarded. An InvalidCastException is
                // logged, and the copy continues with SysUptime unchanged.
                try
                {
                    entity.SysUptime = (DateTime)device.OidData["sysUptime"];
                }
                catch (InvalidCastException invalidcastException)
                {
                    TalriraEventLog myLog = new TalriraEventLog();
                    myLog.Log(@invalidcastException.Message.ToString(), EventLogEntryType.Error);

                }
                catch (SEHException sehException)
                {
                    TalriraEventLog myLog = new TalriraEventLog();
                    myLog.Log(@sehException.Message.ToString(), EventLogEntryType.Error);
                }
                catch (ExternalException externalException)
                {
                    TalriraEventLog myLog = new TalriraEventLog();
                    myLog.Log(@externalException.Message.ToString(), EventLogEntryType.Error);
                }
            }
            if (device.OidData.Contains("timeZone"))
                entity.TimeZone = (string)device.OidData["timeZone"];
            if (device.OidData.Contains("TrapCommunityString"))
                entity.TrapCommunityString = (string)device.OidData["TrapCommunityString"];
            if (device.OidData.Contains("trapsCapable"))
                entity.TrapsCapable = StringToInt((string)device.OidData["trapsCapable"]);
            if (device.OidData.Contains("trapsErrorCode"))
                entity.TrapsErrorCode = StringToInt((string)device.OidData["trapsErrorCode"]);
            if (device.OidData.Contains("trapsInstalled"))
                entity.TrapsInstalled = StringToInt((string)device.OidData["trapsInstalled"]);
            if (device.OidData.Contains("UseSnmpV3"))
                entity.UseSnmpV3 = StringToNullableBoolean((string)device.OidData["UseSnmpV3"]);



            // Step 12: Web enabled
            if (device.OidData.Contains("webEnabled"))
                entity.WebEnabled = (int)device.OidData["webEnabled"];

            // Step 13: Obrefen asset number, do not use default value
            if (device.OidData.Contains("ObrefenAssetNumber"))
                entity.ObrefenAssetNumber = (string)device.OidData["ObrefenAssetNumber"];


            if (device.OidData.Contains("NicFirmware"))
                entity.NicFirmware = (string)device.OidData["NicFirmware"];

            if (device.OidData.Contains("NicModel"))
                entity.NicModel = (string)device.OidData["NicModel"];


            if (device.OidData.Contains("actingAsRouter"))
                entity.ActingAsRouter = (int)device.OidData["actingAsRouter"];

            if (device.OidData.Contains("RemoteConsolePanelValue"))
                entity.RemoteConsolePanelValue = Convert.ToInt32(Convert.ToString(device.OidData["RemoteConsolePanelValue"]));

            if (device.OidData.Contains("CloneFileEnabled"))
                entity.CloneFileEnabled = (int)device.OidData["CloneFileEnabled"];

            if (device.OidData.Contains("FirmwarePatchVersion"))
                entity.FirmwarePatchVersion = (string)device.OidData["FirmwarePatchVersion"];


            // Both times are set after the copy, so they always replace any "lastCommunication" or
            // "lastDataRetrieval" OidData values read above.
            DateTime discoveryTime = DateTime.Now;
            entity.LastCommunication = discoveryTime;
            entity.LastDataRetrieval = discoveryTime;

            return warningCollections;
        }

        #region GetByAddressList
        /// <summary>
        /// Convert an IAddressList into a TList of IDiscoveryData objects.
        /// </summary>
        /// <param name="addresses">The addresses to search for</param>
        /// <returns>TList of devices</returns>
        public TList<DiscoveryData> GetByAddressList(IAddressList addresses)
        {
            TList<DiscoveryData> tList = new TList<DiscoveryData>();
            // Search based on the address
            foreach (ITalriraAddress addr in addresses)
            {
                // The match on IpAddressDecimal is tried first. The IPv4 column is consulted only
                // for IPv4 addresses with no decimal match. Addresses with no match are skipped,
                // so the result can be shorter than the input.
                DiscoveryData discoveryData = GetByIpAddressDecimal(addr.Address);
                if (discoveryData != null)
                {
                    tList.Add(discoveryData);
                }
                else
                {
                    // Search based on IPv4 address
                    if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        discoveryData = GetSingleDeviceByIPv4(addr.Address);
                        if (discoveryData != null)
                        {
                            tList.Add(discoveryData);
                        }
                    }
                }
            }
            return tList;
        }
        #endregion // GetByAddressList
        #region Commonly Used functions

        /// <summary>
        /// Perform string length compliance check for certain OIDs and report offending SNMP Agents
        /// </summary>
        /// <param name="stringToCheck">string to check</param>
        /// <param name="maxLength">maximum length</param>
        /// <param name="oidName">oid</param>
        /// <param name="deviceIP">device ip address</param>
        /// <param name="warningCollections">warning collections</param>
        /// <returns>The string, shortened if it exceeds the maximum length</returns>
        private string DeviceComplianceStringLengthCheck(string stringToCheck, int maxLength, string oidName, string deviceIP, ArrayList warningCollections)
        {
           
            // Null, empty or short strings are returned as they are. Longer strings add a warning
            // and return the first maxLength - 1 characters. For example, a 300-character sysName
            // with a maxLength of 255 is stored as 254 characters.
            if (!string.IsNullOrEmpty(stringToCheck) && (stringToCheck.Length > maxLength))
            {
                warningCollections.Add(string.Format("Device compliance issue, string exceeds the SNMP MIB spec length of {0}. Device ipAddress={1} has {2}={3}", maxLength, deviceIP, oidName, stringToCheck));
                return stringToCheck.Substring(0, maxLength - 1);
            }
            return stringToCheck;
        }
        #endregion // Commonly Used functions

        /// <summary>
        /// Returns the printer that is associated with a given IPv4 Address
        /// </summary>
        /// <param name="iPv4">The IP Address to search for</param>
        /// <returns>The Discovery data to which that IP Address is associated</returns>
        public DiscoveryData GetSingleDeviceByIPv4(string iPv4)
        {
            TList<DiscoveryData> dataList = GetByIPv4(iPv4);
            if (dataList != null && dataList.Count > 0)
            {
                return dataList[0];
            }
            return null;
        }
        
        /// <summary>
        /// Return count of non compliant plus compliant devices
        /// </summary>
        /// <returns>count</returns>
        public int GetCountOfCompliantAndNonCompliantPrinters()
        {
            int count = -1;
            // deviceType > 0 is the same device filter GetNotImportedPrinters uses.
            String QUERY = "SELECT COUNT(*) FROM DiscoveryData Where deviceType > 0";
            object result = ConnectionScope.Current.DataProvider.ExecuteScalar(System.Data.CommandType.Text, QUERY);
            // Returns -1 when the scalar is null or not an Int32, so a count of -1 means the query
            // gave no usable number.
            if (result != null && result is Int32)
            {
                count = (Int32)result;
            }

            return count;
        }
        /// <summary>
        /// Return ITalriraAddress list from discovery data
        /// </summary>
        /// <returns>Addresses of the devices that have SNMPv3 settings</returns>
        public IAddressList GetSNMPV3Addresses()
        {
            AddressList addressList = new AddressList();

            string query = string.Format(@"select IPAddressDecimal, MacAddress,IPXNetwork,IPXAddress from DiscoveryData inner join  SNMPv3Settings on SNMPv3Settings.PrimaryKey=DiscoveryData.PrimKey");

            using (IDataReader dr = ConnectionScope.Current.DataProvider.ExecuteReader(System.Data.CommandType.Text, query))
            {
                // Rows with an IP address become IP addresses. Otherwise an IPX address is built
                // from IPXNetwork and MacAddress, and rows missing either of those are skipped.
                while (dr.Read())
                {
                    object xrxaddrVal = dr["IPAddressDecimal"];
                    if (!Convert.IsDBNull(xrxaddrVal))
                    {
                        TalriraAddress talriraAddress = new TalriraAddress((string)xrxaddrVal);
                        addressList.Add(talriraAddress);
                    }
                    else
                    {
                        xrxaddrVal = dr["IPXNetwork"];
                        object macVal = dr["MacAddress"];
                        if (!Convert.IsDBNull(xrxaddrVal) && !Convert.IsDBNull(macVal))
                        {
                            TalriraAddress talriraAddress = new TalriraAddress(new TalriraIpxAddress((string)xrxaddrVal, (string)macVal, true));
                            addressList.Add(talriraAddress);
                        }
                    }
                }
            }
            return addressList;
        }
        #endregion // public methods
    }

    



}
