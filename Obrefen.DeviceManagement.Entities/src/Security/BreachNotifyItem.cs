using System;

namespace Obrefen.DeviceManagement.Entities.Security
{
    /// <summary>
    /// Tamper event with typed date and time, unlike the string fields of the XML payload.
    /// </summary>
    public class BreachNotifyItem
    {
        public DateTime BreachDate { get; set; }
        public DateTime BreachTime { get; set; }
        public string MacAddress { get; set; }
        public string ObjectTamperedWith { get; set; }
        public string TamperingType { get; set; }
        public string ProcessName { get; set; }
        public string UserName { get; set; }
    }
}
