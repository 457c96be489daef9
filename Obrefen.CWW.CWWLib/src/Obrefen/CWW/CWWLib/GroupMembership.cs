/*
 * Caches group membership both ways, from a group to its printer IDs and from a printer to its
 * group IDs, filling both from GroupDB. PrintersInGroup loads one group the first time it is asked
 * for. GroupsForPrinter first loads every group in one pass and sets a flag. Clear empties both
 * tables and resets that flag, so the next lookup reloads. Both lookups hand back the cached
 * ArrayList itself, so a caller that changes it changes the cache.
 */
using System;
using System.Collections;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Used to determine if a printer is in a group
	/// </summary>
	public class GroupMembership :Base
	{
		Hashtable htByGroupIDPrinterIDs = new Hashtable();
		Hashtable htByPrinterIDGroupIDs = new Hashtable();
		/// <summary>
		/// Set only after a full pass over every group; loading a single group never sets it.
		/// </summary>
		bool allGroupsCalculated = false;


    [Obsolete("Don't use GroupMembership(); use GroupMembership( GlobalSettings GS ) instead")]
		public GroupMembership()
		{
		}

    public GroupMembership(IGlobalSettings GS) : base(GS)
		{
		}
    
    public bool AllGroupsCalculated
    {
      get { return allGroupsCalculated; }
    }

    public void Clear()
    {
      htByGroupIDPrinterIDs.Clear();
      htByPrinterIDGroupIDs.Clear();
      allGroupsCalculated = false;
    }

		public ArrayList PrintersInGroup( int groupID )
		{
      if ( !htByGroupIDPrinterIDs.Contains( groupID ) )
      {
        //member of group not in collection yet - calculate now
  			determineGroupMembers(groupID);
      } //if...

      return (ArrayList) htByGroupIDPrinterIDs[ groupID ];
		}
		
		
		public ArrayList GroupsForPrinter(int printerID)
		{
			if (!allGroupsCalculated) determineAllGroupMemberships();
			// A printer that is in no group gets a new empty list, which is not stored.
			if (!htByPrinterIDGroupIDs.Contains(printerID)) return new ArrayList();
			return (ArrayList) htByPrinterIDGroupIDs[printerID];
		}

		private void determineAllGroupMemberships()
		{
			// Clear runs first so the full pass does not add group IDs a second time to printer
			// lists built by earlier single-group loads.
			Clear();
			GroupDB db = new GroupDB(Dsn);
			int groupID = 0;
			using (IDataReader reader = db.getAllGroups())
			{
				while (reader.Read())
				{
					groupID = getDBInt32(reader, "g_groupID");
					// Outside CWWPro, the services groups that Common identifies are left out of
					// both tables.
					if (!CWWPro && Common.IsAObrefenServicesGroup(groupID)) 
					{
						// skip Obrefen Services virtual groups whendetereminig group member's for local site
					}
					else determineGroupMembers(groupID);
				}
			}
			db = null;
			allGroupsCalculated = true;
		}

		private void determineGroupMembers(int groupID)
		{
			GroupDB db = new GroupDB(Dsn);
			ArrayList printerIDs = new ArrayList();
			int printerID = 0;
			using (IDataReader reader = db.getPrintersByGroupID(groupID))
			{
				while (reader.Read())
				{
					printerID = reader.GetInt32(0);
					printerIDs.Add(printerID);
					ArrayList groupIDs = null;
					if (!htByPrinterIDGroupIDs.Contains(printerID))
					{
						//need new group
						groupIDs = new ArrayList();
						groupIDs.Add(groupID);
						htByPrinterIDGroupIDs.Add(printerID, groupIDs);
					}
					else
					{
						groupIDs = (ArrayList) htByPrinterIDGroupIDs[printerID];
						groupIDs.Add(groupID);
					}
				} //while
			} //using
      
      //now that we've added all printers to the array - add the array to the group-printers collection
      if ( !htByGroupIDPrinterIDs.Contains( groupID ) )
      {
        // A group with no rows is still stored with an empty list, so later PrintersInGroup calls
        // do not query it again.
        htByGroupIDPrinterIDs.Add( groupID, printerIDs );
      } //if...

			db = null;
		} //determineGroupMembers()
	} //class
} //namespace
