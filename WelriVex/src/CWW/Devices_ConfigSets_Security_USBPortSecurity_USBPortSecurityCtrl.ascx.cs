using System;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// Security section of a configuration set: which USB ports of the device are enabled (front, rear, the
	/// two rear ports, the front main and front auxiliary ports), each with its include flag.
	/// </summary>
	public class Devices_ConfigSets_Security_USBPortSecurity_USBPortSecurityCtrl : CWWConfigSetBaseCtrl
	{
		protected BoundBox usbportenableBox;
		protected ConfigSetItemCtrl _DdFrontUSBPort;
		protected ConfigSetItemCtrl _DdRearUSBPort;
		protected ConfigSetItemCtrl _DdRear1USBPort;
		protected ConfigSetItemCtrl _DdRear2USBPort;
		protected ConfigSetItemCtrl _DdFrontMainUSBPort;
		protected ConfigSetItemCtrl _DdFrontAuxiliaryUSBPort;

		public override void SetValues()
		{
			USBPortSecurityBase ports = SmartConfigSet.SmartSecurity.USBPortSecurity;
			_DdFrontUSBPort.IsEnabled = ports.FrontUSBPortEnabled;
			_DdFrontUSBPort.BoolValue = ports.FrontUSBPortValue;
			_DdRearUSBPort.IsEnabled = ports.RearUSBPortEnabled;
			_DdRearUSBPort.BoolValue = ports.RearUSBPortValue;
			_DdRear1USBPort.IsEnabled = ports.Rear1USBPortEnabled;
			_DdRear1USBPort.BoolValue = ports.Rear1USBPortValue;
			_DdRear2USBPort.IsEnabled = ports.Rear2USBPortEnabled;
			_DdRear2USBPort.BoolValue = ports.Rear2USBPortValue;
			_DdFrontMainUSBPort.IsEnabled = ports.FrontMainUSBPortEnabled;
			_DdFrontMainUSBPort.BoolValue = ports.FrontMainUSBPortValue;
			_DdFrontAuxiliaryUSBPort.IsEnabled = ports.FrontAuxiliaryUSBportEnabled;
			_DdFrontAuxiliaryUSBPort.BoolValue = ports.FrontAuxiliaryUSBportValue;

			AddToSummaryCollection(_DdFrontUSBPort, true);
			AddToSummaryCollection(_DdRearUSBPort, true);
			AddToSummaryCollection(_DdRear1USBPort, true);
			AddToSummaryCollection(_DdRear2USBPort, true);
			AddToSummaryCollection(_DdFrontMainUSBPort, true);
			AddToSummaryCollection(_DdFrontAuxiliaryUSBPort, true);
		}

		public override void GetValues()
		{
			AddToSummaryCollection(_DdFrontUSBPort, false);
			AddToSummaryCollection(_DdRearUSBPort, false);
			AddToSummaryCollection(_DdRear1USBPort, false);
			AddToSummaryCollection(_DdRear2USBPort, false);
			AddToSummaryCollection(_DdFrontMainUSBPort, false);
			AddToSummaryCollection(_DdFrontAuxiliaryUSBPort, false);

			USBPortSecurityBase ports = SmartConfigSet.SmartSecurity.USBPortSecurity;
			ports.FrontUSBPortEnabled = _DdFrontUSBPort.IsEnabled;
			ports.FrontUSBPortValue = _DdFrontUSBPort.BoolValue;
			ports.RearUSBPortEnabled = _DdRearUSBPort.IsEnabled;
			ports.RearUSBPortValue = _DdRearUSBPort.BoolValue;
			ports.Rear1USBPortEnabled = _DdRear1USBPort.IsEnabled;
			ports.Rear1USBPortValue = _DdRear1USBPort.BoolValue;
			ports.Rear2USBPortEnabled = _DdRear2USBPort.IsEnabled;
			ports.Rear2USBPortValue = _DdRear2USBPort.BoolValue;
			ports.FrontMainUSBPortEnabled = _DdFrontMainUSBPort.IsEnabled;
			ports.FrontMainUSBPortValue = _DdFrontMainUSBPort.BoolValue;
			ports.FrontAuxiliaryUSBportEnabled = _DdFrontAuxiliaryUSBPort.IsEnabled;
			ports.FrontAuxiliaryUSBportValue = _DdFrontAuxiliaryUSBPort.BoolValue;
		}
	}
}
