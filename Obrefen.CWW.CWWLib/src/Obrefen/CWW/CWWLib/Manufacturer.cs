using System;
using System.Data;
using System.Web.UI.WebControls;

using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Provides the list of printer manufacturers for web controls.
    /// </summary>
    public class Manufacturer : Base
    {
        [Obsolete("Don't use Manufacturer(); use Manufacturer( GlobalSettings GS ) instead")]
        public Manufacturer()
            : base()
        {
        }

        public Manufacturer(GlobalSettings GS)
            : base((IGlobalSettings)GS)
        {
        }

        /// <summary>
        /// Returns all manufacturers as html encoded list items (name as text, ID as value).
        /// </summary>
        /// <returns>list of manufacturers</returns>
        public ListItemCollection getAllManufacturersList()
        {
            ListItemCollection manufacturers = new ListItemCollection();
            ManufacturerDB manufacturerDB = new ManufacturerDB(GS.Dsn);

            using (IDataReader reader = manufacturerDB.getAllNameAndID())
            {
                while (reader != null && reader.Read())
                {
                    int manufacturerID = reader.GetInt32(reader.GetOrdinal("m_manufacturerID"));
                    string manufacturerName = reader.GetString(reader.GetOrdinal("m_manufacturerName"));
                    // Both text and value are HTML encoded, so the value must be decoded before
                    // parsing it as an ID.
                    manufacturers.Add(new ListItem(
                        SecurityCommon.WebUtilityHtmlEncode(manufacturerName),
                        SecurityCommon.WebUtilityHtmlEncode(manufacturerID.ToString())));
                }
            }

            return manufacturers;
        }
    }
}
