using System.Data;

namespace MimeZo.Models
{
    /// <summary>
    /// Policy to configuration-set row read by position.
    /// </summary>
    public class PolicyConfigurationSets
    {
        public int id { get; set; }
        public string ConfigSetName { get; set; }
        public int ConfigSetType { get; set; }

        /// <summary>
        /// Sets field values based on the values in a data record.
        /// </summary>
        public PolicyConfigurationSets(IDataReader dr)
        {
            this.id = int.Parse(dr[0].ToString());
            this.ConfigSetName = dr[1].ToString();
            this.ConfigSetType = int.Parse(dr[2].ToString());
        }
    }
}
