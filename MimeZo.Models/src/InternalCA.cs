using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Lookup data for the internal authority, which holds only templates.
    /// </summary>
    public class InternalCA
    {
        public List<Template> Templates { get; set; }
    }
}
