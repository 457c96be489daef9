namespace Obrefen.Cloud.CommonVPClient.EventPublisher
{
}
