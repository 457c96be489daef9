using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Business entity class that represents a row of data
	/// in the 'dbo.PrinterAdmin' table.	
	/// </summary>
	[Serializable()]
    [CLSCompliant(true)]
	public class PrinterAdmin: PrinterAdminBase
	{
		#region Default Ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="PrinterAdmin"/> class.
		/// </summary>
		public PrinterAdmin() : base(){}
		#endregion
	}
}
