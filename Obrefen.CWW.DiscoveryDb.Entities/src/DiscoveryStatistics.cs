using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// Represents a single object of the <see cref="DiscoveryStatistics"/> entity or database table.
	///</summary>
	/// <remarks>
	/// Entity class for DiscoveryStatistics
	/// </remarks>
	#region DiscoveryStatistics Class
	[Serializable]
	[CLSCompliant(true)]
	public class DiscoveryStatistics : DiscoveryStatisticsBase
	{
		#region Constructors
		///<summary>
		/// Creates a new <see cref="DiscoveryStatistics"/> instance.
		///</summary>		
		public DiscoveryStatistics()
			: base()
		{
		}		
		#endregion Constructors

	} // End Class
	#endregion
}
