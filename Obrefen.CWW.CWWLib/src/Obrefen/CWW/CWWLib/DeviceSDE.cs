using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.DeviceManagement.Data.Devices;
using System;
using System.Data.SqlClient;
using System.Web;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Gets the DEVICE's STATUS given encoded bits (database or DeviceGlobals.cs ENUM)
    /// </summary>
    public class DeviceSDE
    {
        private int _PrinterID = 0;
        private Printer _Printer = null;
        private Printer2 _Printer2 = null;

        private PrinterStatusIDType _StatusID = PrinterStatusIDType.Unspecified;

        private PrinterType _PType = PrinterType.Unknown;

        private LanguageDictionary _LangObj = null;
        private string _LangID = "en-US";

        private GlobalSettings _GS = GlobalSettings.getInstance();

        private string _PrinterStatus = "";
        private string _PrinterStatusIcon = "";
        private string _SuppliesStatus = "";

        /// <summary>
        /// This needs HttpContext.Current, so building it outside an ASP.NET request throws.
        /// </summary>
        public DeviceSDE(int printerid)
        {
            _PrinterID = printerid;
            _LangObj = LanguageDictionary.getInstance(_GS);
            string _matchbrowserlang = "";
            // The language comes from the current request and is fixed for this object's lifetime.
            _LangID = Common.getLanguageID(out _matchbrowserlang, HttpContext.Current.Request, HttpContext.Current);
        }

        #region Helper functions

        /// <summary>
        /// The printer is loaded on first use only, and that one instance is reused afterwards.
        /// </summary>
        protected Printer Printer
        {
            get
            {
                if (_Printer == null)
                    _Printer = new Printer(_PrinterID);

                return _Printer;
            }
        }

        protected Printer2 Printer2
        {
            get
            {
                if (_Printer2 == null)
                    _Printer2 = new Printer2(_PrinterID);

                return _Printer2;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// DeviceStatusIcon
        /// </summary>
        public string PrinterStatusIcon
        {
            get
            {
                // An empty string counts as "not yet computed", so a printer whose trimmed icon is
                // empty is looked up again on every call.
                if (_PrinterStatusIcon.Length == 0)
                {
                    _PrinterStatusIcon = this.Printer.p_icon.Trim();
                }

                return _PrinterStatusIcon;
            }
        }

        /// <summary>
        /// DeviceStatus
        /// </summary>
        public string PrinterStatus
        {
            get
            {
                if (_PrinterStatus.Length == 0)
                {
                    // The status ID is cast through ulong so that it matches the enum's underlying
                    // type before the conversion.
                    PrinterStatusIDType statusId = (PrinterStatusIDType)(ulong)Printer.p_statusID;
                    PrinterType pType = (PrinterType)Printer.p_type;
                   
                    _PrinterStatus = errorCode.genStatus(pType, statusId, _LangObj, _LangID, _GS);
                }
                return _PrinterStatus;
            }
        }



        public string SuppliesStatus
        {
            get
            {
                if (_SuppliesStatus.Length == 0)
                {
                    ExtendedStatusMasks extstatusmask = new ExtendedStatusMasks();
                    extstatusmask.SuppliesMask = (ExtendedSuppliesStatus)(ulong)Printer2.p2_suppliesStatusMask;
                    // The warnings are built with the printer's actual type and status.
                    _PType = (PrinterType)Printer.p_type;
                    _StatusID = (PrinterStatusIDType)(ulong)Printer.p_statusID;
                    _SuppliesStatus = errorCode.genExtendedWarnings(this._PType,this._StatusID,extstatusmask, _LangObj, _LangID, _GS);
                }

                return _SuppliesStatus;
            }
        }

        #endregion

    }

}
