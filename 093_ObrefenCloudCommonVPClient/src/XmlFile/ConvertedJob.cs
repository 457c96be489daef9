namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    public class ConvertedJob
    {
    }
}
