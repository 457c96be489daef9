namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Builds one CIM-style XML INSTANCE record for a printer from public fields. Callers set the
    /// fields, then read FormattedString; an empty string means no property was set.
    /// </summary>
    public class ObrefenCIM_Printer
    {
        private const string m_cstrOpenXML = "<INSTANCE CLASSNAME=\"ObrefenCIM_Printer\">";
        private const string m_cstrDeviceIDXML = "<PROPERTY NAME=\"DeviceID\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
        private const string m_cstrAdditionalStatusXML = "<PROPERTY NAME=\"AdditionalStatus\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
        /// <summary>
        /// Datetime values are inserted exactly as stored, so callers must already hold them in the
        /// text form the receiver expects.
        /// </summary>
        private const string m_cstrLastCommunicatedAtXML =
            "<PROPERTY NAME=\"LastCommunicatedAt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";
        private const string m_cstrLastCommunicatedAttemptXML =
            "<PROPERTY NAME=\"LastCommunicatedAttempt\" TYPE=\"datetime\"><VALUE>{0}</VALUE></PROPERTY>";

        /// <summary>
        /// ARRAYSIZE must equal the number of VALUE elements written, so it is filled from the
        /// running count after the values are collected.
        /// </summary>
        private const string m_FinishingCapOpenXML =
            "<PROPERTY.ARRAY NAME=\"FinishingCapabilities\" TYPE=\"uint16\" ARRAYSIZE=\"{0}\">";

        private const string m_FinishingCapValueArrayOpenXML = "<VALUE.ARRAY>";
        private const string m_FinishingCapValueXML = "<VALUE>{0}</VALUE>";
        private const string m_FinishingCapValueArrayCloseXML = "</VALUE.ARRAY>";
        private const string m_FinishingCapabilitiesCloseXML = "</PROPERTY.ARRAY>";

        private const string m_CapabilitiesOpenXML =
            "<PROPERTY.ARRAY NAME=\"Capabilities\" TYPE=\"uint16\" ARRAYSIZE=\"{0}\">";

        private const string m_CapabilitiesValueArrayOpenXML = "<VALUE.ARRAY>";
        private const string m_CapabilitiesValueXML = "<VALUE>{0}</VALUE>";
        private const string m_CapabilitiesValueArrayCloseXML = "</VALUE.ARRAY>";
        private const string m_CapabilitiesCloseXML = "</PROPERTY.ARRAY>";
        private const string m_cstrWebServerStateXML = "<PROPERTY NAME=\"WebServerState\" TYPE=\"string\"><VALUE>{0}</VALUE></PROPERTY>";
        private const string m_cstrCloseXML = "</INSTANCE>";

        /// <summary>
        /// Each flag maps to one fixed numeric code in the finishing array, in field order; setting
        /// several flags yields several values.
        /// </summary>
        public bool m_blFinUnknown;
        public bool m_blFinOther;
        public bool m_blFinStitcher;
        public bool m_blFinFolder;
        public bool m_blFinBinder;
        public bool m_blFinTrimmer;
        public bool m_blFinDieCutter;
        public bool m_blFinPuncher;
        public bool m_blFinPerforater;
        public bool m_blFinSlitter;
        public bool m_blFinSeparationCutter;
        public bool m_blFinImprinter;
        public bool m_blFinWrapper;
        public bool m_blFinBander;
        public bool m_blFinMakeEnvelope;
        public bool m_blFinStacker;
        public bool m_blFinSheetRotator;
        public bool m_blFinInserter;

        /// <summary>
        /// Only some capability flags are ever emitted; the others are accepted but produce no
        /// output.
        /// </summary>
        public bool m_blCapUnknown;
        public bool m_blCapOther;
        public bool m_blCapColorPrinting;
        public bool m_blCapDuplexPrinting;
        public bool m_blCapCopies;
        public bool m_blCapCollation;
        public bool m_blCapStapling;
        public bool m_blCapTransparencyPrinting;
        public bool m_blCapPunch;
        public bool m_blCapCover;
        public bool m_blCapBind;
        public bool m_blCapBlackAndWhitePrinting;
        public bool m_blCapOneSided;
        public bool m_blCapTwoSidedLongEdge;
        public bool m_blCapTwoSidedShortEdge;
        public bool m_blCapPortrait;
        public bool m_blCapLandscape;
        public bool m_blCapReversePortrait;
        public bool m_blCapReverseLandscape;
        public bool m_blCapQualityHigh;
        public bool m_blCapQualityNormal;
        public bool m_blCapQualityLow;
        public bool m_blCapAnalogFaxCapable;
        public bool m_blCapScanToServerCapable;
        public bool m_blCapScanToInternetFaxCapable;
        public bool m_blCapScanToEmailCapable;
        public bool m_blCapScanToFileCapable;

        public string m_strDeviceID;
        public string m_strAdditionalStatus;
        public string m_strLastCommunicatedAt;
        public string m_strLastCommunicatedAttempt;
        public string m_strWebServerState;

        /// <summary>
        /// Every string defaults to "" so the Length checks in the helpers never meet null.
        /// </summary>
        public ObrefenCIM_Printer()
        {
            m_strDeviceID = "";
            m_strAdditionalStatus = "";
            m_strLastCommunicatedAt = "";
            m_strLastCommunicatedAttempt = "";
            m_strWebServerState = "";

            m_blFinUnknown = false;
            m_blFinOther = false;
            m_blFinStitcher = false;
            m_blFinFolder = false;
            m_blFinBinder = false;
            m_blFinTrimmer = false;
            m_blFinDieCutter = false;
            m_blFinPuncher = false;
            m_blFinPerforater = false;
            m_blFinSlitter = false;
            m_blFinSeparationCutter = false;
            m_blFinImprinter = false;
            m_blFinWrapper = false;
            m_blFinBander = false;
            m_blFinMakeEnvelope = false;
            m_blFinStacker = false;
            m_blFinSheetRotator = false;
            m_blFinInserter = false;

            // The capability flags not set here still start false because bool fields default to
            // false.
            m_blCapColorPrinting = false;
            m_blCapDuplexPrinting = false;
            m_blCapStapling = false;
            m_blCapPunch = false;
            m_blCapBind = false;
            m_blCapAnalogFaxCapable = false;
            m_blCapScanToServerCapable = false;
            m_blCapScanToInternetFaxCapable = false;
            m_blCapScanToEmailCapable = false;
            m_blCapScanToFileCapable = false;
        }

        /// <summary>
        /// Appends one property only when the value is non-empty and counts it. Values are
        /// XML-escaped before insertion. A null strElement throws here.
        /// </summary>
        private void FormattingStringHelper(string strXML, string strElement, ref string strResponse,
            ref int iElementCount)
        {
            if (strElement.Length > 0)
            {
                strResponse += string.Format(strXML, System.Security.SecurityElement.Escape(strElement));
                iElementCount++;
            }
        }

        /// <summary>
        /// Collects the set finishing flags as numeric codes. For example, Stitcher and Stacker set
        /// gives ARRAYSIZE="2" with values 3 and 16. There is no code 2 in this list.
        /// </summary>
        private void AddFinishingArray(ref string strResponse, ref int iElementCount)
        {
            string insertString = "";
            int iArraySize = 0;
            // add the individual finishing options we have according to the CIM spec
            if (m_blFinUnknown == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "0");
            }

            if (m_blFinOther == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "1");
            }

            if (m_blFinStitcher == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "3");
            }

            if (m_blFinFolder == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "4");
            }

            if (m_blFinBinder == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "5");
            }

            if (m_blFinTrimmer == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "6");
            }

            if (m_blFinDieCutter == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "7");
            }

            if (m_blFinPuncher == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "8");
            }

            if (m_blFinPerforater == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "9");
            }

            if (m_blFinSlitter == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "10");
            }

            if (m_blFinSeparationCutter == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "11");
            }

            if (m_blFinImprinter == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "12");
            }

            if (m_blFinWrapper == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "13");
            }

            if (m_blFinBander == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "14");
            }

            if (m_blFinMakeEnvelope == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "15");
            }

            if (m_blFinStacker == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "16");
            }

            if (m_blFinSheetRotator == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "17");
            }

            if (m_blFinInserter == true)
            {
                iArraySize++;
                insertString += string.Format(m_FinishingCapValueXML, "18");
            }

            // if there was anything in the array, add the appropriate opening and closing tags.
            if (iArraySize > 0)
            {
                iElementCount++;
                string openTags = string.Format(m_FinishingCapOpenXML, iArraySize.ToString()) +
                                  m_FinishingCapValueArrayOpenXML;
                string closeTags = m_FinishingCapValueArrayCloseXML + m_FinishingCapabilitiesCloseXML;
                insertString = openTags + insertString + closeTags;
                strResponse += insertString;
            }
        }

        /// <summary>
        /// Works like AddFinishingArray, but only ten flags map to codes: 2, 3, 6, 8, 10 and 200 to
        /// 204. For example, Color and ScanToEmail give ARRAYSIZE="2" with values 2 and 203.
        /// </summary>
        private void AddCapabilitiesArray(ref string strResponse, ref int iElementCount)
        {
            string insertString = "";
            int iArraySize = 0;

            // add the individual capabilities we have according to the CIM spec.
            if (m_blCapColorPrinting == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "2");
            }

            if (m_blCapDuplexPrinting == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "3");
            }

            if (m_blCapStapling == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "6");
            }

            if (m_blCapPunch == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "8");
            }

            if (m_blCapBind == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "10");
            }
            if (m_blCapAnalogFaxCapable == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "200");
            }
            if (m_blCapScanToServerCapable == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "201");
            }
            if (m_blCapScanToInternetFaxCapable == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "202");
            }
            if (m_blCapScanToEmailCapable == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "203");
            }
            if (m_blCapScanToFileCapable == true)
            {
                iArraySize++;
                insertString += string.Format(m_CapabilitiesValueXML, "204");
            }

            // if there was anything in the array, add the appropriate opening and closing tags.
            if (iArraySize > 0)
            {
                iElementCount++;
                string openTags = string.Format(m_CapabilitiesOpenXML, iArraySize.ToString()) +
                                  m_CapabilitiesValueArrayOpenXML;
                string closeTags = m_CapabilitiesValueArrayCloseXML + m_CapabilitiesCloseXML;
                insertString = openTags + insertString + closeTags;
                strResponse += insertString;
            }
        }

        /// <summary>
        /// Properties are written in a fixed order: DeviceID, AdditionalStatus, the two datetimes,
        /// Finishing, Capabilities, then WebServerState. The result is rebuilt on every read.
        /// </summary>
        public string FormattedString
        {
            get
            {
                int iElementCount = 0;
                string strResponse = m_cstrOpenXML;
                FormattingStringHelper(m_cstrDeviceIDXML, m_strDeviceID, ref strResponse, ref iElementCount);
                FormattingStringHelper(m_cstrAdditionalStatusXML, m_strAdditionalStatus, ref strResponse,
                    ref iElementCount);
                FormattingStringHelper(m_cstrLastCommunicatedAtXML, m_strLastCommunicatedAt, ref strResponse,
                    ref iElementCount);
                FormattingStringHelper(m_cstrLastCommunicatedAttemptXML, m_strLastCommunicatedAttempt, ref strResponse,
                    ref iElementCount);
                AddFinishingArray(ref strResponse, ref iElementCount);
                AddCapabilitiesArray(ref strResponse, ref iElementCount);
                FormattingStringHelper(m_cstrWebServerStateXML, m_strWebServerState, ref strResponse, ref iElementCount);
                strResponse += m_cstrCloseXML;
                // A record with only open and close tags is replaced by "", so callers can skip
                // devices with no data by checking for an empty string.
                if (iElementCount == 0)
                {
                    strResponse = "";
                }

                return strResponse;
            }
        }
    }
}
