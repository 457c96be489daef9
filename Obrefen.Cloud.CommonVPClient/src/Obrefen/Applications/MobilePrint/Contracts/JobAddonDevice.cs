/*
 * Data contract carrying an add-on device's Id and PrinterLanguage; both members share Order 1, so
 * the serializer orders them alphabetically.
 */
using System;
using System.Runtime.Serialization;
namespace Obrefen.Applications.MobilePrint.Contracts
{
	[DataContract(Name="JobAddonDevice", Namespace="http://cloudprint.cloudapp.net/contract")]
	public class JobAddonDevice
	{
		[DataMember(Order=1, Name="Id")]
		public Guid Id
		{
			get;
			set;
		}

		[DataMember(Order=1, Name="PrinterLanguage")]
		public string PrinterLanguage
		{
			get;
			set;
		}
	}
}
