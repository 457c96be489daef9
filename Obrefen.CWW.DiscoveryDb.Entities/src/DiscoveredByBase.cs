#region using directives

using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
#endregion
namespace Obrefen.CWW.DiscoveryDb.Entities
{
}
