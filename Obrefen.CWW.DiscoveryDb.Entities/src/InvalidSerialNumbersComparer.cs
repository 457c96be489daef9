#region using directives

using System.Collections.Generic;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Orders records by the one column chosen in WhichComparison; with the default constructor
	/// that is the enum's first defined column.
	/// </summary>
	public class InvalidSerialNumbersComparer : System.Collections.Generic.IComparer<InvalidSerialNumbers>
	{
		private InvalidSerialNumbersColumn whichComparison;

		public InvalidSerialNumbersComparer() 
		{
			whichComparison = (InvalidSerialNumbersColumn)System.Enum.GetValues(typeof(InvalidSerialNumbersColumn)).GetValue(0);
		}

		public InvalidSerialNumbersComparer(InvalidSerialNumbersColumn column) 
		{
			this.whichComparison = column;
		}

		public bool CompareSettings(InvalidSerialNumbers a, InvalidSerialNumbers b)
		{
			return (this.Compare(a, b) == 0);
		}

		public int CompareSettings(InvalidSerialNumbers entity)
		{
			// Returns the entity's hash code, so two records with equal fields need not give the
			// same number.
			return entity.GetHashCode();
		}

		public int Compare(InvalidSerialNumbers a, InvalidSerialNumbers b)
		{
			// The enum name is used as the property name, so enum members must match property
			// names.
			EntityPropertyComparer comparer = new EntityPropertyComparer(this.whichComparison.ToString());
			return comparer.Compare(a, b);
		}

		public InvalidSerialNumbersColumn WhichComparison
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
