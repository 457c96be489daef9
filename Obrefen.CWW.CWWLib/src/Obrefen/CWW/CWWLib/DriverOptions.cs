using System;
using System.Collections;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib
{
	[Serializable]
	public class DriverOptions : Hashtable
	{
		public DriverOptions() : base()
		{

		}

		public DriverBuckets CreateDriverBucketsForModel( string printerModel, GlobalSettings GS, string langID)
		{
			DriverBuckets driverBucketsRet = new DriverBuckets(GS,langID);
			// Assigning by key replaces any set already held for this model instead of throwing on
			// a duplicate key.
			base[printerModel] = driverBucketsRet;
			return driverBucketsRet;
		}


		public DriverBuckets this[string printerModel]
		{
			get
			{
				// Contains is checked first so an unknown model, or a model whose stored value is
				// null, yields null rather than a failed cast.
				if( base.Contains( printerModel ) )
					return (DriverBuckets) base[printerModel];
				else
					return null;
			}

			set
			{
				base[printerModel] = value;
			}
		}


		#region Extend Serialization
		/// <summary>
		/// Hashtable needs this constructor to rebuild its entries when deserialized.
		/// </summary>
		protected DriverOptions( System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext context ) : base( si, context )
		{}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
		public override void GetObjectData( System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext context )
		{
			base.GetObjectData( si, context );
		}
		#endregion

	}
}
