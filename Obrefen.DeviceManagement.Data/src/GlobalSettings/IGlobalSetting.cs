using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.GlobalSettings
{
	/// <summary>
	/// GlobalSetting interface class 
	/// </summary>
	public interface IGlobalSetting
	{
        #region Properties
		/// <summary>
		/// gs_value is held as a string next to gs_type, and nothing here converts it to that type.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		int gs_id { get; set;}
		[DataMember]
		string gs_name { get; set;}
		[DataMember]
		string gs_value { get; set;}
		[DataMember]
		string gs_type { get; set;}
		/// <summary>
		/// A bool, so an unset value goes out as false.
		/// </summary>
		[DataMember]
		bool gs_restorable { get; set;}
        #endregion
	}
	
}
