/*
 * Plain data holder for a billing unit's ID, name and description, with public fields and no
 * behaviour.
 */
using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;
using System.Windows.Forms;
using System.Web;
using Obrefen.DotNetServiced;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib.Objects.Accounting
{
	/// <summary>
	/// A billing unit.
	/// </summary>
	public class BillingUnit
	{
		public int BillingUnitID;
		public string Name;
		public string Description;

		public BillingUnit()
		{
		}
	}
}
