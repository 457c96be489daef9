/*
 * Carries one printer from a search: ID, model, location, status, install URL and capability
 * codes. It is marked [Serializable], and its capabilities are fetched on demand through
 * FindPrinterManager.
 */
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.EIP.FindPrinter
{
    [Serializable]
    public class FindPrinterResult
    {
        /// <summary>
        /// Stays -1 until it is set.
        /// </summary>
        private int _PrinterID = -1;
        public int PrinterID
        {
            get { return _PrinterID; }
            set { _PrinterID = value; }
        }
        private string _Model;
        public string Model
        {
            get { return _Model; }
            set { _Model = value; }
        }
        private string _Location;
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        private string _Status;
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private List<string> _Capabilities;

        public List<string> Capabilities
        {
            // The first read runs a remote details query for the current PrinterID and caches the
            // list. Setting it to null makes the next read query again, and an unset ID sends -1.
            get 
            {
                if (_Capabilities == null)
                    _Capabilities = FindPrinterManager.GetPrinterDetails(_PrinterID);
                return _Capabilities; 
            }
            set { _Capabilities = value; }
        }  
        private string _InstallUrl;

        public string InstallUrl
        {
            get { return _InstallUrl; }
            set { _InstallUrl = value; }
        }
    }
}
