using System;
using System.Xml.Serialization;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using System.Security.Cryptography;

namespace Obrefen.CWW.DiscoveryDb.Entities
{			
	///<summary>
	/// This class represents the entity in the database.
	///<para>
	/// Your custom business logic should be added to this class.
	///</para>
	///</summary>
	/// <remarks>
	/// The purpose of putting your custom business logic in this class generated once is
	/// that it not be regenerated again when you generate your entities from your templates again.
	/// This way you are sure that you will not lose any of your work.
	/// </remarks>
	[Serializable, CLSCompliant(true)]	
	public class ExclusionSettings : ExclusionSettingsBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExclusionSettings"/> class.
		/// </summary>
		public ExclusionSettings() : base()
		{
		}
		#endregion

        #region Properties




        #region StartAddr

	    public override string StartAddr
        {
			get
			{
				// The value is trimmed on read only, so the stored value keeps its padding and a
				// null base value throws here.
				return base.StartAddr.Trim();
			}
			set
			{
				// The value is stored untrimmed, so change tracking sees padding differences that
				// the getter hides.
				base.StartAddr = value;
			}
		}
		#endregion





        #region EndAddr

	    public override string EndAddr
        {
			get
			{
				// Trimmed on read, like StartAddr. A null stored value throws.
				return base.EndAddr.Trim();
			}
			set
			{
				base.EndAddr = value;
			}
		}
		#endregion





        #region Mask

	    public override string Mask
        {
			get
			{
				// Trimmed on read, like StartAddr. A null stored value throws.
				return base.Mask.Trim();
			}
			set
			{
				base.Mask = value;
			}
		}
		#endregion
        #endregion
    }
}
