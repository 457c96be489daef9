using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	/// <summary>
	///	The service object for the BroadcastSettings type.
	/// </summary>
	[CLSCompliant(true)]
	public class	BroadcastSettingsService : BroadcastSettingsServiceBase
	{	
		/// <summary>
		/// Initializes a new instance of the BroadcastSettingsService class.
		/// </summary>
		public BroadcastSettingsService() : base ()
		{
		}

		/// <summary>
		/// Sets the broadcast addresses by method pk
		/// </summary>
		/// <param name="methodPk">The method pk.</param>
		/// <param name="broadcastIPs">The broadcast I ps.</param>
        [Obsolete("Please use SetBroadcastAddresses(int methodPk, IAddressList addressList)")]
		public void SetBroadcastAddresses(int methodPk, ArrayList broadcastIPs)
		{
			// The old list is converted first, so the delete-and-replace rules of the newer
			// overload apply unchanged.
			SetBroadcastAddresses(methodPk, ConvertArrayListBroadcastAddressesToIAddressList(broadcastIPs));
		}

		/// <summary>
		/// Sets the broadcast addresses by method pk
		/// </summary>
		/// <param name="methodPk">The method pk.</param>
		/// <param name="addressList">The list of broadcast addresses</param>
		public void SetBroadcastAddresses(int methodPk, Obrefen.Net.Address.IAddressList addressList)
		{
			//Fetch all data with the same methodPk
			TList<Entities.BroadcastSettings> broatcastBroadcastSettingsList = this.GetByMethodPK(methodPk);
			//Delete all data with the same methodPk.
			Delete(broatcastBroadcastSettingsList);
			// The fetched entities have just been deleted, so the list is emptied and reused only
			// as the container for the new rows; leaving them in would save them again.
			broatcastBroadcastSettingsList.Clear();

			long	nlIP;
			
			//Insert them one by one
			foreach (Obrefen.Net.Address.ITalriraAddress xrxAddress in addressList)
			{
				// Entries without an IP address are skipped, so an empty or all-null list leaves
				// no rows stored for this method.
				if (xrxAddress.IpAddress != null)
				{
					Entities.BroadcastSettings broatcastBroadcastEntity = new Entities.BroadcastSettings();
					//Assign values
					broatcastBroadcastEntity.MethodPK = methodPk;
					broatcastBroadcastEntity.BCSubnet = xrxAddress.ToString();
					// The numeric form is built from the address alone, without the mask or
					// comment that BCSubnet may carry; the out value is stored whether or not the
					// conversion succeeds.
					TalriraDiscoveryConst.NetTools.ConvertStringIp2Dword(xrxAddress.IpAddress.ToString(),out nlIP);
					broatcastBroadcastEntity.BCSubnetInt = nlIP;
					if (xrxAddress.Comment != null)
					{
						broatcastBroadcastEntity.BCComment = xrxAddress.Comment;
					}
					else
					{
						// An empty comment is stored instead of null, so reads always get a
						// non-null comment for rows saved here.
						broatcastBroadcastEntity.BCComment = String.Empty;
					}

					// With no mask, BCSubnetMask stays at the entity's default rather than being
					// set to an empty string.
					if (xrxAddress.IpAddress.Mask != null)
					{
						broatcastBroadcastEntity.BCSubnetMask = xrxAddress.IpAddress.Mask.ToString();
					}

					//Add to the Entity List
					broatcastBroadcastSettingsList.Add(broatcastBroadcastEntity);
				}
			}
			//Save again
			Save(broatcastBroadcastSettingsList);
		}
		
		/// <summary>
		/// Gets the broadcast addresses by method pk
		/// </summary>
		/// <param name="methodPk">The method pk.</param>
		/// <param name="broadcastIPs">The broadcast I ps.</param>
        [Obsolete("Please use GetByMethodPK(int methodPk, out IAddressList broadcastIPs)")]
		public void GetByMethodPK(int methodPk, out ArrayList broadcastIPs) 
		{
			Obrefen.Net.Address.IAddressList addressList;
			GetByMethodPK(methodPk, out addressList);
			// Reads through the newer overload, then copies the result into the old SubnetAddress
			// form.
			broadcastIPs = ConvertIAddressListToArrayListBroadcastAddresses(addressList);
		}

		/// <summary>
		/// Gets the broadcast addresses by method pk
		/// </summary>
		/// <param name="methodPk">The method pk.</param>
		/// <param name="broadcastIPs">The list of broadcast addresses</param>
		public void GetByMethodPK(int methodPk, out Obrefen.Net.Address.IAddressList broadcastIPs) 
		{
			broadcastIPs = new Obrefen.Net.Address.AddressList();
			TList<Entities.BroadcastSettings> broatcastBroadcatsettingsList = this.GetByMethodPK(methodPk);

			if (broadcastIPs != null)
			{
				for (int index=0; index < broatcastBroadcatsettingsList.Count; index++)
				{
					// Rebuilds each address from the stored subnet string and mask; rows come back
					// in the order the fetch returns them.
					Obrefen.Net.Address.ITalriraAddress xrxAddress = new Obrefen.Net.Address.TalriraAddress(broatcastBroadcatsettingsList[index].BCSubnet,
						broatcastBroadcatsettingsList[index].BCSubnetMask);
					if (broatcastBroadcatsettingsList[index].BCComment != null)
					{
						xrxAddress.Comment = broatcastBroadcatsettingsList[index].BCComment;
					}

					if (xrxAddress != null)
					{
						broadcastIPs.Add(xrxAddress);
					}
				}
			}
		}

		private Obrefen.Net.Address.IAddressList ConvertArrayListBroadcastAddressesToIAddressList(
			ArrayList broadcastIPs)
		{
			Obrefen.Net.Address.IAddressList addressList = 
				new Obrefen.Net.Address.AddressList();

			for (int index=0; index < broadcastIPs.Count; index++)
			{
				// Every element must be a SubnetAddress; any other type throws an
				// InvalidCastException during the cast.
				CWW.TalriraDiscoveryConst.SubnetAddress subnetAddress = 
					(CWW.TalriraDiscoveryConst.SubnetAddress)broadcastIPs[index];
				Obrefen.Net.Address.ITalriraAddress xrxAddress = 
					new Obrefen.Net.Address.TalriraAddress(subnetAddress.subNetIP, 
					subnetAddress.subNetMask);
				if(subnetAddress.comment != null)
				{
					xrxAddress.Comment = subnetAddress.comment;
				}
				addressList.Add(xrxAddress);
			}
			return addressList;
		}

		private ArrayList ConvertIAddressListToArrayListBroadcastAddresses(Obrefen.Net.Address.IAddressList addressList)
		{
			ArrayList broadcastIPs = new ArrayList();
			foreach(Obrefen.Net.Address.ITalriraAddress xrxAddress in addressList)
			{
				// Assumes every address has an IpAddress with a Mask; an entry lacking either
				// throws here.
				CWW.TalriraDiscoveryConst.SubnetAddress subnetAddress =
					new CWW.TalriraDiscoveryConst.SubnetAddress(xrxAddress.IpAddress.ToString(),
					xrxAddress.IpAddress.Mask.ToString(), xrxAddress.Comment);
				broadcastIPs.Add(subnetAddress);
			}
			return broadcastIPs;
		}
	}
}
