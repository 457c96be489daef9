using System;
using System.Collections.Generic;
using System.Text;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Holds the identity a client sees for this printer, and builds its IEEE 1284-style device ID
    /// string from those fields.
    /// </summary>
    public class PrinterIdentity
    {
        private PrinterDeviceInfo m_PrinterDeviceInfo;

        private string m_PrinterGeoLocation;
        private List<string> m_PrinterIcons;

        public PrinterIdentity()
        {
            m_PrinterDeviceInfo = new PrinterDeviceInfo();
            // A fresh UUID per instance, so two PrinterIdentity objects never share a serial
            // number in the device ID unless UUID is set afterwards.
            UUID = Guid.NewGuid();
            
            SetupPrinterIcons();

        }


        public string Name { get; set; }
        public string Id { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public string Model { get; set; }
        public string Manufacturer { get; set; }
        public string PrintQueueName { get; set; }

        public int PrinterPort { get; set; }
        public string AdminURL { get; set; }
        public string PrinterVersionInfo { get; set; }
        public string PrinterMoreInfo { get; set; }
        public string PrinterMoreInfoManufacturer { get; set; }
        public string PrinterSupplyInfoURI { get; set; }

        public System.Guid UUID { get; set; }
        public string PrinterUri { get; set; }
        public string PrinterGeoLocation => m_PrinterGeoLocation;


        /// <summary>
        /// Builds an RFC 5870 geo URI with five decimals, e.g. (47.6, -122.3) gives
        /// "geo:47.60000,-122.30000;crs=wgs84". ToString uses the invariant culture, so the
        /// decimal separator is always a dot.
        /// </summary>
        public void SetPrinterGEOLocation(float latitude, float longitude)
        {
            m_PrinterGeoLocation = $"geo:{latitude.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture)},{longitude.ToString("0.00000", System.Globalization.CultureInfo.InvariantCulture)};crs=wgs84";
        }

        // Create Printer Device Id String
        public string PrinterDeviceId => m_PrinterDeviceInfo.GetPrinterDeviceIdString(Manufacturer, Model, Description, UUID);
        private void SetupPrinterIcons()
        {
            m_PrinterIcons = new List<string>();
        }
       
        /// <summary>
        /// Duplicates and null are added as given; the returned list is the live one, so callers
        /// can also change it.
        /// </summary>
        public void AddPrinterIcon(String newIconUrl)
        {
            m_PrinterIcons.Add(newIconUrl);
        }

        public List<string> PrinterIcons => m_PrinterIcons;

        public override string ToString()
        {
            return $"[name={Name}][id={Id}][desc={Description}][model={Model}][uuid={UUID}]";
        }

        #region Printer Device Info

        private class PrinterDeviceInfo
        {
            private List<string> CommandSet { get; set; }
            private string ClassOfDevice { get; set; }


            public PrinterDeviceInfo()
            {
                CommandSet = new List<string>();
                ClassOfDevice = "Printer";

            }

            /// <summary>
            /// Fields are written in a fixed order MFG, CMD, MDL, CLS, DES, SN, CID, each ending in
            /// "; " except CID. Empty or null arguments fall back to defaults; an empty Description
            /// falls back to the resolved Model, so it is never empty.
            /// </summary>
            public String GetPrinterDeviceIdString(string Manufacturer, string Model, string Description, Guid uuId)
            {
                StringBuilder builder = new StringBuilder();

                if (string.IsNullOrEmpty(Manufacturer))
                {
                    Manufacturer = "Obrefen";
                }
                builder.Append("MFG:" + Manufacturer + "; ");

                // The command set is filled only on first call and then kept, so it is not
                // appended to again on later reads.
                if (CommandSet.Count == 0)
                {
                    CommandSet.Add("PCL");
                    CommandSet.Add("PDF");
                    CommandSet.Add("PostScript");
                }
                builder.Append("CMD:" + String.Join(",", CommandSet) + "; ");

                if (string.IsNullOrEmpty(Model))
                {
                    Model = "AltaLink C8170";
                }
                builder.Append("MDL:" + Model + "; ");

                if (string.IsNullOrEmpty(ClassOfDevice))
                {
                    ClassOfDevice = "Printer";
                }
                builder.Append("CLS:" + ClassOfDevice + "; ");

                if (string.IsNullOrEmpty(Description))
                {
                    Description = Model;
                }
                builder.Append("DES:" + Description + "; ");

                builder.Append($"SN:{uuId.ToString()}; ");


                builder.Append("CID:XR_PS_Office_Color");

                return builder.ToString();
            }
        }
        #endregion Printer Device Info
    }
}
