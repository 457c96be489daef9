using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Organization with its departments, each department naming its parent.
    /// </summary>
    public class Organization
    {
        public int id { get; set; }
        public string name { get; set; }
        public List<Department> departments { get; set; }
    }
    public class Department
    {
        public int id { get; set; }
        public string parentName { get; set; }
        public string name { get; set; }
    }

}
