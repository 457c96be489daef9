namespace Obrefen.CWW
{
	/// <summary>The wireless security of the device (IPNetwork.WirelessSecurityModeValue), in the order the wireless control lists it.</summary>
	public enum WirelessSecurityModeEnum
	{
		NONE = 0,
		WEP = 1,
		WPAWPA2PERSONAL = 2,
		WPA2PERSONAL = 3,
		WPAWPA2ENTERPRISE = 4,
		WPA2ENTERPRISE = 5,
	}

	/// <summary>Infrastructure or ad hoc wireless network (IPNetwork.WirelessNetworkTypeValue).</summary>
	public enum WirelessNetworkTypeEnum
	{
		INFRASTRUCTURE_MODE = 0,
		ADHOCMODE = 1,
	}

	/// <summary>The WEP key length: 128 or 64 bits.</summary>
	public enum WEPSettingsEnum
	{
		_28_BITS = 0,
		_64_BITS = 1,
	}

	/// <summary>How the WEP key is entered: hexadecimal or ASCII.</summary>
	public enum WEPStringTypeEnum
	{
		HEX_STRING = 0,
		ASCII_STRING = 1,
	}

	/// <summary>The WPA encryption algorithm.</summary>
	public enum EncryptionAlgorithmEnum
	{
		_AUTO = 0,
		_TKIP = 1,
		_TKIPCCMP = 2,
		_CCMP = 3,
	}

	/// <summary>The wireless band (IPNetwork.WirelessNetworkBandValue).</summary>
	public enum WirelessNetworkBandEnum
	{
		_AUTO = 0,
		_24GHZ = 1,
		_365GHZ = 2,
		_49GHZ = 3,
		_5GHZ = 4,
		_59GHZ = 5,
		_60GHZ = 6,
		_900MHZ = 7,
	}

	/// <summary>The authentication method of WPA/WPA2 enterprise.</summary>
	public enum EAPTypeMethod
	{
		PEAPv0_MSCHAPv2 = 0,
		EAPTLS = 1,
		EAPTTLSPAP = 2,
		EAPTTLSMSCHAPv2 = 3,
		EAPTTLSEAPTLS = 4,
	}
}
