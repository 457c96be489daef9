using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Maps one customer field to a directory attribute; IsCustomField marks a field that is not
    /// built in.
    /// </summary>
    public class CustomerImportMapping
    {
        public int CustomerImportMappingID;
        public string CustomerFieldName;
        public string LdapFieldName;
        public bool IsCustomField;
    }    
}
