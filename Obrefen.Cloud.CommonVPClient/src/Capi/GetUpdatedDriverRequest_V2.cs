namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Has no CreateContent override, so the base content handling applies to the metadata.
    /// </summary>
    public class GetUpdatedDriverRequest_V2 : BasicRequest
    {
        public GetUpdatedDriverRequest_V2(DeviceInstallMetaData currentMetaData)
            : base("POST", $"deviceinstall/v2/getupdateddevicedrivers/", false, new JsonSerializer())
        {
            Content = currentMetaData;
        }
    }
}
