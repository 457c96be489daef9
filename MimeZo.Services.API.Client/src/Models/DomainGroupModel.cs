using System;

namespace MimeZo.Services.API.Client.Models
{
    public class DomainGroupModel
    {
        /// <summary>
        /// A Guid key, with Name and Path as descriptive text.
        /// </summary>
        public System.Guid DomainGroupID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public string Domain { get; set; }
        public string Location { get; set; }
        public string TypeScope { get; set; }
        /// <summary>
        /// Type and Scope are enums, while TypeScope holds a separate string form.
        /// </summary>
        public DomainGroupType Type { get; set; }
        public DomainGroupScope Scope { get; set; }
        /// <summary>
        /// Set by whoever fills the model. The class itself does not update it.
        /// </summary>
        public DateTime DateLastEdited { get; set; }
    }
}
