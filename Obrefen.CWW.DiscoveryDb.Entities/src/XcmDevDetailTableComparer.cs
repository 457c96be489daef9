using System.Collections.Generic;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Compares XcmDevDetailTable entities on one of their properties.
	/// </summary>
	public class XcmDevDetailTableComparer : System.Collections.Generic.IComparer<XcmDevDetailTable>
	{
		/// <summary>
		/// Enumerator for the specific properties on the XcmDevDetailTable entity.
		/// </summary>
		private XcmDevDetailTableColumn whichComparison;

		/// <summary>
		/// Default constructor
		/// </summary>
		public XcmDevDetailTableComparer()
		{
			whichComparison = (XcmDevDetailTableColumn)System.Enum.GetValues(typeof(XcmDevDetailTableColumn)).GetValue(0);
		}

		/// <summary>
		/// Constructor that takes the specific XcmDevDetailTableColumn to compare on.
		/// </summary>
		/// <param name="column">enum indictating the specific Property of the XcmDevDetailTable entity.</param>
		public XcmDevDetailTableComparer(XcmDevDetailTableColumn column)
		{
			// With the default constructor the column is the enum's first member.
			whichComparison = column;
		}

		/// <summary>
		/// Compares to see if two <see cref="XcmDevDetailTable"/> entities are equal..
		/// </summary>
		/// <param name="a">Entity A.</param>
		/// <param name="b">Entity B.</param>
		/// <returns>true if entities are equal; false otherwise.</returns>
		public bool CompareSettings(XcmDevDetailTable a, XcmDevDetailTable b)
		{
			// Equality here means equal only on the selected column, not on the whole entity.
			return Compare(a, b) == 0;
		}

		/// <summary>
		/// Gets the hash code of the <see cref="XcmDevDetailTable"/> entity.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The hash code of the entity.</returns>
		public int CompareSettings(XcmDevDetailTable entity)
		{
			// The hash ignores the selected column, so two entities equal under this comparer may
			// still hash differently.
			return entity.GetHashCode();
		}

		/// <summary>
		/// Compares two <see cref="XcmDevDetailTable"/> entities.
		/// </summary>
		/// <param name="a">Entity A.</param>
		/// <param name="b">Entity B.</param>
		/// <returns>A signed number indicating the relative values of this instance and value.</returns>
		public int Compare(XcmDevDetailTable a, XcmDevDetailTable b)
		{
			// A new property comparer is built on every call, so the column can be changed through
			// WhichComparison between sorts; the column is passed by its enum name, so enum member
			// names must match property names.
			EntityPropertyComparer c = new EntityPropertyComparer(whichComparison.ToString());
			return c.Compare(a, b);
		}

		/// <summary>
		/// The <see cref="XcmDevDetailTableColumn"/> to compare on.
		/// </summary>
		public XcmDevDetailTableColumn WhichComparison
		{
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
