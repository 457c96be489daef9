using Obrefen.Infra;

namespace Obrefen.Util
{
    /// <summary>
    /// Value types as IOidCollection.GetItem reports them, under their ASN.1 names.
    /// </summary>
    public enum ASN1TYPE
    {
        NUMBER = SNMPVALUE.integer,
        STRING = SNMPVALUE.OctateString,
        OBJECT_ID = SNMPVALUE.ObjectIdentifier
    }
}
