namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication
{
    /// <summary>
    /// Pairs a network user name with an e-mail address.
    /// </summary>
    class CAUser
    {
        public string NetworkUserName { get; set; }
        public string EmailAddress { get; set; }
    }
}
