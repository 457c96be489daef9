using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// <summary>
    /// Aggregates identity, capabilities and the callback subscribers for one printer, plus
    /// firmware, tray and icon lists kept as separate collections.
    /// </summary>
    public class PrinterInfo
    {

        LinkedList<string> m_printerFirmwareName = new LinkedList<string>();

        LinkedList<string> m_printerFirmwareStringVersion = new LinkedList<string>();

        LinkedList<byte[]> m_printerFirmwareVersion = new LinkedList<byte[]>();


        private string m_printerMoreInfo = null;

        List<string> m_printerIcons = new List<string>();

        LinkedList<byte[]> m_printerInputTray = new LinkedList<byte[]>();


        public PrinterInfo()
        {
            Identity = new PrinterIdentity();
            Capabilities = new IPPPrinterCapabilities();
        }


        public PrinterIdentity Identity { get; set; }
        public IPPPrinterCapabilities Capabilities { get; set; }


        /// <summary>
        /// Callbacks to subscribers for printjob notifications
        /// </summary>
        public IPrintJobCallbacks PrintJobCallbacks { get; set; }

        /// <summary>
        /// Callbacks to subscribers for printer notifications
        /// </summary>
        public IPrinterStatusCallbacks PrinterStatusCallbacks { get; set; }

        /// <summary>
        /// Callbacks to subscribers for joby status notifications
        /// </summary>
        public IJobStatusCallbacks JobSatusCallbacks { get; set; }

        /// <summary>
        /// Callbacks to subscribers for Authentication information
        /// </summary> 
        public IAuthenticationCallbacks AuthenticationInfoCallbacks { get; set; }

        /// <summary>
        /// Builds the "custom" media entry from the list: the item with the smallest xDimension
        /// gives the minimum size and the item with the largest yDimension gives the maximum. Ties
        /// keep the first item found.
        /// </summary>
        MediaItem GetCustomMedia(List<MediaItem> mediaList)
        {
            MediaItem custom = null;
            List<string> names = new List<string>();
            long max_x = 0;
            // Starts above any expected width so the first item always sets the minimum; an item
            // wider than this is never chosen.
            long max_y = 500000;
            int index_0 = 0;
            int max_index_0 = 0;
            int max_index_1 = 0;
            string custom_min_name = "";
            string custom_max_name = "";

            // Throws on an empty list, since mediaList[0] is read below, and on a null mediaName.
            foreach (MediaItem item in mediaList)
            {
                if (max_y > item.xDimension)
                {
                    max_y = item.xDimension;
                    // Takes the suffix from the last "_" on, e.g. "na_letter_8.5x11in" gives
                    // "custom_min_8.5x11in"; a name without "_" throws.
                    custom_min_name = "custom_min" + item.mediaName.Substring(item.mediaName.LastIndexOf("_"));
                    max_index_0 = index_0;
                }
                if(max_x < item.yDimension)
                {
                    max_x = item.yDimension;
                    custom_max_name = "custom_max" + item.mediaName.Substring(item.mediaName.LastIndexOf("_"));
                    max_index_1 = index_0;
                }

                names.Add(item.mediaName);
                index_0++;
            }
           
            custom = new MediaItem
            {
                mediaName = "custom",
                mediaColor = "white",
                mediaSource = "auto",
                mediaType = "auto",
                customMinName = custom_min_name,
                customMaxName = custom_max_name,
                xDimension = mediaList[max_index_0].xDimension,
                yDimension = mediaList[max_index_0].yDimension,
                xDimensionRange = mediaList[max_index_1].xDimension,
                yDimensionRange = mediaList[max_index_1].yDimension,
                bottomMargin = 500,
                topMargin = 500,
                rightMargin = 500,
                leftMargin = 500
            };

            return custom;
        }

        public void SetMediaColDatabase(List<MediaItem> mediaList, MediaItem defaultMedia)
        {
            // Clears first so repeated calls replace, rather than extend, the database; the custom
            // entry is always appended last.
            Capabilities.MediaColDatabase.Clear();

            foreach(MediaItem item in mediaList)
            {
                Capabilities.MediaColDatabase.Add(item);
            }

            // Computed from the caller's list, not the database, so the caller's list must be
            // non-empty.
            Capabilities.MediaColDatabase.Add(GetCustomMedia(mediaList));
            Capabilities.MediaColDatabaseDefault = defaultMedia;
        }

        public void SetMediaColReady(List<MediaItem> mediaList, MediaItem defaultMedia)
        {
            Capabilities.MediaColReady.Clear();

            foreach (MediaItem item in mediaList)
            {
                Capabilities.MediaColReady.Add(item);
            }
            Capabilities.MediaColReadyDefault = defaultMedia;
        }


        public void SetMediaSource(List<string> mediaSource, string defaultSource)
        {
            Capabilities.MediaSourceSupported.Clear();

            foreach (String source in mediaSource)
            {
                Capabilities.MediaSourceSupported.Add(source);
            }
            Capabilities.MediaSourceDefault = defaultSource;
        }


        public void SetResolutions(List<Resolution> resList, Resolution defaultRes)
        {
            Capabilities.PrinterResolutionSupported.Clear();

            foreach (Resolution res in resList)
            {
                Capabilities.PrinterResolutionSupported.Add(res);
            }
            Capabilities.PrinterResolutionDefault = defaultRes;
        }

        public void SetDuplex(List<string> duplexList, string defaultDuplex)
        {
            Capabilities.SidesSupported.Clear();

            foreach (String side in duplexList)
            {
                Capabilities.SidesSupported.Add(side);
            }
            Capabilities.SidesDefault = defaultDuplex;
        }
        public void SetupPrintColorMode()
        {
            Capabilities.SetupPrintColorMode();
        }
        public void SetupOutputMode()
        {
            Capabilities.SetupOutputMode();
        }

        /// <summary>
        /// Finishing defaults are replaced independently of the supported list; nothing checks that
        /// the defaults appear in it.
        /// </summary>
        public void SetFinishingOptions(List<int> finishingList, List<int> defaultList)
        {
            Capabilities.FinishingsSupported.Clear();

            foreach (int value in finishingList)
            {
                Capabilities.FinishingsSupported.Add(value);
            }

            Capabilities.FinishingsDefault.Clear();

            foreach (int value in defaultList)
            {
                Capabilities.FinishingsDefault.Add(value);
            }
        }

        public void SetJPEGInfo(int size, int x, int y)
        {
            Capabilities.JPEGInfo.MaxFileSize = size;
            Capabilities.JPEGInfo.MaxHorizontalDimension = x;
            Capabilities.JPEGInfo.MaxVerticalDimension = y;
        }

        public void SetPrintColorMode()
        {
            Capabilities.SetupPrintColorMode();
        }


        public void SetFinishings()
        {
            Capabilities.SetupFinishings();
        }

        public void SetOutputMode()
        {
            Capabilities.SetupOutputMode();
        }

        public void SetMaxPDFSize(int size)
        {
            Capabilities.PDFMaxSupportedSize = size;
        }


        /// <summary>
        /// Appends, so each call adds another set of entries rather than replacing them.
        /// </summary>
        public void SetPrinterFirmwareAttributes()
        {
            AddPrinterFirmwareName("IPP");

            AddPrinterFirmwareStringVersion("1.2.3.4.5");

            byte[] firmwareVersion = CreatePrinterFirmwareVersion(1, 2, 3, 4, 5);

            AddPrinterFirmwareVersion(firmwareVersion);
        }

        public LinkedList<string> GetPrinterFirmwareName()
        {
            return m_printerFirmwareName;
        }


        /// <summary>
        /// Null is ignored silently; empty strings and duplicates are kept.
        /// </summary>
        public void AddPrinterFirmwareName(string newName)
        {
            if (newName == null)
            {
                return;
            }
            m_printerFirmwareName.AddLast(newName);
        }
        public LinkedList<string> GetPrinterFirmwareStringVersion()
        {
            return m_printerFirmwareStringVersion;
        }

        public void AddPrinterFirmwareStringVersion(string newName)
        {
            if (newName == null)
            {
                return;
            }
            m_printerFirmwareStringVersion.AddLast(newName);
        }

        public LinkedList<byte[]> GetPrinterFirmwareVersion()
        {
            return m_printerFirmwareVersion;
        }


        public void AddPrinterFirmwareVersion(byte[] newVersion)
        {
            if (newVersion == null)
            {
                return;
            }
            m_printerFirmwareVersion.AddLast(newVersion);
        }
        /// <summary>
        /// Packs the version into 16 big-endian bytes: major at 0-3, minor at 4-7, build at 8-11,
        /// spMajor at 12-13, spMinior at 14-15. For (1,2,3,4,5): 00 00 00 01 00 00 00 02 00 00 00
        /// 03 00 04 00 05.
        /// </summary>
        public byte[] CreatePrinterFirmwareVersion(int major, int minor, int build, short spMajor, short spMinior)
        {
            byte[] version = new byte[16];


            // reverse bytes if the system is little endian
            byte[] temp = BitConverter.GetBytes(major);
            // BitConverter follows host byte order, so reversing on little-endian hosts yields
            // network byte order on any machine.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }
            Buffer.BlockCopy(temp, 0, version, 0, temp.Length);


            // reverse bytes if the system is little endian
            temp = BitConverter.GetBytes(minor);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }
            Buffer.BlockCopy(temp, 0, version, 4, temp.Length);

            // reverse bytes if the system is little endian
            temp = BitConverter.GetBytes(build);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }
            Buffer.BlockCopy(temp, 0, version, 8, temp.Length);


            // reverse bytes if the system is little endian
            temp = BitConverter.GetBytes(spMajor);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }
            // Short values take two bytes, so the last two fields fill exactly the remaining four
            // bytes.
            Buffer.BlockCopy(temp, 0, version, 12, temp.Length);


            // reverse bytes if the system is little endian
            temp = BitConverter.GetBytes(spMinior);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(temp);
            }
            Buffer.BlockCopy(temp, 0, version, 14, temp.Length);

            return version;
        }

        private void AddPrinterIcons(String newIcon)
        {
            m_printerIcons.Add(newIcon);
        }

        /// <summary>
        /// Each tray is an opaque byte block kept in insertion order; null is ignored.
        /// </summary>
        public void AddInputTray(byte[] newTray)
        {
            if (newTray == null)
            {
                return;
            }
            m_printerInputTray.AddLast(newTray);
        }

        internal LinkedList<byte[]> GetInputTrays()
        {
            return m_printerInputTray;
        }

        private void SetPrinterMoreInfo(String newMoreInfo)
        {
            m_printerMoreInfo = newMoreInfo;
        }



    }
}
