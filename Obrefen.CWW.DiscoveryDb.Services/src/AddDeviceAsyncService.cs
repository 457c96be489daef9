using System;
using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Collections.Specialized;
using System.Collections;
using Obrefen.Net.Address;
using Obrefen.Net.Utilities;
using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// This class is intended to encapsulate business logic,
	/// the following functionalities can be implemented:
	/// Wrap the insert, update and delete methods so that logging or
	/// custom business rules can be applied
	/// Gather required data from different data sources before performing the insert or update.
	///	Control transaction boundaries when the update spans multiple entities
	/// complex validation: verification with multiple entities before the insert or update
	/// </summary>
	[CLSCompliant(true)]
	public class AddDeviceAsyncService : AddDeviceAsyncServiceBase
	{
        /// <summary>
        /// String builder available to derived services.
        /// </summary>
        protected StringBuilder m_sb = new StringBuilder(256);

        /// <summary>
        /// Returns typed TList of AddDeviceAsync requested by specified AsyncType.
        /// </summary>
        /// <param name="discType"></param>
        /// <returns></returns>
        public TList<AddDeviceAsync> GetAddDeviceAsyncInfo(E_DiscoveryType discType)
        {
            AddDeviceAsyncParameterBuilder filter = new AddDeviceAsyncParameterBuilder();

            // AsyncType is stored as the integer value of the enum, which is the same encoding
            // every insert in this class uses.
            filter.AppendEquals(AddDeviceAsyncColumn.AsyncType, ((int)discType).ToString());

            SqlFilterParameterCollection parameters = filter.GetParameters();

            return this.Find(parameters);
        }

        /// <summary>
        /// Reads all queued rows of the given type, turns them into a list of distinct addresses
        /// and removes those rows from the queue.
        /// </summary>
        public IAddressList GetAddressListFromAddDeviceAsyncInfo(E_DiscoveryType discType)
        {
            IAddressList architExchAddrList = new AddressList();

            TList<AddDeviceAsync> architectExchangeAsyncInfoList = GetAddDeviceAsyncInfo(discType);

            foreach (AddDeviceAsync architExchAsyncInfo in architectExchangeAsyncInfoList)
            {
                try
                {
                    // Rows without an address are skipped but still deleted with the rest below.
                    if (String.IsNullOrEmpty(architExchAsyncInfo.IpAddressDecimal))
                        continue;

                    ITalriraAddress archAddress = null;
                    // Order matters: an IP string is tried first, and only then is the pair read
                    // as an IPX address. IPX rows store the address in IpAddressDecimal and the
                    // network in SubnetMask, as the populate methods write them, so the arguments
                    // are swapped for the constructor.
                    if (AddressUtil.IsIpAddressValid(architExchAsyncInfo.IpAddressDecimal))
                    {
                        archAddress = new TalriraAddress(architExchAsyncInfo.IpAddressDecimal, architExchAsyncInfo.SubnetMask);
                    }
                    else if (AddressUtil.IsIpxAddressValid(architExchAsyncInfo.SubnetMask + ":" + architExchAsyncInfo.IpAddressDecimal))
                    {
                        archAddress = new TalriraAddress(architExchAsyncInfo.SubnetMask, architExchAsyncInfo.IpAddressDecimal);
                    }
                    else
                    {
                        // Fallback for values that pass neither check; the constructor may throw
                        // ArgumentException or FormatException, which the catches below log so the
                        // loop can go on with the next row.
                        archAddress = new TalriraAddress(architExchAsyncInfo.IpAddressDecimal);
                    }

                    if (archAddress == null)
                    {
                        ExceptionManagerWrapper.Publish(new Exception(string.Format("Invalid address in AddDeviceAsync table IpAddressDecimal={0} SubnetMask={1}" + architExchAsyncInfo.IpAddressDecimal, architExchAsyncInfo.SubnetMask)), new NameValueCollection());
                        continue;
                    }

                    if (archAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork &&
                        archAddress.IpAddress != null && !String.IsNullOrEmpty(architExchAsyncInfo.SubnetMask))
                    {
                        System.Net.IPAddress subnetMaskAddress;
                        // A mask that does not parse is ignored and the address keeps whatever
                        // mask it was built with.
                        if (System.Net.IPAddress.TryParse(architExchAsyncInfo.SubnetMask, out subnetMaskAddress))
                        {
                            archAddress.IpAddress.Mask = subnetMaskAddress;
                        }
                    }
                    // update Prefix in Address from IPv6 column so that we can later 
                    // update the SDI_ipAdressDecimal with a proper address string for specified subnet
                    else if (archAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6 &&
                        archAddress.IpAddress != null && architExchAsyncInfo.IPv6Prefix.HasValue)
                    {
                        // -1 and 0 are treated as "no prefix", so the prefix already set on the
                        // parsed address is kept.
                        if (architExchAsyncInfo.IPv6Prefix != -1 &&
                            architExchAsyncInfo.IPv6Prefix != 0)
                        {
                            archAddress.IpAddress.Prefix = architExchAsyncInfo.IPv6Prefix.Value;
                        }
                    }
                    else if (archAddress.AddressFamily == System.Net.Sockets.AddressFamily.NS &&
                        archAddress.IpxAddress != null && !String.IsNullOrEmpty(architExchAsyncInfo.SubnetMask))
                    {
                        archAddress.IpxAddress.IpxNetwork = architExchAsyncInfo.SubnetMask;
                    }

                    // Several queue rows can resolve to the same address, and the populate methods
                    // insert without checking for existing rows, so duplicates are dropped here
                    // and each address appears once in the result.
                    if (!architExchAddrList.Contains(archAddress))
                    {
                        architExchAddrList.Add(archAddress);
                    }
                }
                catch (ArgumentException argEx)
                {
                    StackTrace s = new StackTrace(true);
                    NameValueCollection nameValues = new NameValueCollection();
                    nameValues.Add("caller stack:", s.ToString());
                    ExceptionManagerWrapper.Publish(argEx, nameValues);
                }
                catch (FormatException formatEx)
                {
                    StackTrace s = new StackTrace(true);
                    NameValueCollection nameValues = new NameValueCollection();
                    nameValues.Add("caller stack:", s.ToString());
                    ExceptionManagerWrapper.Publish(formatEx, nameValues);
                }
            }

            // Each fetched row is deleted after the loop, including rows skipped as empty or
            // invalid and rows whose parse threw, so the queue for this type is drained on every
            // read. Only the returned list keeps the addresses.
            Delete(architectExchangeAsyncInfoList);            
            return architExchAddrList;
        }
		
        /// <summary>
        /// Returns result of
        /// select count(*) from AddDeviceAsync where AsyncType = discType in iDevCount
        /// </summary>
        /// <param name="iDevCount"></param>
        /// <param name="discType"></param>
        /// <returns></returns>
        public int GetAsyncDeviceCount(E_DiscoveryType discType, out int iDevCount)
        {
            // Returns the same count it writes to iDevCount; the filter matches on the numeric
            // AsyncType.
            iDevCount = 0;
            string filter = string.Format("{0}={1}", "AsyncType", (int)discType);
            GetTotalItems(filter, out iDevCount);
            return iDevCount;
        }

        /// <summary>
        /// Searches DiscoveryData table for traps capable devices and inserts them into AddDeviceAsync table
        /// for scan by specified discType, for example <see cref="E_DiscoveryType.PrismScan"/> in order to record the 
        /// max vb allowed and gather mibs.
        /// </summary>
        /// <param name="discType">Code that identifies a type of task spawned
        /// from an application such as WalkMib in Prism, sent with ipaddress to scan in AddDevice message</param>
        public void PopulateAsyncTableTrapDevs(E_DiscoveryType discType)
        {
            NetTiersProvider database = ConnectionScope.Current.DataProvider;
            // Set-based insert with no duplicate check, so calling this twice queues each device
            // twice; reads collapse duplicates when building the list.
            string insertStatement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal) select "
                + ((int)discType).ToString() + ", ipAddressDecimal from DiscoveryData where (trapsInstalled = 1) and (ipAddressDecimal is not null)";

            database.ExecuteNonQuery(CommandType.Text, insertStatement);

            // IPX devices are queued with IPXAddress in ipAddressDecimal and IPXNetwork in
            // SubnetMask, the layout the reader expects for IPX.
            insertStatement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal, SubnetMask) select "
                + ((int)discType).ToString() + ", IPXAddress, IPXNetwork from DiscoveryData where (trapsInstalled = 1) and (IPXAddress is not null)";

            database.ExecuteNonQuery(CommandType.Text, insertStatement);
        }

        /// <summary>
        /// If an app did not specify any ip address in the add device method we add all devices in the DiscoveryData in one go.
        /// </summary>
        /// <param name="discType"></param>
        /// <param name="ipAddresses"></param>
        /// <param name="ipMasks"></param>
        public void AddDevicesAsync(E_DiscoveryType discType, ArrayList ipAddresses, ArrayList ipMasks)
        {
            ITalriraAddress address;
            AddressList addresses = new AddressList();

            // Addresses and masks are paired by index; extra entries in the longer list are
            // ignored. Each element must be a string or the cast throws.
            for (int i = 0; i < ipAddresses.Count && i < ipMasks.Count; ++i)
            {
                address = new TalriraAddress((string)ipAddresses[i], (string)ipMasks[i]);
                addresses.Add(address);
            }
            this.AddDevicesAsync(discType, addresses);
        }

        /// <summary>
        /// If an app did not specify any ip address in the add device method we add all devices in the DiscoveryData in one go.
        /// </summary>
        /// <param name="discType"></param>
        /// <param name="addresses"></param>
        public void AddDevicesAsync(E_DiscoveryType discType, IAddressList addresses)
        {
            string decimalAddress;
            string subMask;

            foreach(ITalriraAddress address in addresses)
            {
                AddDeviceAsyncParameterBuilder sqlBuilder = new AddDeviceAsyncParameterBuilder();
                // insert AsyncType
                string val = ((int)discType).ToString();
                sqlBuilder.AppendEquals(AddDeviceAsyncColumn.AsyncType, val);

                // insert ip address to scan
                decimalAddress = string.Empty;
                subMask = string.Empty;
                // IP addresses are stored as their string form with an optional mask; IPX
                // addresses store the MAC part and the network, matching the layout the reader
                // uses.
                if (address.IsIpv4OrIpv6)
                {
                    decimalAddress = address.ToString();
                    if (address.IpAddress.Mask != null)
                    {
                        subMask = address.IpAddress.Mask.ToString();
                    }
                }
                else if (address.IpxAddress != null)
                {
                    decimalAddress = address.IpxAddress.MacAddress;
                    subMask = address.IpxAddress.IpxNetwork;
                }

                sqlBuilder.AppendEquals(AddDeviceAsyncColumn.IpAddressDecimal, decimalAddress);
                // An empty mask is left out of the lookup, so the lookup matches on type and
                // address alone and any mask value counts as a match.
                if (!string.IsNullOrEmpty(subMask))
                {
                    sqlBuilder.AppendEquals(AddDeviceAsyncColumn.SubnetMask, subMask);
                }

                SqlFilterParameterCollection parameters = sqlBuilder.GetParameters();
                // An insert happens only if no matching row exists, so calling this repeatedly
                // with the same addresses does not add duplicates.
                TList<AddDeviceAsync> existingItems = this.Find(parameters);
                if(existingItems == null || existingItems.Count == 0)
                {
                    AddDeviceAsync aida = new AddDeviceAsync();
                    aida.IpAddressDecimal = decimalAddress;
                    if (!string.IsNullOrEmpty(subMask))
                    {
                        aida.SubnetMask = subMask;
                    }
                    aida.AsyncType = (int)discType;
                    this.Insert(aida);
                }
            }
        }

        /// <summary>
        /// Search DiscoveryData table for devices and inserts them into AddDeviceAsync table
        /// for scan by specified discType, for example <see cref="E_DiscoveryType.PrismScan"/> in order to record the 
        /// max vb allowed and gather mibs.
        /// </summary>
        /// <param name="discType">Code that identifies a type of task spawned
        /// from an application such as WalkMib in Prism, sent with ipaddress to scan in AddDevice message</param>
        public void PopulateAsyncTable(E_DiscoveryType discType)
        {
            NetTiersProvider database = ConnectionScope.Current.DataProvider;
            // deviceType > 0 selects every device with a known type; the IPX rows are added by the
            // second statement.
            string insertStatement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal) select "
                + ((int)discType).ToString() + ", ipAddressDecimal from DiscoveryData where (deviceType > 0) and (ipAddressDecimal is not null)";

            database.ExecuteNonQuery(CommandType.Text, insertStatement);

            insertStatement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal, SubnetMask) select "
                + ((int)discType).ToString() + ", IPXAddress, IPXNetwork from DiscoveryData where (deviceType > 0) and (IPXAddress is not null)";

            database.ExecuteNonQuery(CommandType.Text, insertStatement);
        }

        /// <summary>
        /// Search DiscoveryComputers table for computers and inserts their addresses into AddDeviceAsync table
        /// for scan by specified discType.
        /// </summary>
        /// <param name="discType">Code that identifies a type of task spawned
        /// from an application such as WalkMib in Prism, sent with ipaddress to scan in AddDevice message</param>
        public void PopulateAsyncTableWithComputerAddresses(E_DiscoveryType discType)
        {
            NetTiersProvider database = ConnectionScope.Current.DataProvider;
            string insertStatement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal) select "
                + ((int)discType).ToString() + ", co_BestIPAddress from DiscoveryComputers where (co_BestIPAddress is not null)";

            database.ExecuteNonQuery(CommandType.Text, insertStatement);
        }

        /// <summary>
        /// Fills the AddDeviceAsync table with the printers currently found by the given discovery method,
        /// queues a request for the follow-up discovery method and resets the trap state of all non-printer devices.
        /// </summary>
        /// <param name="foundMethodPk">The discovery method that sent back the message that another discovery type needs to be triggered</param>
        /// <param name="methodPkToRunNext">The discovery method that is interested in the answered problem</param>
        /// <param name="discTypeToRunNext">The system code set for the answered problem</param>
        public void PopulateAsyncTableByJustFound(int foundMethodPk, int methodPkToRunNext, E_DiscoveryType discTypeToRunNext)
        {
            string sql_Statement;
            // populate with currently found directly (nonVb)
            sql_Statement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal) select " + ((int)discTypeToRunNext).ToString() +
                ", ipAddressDecimal from DiscoveryData inner join DiscoveredBy On DiscoveredBy.DeviceDataPK = DiscoveryData.PrimKey where (MethodPK = " + foundMethodPk.ToString() +
                ") and (deviceType = 1) and (CurrentFound = 1) and (ipAddressDecimal is not null)";
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, sql_Statement);

            // populate with currently found directly ipx (nonVb)
            sql_Statement = "insert into AddDeviceAsync (AsyncType, ipAddressDecimal, SubnetMask) select " + ((int)discTypeToRunNext).ToString() +
                ", IPXAddress, IPXNetwork from DiscoveryData inner join DiscoveredBy On DiscoveredBy.DeviceDataPK = DiscoveryData.PrimKey where (MethodPK = " + foundMethodPk.ToString() +
                ") and (deviceType = 1) and (CurrentFound = 1) and (IPXAddress is not null)";
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, sql_Statement);

            // setup a queued request for the alert device discovery to run the newly loaded list
            AppRequestsService services = new AppRequestsService();
            AppRequests request = new AppRequests();
            request.MethodPK = methodPkToRunNext;
            request.RequestType = (int)discTypeToRunNext;
            request.RequestParam1 = null;
            request.RequestParam2 = null;
            services.Insert(request, false);

            // reset the traps on non-printer devices
            StringBuilder sb = new StringBuilder(256);
            sb.Length = 0;
            sb.Append("update ");
            sb.Append("DiscoveryData");
            sb.Append(" set ");
            sb.Append("trapsInstalled");
            sb.Append(" = ");
            sb.Append("-1");
            sb.Append(", ");
            sb.Append("trapsCapable");
            sb.Append(" = ");
            sb.Append("-1");
            sb.Append(" where ");
            sb.Append("deviceType");
            sb.Append(" <> ");
            sb.Append("1");
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, sb.ToString());
        }
	}
}
