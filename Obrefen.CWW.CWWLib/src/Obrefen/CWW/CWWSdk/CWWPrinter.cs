using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWSdk
{
    /// <summary>
    /// Printer details are loaded lazily from the database on first read of each property and
    /// cached in the fields below.
    /// </summary>
    public class CWWPrinter : CWWBase
    {
        int printerID;
        string ipAddress;
        string macAddress;
        string dnsName;
        string getCommunityString;
        string customerAssetNumber;
        string obrefenAssetNumber;

        public CWWPrinter() { }

        internal CWWPrinter(GlobalSettings GS, LanguageDictionary lang, int printerID)
            : base(GS)
        {
            LangObject = lang;
            this.printerID = printerID;
        }

        private object getDBProperty(string dbColumnName)
        {
            // If no row matches the printer ID, this non-null placeholder is returned, and the
            // string casts in the getters will throw on it.
            object value = new object();

            DeviceDB db = new DeviceDB(GS.Dsn);
            using (System.Data.IDataReader dr = db.getDeviceByPrinterID(printerID))
            {
                if (dr.Read())
                {
                    // A database NULL comes back as null, so the caller's field stays null and the
                    // next read queries the database again.
                    value = (dr.IsDBNull(dr.GetOrdinal(dbColumnName))) ? null : dr[dbColumnName];
                }
            }
            return value;
        }

        public int PrinterID
        {
            get
            {
                return printerID;
            }
            set
            {
                // Only Pro settings accept a new ID, but the cached values are cleared either way,
                // so the next reads requery for whichever ID is current.
                if (IsPro) printerID = value;
                ipAddress = null;
                macAddress = null;
                dnsName = null;
                obrefenAssetNumber = null;
                customerAssetNumber = null;
                getCommunityString = null;
            }
        }

        public string IPAddress
        {
            get
            {
                if (ipAddress == null) ipAddress = (string)getDBProperty("p_ipAddress");
                return ipAddress;
            }
        }

        public string MACAddress
        {
            get
            {
                if (macAddress == null) macAddress = (string)getDBProperty("p_macAddress");
                return macAddress;
            }
        }

        public string ObrefenAssetNumber
        {
            get
            {
                if (obrefenAssetNumber == null) obrefenAssetNumber = (string)getDBProperty("p_obrefenAssetNumber");
                return obrefenAssetNumber;
            }
            set
            {
                obrefenAssetNumber = value;
            }
        }

        public string DNSName
        {
            get
            {
                if (dnsName == null) dnsName = (string)getDBProperty("p_dnsName");
                return dnsName;
            }
            set
            {
                dnsName = value;
            }
        }

        public string GetCommunityString
        {
            get
            {
                // The community string is cleared when PrinterID changes, so it is read again for
                // the current printer.
                if (getCommunityString == null) getCommunityString = (string)getDBProperty("p_getCommunityStr");
                return getCommunityString;
            }
            set
            {
                getCommunityString = value;
            }
        }
    }
}
