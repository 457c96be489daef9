// Stand-in for the Active Directory Service Interfaces COM type library (ActiveDs). ADSI
// providers (WinNT://, LDAP://) cannot run here: this holds the called interfaces only; the
// objects come from DirectoryEntry.Invoke, so callers meet the host's own failure on this machine.
using System.Collections;

namespace ActiveDs
{
    public interface IADs
    {
        string Name { get; }
        string ADsPath { get; }
        string Class { get; }
    }

    public interface IADsMembers : IEnumerable
    {
        int Count { get; }
    }
}
