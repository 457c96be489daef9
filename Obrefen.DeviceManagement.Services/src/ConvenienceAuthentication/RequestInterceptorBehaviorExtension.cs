/*
 * Registers DeviceMessageInspector as a WCF behavior that configuration can attach: BehaviorType
 * reports its type, and CreateBehavior returns a new instance.
 */
using System;
using System.ServiceModel.Configuration;

namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication
{
	public class RequestInterceptorBehaviorExtension : BehaviorExtensionElement
	{
		public override Type BehaviorType
		{
			get { return typeof(Obrefen.DeviceManagement.Services.ConvenienceAuthentication.DeviceMessageInspector); }
		}

		protected override object CreateBehavior()
		{
			return new Obrefen.DeviceManagement.Services.ConvenienceAuthentication.DeviceMessageInspector();
		}
	}
}
