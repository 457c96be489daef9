using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obrefen.CWW.CWWLib.CWWLibService;

/// <summary>
/// Inches is 3 and Millimeters follows as 4; the gap means values cannot be used as a dense 0-based
/// index.
/// </summary>
[DataContract]
public enum EMediaUnit
{
	/// <summary>
	/// Unknown unit.
	/// </summary>
	[EnumMember]
	Unknown,
	/// <summary>
	/// Inches.
	/// </summary>
	[EnumMember]
	Inches = 3,
	/// <summary>
	/// Millimeters.
	/// </summary>
	[EnumMember]
	Millimeters
}

/// <summary>
/// Values are ordered from fullest to Empty, with Unknown at 0, so a comparison on the number only
/// makes sense after excluding Unknown.
/// </summary>
[DataContract]
public enum EPaperLevel
{
	/// <summary>
	/// The level is unknown.
	/// </summary>
	[EnumMember]
	Unknown,
	/// <summary>
	/// The supply is full.
	/// </summary>
	[EnumMember]
	Full,
	/// <summary>
	/// The supply is about 75%.
	/// </summary>
	[EnumMember]
	ThreeQuarter,
	/// <summary>
	/// The supply is about 50%.
	/// </summary>
	[EnumMember]
	Half,
	/// <summary>
	/// The supply is about 25%.
	/// </summary>
	[EnumMember]
	OneQuarter,
	/// <summary>
	/// The supply has at least one sheet.
	/// </summary>
	[EnumMember]
	AtLeastOneSheet,
	/// <summary>
	/// The supply is gone.
	/// </summary>
	[EnumMember]
	Empty
}

/// <summary>
/// Operations without OperationContract are not exposed by the service.
/// </summary>
[ServiceContract]
public interface ICWWLibCoreService
{
	/// <summary>
	/// The result is keyed by the input strings.
	/// </summary>
	[OperationContract]
	Dictionary<string, string> TranslateAll(string languageID, List<string> stringsToTranslate);

	[OperationContract]
	void LogApplicationMessage(AppMessageLogEntry entry);
}

[ServiceContract]
internal interface ICWWLibDeviceService
{
	[OperationContract]
	TrayInfo GetTrayInfoByIP(string ipaddress);
}

[ServiceContract]
internal interface ICWWLibLdapService
{
	[OperationContract]
	LdapUser GetUser(LdapUserQuery userQuery);
}

public enum TraceEventSeverity
{
	Unknown,
	Information,
	Verbose,
	Warning,
	Error
}
