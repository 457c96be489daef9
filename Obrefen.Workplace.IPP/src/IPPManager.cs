using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Obrefen.Workplace.IPP.Interfaces;

using Obrefen.Workplace.IPP.CoreIPP;


namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Process-wide entry point that owns a single IPPServiceManager and builds, starts and stops
    /// printers through it.
    /// </summary>
    public class IPPManager
    {
        private static readonly Object SyncLock = new object();
        private IPPServiceManager _manager;
        private readonly IIPPLogger _logger;
        private static IPPManager _instance;

        /// <summary>
        /// Private so instances only come from GetInstance; _manager is always null here, so the
        /// check below always creates a new service manager.
        /// </summary>
        private IPPManager(IIPPLogger logger, IDocumentProcessor documentProcessor)
        {
            _logger = logger;
    

            if (_manager == null)
            {
                _manager = new IPPServiceManager(_logger, documentProcessor);
            }
        }

        //multi-threaded-safe singleton getInstance method.
        public static IPPManager GetInstance(IIPPLogger logger, IDocumentProcessor documentProcessor = null)
        {
            lock (SyncLock)
            {
                if (_instance == null)
                {
                    _instance = new IPPManager(logger, documentProcessor);
                }
            }
            return _instance;
        }
        /// <summary>
        /// Builds a PrinterInfo from configuration; the host details are collected into one log
        /// entry that is written in the finally block whether setup succeeds or throws.
        /// </summary>
        public CoreIPP.PrinterInfo Configure(IIPPConfiguration iPPConfiguration, string systemHostName, string systemDomainName, string hostip)
        {
            StringBuilder logString = new StringBuilder();

            logString.AppendLine("Configuring AirPrint workflow...");

            logString.AppendLine("\tHost: " + systemHostName);
            logString.AppendLine("\tDomain: " + systemDomainName);
            logString.AppendLine("\tIP: " + hostip);


            try
            {
                _logger.LogInfo("Setup IPP printer");
                return SetUpPrinter(iPPConfiguration, systemHostName, systemDomainName, hostip);
            }
            catch (Exception ex)
            {
                logString.AppendLine("***ERROR***");
                logString.AppendLine(ex.Message);
                // Rethrow keeps the original stack trace after the message has been added to the
                // log text.
                throw;

            }
            finally
            {
                _logger.LogInfo(logString.ToString());
            }
        }

        /// <summary>
        /// Fills in identity, URIs, media, trays, duplex, resolution and callbacks. Guid.Parse
        /// throws if PrinterConfiguration.Id is not a GUID, so a bad id fails the whole setup.
        /// </summary>
        private PrinterInfo SetUpPrinter(IIPPConfiguration settings, string systemHostName, string systemDomainName, string hostip)
        {
            var printerInfo = new PrinterInfo();

            //Identity
            printerInfo.Identity.Name = settings.PrinterConfiguration.DisplayName;
            printerInfo.Identity.UUID = Guid.Parse(settings.PrinterConfiguration.Id);
            printerInfo.Identity.Model = settings.PrinterConfiguration.Model;

            printerInfo.Identity.Manufacturer = settings.PrinterConfiguration.Manufacturer;
            printerInfo.Identity.PrinterPort = settings.ServiceConfiguration.Port;
            printerInfo.Identity.Location = settings.PrinterConfiguration.Location;
            // GetEntryAssembly returns null when the entry point is unmanaged, which would throw
            // here.
            printerInfo.Identity.PrinterVersionInfo = Assembly.GetEntryAssembly().GetName().Version.ToString();
            printerInfo.SetPrinterFirmwareAttributes();
            //set URI
            printerInfo.Identity.PrinterUri = settings.ServiceConfiguration.Uri?.ToString();
            // With no configured Uri the printer falls back to the standard IPP port 631; the URIs
            // built below are only logged, and PrinterUri stays null.
            if (settings.ServiceConfiguration.Uri == null)
            {
                if (IPAddress.TryParse(systemHostName, out IPAddress address))
                {
                    Uri uri = new Uri("http://" + systemHostName + ":631/");
                    _logger.LogInfo($"{uri}");
                }
                else
                {
                    Uri uri = new Uri("http://" + systemHostName + "." + systemDomainName + ":631/");
                    _logger.LogInfo($"{uri}");
                }

                printerInfo.Identity.PrinterPort = 631;

            }

            //The value MUST include a security scheme identified either as a "tls" or a "none", or both.  There SHOULD be at least one entry in this attribute.

            if (settings.ServiceConfiguration.UseSSL)
            {
                if (settings.ServiceConfiguration.Uri == null)
                {
                    printerInfo.Capabilities.AddSisters("ipps://" + hostip + ":631/ipp/print", "none", "tls");
                    _logger.LogInfo("supporteduri=[" + "ipps://" + hostip + ".:631/ipp/print" + "]" + "[authenticationtype=none][security=tls]");
                }
                else
                {
                    printerInfo.Capabilities.AddSisters(settings.ServiceConfiguration.Uri.ToString(), "none", "tls");
                    _logger.LogInfo($"supporteduri=[{settings.ServiceConfiguration.Uri}][authenticationtype=none][security=tls]");

                }

            }
            else
            {
                if (settings.ServiceConfiguration.Uri == null)
                {
                    printerInfo.Capabilities.AddSisters("ipp://" + hostip + ":631/ipp/print", "none", "none");
                    _logger.LogInfo("supporteduri=[" + "ipp://" + hostip + ":631/ipp/print" + "]" + "[authenticationtype=none][security=none]");

                }
                else
                {
                    printerInfo.Capabilities.AddSisters(settings.ServiceConfiguration.Uri.ToString(), "none", "none");
                    _logger.LogInfo($"supporteduri=[{settings.ServiceConfiguration.Uri}][authenticationtype=none][security=none]");

                }

            }

            //GEO LOCATION

            printerInfo.Identity.SetPrinterGEOLocation(77.816666f, -153.56667f);

            //MEDIA
            
            var mUS_LETTER = Media.USLetterPaper;
            
            var iSO_A4_ = Media.ISOA4Paper;
            var mUS_TABLOID = Media.USTabloidPaper;

            // The default passed below must be one of these items; US Letter is both listed and
            // default.
            var SupportedMediaSizes = new List<MediaItem>() { mUS_LETTER, iSO_A4_, mUS_TABLOID };

            printerInfo.SetMediaColDatabase(SupportedMediaSizes, mUS_LETTER);
            printerInfo.SetMediaColReady(SupportedMediaSizes, mUS_LETTER);

            //MEDIA SOURCES

            var trayList = new List<string>() { mUS_LETTER.mediaSource, "tray-1", "tray-2" };

            printerInfo.SetMediaSource(trayList, mUS_LETTER.mediaSource);


            printerInfo.SetPrintColorMode();
            printerInfo.SetOutputMode();
            printerInfo.SetFinishings();

            var supportedSides = new List<string>() { "one-sided", "two-sided-long-edge", "two-sided-short-edge" };

            // "one-sided" must appear in supportedSides because it is given as the default.
            printerInfo.SetDuplex(supportedSides, "one-sided");

            //RESOLUTIONS

            var Res600x600 = new Resolution { xRes = 300, yRes = 300 };

            var resolutions = new List<Resolution>() { Res600x600 };

            // The default resolution is the same object as the only supported entry.
            printerInfo.SetResolutions(resolutions, Res600x600);

            printerInfo.Identity.PrinterMoreInfoManufacturer = "https://www.vendor.example/en-us/services/managed-print-services/secure-printing-solutions/mobile";
            printerInfo.Identity.PrinterMoreInfo = settings.PrinterConfiguration.AdminUrl;
            printerInfo.Identity.AdminURL = settings.PrinterConfiguration.AdminUrl;
            printerInfo.Identity.PrinterSupplyInfoURI = settings.PrinterConfiguration.AdminUrl;


            printerInfo.Identity.AddPrinterIcon("http://" + systemHostName + "." + systemDomainName + "/ZZZPlaceWhereIconsAreZZZ.png");

            // Tray descriptors are key=value pairs ending in ';'. Sizes are in micrometers: 279400
            // by 215900 is 11 by 8.5 inches (Letter), 210000 by 297000 is A4.
            byte[] supplyAuto = Encoding.ASCII.GetBytes(@"name=auto;type=other;dimunit=micrometers;mediafeed=-2;mediaxfeed=-2;unit=sheets;maxcapacity=250;level=250;status=0;");
            byte[] supplyTray1 = Encoding.ASCII.GetBytes(@"name=tray-1;type=sheetFeedAutoRemovableTray;dimunit=micrometers;mediafeed=279400;mediaxfeed=215900;unit=sheets;maxcapacity=250;level=250;status=0;index=1;");
            byte[] supplyTray2 = Encoding.ASCII.GetBytes(@"name=tray-2;type=sheetFeedAutoRemovableTray;dimunit=micrometers;mediafeed=210000;mediaxfeed=297000;unit=sheets;maxcapacity=250;level=250;status=0;index=2;");
            printerInfo.AddInputTray(supplyAuto);
            printerInfo.AddInputTray(supplyTray1);
            printerInfo.AddInputTray(supplyTray2);


            printerInfo.PrinterStatusCallbacks = new PrinterStatusCallbackHandler();
            printerInfo.AuthenticationInfoCallbacks = new AuthenticationCallbackHandler(_logger);
            // One handler instance serves both job status and print job callbacks so both share
            // its state.
            var printJobCallbackHandler = new PrintJobCallbackHandler(_logger, settings.ServiceConfiguration);

            printerInfo.JobSatusCallbacks = printJobCallbackHandler;

            printerInfo.PrintJobCallbacks = printJobCallbackHandler;
            return printerInfo;
        }

        /// <summary>
        /// Restarts a printer: stops any existing listener for this UUID, registers the printer
        /// with a new listener, then blocks until the listener has started.
        /// </summary>
        public void StartIPP(string systemHostName, string systemDomainName, PrinterInfo printer, IIPPConfiguration iPPConfiguration)
        {
            _logger.LogInfo("Starting IPP Service");

            if (_manager != null && printer != null)
            {
                StopIPP(printer.Identity.UUID.ToString());

                var httpListener = _manager.ConfigureListener(systemHostName, systemDomainName, printer.Identity.UUID.ToString(), iPPConfiguration);
                _manager.AddNewPrinter(printer, httpListener, iPPConfiguration);

                // .Result waits on the start task; a failed start surfaces as an
                // AggregateException from here before the message below is reached.
                if (!_manager.StartService(systemDomainName, httpListener).Result)
                {
                    throw new Exception($"Failed to create print queue {iPPConfiguration.PrinterConfiguration.DisplayName}");
                }
            }
        }

        /// <summary>
        /// Stops the listener before removing the printer so no request arrives for an unregistered
        /// printer.
        /// </summary>
        public void StopIPP(string printerId)
        {
            if (_manager != null)
            {
                _logger.LogInfo("Stopping IPP service");
                _manager.StopService(printerId);
                _manager.RemovePrinter(printerId);
            }
        }

    }
}
