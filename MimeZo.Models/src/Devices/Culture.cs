namespace MimeZo.Models.Devices
{
    using System.Collections.Generic;

    /// <summary>
    /// One culture and the localized strings that belong to it.
    /// </summary>
    public class Culture
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Virtual, so a derived type can override how the resources are reached.
        /// </summary>
        public virtual List<Resource> Resources { get; set; }
    }
}
