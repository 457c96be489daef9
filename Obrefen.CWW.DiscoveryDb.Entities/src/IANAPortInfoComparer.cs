#region using directives

using System.Collections.Generic;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Orders ports by the one column chosen in WhichComparison; with the default constructor that
	/// is the enum's first defined column.
	/// </summary>
	public class IANAPortInfoComparer : System.Collections.Generic.IComparer<IANAPortInfo>
	{
		private IANAPortInfoColumn whichComparison;

		public IANAPortInfoComparer() 
		{
			whichComparison = (IANAPortInfoColumn)System.Enum.GetValues(typeof(IANAPortInfoColumn)).GetValue(0);
		}

		public IANAPortInfoComparer(IANAPortInfoColumn column) 
		{
			this.whichComparison = column;
		}

		public bool CompareSettings(IANAPortInfo a, IANAPortInfo b)
		{
			return (this.Compare(a, b) == 0);
		}

		public int CompareSettings(IANAPortInfo entity)
		{
			// Returns the entity's hash code, so two entities with equal fields need not give the
			// same number.
			return entity.GetHashCode();
		}

		public int Compare(IANAPortInfo a, IANAPortInfo b)
		{
			// The column enum's name is used as the property name to compare, so enum names must
			// match property names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		public IANAPortInfoColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set
			{
				this.whichComparison = value;
			}
		}
	}
}
