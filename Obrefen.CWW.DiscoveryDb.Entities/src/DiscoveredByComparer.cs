#region using directives


#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
}
