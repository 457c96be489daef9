namespace Obrefen.Cloud.CommonVPClient.Utils
{
}
