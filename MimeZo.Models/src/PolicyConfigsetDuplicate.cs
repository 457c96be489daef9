using MimeZo.Internationalization;

namespace MimeZo.Models
{
    /// <summary>
    /// One duplicate feature or subfeature and the set names that share it.
    /// </summary>
    public class PolicyConfigsetDuplicate
    {
        public string Feature { get; set; }
        public string SubFeature { get; set; }
        public string ConfigSetNames { get; set; }
    }
}
