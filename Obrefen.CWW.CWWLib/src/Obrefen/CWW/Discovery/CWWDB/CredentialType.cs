// CredentialType: part of the device configuration library (Obrefen.CWW.Discovery.CWWDB) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
namespace Obrefen.CWW.Discovery.CWWDB
{
    /// <summary>
    /// Which stored credentials of a directory are meant: the user-entered ones the directory must be read with
    /// (the user credentials controls; the core's Domains and Device pass the same 0).
    /// </summary>
    public enum CredentialType
    {
        UserMandatory = 0
    }
}
