namespace MimeZo.Services.API.Client.Models
{
    public class RegistryKeyModel
    {
        /// <summary>
        /// The key and subkey are kept as separate strings.
        /// </summary>
        public string RegistryKey { get; set; }
        public string RegistrySubKey { get; set; }
        /// <summary>
        /// Records whether the key should be opened for writing. The model itself has no effect on
        /// access.
        /// </summary>
        public bool Writable { get; set; }
        public string RegistryKeyName { get; set; }
        public string RegistryKeyValue { get; set; }
    }
}
