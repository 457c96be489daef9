namespace Obrefen.Cloud.CommonVPClient.ClientProxy
{
}
