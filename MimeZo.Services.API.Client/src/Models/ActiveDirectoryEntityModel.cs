using System;
namespace MimeZo.Services.API.Client.Models
{
    /// <summary>
    /// Marked Serializable so instances can be copied by binary or other runtime serialization.
    /// </summary>
    [Serializable]
    public class ActiveDirectoryEntityModel
    {
        /// <summary>
        /// Holds the entry's path as a plain string. The class has no behavior.
        /// </summary>
        public string EntityPath { get; set; }
        public string EntityName { get; set; }
    }
}
