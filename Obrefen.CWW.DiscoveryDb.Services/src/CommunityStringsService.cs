using System;
using System.Data.SqlClient;
using System.Collections;

using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.Net.Address;

#pragma warning disable 1591

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is the 'Service' class for the CommunityStrings data type.
	///</summary>
	[CLSCompliant(true)]
	public class CommunityStringsService : CommunityStringsServiceBase
	{
	    private DiscoveryDataService m_discoveryDataService;


		///  
		/// Constructor
		/// 		
		public CommunityStringsService()
		{
		}

        public TList<CommunityStrings> GetByCommStringType(E_CommunityName type)
        {
            CommunityStringsParameterBuilder filter = new CommunityStringsParameterBuilder();
            filter.AppendEquals(CommunityStringsColumn.CommStringType, ((int)type).ToString());
            SqlFilterParameterCollection npams = filter.GetParameters();

            TList<CommunityStrings> csList = Find(npams);

            //If we are looking for the 'set community name' then we have to make sure
            //'private' is the first element in the TList<CommunityStrings>.  Remove what ever element
            //is 'private' and place it first in the array.
            try
            {
                if (type == E_CommunityName.SetCommunityName &&
                    csList != null)
                {
                    // "private" is matched as an exact value of CommString. If it is not stored,
                    // the list keeps the order Find returned.
                    CommunityStrings sCs = csList.Find(CommunityStringsColumn.CommString, "private");
                    if (sCs != null)
                    {
                        // The entry is removed before being reinserted at index 0, so it appears
                        // only once in the list.
                        csList.Remove(sCs);
                        csList.Insert(0, sCs);
                    }
                }
                return csList;
            }
            catch (ArgumentException)
            {
                return csList;
            }
        }

        #region Community Name

        public void GetCommunityNames(E_CommunityName commType, ref ArrayList commList)
        {
            TList<CommunityStrings> commStrList = GetByCommStringType(commType);
            if (commStrList != null)
            {
                foreach (CommunityStrings commStr in commStrList)
                {
                    // Duplicates are skipped, and entries the caller already put in commList stay
                    // ahead of the stored ones, so the "private" ordering only holds within what
                    // gets appended.
                    if (!commList.Contains(commStr.CommString))
                    {
                        commList.Add(commStr.CommString);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the saved strings of the specified community type with the given collection.
        /// </summary>
        public void SetCommunityNames(E_CommunityName commType, ref ArrayList commList)
        {
            TList<CommunityStrings> commStrList = GetByCommStringType(commType);
            // Every saved string of this type is deleted before the new ones are inserted, so an
            // empty commList leaves no strings of this type stored.
            Delete(commStrList);

            commStrList = new TList<CommunityStrings>();
            int typeInt = (int)commType;
            // The new rows follow commList order, and each element is converted with
            // Convert.ToString, so a null element becomes an empty string.
            for (int i = 0; i != commList.Count; i++)
            {
                CommunityStrings commStr = new CommunityStrings();
                commStr.CommString = Convert.ToString(commList[i]);
                commStr.CommStringType = typeInt;
                commStrList.Add(commStr);
            }
            Insert(commStrList);
        }
        #endregion

        /// <summary>
        /// Sets the community string of the specified type on the device with the given address
        /// and saves the device.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="commType"></param>
        /// <param name="commName"></param>
        public void SetCommName(string address, E_CommunityName commType, string commName)
        {
            ITalriraAddress talriraAddress = new TalriraAddress(address);
            // The data service is created on first use and then reused by later calls on this
            // instance.
            if (m_discoveryDataService == null)
            {
                m_discoveryDataService = new DiscoveryDataService();
            }

            DiscoveryData device = m_discoveryDataService.GetByTalriraAddress(talriraAddress);
            // If no device has this address, nothing is saved and no error is raised.
            if (device != null)
            {
                // A commType not listed here changes no field, but the device is still passed to
                // Update.
                switch (commType)
                {
                    case E_CommunityName.GetCommunityName:
                        device.GetCommunityString = commName;
                        break;
                    case E_CommunityName.SetCommunityName:
                        device.SetCommunityString = commName;
                        break;
                    case E_CommunityName.Trap:
                        device.TrapCommunityString = commName;
                        break;
                }
                m_discoveryDataService.Update(device);
            }							
        }

    }//end class

} // end namespace
