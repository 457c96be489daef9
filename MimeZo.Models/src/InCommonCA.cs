using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Lookup lists for the InCommon authority: templates, organizations and domains.
    /// </summary>
    public class InCommonCA
    {
        public List<Template> Templates { get; set; }
        public List<Organization> Organizations { get; set; }
        public List<Domain> Domains { get; set; }
    }
}
