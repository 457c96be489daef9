using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.Discovery;
using System.Text;
using System.Net;
using System.Web.Services.Protocols;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Consumables
{
    #region Structures
    public struct PaperTray
    {
        public string TrayName { get; set; }
        public string Size { get; set; }
        public string Media { get; set; }
        public string MaxCapacity { get; set; }
        public string Level { get; set; }
        public string Icon { get; set; }
    }

    public struct OutputBin
    {
        public string BinName { get; set; }
        public string MaxCapacity { get; set; }
        public string Level { get; set; }
        public string Icon { get; set; }
    }

    public struct Finisher
    {
        public string Consumable { get; set; }
        public string MaxCapacity { get; set; }
        public string Level { get; set; }
        public int LevelPercent { get; set; }
        public string Meter { get; set; }
    }

    public class OtherConsumable
    {
        public OtherConsumable()
        {
            Consumable = "";
            SerialNumber = "";
            MaxCapacity = "";
            Level = "";
            Meter = "";
        }

        public string Consumable { get; set; }
        public string SerialNumber { get; set; }
        public string MaxCapacity { get; set; }
        public string Level { get; set; }
        public int LevelPercent { get; set; }
        public string Meter { get; set; }
    }

    internal struct LevelIcon
    {
        public string Level { get; set; }
        public string Icon { get; set; }
    }
    #endregion Structures

    public class SmartConsumables
    {
        #region Vars
        int _PrinterID;
        Printer _Printer = null;
        List<PaperTray> _PaperTrayInfo = null;
        List<OutputBin> _OutputBinInfo = null;
        List<Finisher> _FinisherInfo = null;
        List<OtherConsumable> _OtherConsumableInfo = null;

        Obrefen.CWW.Discovery.DiscoveryInfo _DiscoveryInfo = new Discovery.DiscoveryInfo();
        private LanguageDictionary _LangObj = null;
        
        private string _LangID = "en-US";
        GlobalSettings _GS = GlobalSettings.getInstance();
        #endregion

        #region dynamic properties
        public List<PaperTray> PaperTrayInfo
        {
            get
            {
                // The list is built once, on first read, and cached for the life of this object.
                // Each later read returns the same list with no new device query. If the device
                // returns no input table, the list stays empty rather than null.
                if (_PaperTrayInfo == null)
                {
                    _PaperTrayInfo = new List<PaperTray>();

                    // The hashtable maps printer ID to a list that starts with the DiscoveryInfo
                    // filled in the constructor. GetDeviceInfo receives it by ref and fills in the
                    // entries for the attributes chosen by the mask.
                    Hashtable arGetPrinterInfo = new System.Collections.Hashtable();
                    ArrayList itemDiscoverInfo = new System.Collections.ArrayList();

                    itemDiscoverInfo.Add(_DiscoveryInfo);
                    arGetPrinterInfo.Add(_PrinterID, itemDiscoverInfo);
                    long _DiscoveryMask = (long)eDiscoveryAttributes.ePrinterInput;

                    Obrefen.CWW.Discovery.CTalriraDeviceInfo dInfo = Common.getDeviceInfo(GlobalSettings.getInstance());
                    dInfo.GetDeviceInfo(ref arGetPrinterInfo, _DiscoveryMask);
                    // Cleanup runs right after the single query. Only the list filled by the query
                    // is read after this point.
                    dInfo.Cleanup();

                    // The discovery call adds its result tables to the same list that holds the
                    // discovery info, reached through the hashtable entry. The list therefore
                    // mixes object types, so only PrinterInputTable items are read and the
                    // DiscoveryInfo entry is skipped.
                    foreach (object objDiscoveryInfo in itemDiscoverInfo)
                    {
                        if (objDiscoveryInfo is PrinterInputTable)
                        {
                            PrinterInputTable poTable = (PrinterInputTable)objDiscoveryInfo;

                            foreach (PrinterInputEntry poEntry in poTable.InputEntries)
                            {
                                PaperTray poConsumable = new PaperTray();
                                poConsumable.TrayName = poEntry.prtInputName;

                                // A known paper type takes priority. The custom dimensions are
                                // read only when the type is unknown.
                                if (poEntry.PaperTypeLoaded != ePaperTypes.ePaperTypeUnknown)
                                { 
                                    poConsumable.Size = GetSizeString(_LangID, poEntry.PaperTypeLoaded);  
                                    }
                                else
                                {
                                    if (poEntry.customPaperLoaded != null)
                                    {
                                        //This check is added to ignore invalid custom sizes reported by some devices.
                                        if (poEntry.customPaperLoaded[0] > 0 && poEntry.customPaperLoaded[1] > 0 )
                                        {
                                            // Example: 210 and 297 with a millimetre unit give the
                                            // localized "Custom" text followed by " (210 x 297"
                                            // and the localized mm string, then ")". An
                                            // unrecognized unit adds no suffix.
                                            poConsumable.Size = (_LangObj.getString(_LangID, "SDE_CUSTOM")
                                                + " (" + poEntry.customPaperLoaded[0] + " x "
                                                + poEntry.customPaperLoaded[1] + GetMediaUnitString(_LangID, poEntry.prtMediaUnit)
                                                + ")");
                                        }
                                        else
                                        { 
                                            // A custom size with a zero or negative dimension
                                            // falls back to the localized unknown size text.
                                            poConsumable.Size = GetSizeString(_LangID, poEntry.PaperTypeLoaded); 
                                        }
                                    } 
                                    else
                                    { 
                                        poConsumable.Size = GetSizeString(_LangID, poEntry.PaperTypeLoaded); 
                                    }
                                }
                                poConsumable.Media = poEntry.prtInputMediaType;

                                // Capacity is read in three bands. A positive value is shown as a
                                // number with its unit, -1 is shown as "none", and any other
                                // value, zero included, is shown as "unknown". Output bins do not
                                // use these bands; the raw number is always printed.
                                if (poEntry.prtInputMaxCapacity > 0)
                                {
                                    poConsumable.MaxCapacity = poEntry.prtInputMaxCapacity + " " + Common.getMarkerUnitString(_LangObj, _LangID, poEntry.prtInputCapacityUnit);
                                } 
                                else if (poEntry.prtInputMaxCapacity == -1)
                                {
                                    poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_NONE");
                                } 
                                else 
                                { 
                                    poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_UNKNOWN"); 
                                }

                                // Level and icon both come from one lookup so the text and the
                                // image always agree.
                                LevelIcon IconLevel = GetTrayLevelIconAndString(_LangID, poEntry.PaperLevel);
                                poConsumable.Icon = IconLevel.Icon;
                                poConsumable.Level = IconLevel.Level;
                                _PaperTrayInfo.Add(poConsumable);
                            }
                        }
                    }
                }

                return _PaperTrayInfo;
            }
        }

        public List<OutputBin> OutputBinInfo
        {
            get
            {
                if (_OutputBinInfo == null)
                {
                    _OutputBinInfo = new List<OutputBin>();

                    System.Collections.Hashtable arGetPrinterInfo = new System.Collections.Hashtable();
                    System.Collections.ArrayList itemDiscoverInfo = new System.Collections.ArrayList();

                    itemDiscoverInfo.Add(_DiscoveryInfo);
                    arGetPrinterInfo.Add(_PrinterID, itemDiscoverInfo);
                    long _DiscoveryMask = (long)eDiscoveryAttributes.ePrinterOutput;

                    Obrefen.CWW.Discovery.CTalriraDeviceInfo dInfo = Common.getDeviceInfo(GlobalSettings.getInstance());
                    dInfo.GetDeviceInfo(ref arGetPrinterInfo, _DiscoveryMask);
                    dInfo.Cleanup();

                    // The result list also holds the DiscoveryInfo passed in, so only
                    // PrinterOutputTable items are read.
                    foreach (object objDiscoveryInfo in itemDiscoverInfo)
                    {
                        if (objDiscoveryInfo is PrinterOutputTable)
                        {
                            PrinterOutputTable poTable = (PrinterOutputTable)objDiscoveryInfo;

                            foreach (PrinterOutputEntry poEntry in poTable.OutputEntries)
                            {
                                // Bins with a missing or whitespace-only description are left out
                                // entirely, not shown with a blank name.
                                if (poEntry.prtOutputDescription != null && poEntry.prtOutputDescription.Trim().Length > 0)
                                {
                                    OutputBin poBin = new OutputBin();
                                    poBin.BinName = poEntry.prtOutputDescription;
                                    // The raw capacity is used here even when it is -1 or 0, so
                                    // such values show up as numbers.
                                    poBin.MaxCapacity = poEntry.prtOutputMaxCapacity.ToString() + " " + Common.getMarkerUnitString(_LangObj, _LangID, poEntry.prtOutputCapacityUnit);

                                    LevelIcon IconLevel = GetOutputBinIconAndString(_LangID, poEntry.PaperLevel);
                                    poBin.Level = IconLevel.Level;
                                    poBin.Icon  = IconLevel.Icon;
                                    _OutputBinInfo.Add(poBin);
                                }
                            }
                        }
                    }
                }

                return _OutputBinInfo;
            }
        }

        public List<Finisher> FinisherInfo
        {
            get
            {
                if (_FinisherInfo == null)
                {
                    _FinisherInfo = new List<Finisher>();

                    System.Collections.Hashtable arGetPrinterInfo = new System.Collections.Hashtable();
                    System.Collections.ArrayList itemDiscoverInfo = new System.Collections.ArrayList();

                    itemDiscoverInfo.Add(_DiscoveryInfo);
                    arGetPrinterInfo.Add(_PrinterID, itemDiscoverInfo);
                    long _DiscoveryMask = (long)eDiscoveryAttributes.eFinisherSupplies;

                    Obrefen.CWW.Discovery.CTalriraDeviceInfo dInfo = Common.getDeviceInfo(GlobalSettings.getInstance());
                    dInfo.GetDeviceInfo(ref arGetPrinterInfo, _DiscoveryMask);
                    dInfo.Cleanup();

                    // Only FinisherSuppliesTable items are taken from the mixed result list.
                    foreach (object objDiscoveryInfo in itemDiscoverInfo)
                    {
                        if (objDiscoveryInfo is FinisherSuppliesTable)
                        {
                            FinisherSuppliesTable supplyTable = (FinisherSuppliesTable)objDiscoveryInfo;

                            foreach (FinishingDeviceSupplyEntry supplyEntry in supplyTable.finSuppliesTable)
                            {
                                // Supplies with a null or empty description are skipped. A
                                // description made only of spaces is not filtered out here, unlike
                                // the output bins.
                                if (supplyEntry.finisherSuppliesDescription != null && supplyEntry.finisherSuppliesDescription.Length > 0)
                                {
                                    Finisher poConsumable = new Finisher();
                                    poConsumable.Consumable = supplyEntry.finisherSuppliesDescription;

                                    if (supplyEntry.finisherSuppliesMaxCapacity > 0)
                                        poConsumable.MaxCapacity = supplyEntry.finisherSuppliesMaxCapacity + " " + Common.getFinisherUnitString(_LangObj, _LangID, (int)supplyEntry.finisherSuppliesSupplyUnit);
                                    else
                                    {
                                        if (supplyEntry.finisherSuppliesMaxCapacity == -1)
                                            poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_NONE");
                                        else
                                            poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                                    }

                                    // A level of zero or more is a count. Negative levels are
                                    // status codes, handled in the else branch.
                                    if (supplyEntry.finisherSuppliesSuppliesLevel >= 0)
                                    {
                                        int lPercent;
                                        long lConsumed;

                                        //Staples and wastebin (rejects bin) are reported as consumed count.
                                        //So, we need to calculate the amount left with the Max capacity.
                                        if (supplyEntry.finisherSuppliesClass == eMarkersSuppliesClass.eSuppliesClassReceptacle)
                                        {
                                            // Example: a receptacle with capacity 5000 and
                                            // reported level 1200 gives 3800 here. That value then
                                            // becomes 76% in CalcPercentage.
                                            lConsumed = supplyEntry.finisherSuppliesMaxCapacity - supplyEntry.finisherSuppliesSuppliesLevel;
                                        }
                                        else
                                        {
                                            lConsumed = supplyEntry.finisherSuppliesSuppliesLevel;
                                        }
                                        // A computed amount above capacity gives no percentage.
                                        // The text reports invalid data, LevelPercent is -1, and
                                        // the meter is a non-breaking space so the table cell
                                        // keeps its layout.
                                        if (lConsumed > supplyEntry.finisherSuppliesMaxCapacity)
                                        {
                                            poConsumable.Level = _LangObj.getString(_LangID, "SDE_INVALID_DATA_RETURNED");
                                            poConsumable.LevelPercent = -1;
                                            poConsumable.Meter = "&nbsp;";
                                        }
                                        else
                                        {
                                            // The percentage is always clamped to 0..100, and a
                                            // capacity of zero or less gives 0.
                                            lPercent = CalcPercentage(supplyEntry.finisherSuppliesMaxCapacity, lConsumed);

                                            poConsumable.Level = lPercent.ToString() + "% " + _LangObj.getString(_LangID, "SDE_REMAINING");
                                            poConsumable.LevelPercent = lPercent;
                                            poConsumable.Meter = GenerateMeter(lPercent);
                                        }
                                    }
                                    else
                                    {
                                        // -3 is shown as a status word with no bar. Receptacles
                                        // read "not full" and other supplies read "OK". Any other
                                        // negative level reads "unknown".
                                        if (supplyEntry.finisherSuppliesSuppliesLevel == -3)
                                        {
                                            if (supplyEntry.finisherSuppliesClass == eMarkersSuppliesClass.eSuppliesClassReceptacle)
                                                poConsumable.Level = _LangObj.getString(_LangID, "SDE_NOT_FULL");
                                            else
                                                poConsumable.Level = _LangObj.getString(_LangID, "SDE_OK");

                                            // -1 in LevelPercent marks "no numeric level", which
                                            // sets it apart from a real 0%.
                                            poConsumable.LevelPercent = -1;
                                            poConsumable.Meter = "&nbsp;";
                                        }
                                        else
                                        {
                                            poConsumable.Level = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                                            poConsumable.LevelPercent = -1;
                                            poConsumable.Meter = "&nbsp;";
                                        }
                                    }

                                    _FinisherInfo.Add(poConsumable);
                                }
                            }
                        }
                    }
                }

                return _FinisherInfo;
            }
        }

        public List<OtherConsumable> OtherConsumableInfo
        {
            get
            {
                if (_OtherConsumableInfo == null)
                {
                    _OtherConsumableInfo = new List<OtherConsumable>();

                    // Only devices of the generic printer type are queried live. Every other type
                    // reads stored supply records by printer ID, so those values are only as fresh
                    // as the database rows.
                    if (_Printer.p_type == (short)eDeviceType.ePrinter)
                    {
                        //Unsupported printers : get data from discovery
                        System.Collections.Hashtable arGetPrinterInfo = new System.Collections.Hashtable();
                        System.Collections.ArrayList itemDiscoverInfo = new System.Collections.ArrayList();

                        itemDiscoverInfo.Add(_DiscoveryInfo);
                        arGetPrinterInfo.Add(_PrinterID, itemDiscoverInfo);
                        long _DiscoveryMask = (long)eDiscoveryAttributes.ePrinterMarkersSupplies;

                        Obrefen.CWW.Discovery.CTalriraDeviceInfo dInfo = Common.getDeviceInfo(GlobalSettings.getInstance());
                        dInfo.GetDeviceInfo(ref arGetPrinterInfo, _DiscoveryMask);
                        dInfo.Cleanup();

                        // Only MarkerSuppliesTable items are read from the mixed result list.
                        foreach (object objDiscoveryInfo in itemDiscoverInfo)
                        {
                            if (objDiscoveryInfo is MarkerSuppliesTable)
                            {
                                MarkerSuppliesTable poTable = (MarkerSuppliesTable)objDiscoveryInfo;

                                foreach (MarkerSuppliesEntry poEntry in poTable.MarkerEntries)
                                {
                                    if (poEntry.prtMarkersSuppliesDescription != null && poEntry.prtMarkersSuppliesDescription.Length > 0)
                                    {
                                        OtherConsumable poConsumable = new OtherConsumable();
                                        poConsumable.Consumable = poEntry.prtMarkersSuppliesDescription;
                                        // A missing or empty serial number is replaced by the
                                        // localized "N/A" text, so SerialNumber is never left
                                        // empty for a listed supply.
                                        if (!string.IsNullOrEmpty(poEntry.TonerSerialNumber))
                                            poConsumable.SerialNumber = poEntry.TonerSerialNumber;
                                        else
                                            poConsumable.SerialNumber = _LangObj.getString(_LangID, "SDE_NA");

                                        if (poEntry.prtMarkersSuppliesMaxCapacity > 0)
                                        {
                                            poConsumable.MaxCapacity = poEntry.prtMarkersSuppliesMaxCapacity + " " + Common.getMarkerUnitString(_LangObj, _LangID, poEntry.prtMarkersSuppliesSupplyUnit);
                                        }
                                        else if (poEntry.prtMarkersSuppliesMaxCapacity == -1)
                                        {
                                            poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_NONE");
                                        }
                                        else
                                        {
                                            poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                                        }

                                        // Non-negative levels are treated as the remaining amount,
                                        // with no receptacle inversion as in the finisher branch.
                                        if (poEntry.prtMarkersSuppliesLevel >= 0)
                                        {
                                            int lPercent;
                                            long lLevel = poEntry.prtMarkersSuppliesLevel;
                                            // A capacity of zero gives no ratio. The raw level is
                                            // shown with LevelPercent 0, and Meter stays at the
                                            // constructor default of an empty string.
                                            if (poEntry.prtMarkersSuppliesMaxCapacity == 0)
                                            {
                                                poConsumable.Level = lLevel.ToString();
                                                poConsumable.LevelPercent = 0;
                                            }
                                            else if (lLevel > poEntry.prtMarkersSuppliesMaxCapacity)
                                            {
                                                if (lLevel == 0 && poConsumable.MaxCapacity == _LangObj.getString(_LangID, "SDE_UNKNOWN"))
                                                {
                                                    poConsumable.Level = lLevel.ToString();
                                                    poConsumable.LevelPercent = 0;
                                                    poConsumable.Meter = GenerateMeter(0);
                                                }
                                                else
                                                {
                                                    poConsumable.Level = lLevel.ToString();
                                                    poConsumable.LevelPercent = 100;
                                                    poConsumable.Meter = GenerateMeter(100);
                                                }
                                            }
                                            else
                                            {
                                                // Example: capacity 150 and level 37 give 24.67 in
                                                // float. The cast drops the fraction and the result
                                                // is 24, not 25.
                                                lPercent = CalcPercentage(poEntry.prtMarkersSuppliesMaxCapacity, lLevel);

                                                poConsumable.Level = lPercent.ToString() + "% " + _LangObj.getString(_LangID, "SDE_REMAINING");
                                                poConsumable.LevelPercent = lPercent;
                                                poConsumable.Meter = GenerateMeter(lPercent);
                                            }
                                        }
                                        else
                                        {
                                            // These status codes mirror the finisher rules. -3 is
                                            // shown as "not full" or "OK" with no bar, and any
                                            // other negative level reads "unknown".
                                            if (poEntry.prtMarkersSuppliesLevel == -3)
                                            {
                                                if (poEntry.prtMarkersSuppliesClass == eMarkersSuppliesClass.eSuppliesClassReceptacle)
                                                    poConsumable.Level = _LangObj.getString(_LangID, "SDE_NOT_FULL");
                                                else
                                                    poConsumable.Level = _LangObj.getString(_LangID, "SDE_OK");

                                                poConsumable.LevelPercent = -1;
                                                poConsumable.Meter = "&nbsp;";
                                            }
                                            else
                                            {
                                                poConsumable.Level = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                                                poConsumable.LevelPercent = -1;
                                                poConsumable.Meter = "&nbsp;";
                                            }
                                        }

                                        _OtherConsumableInfo.Add(poConsumable);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Supported printers : get data from database
                        foreach (Supplies dbsupplies in Supplies.GetListBys_PrinterID(_PrinterID))
                        {
                            OtherConsumable poConsumable = new OtherConsumable();
                            poConsumable.Consumable = dbsupplies.s_prtMarkersSuppliesDescription;
                            if (!string.IsNullOrEmpty(dbsupplies.s_TonerSerialNumber))
                                poConsumable.SerialNumber = dbsupplies.s_TonerSerialNumber;
                            else
                                poConsumable.SerialNumber = _LangObj.getString(_LangID, "SDE_NA");

                            if (dbsupplies.s_prtMarkersSuppliesMaxCapacity > 0)
                            {
                                poConsumable.MaxCapacity = dbsupplies.s_prtMarkersSuppliesMaxCapacity + " " + Common.getMarkerUnitString(_LangObj, _LangID, dbsupplies.s_prtMarkersSuppliesSupplyUnit);
                            }
                            else if (dbsupplies.s_prtMarkersSuppliesMaxCapacity == -1)
                            {
                                poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_NONE");
                            }
                            else
                            {
                                poConsumable.MaxCapacity = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                            }

                            // A non-negative stored level is used as the remaining amount, as in
                            // the live branch.
                            if (dbsupplies.s_prtMarkersSuppliesLevel >= 0)
                            {
                                int lPercent;
                                long lLevel = dbsupplies.s_prtMarkersSuppliesLevel;
                                if (dbsupplies.s_prtMarkersSuppliesMaxCapacity == 0)
                                {
                                    poConsumable.Level = lLevel.ToString();
                                    poConsumable.LevelPercent = 0;
                                }
                                else if (lLevel > dbsupplies.s_prtMarkersSuppliesMaxCapacity)
                                {
                                    if (lLevel == 0 && poConsumable.MaxCapacity == _LangObj.getString(_LangID, "SDE_UNKNOWN"))
                                    {
                                        poConsumable.Level = lLevel.ToString();
                                        poConsumable.LevelPercent = 0;
                                        poConsumable.Meter = GenerateMeter(0);
                                    }
                                    else
                                    {
                                        poConsumable.Level = lLevel.ToString();
                                        poConsumable.LevelPercent = 100;
                                        poConsumable.Meter = GenerateMeter(100);
                                    }
                                }
                                else
                                {
                                    lPercent = CalcPercentage(dbsupplies.s_prtMarkersSuppliesMaxCapacity, lLevel);

                                    poConsumable.Level = lPercent.ToString() + "% " + _LangObj.getString(_LangID, "SDE_REMAINING");
                                    poConsumable.LevelPercent = lPercent;
                                    poConsumable.Meter = GenerateMeter(lPercent);
                                }
                            }
                            else
                            {
                                if (dbsupplies.s_prtMarkersSuppliesLevel == -3)
                                {
                                    // The stored class is a short, so the enum is cast to compare
                                    // against it.
                                    if (dbsupplies.s_prtMarkersSuppliesClass == (short)eMarkersSuppliesClass.eSuppliesClassReceptacle)
                                        poConsumable.Level = _LangObj.getString(_LangID, "SDE_NOT_FULL");
                                    else
                                        poConsumable.Level = _LangObj.getString(_LangID, "SDE_OK");

                                    poConsumable.LevelPercent = -1;
                                    poConsumable.Meter = "&nbsp;";
                                }
                                else
                                {
                                    poConsumable.Level = _LangObj.getString(_LangID, "SDE_UNKNOWN");
                                    poConsumable.LevelPercent = -1;
                                    poConsumable.Meter = "&nbsp;";
                                }
                            }

                            _OtherConsumableInfo.Add(poConsumable);
                        }
                    }
                }

                return _OtherConsumableInfo;
            }
        }
        #endregion dynamic properties

        #region constructor
        /// <summary>
        /// The language dictionary must be set before any property is read, because every display
        /// string goes through it. Outside a web request the language stays en-US.
        /// </summary>
        public SmartConsumables(int printerID)
        {
            //Create Language dictionary Object:
            _LangObj = LanguageDictionary.getInstance(_GS);

            string theme = "";
            if (System.Web.HttpContext.Current != null)
                _LangID = Common.getLanguageID(out theme, System.Web.HttpContext.Current.Request, System.Web.HttpContext.Current);

            _PrinterID = printerID;
            // The printer record is loaded once here. Its addresses and system object ID make up
            // the DiscoveryInfo that every live query sends.
            _Printer = new Printer(printerID);

            _DiscoveryInfo.PrinterID = _Printer.p_printerID;
            _DiscoveryInfo.IPAddress = _Printer.p_ipAddress;
            _DiscoveryInfo.IPXAddress = _Printer.p_ipxAddress;
            _DiscoveryInfo.MACAddr = _Printer.p_macAddress;
            _DiscoveryInfo.SysObjID = _Printer.p_sysObjectID;
        }
        #endregion

        #region Private methods
        public string GetSizeString(string LangID, ePaperTypes paperType)
        {
            // A paper type not listed below falls through to this default unknown text.
            string size = _LangObj.getString(LangID, "SDE_UNKNOWN1");

            switch (paperType)
            {
                case ePaperTypes.ePaperTypeA3:
                    size = _LangObj.getString(LangID, "SDE_A3");
                    break;
                case ePaperTypes.ePaperTypeA4:
                    size = _LangObj.getString(LangID, "SDE_A4");
                    break;
                case ePaperTypes.ePaperTypeA5:
                    size = _LangObj.getString(LangID, "SDE_A5");
                    break;
                case ePaperTypes.ePaperTypeA6:
                    size = _LangObj.getString(LangID, "SDE_A6");
                    break;
                case ePaperTypes.ePaperTypeB4JIS:
                    size = _LangObj.getString(LangID, "SDE_B4_JIS");
                    break;
                case ePaperTypes.ePaperTypeB5ISO:
                    size = _LangObj.getString(LangID, "SDE_B5_ISO");
                    break;
                case ePaperTypes.ePaperTypeB5JIS:
                    size = _LangObj.getString(LangID, "SDE_B5_JIS");
                    break;
                case ePaperTypes.ePaperTypeB6JIS:
                    size = _LangObj.getString(LangID, "SDE_B6_JIS");
                    break;
                case ePaperTypes.ePaperTypeC5:
                    size = _LangObj.getString(LangID, "SDE_C5");
                    break;
                case ePaperTypes.ePaperTypeCom10:
                    size = _LangObj.getString(LangID, "SDE_COM_10");
                    break;
                case ePaperTypes.ePaperTypeDL:
                    size = _LangObj.getString(LangID, "SDE_DL");
                    break;
                case ePaperTypes.ePaperTypeExecutive:
                    size = _LangObj.getString(LangID, "SDE_EXECUTIVE");
                    break;
                case ePaperTypes.ePaperTypeFolio:
                    size = _LangObj.getString(LangID, "SDE_FOLIO");
                    break;
                case ePaperTypes.ePaperTypeLedger11x17:
                    size = _LangObj.getString(LangID, "SDE_LEDGER_11_X");
                    break;
                case ePaperTypes.ePaperTypeLegal8_5x14:
                    size = _LangObj.getString(LangID, "SDE_LEGAL_85_X");
                    break;
                case ePaperTypes.ePaperTypeLetter8_5x11:
                    size = _LangObj.getString(LangID, "SDE_LETTER_85_X");
                    break;
                case ePaperTypes.ePaperTypeMonarch:
                    size = _LangObj.getString(LangID, "SDE_MONARCH");
                    break;
                case ePaperTypes.ePaperTypeStatement:
                    size = _LangObj.getString(LangID, "SDE_STATEMENT");
                    break;
                case ePaperTypes.ePaperTypeUnknown:
                    size = _LangObj.getString(LangID, "SDE_UNKNOWN1");
                    break;
                default:
                    break;
            }

            return size;
        }

        public string GetMediaUnitString(string LangID, eMediaUnit mediaUnit)
        {
            // Units other than inch and millimetre yield an empty string, so custom sizes then
            // show bare numbers.
            string mediaUnitString = "";

            switch (mediaUnit)
            {
                case eMediaUnit.eMediaInch:
                    mediaUnitString = _LangObj.getString(LangID, "SDE_DQUOT");
                    break;
                case eMediaUnit.eMediaMillimeter:
                    mediaUnitString = _LangObj.getString(LangID, "SDE_MM");
                    break;
                default:
                    break;
            }
            return mediaUnitString;
        }

        /// <summary>
        /// Icon names are image base names used by the page. "pixel_t" is the fallback for values
        /// the switch does not list.
        /// </summary>
        internal LevelIcon GetTrayLevelIconAndString(string LangID, ePaperLevel paperLevel)
        {
            LevelIcon l = new LevelIcon();
            l.Icon = "pixel_t";
            l.Level = _LangObj.getString(LangID, "SDE_UNKNOWN1");

            switch (paperLevel)
            {
                case ePaperLevel.ePaperLevelFull:
                    l.Icon = "gas_in_full";
                    l.Level = _LangObj.getString(LangID, "SDE_FULL2");
                    break;
                case ePaperLevel.ePaperLevelLevelTwo:
                    l.Icon = "gas_in_75p";
                    l.Level = _LangObj.getString(LangID, "SDE_75PCT_FULL");
                    break;
                case ePaperLevel.ePaperLevelLevelThree:
                // LevelFive shares the half-full icon and text with LevelThree.
                case ePaperLevel.ePaperLevelLevelFive:
                    l.Icon = "gas_in_50p";
                    l.Level = _LangObj.getString(LangID, "SDE_HALF_FULL");
                    break;
                case ePaperLevel.ePaperLevelLevelFour:
                    l.Icon = "gas_in_25p";
                    l.Level = _LangObj.getString(LangID, "SDE_LOW");
                    break;
                case ePaperLevel.ePaperLevelEmpty:
                    l.Icon = "gas_in_empty";
                    l.Level = _LangObj.getString(LangID, "SDE_EMPTY");
                    break;
                case ePaperLevel.ePaperLevelUnknown:
                    l.Icon = "gas_unknown";
                    // For trays, an unknown level also names a missing tray as a possible cause.
                    // Output bins show the plain unknown text.
                    l.Level = string.Format("{0} / {1}", _LangObj.getString(LangID, "SDE_UNKNOWN1"), _LangObj.getString(LangID, "SDE_INPUT_TRAY_MISSING"));
                    break;
                default:
                    break;
            }
            return l;
        }

        /// <summary>
        /// Same mapping as for trays, but with output icons, and full uses the SDE_FULL text
        /// instead of SDE_FULL2.
        /// </summary>
        private LevelIcon GetOutputBinIconAndString(string LangID, ePaperLevel paperLevel)
        {
            LevelIcon l = new LevelIcon();
            l.Icon = "pixel_t";
            l.Level = _LangObj.getString(LangID, "SDE_UNKNOWN1");

            switch (paperLevel)
            {
                case ePaperLevel.ePaperLevelFull:
                    l.Icon = "gas_out_full";
                    l.Level = _LangObj.getString(LangID, "SDE_FULL");
                    break;
                case ePaperLevel.ePaperLevelLevelTwo:
                    l.Icon = "gas_out_75p";
                    l.Level = _LangObj.getString(LangID, "SDE_75PCT_FULL");
                    break;
                case ePaperLevel.ePaperLevelLevelThree:
                case ePaperLevel.ePaperLevelLevelFive:
                    l.Icon = "gas_out_50p";
                    l.Level = _LangObj.getString(LangID, "SDE_HALF_FULL");
                    break;
                case ePaperLevel.ePaperLevelLevelFour:
                    l.Icon = "gas_out_25p";
                    l.Level = _LangObj.getString(LangID, "SDE_LOW");
                    break;
                case ePaperLevel.ePaperLevelEmpty:
                    l.Icon = "gas_out_empty";
                    l.Level = _LangObj.getString(LangID, "SDE_EMPTY");
                    break;
                case ePaperLevel.ePaperLevelUnknown:
                    l.Icon = "gas_unknown";
                    l.Level = _LangObj.getString(LangID, "SDE_UNKNOWN1");
                    break;
                default:
                    break;
            }
            return l;
        }

        //************************************
        // calculate percentage
        //************************************
        private int CalcPercentage(long max, long cur)
        {
            int rc;
            if (max > 0)
                rc = (int)(((float)cur / (float)max) * 100f);
            else
                rc = 0;

            if (rc > 100)
                rc = 100;

            if (rc < 0)
                rc = 0;

            return rc;
        }

        /// <summary>
        /// The bar graph is always 100 pixels of fill plus a 1-pixel edge on each side, which is
        /// why the table width is 102. Example: 30 gives 30 px filled and 70 px empty.
        /// </summary>
        private string GenerateMeter(int level)
        {
            System.Text.StringBuilder sb = new StringBuilder();

            sb.Append("<table width=102><tr><td>");
            sb.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");

            // A 0 or 100 level leaves out the zero-width segment instead of emitting an image with
            // width 0. The caller must pass a value in 0..100 for the widths to add up.
            if (level > 0)
                sb.Append(string.Format("<img src=\"~/images/bargraph_filled.gif\" width=\"{0}\" height=\"12\">", level));
            if (level < 100)
                sb.Append(string.Format("<img src=\"~/images/bargraph_empty.gif\" width=\"{0}\" height=\"12\">", 100 - level));

            sb.Append("<img src=\"~/images/bargraph_edge.gif\" width=\"1\" height=\"12\">");

            sb.Append("</td></tr></table>");

            return sb.ToString();
        }
        #endregion
    }
}
