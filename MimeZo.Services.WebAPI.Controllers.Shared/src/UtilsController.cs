using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Win32;

namespace MimeZo.Services.WebAPI.Controllers.Shared
{
    /// <summary>
    /// The registry of the machine the service runs on, for the clients' UtilsServiceClient: regKey
    /// is a hive's name (RegistryKey.Name), subKey the key's path under it.
    /// </summary>
    [Route("[controller]")]
    public class UtilsController : Controller
    {
        [HttpGet("GetRegistryKeyValue")]
        public IActionResult GetRegistryKeyValue([FromQuery] string regKey, [FromQuery] string subKey, [FromQuery] bool writable, [FromQuery] string propertyName, [FromQuery] string defaultValue)
        {
            using (RegistryKey key = OpenKey(regKey, subKey, writable))
                return Ok(Convert.ToString(key == null ? defaultValue : key.GetValue(propertyName, defaultValue ?? "")));
        }

        [HttpGet("GetRegistryKeyValues")]
        public IActionResult GetRegistryKeyValues([FromQuery] string regKey, [FromQuery] string subKey, [FromQuery] bool writable)
        {
            var values = new Dictionary<string, object>();
            using (RegistryKey key = OpenKey(regKey, subKey, writable))
            {
                if (key != null)
                    foreach (string name in key.GetValueNames())
                        values[name] = key.GetValue(name);
            }
            return Ok(values);
        }

        /// <summary>
        /// Creates the key (and sets the value when one is named).
        /// </summary>
        [HttpGet("CreateSubKey")]
        public IActionResult CreateSubKey([FromQuery] string regKey, [FromQuery] string subKey, [FromQuery] string valueName, [FromQuery] string valueData)
        {
            using (RegistryKey key = Hive(regKey).CreateSubKey(Path(subKey)))
            {
                if (!string.IsNullOrEmpty(valueName))
                    key.SetValue(valueName, valueData ?? "");
            }
            return Ok(true);
        }

        /// <summary>
        /// Deletes the named value of the key, or without a value name the key itself.
        /// </summary>
        [HttpGet("DeleteSubKey")]
        public IActionResult DeleteSubKey([FromQuery] string regKey, [FromQuery] string subKey, [FromQuery] string valueName)
        {
            if (string.IsNullOrEmpty(valueName))
            {
                Hive(regKey).DeleteSubKeyTree(Path(subKey), false);
                return Ok(true);
            }
            using (RegistryKey key = OpenKey(regKey, subKey, true))
                key?.DeleteValue(valueName, false);
            return Ok(true);
        }

        /// <summary>
        /// Sets the value (the request's body), creating the key where it is missing.
        /// </summary>
        [HttpPost("SetRegistryKeyValue")]
        public IActionResult SetRegistryKeyValue([FromQuery] string regKey, [FromQuery] string subKey, [FromQuery] bool writable, [FromQuery] string propertyName, [FromBody] string value)
        {
            using (RegistryKey key = Hive(regKey).CreateSubKey(Path(subKey)))
                key.SetValue(propertyName, value ?? "");
            return Ok(true);
        }

        private static RegistryKey OpenKey(string regKey, string subKey, bool writable)
        {
            return Hive(regKey).OpenSubKey(Path(subKey), writable);
        }

        private static RegistryKey Hive(string regKey)
        {
            foreach (RegistryKey hive in new[] { Registry.LocalMachine, Registry.CurrentUser, Registry.ClassesRoot, Registry.Users, Registry.CurrentConfig })
            {
                if (hive.Name.Equals(regKey, StringComparison.OrdinalIgnoreCase))
                    return hive;
            }
            throw new ArgumentException("Unknown registry key " + regKey);
        }

        /// <summary>
        /// The client's Uri turns the path's backslashes into slashes.
        /// </summary>
        private static string Path(string subKey)
        {
            return (subKey ?? "").Replace('/', '\\').Trim('\\');
        }
    }
}
