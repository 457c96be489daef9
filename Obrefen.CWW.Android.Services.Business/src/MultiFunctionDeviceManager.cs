using System;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Android.Services.Entities;

namespace Obrefen.CWW.Android.Services.Business
{
    /// <summary>
    /// Resolves a device signature to a printer id and records reported software or firmware levels
    /// against it.
    /// </summary>
    public class MultiFunctionDeviceManager
    {
        MultiFunctionDeviceSignatureType mfdSignature = null;
        Obrefen.CWW.CWWLib.Device device = null;

        public MultiFunctionDeviceManager(MultiFunctionDeviceSignatureType MFDSignatureType)
        {
            this.mfdSignature = MFDSignatureType; 
            device = new Obrefen.CWW.CWWLib.Device(GlobalSettings.getInstance());
        }

        public int GetPrinterID()
        {
            // MAC address and serial number are trimmed before lookup, so surrounding whitespace
            // does not change the match.
            return device.GetDeviceID(mfdSignature.MacAddress.Trim(), mfdSignature.SerialNumber.Trim());
        }

        public bool UpdateAndroidSoftwareLevel(string softwareLevel)
        {
            int printerId = GetPrinterID();

            // Only -1 counts as not found here, so a zero id would pass on to the update.
            if (printerId == -1)
            {
                //printer Id not found
                throw new Exception(ExceptionTypes.EX_00003.ToString());
            }

            // The id is looked up again on every call rather than kept from an earlier one.
            return device.UpdateAndroidSofwareLevelForPrinter(printerId, softwareLevel);
        }

        public bool UpdatePrinterSoftwareLevel(string softwareLevel)
        {
            int printerId = GetPrinterID();

            if (printerId == -1)
            {
                //printer Id not found
                throw new Exception(ExceptionTypes.EX_00003.ToString());
            }

            return device.UpdatePrinterFirmwareLevelForPrinter(printerId, softwareLevel);
        }
    }
}
