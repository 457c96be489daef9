#pragma warning disable 1591

namespace Obrefen.CWW.DiscoveryDb.Services
{
	using System;
	using System.Collections.Generic;
	using Obrefen.CWW.DiscoveryDb.Entities;
	using Obrefen.CWW.DiscoveryDb.Data;

	/// <summary>
	/// Represents the Service class for the <see cref="TrapSubscribers"/> entity.
	/// </summary>
	[System.CLSCompliant(true)]
	public class TrapSubscribersService : TrapSubscribersServiceBase
	{
		public TrapSubscribersService()
		{
           
        }

        /// <summary>
        /// Matches stored and incoming recipients by Address. Afterwards entityCollection holds
        /// only the new recipients, because each matched incoming entry is removed from it.
        /// </summary>
        public void Synchronize(TList<TrapSubscribers> entityCollection, int DiscoveryDataID)
        {
            TList<TrapSubscribers> subscribersList = GetByDiscoveryDataID(DiscoveryDataID);
            TList<TrapSubscribers> dbUpdateSubscribers = new TList<TrapSubscribers>();
            
            //update/remove existing entities
            subscribersList.ForEach(dbSubscriber => 
            {
                TrapSubscribers e = entityCollection.Find(TrapSubscribersColumn.Address, dbSubscriber.Address);
                if(e!=null)
                {
                    dbSubscriber.Community = e.Community;
                    dbSubscriber.PortNumber = e.PortNumber;
                    dbSubscriber.ProtocolTypeEnumID = e.ProtocolTypeEnumID;
                    dbSubscriber.TypeFlag = e.TypeFlag;
                    dbUpdateSubscribers.Add(dbSubscriber);
                    // Removing the match keeps it out of the insert below. A repeated address in
                    // the input leaves its second copy behind, which is then inserted.
                    entityCollection.Remove(e);
                }
                else
                    this.Delete(dbSubscriber);
            });
            // Updates are batched and sent once, after the loop, while deletes happen one at a
            // time inside it.
            this.Update(dbUpdateSubscribers);

            //Insert new subscribers
            entityCollection.ForEach(subscriber => subscriber.DiscoveryDataID = DiscoveryDataID);
            this.Insert(entityCollection);

        }
    } // end class
} // end namespace
#pragma warning restore 1591
