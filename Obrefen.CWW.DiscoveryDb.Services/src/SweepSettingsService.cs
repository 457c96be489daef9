using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.Net.Address;
using Obrefen.Security.Cryptography;
using Obrefen.Net.Utilities;
using Obrefen.CWW.Data.DataContext ;
using Obrefen.CWW.Data.DataServices;
using MethodSettingsSecurity = Obrefen.Net.Address.MethodSettingsSecurity;
using System.Security;
using Microsoft.Practices.EnterpriseLibrary.Security;


namespace Obrefen.CWW.DiscoveryDb.Services
{
	[System.CLSCompliant(true)]
	public class SweepSettingsService : SweepSettingsServiceBase
	{
        MethodSettingsSweepSettingsService m_methodSettingsSweepSettingsService = new MethodSettingsSweepSettingsService();

        public SweepSettingsService()
		{
		}

        ///<summary>
        ///<para>To determine whether SQL DB or XML DB</para>
        ///</summary>
        ///<returns>
        ///<para>(bool) bIsSQL</para>
        ///</returns>
        public bool IsSQLSupport(string Dsn)
        {
            // The string is lowercased, so a "Server" key in any casing marks an SQL database.
            System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder();
            builder.ConnectionString = Dsn.ToLower();
            bool bIsSQL = builder.ContainsKey("server");
            if (bIsSQL)
            {
                return true;
            }
            return false;
        }

        public TList <SweepSettings> GetByIndividualIp(string ipAddress)
        {
            SweepSettingsParameterBuilder p = new SweepSettingsParameterBuilder();

            // An empty end address separates single IP rows from ranges that share the same start.
            p.AppendEquals(SweepSettingsColumn.SwpRanIPStart, ipAddress);
            p.AppendEquals(SweepSettingsColumn.SwpRanIPEnd, string.Empty);

            // cw9 or sql
            SqlFilterParameterCollection parameters = p.GetParameters();

            // No method filter is applied, so rows linked to any method can match.
            return Find(parameters);
        }

        public TList<SweepSettings> GetByRange(int methodPk, String ipAddressStart, String ipAddressEnd)
        {
            return GetByRange(methodPk, new TalriraIpRange(ipAddressStart, ipAddressEnd));
        }

        public TList<SweepSettings> GetByRange(int methodPk, TalriraIpRange talriraIpRange)
        {
            SweepSettingsParameterBuilder p = new SweepSettingsParameterBuilder();

            p.AppendEquals(SweepSettingsColumn.MethodPK, methodPk.ToString());
            p.AppendEquals(SweepSettingsColumn.SwpRanIPStart, talriraIpRange.StartIpAddress.ToString());
            p.AppendEquals(SweepSettingsColumn.SwpRanIPEnd, talriraIpRange.EndIpAddress.ToString());

            // cw9 or sql
            SqlFilterParameterCollection parameters = p.GetParameters();

            return Find(parameters);
        }

        public TList<SweepSettings> GetMatchingRanges(TalriraIpRange talriraIpRange)
        {
            SweepSettingsParameterBuilder p = new SweepSettingsParameterBuilder();

            // methodPk doesn't count for using for a non-config_file
            p.AppendEquals(SweepSettingsColumn.SwpRanIPStart, talriraIpRange.StartIpAddress.ToString());
            p.AppendEquals(SweepSettingsColumn.SwpRanIPEnd, talriraIpRange.EndIpAddress.ToString());

            // cw9 or sql
            SqlFilterParameterCollection parameters = p.GetParameters();

            return Find(parameters);
        }

        public TList<SweepSettings> GetByDnsName(int methodPk, string dnsName)
        {
            SweepSettingsParameterBuilder p = new SweepSettingsParameterBuilder();

            p.AppendEquals(SweepSettingsColumn.MethodPK, methodPk.ToString());
            p.AppendEquals(SweepSettingsColumn.SwpDnsName, dnsName);



            // cw9 or sql
            SqlFilterParameterCollection parameters = p.GetParameters();

            return Find(parameters);
        }


        public TList<SweepSettings> GetByDnsName(string dnsName)
        {
            SweepSettingsParameterBuilder p = new SweepSettingsParameterBuilder();

            p.AppendEquals(SweepSettingsColumn.SwpDnsName, dnsName);



            // cw9 or sql
            SqlFilterParameterCollection parameters = p.GetParameters();

            return Find(parameters);
        }

        public TList<SweepSettings> GetSweepAddresses(int methodPk)
        {
            TList<SweepSettings> sList = new TList<SweepSettings>();
            int totalCount;
            // Reads every link for the method in one page, from 0 to Int32.MaxValue, and keeps the
            // link order.
            foreach (MethodSettingsSweepSettings m in m_methodSettingsSweepSettingsService.GetByMethodPK(methodPk, 0, Int32.MaxValue, out totalCount)) 
            {
                sList.Add(GetByPrimKey(m.SweepSettingPK));
            }
            return sList;
        }


        // MemoLib: return IAddressList for a methodPk
        public IAddressList GetSweepAddressList(int methodPk)
        {
            AddressList l = new AddressList();
            
            TList<SweepSettings> apCollection = GetSweepAddresses(methodPk);
            
            foreach (SweepSettings address in apCollection)
            {                
                // Determine if we have an IP range (we have a starting and ending ip).  If not then check for individual IP or DNS name.
                ITalriraAddress entry = null;

                // An end of "-1" counts as no range, the same as an empty end, so such a row falls
                // through to the DNS or single IP branches.
                if (!string.IsNullOrEmpty(address.SwpRanIPEnd) && "-1" != address.SwpRanIPEnd.ToString()) 
                {                
                    entry = new TalriraAddress();
                    entry.IpRange = new TalriraIpRange(address.SwpRanIPStart, address.SwpRanIPEnd);

                    // check for Mask
                    System.Net.IPAddress mask;
                    if(!string.IsNullOrEmpty(address.SwpRanIPMask)  && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask))
                        entry.IpRange.StartIpAddress.Mask = mask;
                }
                else 
                {
                    if (!String.IsNullOrEmpty(address.SwpDnsName)) 
                    {
                        entry = new TalriraAddress(address.SwpDnsName);

                        // check for Mask
                        System.Net.IPAddress mask;
                        if(!string.IsNullOrEmpty(address.SwpRanIPMask)  && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask))
                            entry.DnsAddress.Mask = mask;
                    }
                    else if (!string.IsNullOrEmpty(address.SwpRanIPStart)) 
                    {
                        entry = new TalriraAddress(address.SwpRanIPStart);
                        // check for Mask
                        System.Net.IPAddress mask;
                        if (!string.IsNullOrEmpty(address.SwpRanIPMask) && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask))
                            entry.IpAddress.Mask = mask;
                        else if (-1 != address.IPv6Prefix) 
                        {
                            entry.IpAddress.Prefix = address.IPv6Prefix;
                        }
                    }

                }

                // add comment
                if (!string.IsNullOrEmpty(address.SwpComment) && null != entry) 
                {
                    entry.Comment = address.SwpComment;
                }

                if (null != entry)
                {
                    // The security record is looked up per sweep row, using the method and the
                    // row's primary key. A null result leaves the entry without credentials, and
                    // the entry is still added.
                    MethodSettingsSecurity methodSettingsSec = DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).GetMethodSettingsSecurity(methodPk, address.PrimKey, DBManager.Instance.ConnectionString);
                    if (null != methodSettingsSec) 
                    {
                        entry.MethodSettingsSecurity = methodSettingsSec;
                    }

                    l.Add(entry);
                }
            
            }


            return l;
        }

        public List<BaseLiveAddressInfo> GetSweepV3AddressList(int methodPk)
        {
            try
            {
                TList<SweepSettings> apCollection = GetSweepAddresses(methodPk);
                List<BaseLiveAddressInfo> addrList = new List<BaseLiveAddressInfo>();

                foreach (SweepSettings address in apCollection)
                {
                    // Determine if we have an IP range (we have a starting and ending ip).  If not then check for individual IP or DNS name.
                    List<ITalriraAddress> entryList = new List<ITalriraAddress>();

                    if (!string.IsNullOrEmpty(address.SwpRanIPEnd) && "-1" != address.SwpRanIPEnd.ToString()) 
                    {
                        System.Net.IPAddress mask = null;
                        bool hasMask = false;

                        if (!string.IsNullOrEmpty(address.SwpRanIPMask) && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask)) 
                        {
                            hasMask = true;
                        }
                        // An IPv6 range is kept as one range entry instead of being expanded.
                        if (AddressUtil.IsIPv6Address(address.SwpRanIPStart))
                        {
                            ITalriraAddress rangeEntry = new TalriraAddress();
                            rangeEntry.IpRange = new TalriraIpRange(address.SwpRanIPStart, address.SwpRanIPEnd);
                            if (!string.IsNullOrEmpty(address.SwpComment))
                            {
                                rangeEntry.Comment = address.SwpComment;
                            }
                            entryList.Add(rangeEntry);
                        }
                        else
                        // The mask is parsed once and then copied onto every expanded address.
                        foreach(string rangeAddr in this.ExpandIpRange(address.SwpRanIPStart, address.SwpRanIPEnd))
                        {
                            TalriraAddress entry = new TalriraAddress(rangeAddr);

                            if (hasMask) 
                            {
                                entry.IpAddress.Mask = mask;
                            }

                            // add comment
                            if (!string.IsNullOrEmpty(address.SwpComment)) 
                            {
                                entry.Comment = address.SwpComment;
                            }

                            entryList.Add(entry);
                        }
                        
                    }
                    else 
                    {
                        if (!String.IsNullOrEmpty(address.SwpDnsName)) 
                        {

                            ITalriraAddress entry = new TalriraAddress(address.SwpDnsName);

                            // check for Mask
                            System.Net.IPAddress mask;
                            if (!string.IsNullOrEmpty(address.SwpRanIPMask) && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask))
                                entry.DnsAddress.Mask = mask;


                            // add comment
                            if (!string.IsNullOrEmpty(address.SwpComment)) 
                            {
                                entry.Comment = address.SwpComment;
                            }

                            entryList.Add(entry);
                        }
                        else if (!string.IsNullOrEmpty(address.SwpRanIPStart)) 
                        {
                            ITalriraAddress entry = new TalriraAddress(address.SwpRanIPStart);
                            // check for Mask
                            System.Net.IPAddress mask;
                            if (!string.IsNullOrEmpty(address.SwpRanIPMask) && System.Net.IPAddress.TryParse(address.SwpRanIPMask, out mask))
                                entry.IpAddress.Mask = mask;
                            else if (-1 != address.IPv6Prefix) 
                            {
                                entry.IpAddress.Prefix = address.IPv6Prefix;
                            }

                            // add comment
                            if (!string.IsNullOrEmpty(address.SwpComment)) 
                            {
                                entry.Comment = address.SwpComment;
                            }

                            entryList.Add(entry);
                        }

                    }

                    // add security to all entries
                    foreach(ITalriraAddress entry in entryList)
                    {
                        // Every entry from the same sweep row gets the same security record. An
                        // entry without a security record is skipped.
                        MethodSettingsSecurity methodSettingsSec = DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).GetMethodSettingsSecurity(methodPk, address.PrimKey, DBManager.Instance.ConnectionString);
                        if (null == methodSettingsSec)
                        {
                            continue;
                        }
                       
                        BaseLiveAddressInfo liveAddr = new BaseLiveAddressInfo();
                        var authKey = new SecureString();
                        var privacyKey = new SecureString();
                        // An AccessMethod of 0 takes the stored keys; any other value takes the
                        // stored passwords. Both are decrypted before use.
                        if (methodSettingsSec.AccessMethod.Value == 0) 
                        {
                            authKey = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(methodSettingsSec.AuthKey));
                            privacyKey = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(methodSettingsSec.PrivacyKey));

                        } 
                        else 
                        {
                            authKey = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(methodSettingsSec.AuthPW));
                            privacyKey = MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(Crypt.decryptString(methodSettingsSec.PrivacyPW));
                        }


                        // The AuthMode mapping is 1 to SHA1 and 2 to SHA256. Any other value keeps
                        // MD5.
                        string authentication = "MD5";
                        if (methodSettingsSec.AuthMode.Value == 1) { authentication = "SHA1"; }
                        if (methodSettingsSec.AuthMode.Value == 2) { authentication = "SHA256"; }

                        // The Encryption mapping is 2 to AES128 and 3 to AES256. Any other value
                        // keeps DES.
                        string encryption = "DES";
                        if (methodSettingsSec.Encryption.Value == 2)
                        {
                            encryption = "AES128";
                        }
                        else if (methodSettingsSec.Encryption.Value == 3)
                        {
                            encryption = "AES256";
                        }
                        liveAddr.Address = entry;
                        liveAddr.DiscoveryProtocol = E_DiscoveryProtocol.SNMP_V3;
                        // A null context name becomes an empty string. The boolean argument is
                        // true for any nonzero AccessMethod, which matches the password branch
                        // above.
                        liveAddr.V3Settings = new BaseLiveAddressInfo.SNMNPV3Settings(methodSettingsSec.UserName, MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(authKey), MimeZo.SecurityProvider.SecurityCommon.ConvertToUnsecureString(privacyKey), methodSettingsSec.ContextName == null ? "" : methodSettingsSec.ContextName, Convert.ToBoolean(methodSettingsSec.AccessMethod.Value), authentication, encryption);

                        addrList.Add(liveAddr);
                    }
                    
         
                }


                return addrList;
            }

            catch
            {
                throw;
            }
        }

        public List<MethodSettingsSecurity> GetSweepSettingsSecurity()
        {
            return DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).GetMethodSettingsSecurity(DBManager.Instance.ConnectionString);

        }

        /// <summary>
        /// The range is inclusive at both ends. The addresses are compared as unsigned 32-bit
        /// numbers, so the start must not be greater than the end or the list comes back empty.
        /// </summary>
        private List<String> ExpandIpRange(String startIP, String endIP)
        {
            
            List<String> vals = new List<String>();
            uint end = ipToUint(System.Net.IPAddress.Parse(endIP).GetAddressBytes());
            for (uint i = ipToUint(System.Net.IPAddress.Parse(startIP).GetAddressBytes()); i <= end; i++)
            {
                // reverseBytesArray turns the host-order number back into the byte order that the
                // IPAddress(long) constructor reads.
                System.Net.IPAddress address = new System.Net.IPAddress(reverseBytesArray(i));
                vals.Add(address.ToString());
                if (i == end)
                {
                    break;
                }
            }

            return vals;
        }

        private uint reverseBytesArray(uint ip)
        {
            return (uint)BitConverter.ToInt32(BitConverter.GetBytes(ip).Reverse().ToArray(), 0);
        }

        private uint ipToUint(Byte[] ipBytes)
        {
            ByteConverter bytConv = new ByteConverter();
            uint addr = 0;
            int octet = 24;
            foreach(byte ipByte in ipBytes)
            {
                // While addr is still 0, the byte is placed with the current shift, and the shift
                // then steps down by 8.
                if (addr == 0)
                {
                    addr = (uint)bytConv.ConvertTo(ipByte, typeof(uint)) << octet;
                    octet -= 8;
                }
                else
                {
                    if (octet >= 8)
                    {
                        addr += (uint)bytConv.ConvertTo(ipByte, typeof(uint)) << octet;
                    }
                    else
                    {
                        // The last octet is added without a shift.
                        addr += (uint)bytConv.ConvertTo(ipByte, typeof(uint));
                    }
                    octet -= 8;
                }
            }
            return addr;
        }

        /// <summary>
        /// Sorts each linked row into one of three lists. A DNS name takes priority. Otherwise a
        /// non-empty end means a range, and everything else is a single IP.
        /// </summary>
        public void GetSweepAddresses(int methodPk, out ArrayList individualIps, out ArrayList rangeIps, out ArrayList dnsNameMasks)
        {
            individualIps = new ArrayList();
            rangeIps = new ArrayList();
            dnsNameMasks = new ArrayList();
            int totalCount;
            IList<MethodSettingsSweepSettings> sweepMethodSettingslist = m_methodSettingsSweepSettingsService.GetByMethodPK(methodPk, 0, Int32.MaxValue, out totalCount);
            foreach (MethodSettingsSweepSettings m in sweepMethodSettingslist)
            {
                
                SweepSettings sweep = GetByPrimKey(m.SweepSettingPK);
              

                if (!string.IsNullOrEmpty(sweep.SwpDnsName))
                {
                    dnsNameMasks.Add(new SolvaNex.DnsNameMask(sweep.SwpDnsName, sweep.SwpRanIPMask, sweep.SwpComment));
                }
                else if (!string.IsNullOrEmpty(sweep.SwpRanIPEnd))
                {
                    SolvaNex.IpAddressRange range;
                    // For IPv6 the prefix length is passed as a string in the mask position.
                    if (AddressUtil.IsIPv6Address(sweep.SwpRanIPStart))
                    {
                        range = new SolvaNex.IpAddressRange(sweep.SwpRanIPStart, sweep.SwpRanIPEnd, sweep.IPv6Prefix.ToString(), sweep.SwpComment);
                    }
                    else
                    {
                        range = new SolvaNex.IpAddressRange(sweep.SwpRanIPStart, sweep.SwpRanIPEnd, sweep.SwpRanIPMask, sweep.SwpComment);
                    }
                    rangeIps.Add(range);
                }
                else
                {
                    SolvaNex.IpAddressMask ip;
                    if (AddressUtil.IsIPv6Address(sweep.SwpRanIPStart))
                    {
                        ip = new SolvaNex.IpAddressMask(sweep.SwpRanIPStart, sweep.IPv6Prefix.ToString(), sweep.SwpComment);
                    }
                    else
                    {
                        ip = new SolvaNex.IpAddressMask(sweep.SwpRanIPStart, sweep.SwpRanIPMask, sweep.SwpComment);
                    }
                    individualIps.Add(ip);
                }
            }
        }

        // MemoLib
        public void SetSweepSettings(int methodPk, IAddressList addressList, bool mergeNewData)
        {
            List<MethodSettingsSecurity> securities= new List<MethodSettingsSecurity>();
            List<int> list = new List<int>();

            // When not merging, every existing link for the method is removed first. Sweep rows
            // shared with other methods are kept.
            if (!mergeNewData)
            {
                // remove information from database
                this.DeleteByMethodPk(methodPk);
            }

            // for each addr
            foreach (ITalriraAddress addr in addressList)
            {
                try
                {
                    MethodSettingsSecurity methodSettingsSecurity = null;
                    SweepSettings entity = null;

                    if (null != addr.MethodSettingsSecurity) 
                    {
                        methodSettingsSecurity = addr.MethodSettingsSecurity;
                    }

                    if (ClassFamily.IP == addr.ClassFamily)
                    {
                        // ip               
                        // check if ip already exist into database
                        TList<SweepSettings> itemList = this.GetByIndividualIp(addr.ToString());
                        if (null != itemList && itemList.Count > 0)
                        {
                            entity = itemList[0];
                        }
                        else
                        {
                            entity = new SweepSettings();
                            // A PrimKey of -1 marks the entity as new, which selects Insert below.
                            entity.PrimKey = -1;
                        }

                        entity.SwpRanIPStartInt = addr.IpAddress.GetAddressBytes();
                        entity.SwpRanIPStart = addr.ToString();
                        entity.SwpRanIPEnd = string.Empty;

                        if (null != addr.IpAddress)
                        {
                            // IPv4 stores a mask and IPv6 stores a prefix. Fields that are not set
                            // keep the values already on a reused row.
                            if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && addr.IpAddress.Mask != null)
                            {
                                entity.SwpRanIPMask = addr.IpAddress.Mask.ToString();
                            }
                            else if (addr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            {
                                entity.IPv6Prefix = addr.IpAddress.Prefix;
                            }
                        }
                        entity.SwpComment = addr.IpAddress.Comment;
                    }

                    if (ClassFamily.Range == addr.ClassFamily)
                    {
                        // ip range
                        // check if ip already exist into database
                        TList<SweepSettings> itemList = this.GetMatchingRanges(addr.IpRange);
                        if (null != itemList && itemList.Count > 0)
                        {
                            entity = itemList[0];
                        }
                        else
                        {
                            entity = new SweepSettings();
                            entity.PrimKey = -1;
                        }


                        entity.SwpRanIPStartInt = addr.IpRange.StartIpAddress.GetAddressBytes();
                        entity.SwpRanIPStart = addr.IpRange.StartIpAddress.ToString();
                        entity.SwpRanIPEnd = addr.IpRange.EndIpAddress.ToString();
                        if (addr.IpRange.StartIpAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            if (addr.IpRange.StartIpAddress.Mask != null)
                                entity.SwpRanIPMask = addr.IpRange.StartIpAddress.Mask.ToString();
                        }
                        else
                        {
                            // Any start address that is not IPv4 stores the prefix instead of a
                            // mask.
                            entity.IPv6Prefix = addr.IpRange.StartIpAddress.Prefix;
                        }
                        entity.SwpComment = addr.IpRange.Comment;
                    }

                    if (ClassFamily.DNS == addr.ClassFamily)
                    {
                        // dns
                        // check if dns already exist into database
                        TList<SweepSettings> itemList = this.GetByDnsName(addr.DnsAddress.Name);
                        if (null != itemList && itemList.Count > 0)
                        {
                            entity = itemList[0];
                        }
                        else
                        {
                            entity = new SweepSettings();
                            entity.PrimKey = -1;
                        }

                        entity.SwpDnsName = addr.DnsAddress.Name;
                        if (addr.DnsAddress.Mask != null)
                        {
                            entity.SwpRanIPMask = addr.DnsAddress.Mask.ToString();
                        }
                        entity.IPv6Prefix = addr.DnsAddress.Prefix;
                        entity.SwpComment = addr.DnsAddress.Comment;
                    }

                    if (null != entity)
                    {
                        // Insert or Update also makes sure a method link exists, and that link's
                        // key is used for the security record below.
                        if (-1 != entity.PrimKey)
                        {
                            // update 
                            this.Update(methodPk, entity);
                        }
                        else
                        {
                            // save 
                            this.Insert(methodPk, entity);
                        }

                        // add security                        
                        if ((null != methodSettingsSecurity) && (null != entity.MethodSettingsSweepSettingsCollection) && (entity.MethodSettingsSweepSettingsCollection.Count != 0) && (entity.MethodSettingsSweepSettingsCollection[0].PrimKey != -1))
                        {
                            methodSettingsSecurity.MSID = entity.MethodSettingsSweepSettingsCollection[0].PrimKey;
                        }
                        if (null != methodSettingsSecurity)
                        {
                            DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).AddToDBSecurity(methodSettingsSecurity, Obrefen.CWW.Data.DataContext.DBManager.Instance.ConnectionString);

                        }
                    }


                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown. This stops processing of the remaining
                    // addresses, and the addresses already saved stay in the database.
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    throw ex;
                }
            }

        }


        ///<summary>
        ///<para>AddToDBSecurity</para>
        ///</summary>
        ///<returns>
        ///<para>void</para>
        ///</returns>
        public void AddToDBSecurity(IAddressList addressList, IList<MethodSettingsSecurity> securities)
        {
            DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).AddToDBSecurity(addressList, securities, Obrefen.CWW.Data.DataContext.DBManager.Instance.ConnectionString);  
        }

        public void AddToDBSecurity(IList<MethodSettingsSecurity> securities, IList<int> list, IAddressList addressList)
        {
            DiscoveryMethodFactory.GetInstance(this.IsSQLSupport(DBManager.Instance.ConnectionString.ToString())).AddToDBSecurity(addressList, securities, Obrefen.CWW.Data.DataContext.DBManager.Instance.ConnectionString);  
             
        }

        /// <summary>
        /// A sweep row is deleted only when this method is its sole link. Afterwards all of the
        /// method's link rows are deleted.
        /// </summary>
        public void DeleteByMethodPk(int methodPk)
        {
            MethodSettingsSweepSettingsService methodSettingsSweepSettingsService = new MethodSettingsSweepSettingsService();
            int totalCount;
            TList<MethodSettingsSweepSettings> tileList = methodSettingsSweepSettingsService.GetByMethodPK(methodPk, 0, Int32.MaxValue, out totalCount);
            foreach (MethodSettingsSweepSettings item in tileList) 
            {
                TList<MethodSettingsSweepSettings> tileList2 = methodSettingsSweepSettingsService.GetBySweepSettingPK(item.SweepSettingPK);
                // A row linked to more than one method survives, so other methods keep their
                // addresses.
                if ((null == tileList2) || (tileList2.Count == 1))
                {
                    if (methodPk == tileList2[0].MethodPK)
                    {
                        this.Delete(item.SweepSettingPK);
                    }
                }
                
            }
            // The links are deleted after the sweep rows are checked, because the check reads
            // these same links.
            methodSettingsSweepSettingsService.Delete(tileList);            
        }

        // Adapter
        public void SetSweepSettings(int methodPk, ArrayList individualIPs, ArrayList rangeIPs, ArrayList dnsNameMasks, bool mergeNewData)
        {
            IAddressList addressList = new AddressList();
            System.Net.IPAddress mask;
            for (int i = 0; i < individualIPs.Count; i++)
            {
                if (individualIPs[i] is SolvaNex.IpAddressMask)
                {

                    TalriraAddress addrEntry = new TalriraAddress(((SolvaNex.IpAddressMask)individualIPs[i]).ipAddress, ((SolvaNex.IpAddressMask)individualIPs[i]).mask);  

                    addrEntry.IpAddress.Comment = ((SolvaNex.IpAddressMask)individualIPs[i]).ipcomment;

                    if (null != ((SolvaNex.IpAddressMask)individualIPs[i]).methodSettingsSecurity)
                    {
                        addrEntry.MethodSettingsSecurity = ((SolvaNex.IpAddressMask)individualIPs[i]).methodSettingsSecurity;
                    }

                    addressList.Add(addrEntry);
                }
            }

            for (int i = 0; i < rangeIPs.Count; i++)
            {
                if (rangeIPs[i] is SolvaNex.IpAddressRange)
                {
                    TalriraAddress addrEntry = new TalriraAddress(((SolvaNex.IpAddressRange)rangeIPs[i]).startIPAddress, ((SolvaNex.IpAddressRange)rangeIPs[i]).endIPAddress, ((SolvaNex.IpAddressRange)rangeIPs[i]).mask, ((SolvaNex.IpAddressRange)rangeIPs[i]).rangeComment);

                    if (null != ((SolvaNex.IpAddressRange)rangeIPs[i]).methodSettingsSecurity)
                    {
                        addrEntry.MethodSettingsSecurity = ((SolvaNex.IpAddressRange)rangeIPs[i]).methodSettingsSecurity;
                    }

                    addressList.Add(addrEntry);

                }
            }
            for (int i = 0; i < dnsNameMasks.Count; i++)
            {
                TalriraAddress addrEntry = new TalriraAddress();
                addrEntry.DnsAddress = new TalriraDnsAddress(((SolvaNex.DnsNameMask)dnsNameMasks[i]).DnsName);
                // A DNS mask that cannot be parsed leaves the entry without a mask.
                if (System.Net.IPAddress.TryParse( ((SolvaNex.DnsNameMask)dnsNameMasks[i]).Mask, out mask))
                {
                    addrEntry.DnsAddress.Mask = mask;

                }
                addrEntry.DnsAddress.Comment = ((SolvaNex.DnsNameMask)dnsNameMasks[i]).DnsComment;

                if (null != ((SolvaNex.DnsNameMask)dnsNameMasks[i]).methodSettingsSecurity)
                {
                    addrEntry.MethodSettingsSecurity = ((SolvaNex.DnsNameMask)dnsNameMasks[i]).methodSettingsSecurity;
                }
                
                addressList.Add(addrEntry);

            }

            // Individual IPs are saved first, then ranges, then DNS names, in list order.
            SetSweepSettings(methodPk, addressList, mergeNewData);
        }

		#region Workpace generated code
        public bool Insert(int methodPk, SweepSettings entity)
		{
			// The method link is written only after the row itself was stored, because the link
			// needs the row's PrimKey.
			if(!base.Insert(entity))
				return false;
			return UpdateManyToManyMethodSettingsSweepSettings(methodPk, entity);
		}
		
        public bool Update(int methodPk, SweepSettings entity)
		{
			if(!base.Update(entity))
				return false;
			return UpdateManyToManyMethodSettingsSweepSettings(methodPk, entity);
		}

        /// <summary>
        /// Reuses an existing link between this method and the row if there is one. Otherwise it
        /// saves a new link. Either way the link is put on the entity's collection, which
        /// SetSweepSettings reads for MSID.
        /// </summary>
        public bool UpdateManyToManyMethodSettingsSweepSettings(int methodPk, SweepSettings entity)
        {
            TList<MethodSettingsSweepSettings> reference = m_methodSettingsSweepSettingsService.GetByMethodPK(methodPk);
            if ((null != reference) && (reference.Count > 0))
            {
                foreach (MethodSettingsSweepSettings item in reference)
                {
                    if (item.SweepSettingPK == entity.PrimKey)
                    {
                        entity.MethodSettingsSweepSettingsCollection.Add(item);
                        return true;
                    }
                }
            }
            
            MethodSettingsSweepSettings msss = new MethodSettingsSweepSettings();
            msss.MethodPK = methodPk;
            msss.SweepSettingPK = entity.PrimKey;

            // A null result from Save means no link was stored, and the method then returns false.
            MethodSettingsSweepSettings rt = m_methodSettingsSweepSettingsService.Save(msss);
            if (null != rt)
            {
                entity.MethodSettingsSweepSettingsCollection.Add(rt);
            }
            if (null != rt)
            {
                return true;
            }
            return false;
        }
		#endregion
	}
}
