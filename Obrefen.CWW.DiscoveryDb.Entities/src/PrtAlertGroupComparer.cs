using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Xsl;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	public class PrtAlertGroupComparer : System.Collections.Generic.IComparer<PrtAlertGroup>
	{
		private PrtAlertGroupColumn whichComparison;
		
		public PrtAlertGroupComparer()
		{
			whichComparison = (PrtAlertGroupColumn)System.Enum.GetValues(typeof(PrtAlertGroupColumn)).GetValue(0);
		}

		public PrtAlertGroupComparer(PrtAlertGroupColumn column)
		{
			whichComparison = column;
		}

		public bool CompareSettings(PrtAlertGroup a, PrtAlertGroup b)
		{
			// Two entities count as the same setting when the column chosen for the comparer
			// compares equal.
			return (this.Compare(a, b) == 0 ? true : false);
		}
		
		public int CompareSettings(PrtAlertGroup entity)
		{
			return entity.GetHashCode();
		}

		public int Compare(PrtAlertGroup a, PrtAlertGroup b)
		{
			// The comparer is built from the column's name, so enum names must match property
			// names on the entity.
			EntityPropertyComparer entityComparer = new EntityPropertyComparer(whichComparison.ToString());
			return entityComparer.Compare(a, b);
		}

		public PrtAlertGroupColumn WhichComparison
		{ 
			get { return whichComparison; }
			set { whichComparison = value; }
		}
	}
}
