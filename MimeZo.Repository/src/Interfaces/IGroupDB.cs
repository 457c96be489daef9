using MimeZo.Models;
using MimeZo.SecurityProvider;
using System;
using System.Collections.Generic;
using System.Data;

namespace MimeZo.Repository.Interfaces.Devices
{
    /// <summary>
    /// Data access for GroupDB: the provider assembly (MimeZo.Repository.Sql) implements it and
    /// MimeZo.Repository.GroupDB reaches it through BaseDB.GetDataAccessObject.
    /// </summary>
    public interface IGroupDB
    {
        IDataReader GetAllCustomGroupNames();
        DataTable GetAllCustomGroupsDT();
        IDataReader GetSelectableBuildInGroups(string[] groupIDs);
    }
}
