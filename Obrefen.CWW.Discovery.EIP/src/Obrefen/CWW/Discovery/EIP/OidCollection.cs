namespace Obrefen.CWW.Discovery.EIP {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
        public class OidCollection
{
  public string OidString { get; set; }
  public string OidType { get; set; }
  public string OidValue { get; set; }
  public string Status { get; set; }
  public string ErrorMessage { get; set; }
  public OidCollection()
  {
   
  }
  /// <summary>
  /// Each accepted call overwrites the previous values; only one entry is held.
  /// </summary>
  public void Add(string oidString, string oidType, string oidValue)
  {
   
   // Null or empty oidString leaves all three properties unchanged.
   if (oidString != null && oidString != string.Empty)
   {
    OidString = oidString;
    OidType = oidType;
    OidValue = oidValue;
   }
  }
 }
}
