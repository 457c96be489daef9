using System;
using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Certificate template from an authority. keyTypes lists the allowed RSA and EC key choices as
    /// strings.
    /// </summary>
    public class Template
    {
        public int id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public List<int> terms { get; set; }

        public KeyTypes keyTypes { get; set; }
        public bool useSecondaryOrgName { get; set; }
    }
    public class KeyTypes
    {
        public List<String> RSA { get; set; }
        public List<String> EC { get; set; }

    }
}
