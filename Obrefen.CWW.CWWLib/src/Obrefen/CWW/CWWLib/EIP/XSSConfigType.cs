using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.EIP
{
	/// <summary>
	/// Explicit values start at 7, which suggests they are stored identifiers. Do not renumber
	/// them.
	/// </summary>
	public enum XSSConfigType 
	{
		ServiceRequestsEnabled = 7,
		ServiceRequestsEmailEnabled = 8,
		ServiceRequestsAllow3rdPartyEnabled = 9,
		Allow3rdPartySubmitEnabled = 10,
		Allow3rdPartyEmailEnabled = 11,
		ThirdPartyUsername = 12,
		ThirdPartyPassword = 13,
		Allow3rdPartyEmailAcknowledgment = 14
	};
}
