using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	///  The TableDataGateway for the printerGroup database table.
	/// </summary>
	internal class printerGroup : BaseDB, IprinterGroup
	{
		public printerGroup(string Dsn)
            : base(Dsn)
		{
		}
		/// <summary>
		/// Returns false at the first ID not in the group; an empty list returns true. Each entry
		/// must be a valid integer string, or Convert.ToInt32 throws; a null entry becomes 0.
		/// </summary>
		public bool AllPrintersAreStaticGroupMembers(int iGroupID, string [] strSplitPrinterIDList)
		{
			for(int ict = 0; ict < strSplitPrinterIDList.Length; ict++)
			{
				if(!printerExistsInGroup(iGroupID, Convert.ToInt32(strSplitPrinterIDList[ict])))
				{
					return false;
				}
			}
			return true;
		}
		public bool printerExistsInGroup(int iGroupID, int iPrinterID)
		{
			string strSQL = "select pg_printerID from [printerGroup] where ( [printerGroup].[pg_groupID] = ";
			strSQL += iGroupID.ToString()	+ " ) and ( [printerGroup].[pg_printerID] = "	;
			strSQL +=	iPrinterID.ToString()	+ " )";
			// ExecuteScalar returns null when no row matches, so any returned value means the
			// printer is in the group.
			return XDADbHelper.ExecuteScalar(	Dsn,
				CommandType.Text,
				strSQL	) != null;
		}
    		public void AssignDomainGroup(Guid DomainGroupID, int PrinterGroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public void UnassignDomainGroup(int PrinterGroupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
		public System.Collections.ArrayList GetAssignedDomainGroupIDs(int groupID)
		{
			throw new Exception("The method or operation is not implemented.");
		}
    }
}
