using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region Base CommunityStrings Object
	/// <summary>
	///		This is a data entity object class for storing the business entities.
	///		It is used by data repository classes to abstract data from underlying
	///		data store.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class CommunityStrings : CommunityStringsBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="CommunityStrings"/> instance.
		/// </summary>
		public CommunityStrings()
		{
		}
		#endregion
	} // End of Class
	#endregion
}
