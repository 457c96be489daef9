/*
 * Holds one row of the supported-protocol report: a model description and how many discovered
 * devices match it, both exposed as bindable properties for grid columns. Equality and hashing
 * depend only on the model text, so two rows for the same model with different counts are treated
 * as equal. ToString renders both values for diagnostics.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Text;
using System.Data.SqlTypes;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// To provide column binding support for the datagrid-like controls.
	/// </summary>
	public class DiscoveryProtocolSupportedDbBase
	{
		/// <summary>
		/// Starts as SqlUtil.NULL until the service assigns the description read from the query.
		/// </summary>
		private string _supportedModel = SqlUtil.NULL;
		/// <summary>
		/// int.MinValue marks a count that was never assigned, since any real COUNT(*) result is
		/// zero or more.
		/// </summary>
		private int _devicesDiscovered = int.MinValue;



		///<summary>
		/// Initializes a new instance of the <see cref="T:DiscoveryProtocolSupportedDbBase"/> class.
		///</summary>
		public DiscoveryProtocolSupportedDbBase()
		{
		}



		/// <summary>
		/// Gets or sets the SupportedModel property.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		public virtual string SupportedModel
		{
			get { return _supportedModel; }
			set { _supportedModel = value; }
		}
		/// <summary>
		/// Gets or sets the DevicesDiscovered property.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		public virtual int DevicesDiscovered
		{
			get { return _devicesDiscovered; }
			set { _devicesDiscovered = value; }
		}


		/// <summary>
		/// Compares to another <see cref="DiscoveryProtocolSupportedDbBase"/> instance.
		/// </summary>
		/// <remarks>
		/// Only compares main fields, does not compare any referenced child objects.
		/// </remarks>
		/// <param name="obj">Another <see cref="DiscoveryProtocolSupportedDbBase"/> instance to compare to.</param>
		/// <returns>True if the instance is equal to the specified parameter; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			bool success = false;
			if (obj != null && obj is DiscoveryProtocolSupportedDbBase)
			{
				DiscoveryProtocolSupportedDbBase p = (DiscoveryProtocolSupportedDbBase)obj;
				// Only SupportedModel takes part; DevicesDiscovered is ignored, so rows with
				// counts 3 and 7 for the same model compare equal.
				bool bSupportedModel = (this._supportedModel == p.SupportedModel);

				success = (bSupportedModel);
			}
			return success;
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// Overrides base implementation.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Hashes the same single field Equals compares, keeping equal instances in the same
			// hash bucket; a null model hashes to 0.
			return _supportedModel == null ? 0 : _supportedModel.GetHashCode();
		}

		public override string ToString()
		{
			// Example output:
			// "DiscoveryProtocolSupportedDbBase:SupportedModel=X:DevicesDiscovered=4:", with a
			// trailing colon after the last pair.
			StringBuilder str = new StringBuilder(this.GetType().Name);
			str.Append(':');
			str.Append(@"SupportedModel=");
			str.Append(this.SupportedModel);
			str.Append(':');
			str.Append(@"DevicesDiscovered=");
			str.Append(this.DevicesDiscovered);
			str.Append(':');
			return str.ToString();
		}
	}
}
