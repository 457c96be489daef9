namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region DeviceTypesComparer Class

	/// <summary>
	///		Provides functionality to compare DeviceTypes objects.
	/// </summary>
	public class DeviceTypesComparer : System.Collections.Generic.IComparer<Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes>
	{
		#region Declarations
 		DeviceTypesColumn whichComparison;
		#endregion
		
		#region Constructors
		/// <summary>
		///		This constructor used to create DeviceTypes comparer
		///    object depending upon the comparison type.
		/// </summary>
		public DeviceTypesComparer()
		{
			whichComparison = (DeviceTypesColumn)System.Enum.GetValues(typeof(DeviceTypesColumn)).GetValue(0);
		}
	
		/// <summary>
		///		This constructor used to create DeviceTypes comparer object
		///    depending upon the comparison type and given Column.
		/// </summary>
		/// <param name="column">
		///		This parmeter specifies the Column to perform comparison.
		/// </param>
		public DeviceTypesComparer(DeviceTypesColumn column)
		{
			// The parameterless constructor sets the column to the enum's first defined column.
			whichComparison = column;
		}
		#endregion

		#region Compare Method
		/// <summary>
		///		Perform comparison of two DeviceTypes objects depending upon
		///    the setting given in constructor.
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>true if both objects compare as equal; otherwise false.</returns>
		public bool CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes a, Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes b)
		{
			// Equal means only the selected column matches.
			return Compare(a, b) == 0;
		}
	
		///<summary>
		/// Returns the hash code of the given DeviceTypes instance.
		///</summary>
		///<param name="entity"></param>
		///<returns></returns>
		public int CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes entity)
		{
			// Returns the entity's hash code; the selected column plays no part.
			return entity.GetHashCode();
		}

		/// <summary>
		///		Perform comparison of two DeviceTypes objects depending upon
		///    the setting given in constructor.
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>One object either greater, equal or smaller than other.</returns>
		public int Compare(Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes a, Obrefen.CWW.DiscoveryDb.Entities.DeviceTypes b)
		{
			// The comparer is built per call, so a changed WhichComparison applies at once.
			EntityPropertyComparer comparer =
				new EntityPropertyComparer(whichComparison.ToString());

			return comparer.Compare(a, b);
		}
		#endregion

		#region Properties
		/// <summary>
		///		Sets the Compate Column
		/// </summary>
		/// <value>The Compare Column.</value>
		public DeviceTypesColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion

	} // End of Class
	
	#endregion

}			
