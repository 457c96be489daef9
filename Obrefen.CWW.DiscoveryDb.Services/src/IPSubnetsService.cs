#region Using Directives
using Obrefen.CWW.DiscoveryDb.Entities;
#region using for CLSCompliant
using System;
#endregion
#region using for ArrayList
using System.Collections;
#endregion
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
    #region CLSCompliant Attribute
    [CLSCompliant(true)]
    #endregion
    public class IPSubnetsService : IPSubnetsServiceBase
    {
        #region Constructors
        public IPSubnetsService()
        {
        }
        #endregion

        #region GetAllArrayList
        //
        // To support keeping the scanner C.exe happy, we need to be able to return an
        // older style ArrayList from a TList so No Advanced Services parameters and so
        // we don't need to modify the scanner since this is very old code.
        //
        public System.Collections.ArrayList GetAllArrayList()
        {
            // The returned list keeps the order GetAll gives and is never null.
            TList<IPSubnets> subnetsTList = GetAll();
            System.Collections.ArrayList subnetsArrayList = new ArrayList();

            foreach (IPSubnets subnetsObj in subnetsTList)
            {
                subnetsArrayList.Add(new Obrefen.CWW.SolvaNex.IpSubnet(subnetsObj.Address, subnetsObj.Mask, subnetsObj.Hopcount));
            }

            return subnetsArrayList;
        }
        #endregion GetAllArrayList

        #region ClearIpSubnetsTable
        /// <summary>
        /// Deletes every row returned by GetAll in a single call.
        /// </summary>
        public void ClearIpSubnetsTable()
        {
            // Using the base class is much faster - Do Not Use Advanced Services
            Delete(GetAll());
        }
        #endregion ClearIpSubnetsTable

        #region FindByAddress
        /// <summary>
        /// Returns the first row whose address string matches exactly, or null when there is none.
        /// </summary>
        public IPSubnets FindByAddress(string address)
        {
            DiscoveryDb.Data.Bases.IPSubnetsParameterBuilder param = new DiscoveryDb.Data.Bases.IPSubnetsParameterBuilder();
            param.AppendEquals(IPSubnetsColumn.Address, address);
            DiscoveryDb.Data.SqlFilterParameterCollection parameter = param.GetParameters();
            TList<IPSubnets> subnetsTList = base.Find(parameter);
            if (subnetsTList != null && subnetsTList.Count > 0)
            {
                return subnetsTList[0];
            }
            return null;
        }
        #endregion FindByAddress

        #region SetIPSubnets
        /// <summary>
        /// Upserts each entry, keyed by its dotted address string. An entry whose address
        /// ConvertStringIP2DW rejects is skipped without any error. Every element must be an
        /// IpSubnet, or the cast throws InvalidCastException.
        /// </summary>
        public void SetIPSubnets(System.Collections.ArrayList subnets)
        {          
            uint ipAddrDW;
            for (int i = 0; i < subnets.Count; i++)
            {
                Obrefen.CWW.SolvaNex.IpSubnet subnet = (Obrefen.CWW.SolvaNex.IpSubnet)subnets[i];
                if (Obrefen.CWW.TalriraDiscoveryConst.NetTools.ConvertStringIP2DW(subnet.subNetIP, out ipAddrDW))  // needed for compare using integer
                {
                    // If the table holds duplicate addresses, only the first match is updated.
                    IPSubnets ipSubnet = this.FindByAddress(subnet.subNetIP);
                    if (ipSubnet == null)
                    {
                        ipSubnet = new IPSubnets();
                    }
                    // AddressInt holds the integer form of the address so rows can be compared as
                    // numbers. It is set only from a successful conversion.
                    ipSubnet.AddressInt = ipAddrDW;
                    ipSubnet.Address = subnet.subNetIP;
                    ipSubnet.Mask = subnet.subNetMask;
                    ipSubnet.Hopcount = subnet.subNetHopCnt;
                    base.Save(ipSubnet);
                }
            }
        }
        #endregion SetIPSubnets

        #region GetIPNetScanCnts
        /// <summary>
        /// Counts the rows by loading the whole table through GetAll, so the cost grows with the
        /// table size. A null result gives 0.
        /// </summary>
        public int GetIPNetScanCnts()
        {
            TList<Entities.IPSubnets> subnetsTList = base.GetAll();
            if (subnetsTList != null)
            {
                return subnetsTList.Count;
            }

            return 0;
        }
        #endregion GetIPNetScanCnts

        #region GetIPSubnets
        /// <summary>
        /// Appends to the caller's list and never clears it first. The list is created lazily, so a
        /// null list stays null when the table is empty.
        /// </summary>
        public void GetIPSubnets(ref System.Collections.ArrayList subnets)
        {
            TList<Entities.IPSubnets> subnetsTList = base.GetAll();
            foreach (Entities.IPSubnets ipSubnet in subnetsTList)
            {
                Obrefen.CWW.SolvaNex.IpSubnet subnet = new Obrefen.CWW.SolvaNex.IpSubnet();
                subnet.subNetIP = ipSubnet.Address;
                subnet.subNetMask = ipSubnet.Mask;
                subnet.subNetHopCnt = ipSubnet.Hopcount;
                if (subnets == null)
                {
                    subnets = new System.Collections.ArrayList();
                }
                subnets.Add(subnet);
            }
        }
        #endregion GetIPSubnets
    }
}
