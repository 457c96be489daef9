// Namespace named by using directives of this folder whose classes are not among its files;
// declared so those directives resolve.
namespace Obrefen.Cloud.CommonVPClient.Utilities
{
}
