using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MimeZo.Models.Devices;
using MimeZo.Repository.Interfaces;

namespace MimeZo.Repository
{
    public class ComputerDB : BaseDB
    {
        private  IComputerDB computerDB;

        /// <summary>
        ///     Computers constructor
        /// </summary>
        public ComputerDB()
        {
            computerDB = GetDataAccessObject<IComputerDB>();
        }

        /// <summary>
        /// Returns an empty list when the reader is null or has no rows. Each row needs a non-null
        /// integer c_ComputersID and a non-null string c_Name, or the typed getters throw.
        /// </summary>
        public List<Computer> GetAllServerNames()
        {
            var serverNamesList = new List<Computer>();
            Computer serverName = null;
            // A null reader is allowed here, and disposing closes the reader even if a getter
            // throws partway through.
            using (var _DataReader = computerDB.GetAllServerNames())
            {
                while (_DataReader != null && _DataReader.Read())
                {
                    serverName = new Computer();
                    serverName.ComputersID = _DataReader.GetInt32(_DataReader.GetOrdinal("c_ComputersID"));
                    serverName.Name = _DataReader.GetString(_DataReader.GetOrdinal("c_Name"));
                    serverNamesList.Add(serverName);
                }
            }
            return serverNamesList;
        }
    }
}
