namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region MethodSettingsComparer Class

	/// <summary>
	///		Provides functionality to compare MethodSettings objects.
	/// </summary>
	public class MethodSettingsComparer : System.Collections.Generic.IComparer<Obrefen.CWW.DiscoveryDb.Entities.MethodSettings>
	{
		#region Declarations
 		MethodSettingsColumn whichComparison;
		#endregion
		
		#region Constructors
		/// <summary>
		///		This constructor used to create MethodSettings comparer
		///    object depending upon the comparison type.
		/// </summary>
		public MethodSettingsComparer()
		{
			whichComparison = (MethodSettingsColumn)System.Enum.GetValues(typeof(MethodSettingsColumn)).GetValue(0);
		}
	
		/// <summary>
		///		This constructor used to create MethodSettings comparer object
		///    depending upon the comparison type and given Column.
		/// </summary>
		/// <param name="column">
		///		This parmeter specifies the Column to perform comparison.
		/// </param>
		public MethodSettingsComparer(MethodSettingsColumn column)
		{
			// With the parameterless constructor the column is the first enum value until
			// WhichComparison is set.
			whichComparison = column;
		}
		#endregion

		#region Compare Method
		/// <summary>
		///		Perform comparison of two MethodSettings objects depending upon
		///    the setting given in constructor.
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>true if both objects compare as equal; otherwise false.</returns>
		public bool CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.MethodSettings a, Obrefen.CWW.DiscoveryDb.Entities.MethodSettings b)
		{
			// Equality here means only that the one selected column compares equal; other columns
			// may differ.
			return Compare(a, b) == 0;
		}
	
		///<summary>
		/// Returns the hash code of the given MethodSettings instance.
		///</summary>
		///<param name="entity"></param>
		///<returns></returns>
		public int CompareSettings(Obrefen.CWW.DiscoveryDb.Entities.MethodSettings entity)
		{
			// Despite the name, this returns the entity's own hash code and does not depend on the
			// selected column.
			return entity.GetHashCode();
		}

		/// <summary>
		///		Perform comparison of two MethodSettings objects depending upon
		///    the setting given in constructor.
		/// </summary>
		/// <param name="a">The a.</param>
		/// <param name="b">The b.</param>
		/// <returns>One object either greater, equal or smaller than other.</returns>
		public int Compare(Obrefen.CWW.DiscoveryDb.Entities.MethodSettings a, Obrefen.CWW.DiscoveryDb.Entities.MethodSettings b)
		{
			// A new EntityPropertyComparer is built on every call, so changing WhichComparison
			// between calls takes effect on the next comparison.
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
		public MethodSettingsColumn WhichComparison
		{
			get {return whichComparison;}
			set {whichComparison = value;}
		}
		#endregion

	} // End of Class
	
	#endregion

}			
