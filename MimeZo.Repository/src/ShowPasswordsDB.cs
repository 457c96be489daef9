#region Imports

using System;
using System.Collections.Generic;

using MimeZo.Models;

using MimeZo.Repository.Interfaces;

#endregion

namespace MimeZo.Repository
{
    /// <summary>
    /// Repository wrapper over IShowPasswordsDB that reads and sets printer code words.
    /// </summary>
    public class ShowPasswordsDB : BaseDB
    {
        #region Private Property

        private IShowPasswordsDB m_showPasswordsDB;

        #endregion
         
        public ShowPasswordsDB()
        {
            m_showPasswordsDB = GetDataAccessObject<IShowPasswordsDB>();
        }

        /// <summary>
        /// Each printer's DevicePassword is filled by one GetCodeWord call per printer, keyed by IP
        /// address.
        /// </summary>
        public IList<Printer> GetPrinters(List<int> groups)
        {
            try
            {
                var printer = m_showPasswordsDB.GetPrinters(groups);

                foreach (var item in printer)
                {
                    item.DevicePassword = GetCodeWord(item.IPAddress);
                }

                return printer;
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex resets the stack trace to this line.
                throw ex;
            }
        }

        #region GetCodeWord Method
        /// <summary>
        /// Get code word of current printer
        /// </summary>
        /// <param name="ipAddress">IP Address of printer</param>
        /// <returns>Returns code word</returns>
        public string GetCodeWord(string ipAddress)
        {
            return m_showPasswordsDB.GetCodeWord(ipAddress);
        }
        #endregion

        #region SetCodeWord Method
        /// <summary>
        /// Set Code Word of printer
        /// </summary>
        /// <param name="sPW">Show Password Instance</param>
        /// <returns>Returns code word</returns>
        public string SetCodeWord(ShowPasswords sPW)
        {
            return m_showPasswordsDB.SetCodeWord(sPW);
        }
        #endregion

        #region GetPrintersByPrinterIDList
        /// <summary>
        /// Gets the printers by printer id list.
        /// </summary>
        /// <param name="selectedPrinters">The selected printers.</param>
        /// <returns>List of printers.</returns>
        public List<Models.Printer> getPrintersByPrinterIDList(string selectedPrinters)
        {
            return m_showPasswordsDB.getPrintersByPrinterIDList(selectedPrinters);
        }
        #endregion
    }
}
