namespace Obrefen.Cloud.CommonVPClient.Utilities
{
}
