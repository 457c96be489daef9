using System.Data;
using System.Text;

namespace MimeZo.Repository.Interfaces
{
    /// <summary>
    /// Data access for GlobalSettingsDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.GlobalSettingsDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IGlobalSettingsDB
    {
        object GetValueByName(string name);
    }
}
