using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.Workplace.IPP.Model.CoreIPP;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    /// A print or copy device has many supported features and default values.  This class contains all
    /// those in a single object.
    public class IPPPrinterCapabilities
    {
        /// <summary>
        /// m_OperationSupported is a static list, so every instance shares it and a change through
        /// one instance is seen by all of them. It is separate from the per-instance
        /// OperationsSupported list built in SetupOperations.
        /// </summary>
        static public List<int> m_OperationSupported = new List<int> { 0x2, 0x0004, 0x0005, 0x0006, 0x0008, 0x0009, 0x000A, 0x000B, 0x4002, 0x003C };

        /// List of possible values for attributes-charset.  Only support UTF-8.
        private List<string> m_CharsetSupported;

        /// Default Value of attributes-charset.  Only support UTF-8, so default is UTF-8.
        private string m_CharsetDefault;

        /// List of possible values for attributes-natural-language.  Only support en-us.
        private List<string> m_NaturalLangSupported;

        /// Default Value of attributes-natural-language.  Only support en-us, so default is en-us.
        private string m_NaturalLangDefault;

        /// List of possible values for document-format.  We support PDF, TIFF, Raster, JPG.
        private List<string> m_DocFormatSupported;

        /// Default value for document-format.  Just in case user doesn't supply a document-format, we
        /// use the default.
        private string m_DocFormatDefault;

        private bool m_ColationSupported;

        /// List of possible values for sides.  Specifies duplexing options.
        private List<string> m_SidesSupported;

        /// Default value for sides.  Immediately knowing the default value greatly simplifies the process of sending IPP Get-Printer-Attributes
        /// so we store the default value directly.
        private string m_SidesDefault;   // FREQ that are put directly in IPP SW are direct members so operations on them are fast.

        /// List of possible values for multiple-document-handling.  Support for both collated and uncollated prints.
        private List<string> m_MultDocHandlingSupported;

        /// Default value for multiple-document-handling.  Just in case user doesn't supply, we use the default.
        private string m_MultDocHandlingDefault;

        /// List of possible values for compression.  We don't support compression of any kind.
        private List<string> m_CompressionSupported;

        /// List of possible values for jpeg-features.  Just defining the component here, not hooking it up to
        /// get-printer-attributes
        private List<string> m_jpegFeaturesSupported;

        /// List of possible values for output-bin.  The printer client specifies where prints
        /// should go in the AltaLink_IPP_driver.cfg files since each customer might have a different
        /// configurations even if the models are the same.  
        private List<string> m_OutputBinSupported;

        /// Default value for output-bin.  Just in case user doesn't supply, we use the default.
        private string m_OutputBinDefault;

        /// List of possible values for output-mode.  Color/Monochrome determination is inferred from
        /// the Document Ticket and sent to the AltaLink or External driver.  Used to Support AirPrint.
        private List<string> m_OutputModeSupported;

        /// Default value for output-mode.  Just in case user doesn't supply, we use the default.
        private string m_OutputModeDefault;

        /// List of possible values for printer-color-mode.  Not used since we can't get this data from the iPad.  Inferred from
        /// output-mode.
        private List<string> m_PrintColorModeSupported;

        /// Default value for printer-color-mode.  Just in case user doesn't supply, we use the default.
        private string m_PrintColorModeDefault;

        /// List of possible values for print-scaling.  Used to determining scaling of incoming jobs.
        private List<string> m_PrintScalingSupported;

        /// Default value for print-scaling.  Just in case user doesn't supply, we use the default.
        private string m_PrintScalingDefault;

        /// List of media-col properties supported by the printer.  We support the following properties.
        private List<string> m_MediaColProperties;

        /// Ultimately, we get an array of media-sizes from the output adapter (AltaLink_IPP_driver.cfg) and
        /// convert the list into an array of media-col structures.  This list contains all the media, regardless
        /// of size.
        private List<MediaItem> m_MediaColDatabase;

        /// We convert a list of media-sizes (from the AltaLink_IPP_driver.cfg file) to a media-col-database, because it gives
        /// us additional features, including the ability to control for/back plate stocks, envelopes, and labels.  It also
        /// gives us the chance to easily eliminate all the ieee-A* and iso-A* siblings.  Get-Printer-Attributes
        /// uses this state to send Get-Printer-Attributes-Response.
        private List<MediaItem> m_MediaColReady;

        /// When there are siblings ex A4 lef/right margins both have A4 media size, the default from the drivers.cfg file comes back as A4, however,
        /// we need more detail (i.e. media-col describing margins) so we store the default media-col in a separate memeber.
        private MediaItem m_MediaColReadyDefault;
        private MediaItem m_MediaColDatabaseDefault;

        /// List of media-sources used in Get-Printer-Attributes
        private List<string> m_MediaSourceSupported;

        /// List of media-sources used in Get-Printer-Attributes
        private string m_MediaSourceDefault;

        /// List of media-types used in Get-Printer-Attributes
        private List<string> m_MediaTypeSupported;

        /// List of Job Creation attribute used in Get-Printer-Attributes
        private List<string> m_JobCreationAttrSupported;

        /// List of Job Creation attribute used in Get-Printer-Attributes
        private List<string> m_IPPFeaturesSupported;

        /// List of Job Creation attribute used in Get-Printer-Attributes
        private List<string> m_IdentifyActionsSupported;

        /// List of Job Creation attribute used in Get-Printer-Attributes
        private List<string> m_IPPVersionsSupported;

        /// List of Job Creation attribute used in Get-Printer-Attributes
        private List<string> m_PDFVersionSupported;

        /// List of print-content-optimize used in Get-Printer-Attributes
        private List<string> m_PrintContentOptimizeSupported;

        /// Default value for print-content-optimize.
        private string m_PrintContentOptimizeDefault;

        /// List of possible printer kind used in Get-Printer-Attributes
        private List<string> m_PrinterKind;

        /// List of possible URF/PWG Raster Features used in Get-Printer-Attributes
        private List<string> m_URFFeatures;

        /// List of supported printer URIs  geneated by iPPServer
        private LinkedList<string> m_PrinterURISupported;

        /// List of supported URI security uri-authentication-supported.                      
        private LinkedList<string> m_URIAuthenticationSupported;

        /// List of supported URI security uri-security-supported.                          
        private LinkedList<string> m_URISecuritySupported;

        /// pdl-override-supported.                         
        private string m_PDLOverrideSupported;

        /// page-ranges-supported.                         
        private bool m_PageRangesSupported = true;

        /// multiple-document-jobs-supported.                         
        private bool m_MultDocJobsSupported;

        // printer-resolution-supported           
        private List<Resolution> m_PrinterResolutionSupported;
        private Resolution m_PrinterResolutionDefault;
        /// <summary>
        /// The default is reverse-landscape. The LandOrientationRequestedPrefered setter allows it
        /// to be switched, for example to landscape.
        /// </summary>
        private int m_LandOrientationRequestedPerfered = LandscapeOrientation.ReverseLanscape;

        /// media-top-margin-supported.                         
        private int m_MediaTopMarginSupported = 500;
        private int m_MediaBottomMarginSupported = 500;
        private int m_MediaLeftMarginSupported = 500;
        private int m_MediaRightMarginSupported = 500;
        private int m_PagesPerMinute = 40;
        private int m_PagesPerMinuteColor = 40;
        private int m_MultipleOperationTimeout = 120;
        /// <summary>
        /// This is an uptime in seconds, and it starts at 1.
        /// </summary>
        private int m_PrinterUptime = 1;                            // seconds, means that the printer has been on for 1 second
        /// <summary>
        /// -1 means not set yet. The Setup methods replace it with the first supported value.
        /// </summary>
        private int m_OrientationReqDefault = -1;                  // defines results from Get-Printer-Attributes
        private List<int> m_OrientationReqSupported;
        private int m_CopiesDefault = -1;
        private List<int> m_CopiesSupported;
        private JPEGInfo m_JPEGInfo;
        /// 62500 KBytes * 1000 reported to sendDoc to decide  whether it should accept jpeg file or not                         
        private int m_PDFMaxSupportedSize = 62500;
        private List<int> m_PrintQualitySupported;
        private int m_PrintQualityDefault = -1;
        private List<int> m_FinishingsSupported;
        private List<int> m_FinishingsDefault;
        private List<int> m_OperationsSupported;
        private LinkedList<string> m_printerMandaatoryJobAttributes = new LinkedList<string>();
        private List<string> m_estimatedPageCountsSupported = new List<string>();

        /// Constructor for the IPPPrinterCapabilities Object.  Each Setup method is called to prepare
        /// the object for use.
        public IPPPrinterCapabilities()
        {
            // SetupURFFeatures only creates an empty list. The feature tokens are computed later,
            // on first read, from the sides, finishings, quality, colour and resolution lists that
            // are set up here, so all of those must exist before URFFeatures is read.
            SetupCharsetSupported();               // done
            SetupJpegFeaturesSupported();
            SetupNaturalLangSupported();           // done
            SetupDocumentFormat();                 // done
            SetupSides();                          // done
            SetupMultDocHandling();
            SetupCompression();                    // done.  No currrently supported.
            SetupOutputBin();                      // done
            SetupOutputMode();
            SetupPrintColorMode();
            SetupPrintScaling();
            SetupMediaCollection();
            SetupMediaSource();
            SetupMediaType();
            SetupJobCreationAttribute();
            SetupIPPFeatures();
            SetupIdentifyActions();
            SetupIPPVersions();
            SetupPDFVersion();
            SetupPrintContentOptimize();
            SetupPrinterKind();
            SetupURFFeatures();
            // The URI, authentication and security lists start out empty and are filled through
            // AddSisters.
            SetupPrinterURI();
            SetupURISecurity();
            SetupURIAuthentication();
            SetupPDLOverride();                    // done
            SetupPrinterResolution();              // done
            SetupOrientationRequested();
            SetupCopies();
            SetupJPEGInfo();
            SetupPrintQuality();
            SetupFinishings();
            SetupOperations();
            // These two setups append to lists created by field initializers, so each instance
            // receives one copy of their values.
            SetupPrinterMandatoryJobAttributes();
            SetupEstimatedPageCountsSupported();
        }

        /// SetupCharsetSupported creates a list of valid values to be reported in the attributes-charset value
        /// of Get-Printer-Attributes Response.  Only support UTF-8.
        private void SetupCharsetSupported()
        {
            m_CharsetSupported = new List<string>();
            m_CharsetSupported.Add("utf-8");
            // Several defaults are taken by index from their supported list, so reordering a
            // list's Add calls changes the default that is reported.
            m_CharsetDefault = m_CharsetSupported[0];
        }
        /// Accessor for the List of valid values for attributes-charset
        public List<string> CharsetSupported
        {
            get
            {
                return m_CharsetSupported;
            }
        }

        /// Accessor for the Default values of attribute-charset that is reported in Get-Printer-Attributes
        /// Response.
        public string CharsetDefault
        {
            get
            {
                return m_CharsetDefault;
            }
            set
            {
                m_CharsetDefault = value;
            }
        }

        //---------------------------------------------------------
        /// SetupNaturalLangSupported creates a list of valid values to be reported in the attributes-natrual-language value
        /// of Get-Printer-Attributes Response.  Only support en-us, but this is quasi configurable via state that's only
        /// loaded at startup.
        private void SetupNaturalLangSupported()
        {
            m_NaturalLangSupported = new List<string>();
            m_NaturalLangSupported.Add("en-us");
            m_NaturalLangDefault = m_NaturalLangSupported[0];
        }

        /// Accessor for the List of valid values for attributes-natural-language
        public List<string> NatualLangSupported
        {
            get
            {
                return m_NaturalLangSupported;
            }
        }

        /// Accessor for the Default value of attribute-natural-language that is reported in Get-Printer-Attributes
        /// Response.
        public string NaturalLangDefault
        {
            get
            {
                return m_NaturalLangDefault;
            }
            set
            {
                m_NaturalLangDefault = value;
            }
        }

        //---------------------------------------------------------
        /// SetupDocumentFormat creates a list of valid document-format values to be reported in the document-format
        /// value of Get-Printer-Attributes Response.  We support pdf, ppm, jpeg, urf (raster).  Also report a default
        /// in case one is needed.
        private void SetupDocumentFormat()
        {

            m_DocFormatSupported = new List<string>();
            m_DocFormatSupported.Add("application/pdf");
            m_DocFormatSupported.Add("image/jpeg");
            m_DocFormatSupported.Add("image/urf");
            m_DocFormatSupported.Add("application/octet-stream");
            m_DocFormatDefault = m_DocFormatSupported[0];
        }

        /// Accessor for document-format-default
        public string DocFormatDefault
        {
            get
            {
                return m_DocFormatDefault;
            }
            set
            {
                m_DocFormatDefault = value;
            }
        }

        /// Accessor for List of document-format-supported
        public List<string> DocFormatSupported
        {
            get
            {
                return m_DocFormatSupported;
            }
        }

        public bool CollationSupported
        {
            get { return this.m_ColationSupported; }
            set { m_ColationSupported = value; }
        }

        /// SetupSides creates a list of valid sides (duplex) values to be reported in the sides value
        /// of Get-Printer-Attributes Response.  We support one-sided, two-sided-long-edge, and two-rider-short-edge.  Also report
        /// a default in case one is needed.
        private void SetupSides()
        {
            m_SidesSupported = new List<string>();
            m_SidesSupported.Add("one-sided");
            m_SidesSupported.Add("two-sided-long-edge");
            m_SidesSupported.Add("two-sided-short-edge");
            m_SidesDefault = m_SidesSupported[0];
        }

        /// Accessor for the List of valid values for sides
        public List<string> SidesSupported
        {
            get
            {
                return m_SidesSupported;
            }
        }

        /// Accessor for the default value of sides.
        public string SidesDefault
        {
            get
            {
                return m_SidesDefault;
            }
            set
            {
                m_SidesDefault = value;
            }
        }

        //---------------------------------------------------------
        /// SetupMultDocHandling creates a list of valid values for multiple-document-handling that will be reported in 
        /// Get-Printer-Attributes Responses.  We support separage-documents-collated-copies and 
        /// separate-documents-uncollated-copies.  Also report a default in case one is needed.
        private void SetupMultDocHandling()
        {
            m_MultDocHandlingSupported = new List<string>();
            m_MultDocHandlingSupported.Add("separate-documents-collated-copies");
            m_MultDocHandlingSupported.Add("separate-documents-uncollated-copies");
            m_MultDocHandlingDefault = m_MultDocHandlingSupported[0];
        }

        /// Accessor for multiple-document-handling-default that's reported in Get-Printer-Attributes.
        public string MultDocHandlingDefault
        {
            get
            {
                return m_MultDocHandlingDefault;
            }
            set
            {
                m_MultDocHandlingDefault = value;
            }
        }

        /// Accessor for List of valid values for multiple-dococument-handling.
        public List<string> MultDocHandlingSupported
        {
            get
            {
                return m_MultDocHandlingSupported;
            }
        }

        //---------------------------------------------------------
        /// SetupCompression creates a list of valid values for attribute Compression.  We currently don't support
        /// any compression, but support Get-Printer-Attribute reporting it as none.
        private void SetupCompression()
        {
            m_CompressionSupported = new List<string>();
            m_CompressionSupported.Add("none");
        }

        /// Accessor for List of valid compression values.  Currently only reports none.
        public List<string> CompressionSupported
        {
            get
            {
                return m_CompressionSupported;
            }
        }

        private void SetupJpegFeaturesSupported()
        {
            m_jpegFeaturesSupported = new List<string>();
            m_jpegFeaturesSupported.Add("none");
        }
        public List<string> JpegFeaturesSupported
        {
            get { return m_jpegFeaturesSupported; }
        }
        //---------------------------------------------------------
        /// SetupOutputBin creates a list of valid values for output-bin, including "top". Also reports a 
        /// default value.
        private void SetupOutputBin()
        {
            m_OutputBinSupported = new List<string>();

            m_OutputBinSupported.Add("top");
            m_OutputBinDefault = m_OutputBinSupported[0];
        }

        /// Accessor for the default value of output-bin that will get reported in Get-Printer-Attribute.
        public string OutputBinDefault
        {
            get
            {
                return m_OutputBinDefault;
            }
            set
            {
                m_OutputBinDefault = value;
            }
        }

        /// Accessor for the List of valid values for output-bin.
        public List<string> OutputBinSupported
        {
            get
            {
                return m_OutputBinSupported;
            }
        }

        //---------------------------------------------------------
        /// SetupOutputMode creates a list of valid values for output-mode, including "color" and "monochrome". Also reports a 
        /// default value.
        public void SetupOutputMode()
        {
            m_OutputModeSupported = new List<string>();
            m_OutputModeSupported.Add("auto-monochrome");
            m_OutputModeSupported.Add("auto");
            m_OutputModeSupported.Add("color");
            m_OutputModeSupported.Add("monochrome");

            // The default is index 1, "auto", not the first entry. Inserting a value before it
            // would silently change the default.
            m_OutputModeDefault = m_OutputModeSupported[1];
        }

        /// Accessor for the default value of output-mode that will get reported in Get-Printer-Attribute.
        public string OutputModeDefault
        {
            get
            {
                return m_OutputModeDefault;
            }
            set
            {
                m_OutputModeDefault = value;
            }
        }

        /// Accessor for the List of valid values for output-mode.
        public List<string> OutputModeSupported
        {
            get
            {
                return m_OutputModeSupported;
            }
        }

        //---------------------------------------------------------
        /// SetupPrintColorMode creates a list of valid values for printer-color-mode, including "color" and "monochrome". Also reports a 
        /// default value.
        public void SetupPrintColorMode()
        {
            m_PrintColorModeSupported = new List<string>();
            m_PrintColorModeSupported.Add("auto");            
            m_PrintColorModeSupported.Add("color");
            m_PrintColorModeSupported.Add("monochrome");            

            m_PrintColorModeDefault = m_PrintColorModeSupported[0];
        }

        /// Accessor for the default value of printer-color-mode that will get reported in Get-Printer-Attribute.
        public string PrintColorModeDefault
        {
            get
            {
                return m_PrintColorModeDefault;
            }
            set
            {
                m_PrintColorModeDefault = value;
            }
        }

        /// Accessor for the List of valid values for printer-color-mode.
        public List<string> PrintColorModeSupported
        {
            get
            {
                return m_PrintColorModeSupported;
            }
        }

        //---------------------------------------------------------
        /// SetupPrintScaling creates a list of valid values for printer-print-scaling. Also reports a 
        /// default value.
        private void SetupPrintScaling()
        {
            m_PrintScalingSupported = new List<string>();
            m_PrintScalingSupported.Add("none");
            m_PrintScalingSupported.Add("auto");
            m_PrintScalingSupported.Add("auto-fit");
            m_PrintScalingSupported.Add("fill");
            m_PrintScalingSupported.Add("fit");

            // The default is index 1, "auto". The entry at index 0 is "none".
            m_PrintScalingDefault = m_PrintScalingSupported[1];
        }

        /// Accessor for the default value of PrintScaling that will geneate a Job Ticket argument.
        public string PrintScalingDefault
        {
            get
            {
                return m_PrintScalingDefault;
            }
            set
            {
                m_PrintScalingDefault = value;
            }
        }

        /// Accessor for the List of valid values for print-scaling.
        public List<string> PrintScalingSupported
        {
            get
            {
                return m_PrintScalingSupported;
            }
        }

        //---------------------------------------------------------
        /// SetupMediaCollection creates a list of valid values for media-col, a collection of fields where 
        /// the media-size is only one possible fields.  The other's supported are  media-bottom-margin,
        /// media-left-margin, media-right-margin, media-size, media-source, and media-type.
        private void SetupMediaCollection()
        {
            m_MediaColProperties = new List<string>();
            m_MediaColDatabase = new List<MediaItem>();
            m_MediaColReady = new List<MediaItem>();

            m_MediaColProperties.Add("media-color");
            m_MediaColProperties.Add("media-source");
            m_MediaColProperties.Add("media-size");
            m_MediaColProperties.Add("media-type");
            m_MediaColProperties.Add("media-bottom-margin");
            m_MediaColProperties.Add("media-top-margin");
            m_MediaColProperties.Add("media-left-margin");
            m_MediaColProperties.Add("media-right-margin");
        }

        /// Accessor for return the List of all media-col properties (not values) supported by client.
        public List<string> MediaColProperties
        {
            get
            {
                return m_MediaColProperties;
            }
        }

        /// Accessor for the media-col-databse.
        public List<MediaItem> MediaColDatabase
        {
            get
            {
                return m_MediaColDatabase;
            }
        }

        /// Accessor for the ready media-col that Get-Printer--Attributes will send as the media-col-ready value.
        public List<MediaItem> MediaColReady
        {
            get
            {
                return m_MediaColReady;
            }
        }

        public MediaItem MediaColReadyDefault
        {
            get
            {
                return m_MediaColReadyDefault;
            }
            set
            {
                m_MediaColReadyDefault = value;
            }
        }

        public MediaItem MediaColDatabaseDefault
        {
            get { return m_MediaColDatabaseDefault; }
            set { m_MediaColDatabaseDefault = value; }
        }

        /// SetupMediaSource creates a list of valid values for media-source including "tray-1" and "auto"
        /// Also reports a default value of "auto"
        private void SetupMediaSource()
        {
            m_MediaSourceSupported = new List<string>();            
            m_MediaSourceSupported.Add("auto");
            // The default is assigned as a literal and not read from the list. If "auto" is
            // renamed in the list, this line has to be changed as well.
            m_MediaSourceDefault = "auto";
            m_MediaSourceSupported.Add("tray-1");
        }

        /// Accessor for media-source-supported Get-Printer-Attribute
        public List<string> MediaSourceSupported
        {
            get
            {
                return m_MediaSourceSupported;
            }
        }

        /// Accessor for the default media-source.
        public string MediaSourceDefault
        {
            get
            {
                return m_MediaSourceDefault;
            }
            set
            {
                m_MediaSourceDefault = value;
            }
        }

        //---------------------------------------------------------
        /// SetupMediaType creates a list of valid values for media-type.   This is not used much since
        /// we have media-col to keep track of media-source, but sometimes an iPad user still issues
        /// a Job Ticket with media-type, so we do need to handle it.
        private void SetupMediaType()
        {
            m_MediaTypeSupported = new List<string>();
            m_MediaTypeSupported.Add("auto");
        }

        //---------------------------------------------------------
        /// SetupJobCreationAttribute creates 
        /// the list of valid Job Creation Attribute used in Get-Printer-Attributes.
        private void SetupJobCreationAttribute()
        {
            m_JobCreationAttrSupported = new List<string>();
            m_JobCreationAttrSupported.Add("copies");
            m_JobCreationAttrSupported.Add("finishings");
            m_JobCreationAttrSupported.Add("ipp-attribute-fidelity");
            m_JobCreationAttrSupported.Add("job-name");
            m_JobCreationAttrSupported.Add("media");
            m_JobCreationAttrSupported.Add("media-col");
            m_JobCreationAttrSupported.Add("orientation-requested");
            m_JobCreationAttrSupported.Add("output-bin");
            m_JobCreationAttrSupported.Add("print-color-mode");
            m_JobCreationAttrSupported.Add("print-quality");
            m_JobCreationAttrSupported.Add("printer-resolution");
            m_JobCreationAttrSupported.Add("sides");
            m_JobCreationAttrSupported.Add("multiple-document-handling");
            m_JobCreationAttrSupported.Add("page-ranges");
            m_JobCreationAttrSupported.Add("smi253-estimated-page-counts");
        }

        /// Accessor for List of Job Creation Attribute used in Get Printer Attributes.
        public List<string> JobCreationAttrSupported
        {
            get
            {
                return m_JobCreationAttrSupported;
            }
        }

        /// SetupIPPFeatures creates
        /// the list of valid IPP Features used in Get-Printer-Attributes.
        private void SetupIPPFeatures()
        {
            m_IPPFeaturesSupported = new List<string>();
            m_IPPFeaturesSupported.Add("airprint-1.6");
        }

        /// Accessor for List of IPP Feature used in Get Printer Attributes.
        public List<string> IPPFeaturesSupported
        {
            get
            {
                return m_IPPFeaturesSupported;
            }
        }

        /// SetupIdentifyActions creates
        /// the list of valid Identify Actions used in Get-Printer-Attributes.
        private void SetupIdentifyActions()
        {
            m_IdentifyActionsSupported = new List<string>();
            m_IdentifyActionsSupported.Add("flash");
        }

        /// Accessor for List of ldentify Actions used in Get Printer Attributes.
        public List<string> IdentifyActionsSupported
        {
            get
            {
                return m_IdentifyActionsSupported;
            }
        }

        /// SetupIPPVersions creates
        /// the list of valid IPP Versions used in Get-Printer-Attributes.
        private void SetupIPPVersions()
        {
            m_IPPVersionsSupported = new List<string>();
            m_IPPVersionsSupported.Add("1.1");
            m_IPPVersionsSupported.Add("2.0");
        }

        /// Accessor for List of IPP Versions used in Get Printer Attributes.
        public List<string> IPPVersionsSupported
        {
            get
            {
                return m_IPPVersionsSupported;
            }
        }

        /// SetupPDFVersion creates
        /// the list of valid PDF Versions used in Get-Printer-Attributes.
        private void SetupPDFVersion()
        {
            m_PDFVersionSupported = new List<string>();
            m_PDFVersionSupported.Add("iso-32000-1_2008");
        }

        /// Accessor for List of PDF Versions used in Get Printer Attributes.
        public List<string> PDFVersionSupported
        {
            get
            {
                return m_PDFVersionSupported;
            }
        }

        /// SetupPrintContentOptimize creates
        /// the list of valid print-content-optimize used in Get-Printer-Attributes.
        private void SetupPrintContentOptimize()
        {
            m_PrintContentOptimizeSupported = new List<string>();
            m_PrintContentOptimizeSupported.Add("auto");
            m_PrintContentOptimizeSupported.Add("text");
            m_PrintContentOptimizeSupported.Add("graphics");
            m_PrintContentOptimizeSupported.Add("photo");
            m_PrintContentOptimizeSupported.Add("text-and-graphics");

            m_PrintContentOptimizeDefault = m_PrintContentOptimizeSupported[0];

        }
        /// Accessor for print-content-optimize default attribute
        public string PrintContentOptimizeDefault
        {

            get
            {
                return m_PrintContentOptimizeDefault;
            }
            set
            {
                m_PrintContentOptimizeDefault = value;
            }
        }
        /// Accessor for PrintContentOptimize used in Get Printer Attributes.
        public List<string> PrintContentOptimizeSupported
        {
            get
            {
                return m_PrintContentOptimizeSupported;
            }
        }

        /// SetupPrinterKind creates
        /// the list of printer kind used in Get-Printer-Attributes.
        private void SetupPrinterKind()
        {
            m_PrinterKind = new List<string>();
            m_PrinterKind.Add("document");
            m_PrinterKind.Add("envelope");
            m_PrinterKind.Add("label");
            m_PrinterKind.Add("photo");

        }
        /// /// Accessor for PrinterKind used in Get Printer Attributes.
        public List<string> PrinterKind
        {
            get
            {
                return m_PrinterKind;
            }
        }


        /// SetupURFFeatures creates
        /// the list of URFFeatures used in Get-Printer-Attributes.

        private void SetupURFFeatures()
        {
            m_URFFeatures = new List<string>();
             
        }

        /// <summary>
        /// SetURFFeatures appends the raster feature tokens to m_URFFeatures. It is only called
        /// from the URFFeatures getter when the list is empty, so calling it a second time would
        /// append a duplicate set of tokens.
        /// </summary>
        private void SetURFFeatures()
        {
            bool first = true;

            m_URFFeatures.Add("V1.4");           // Version String
            m_URFFeatures.Add("CP255");           // bits per color component
            m_URFFeatures.Add("OB10");           // black bits per color component    for bi-level          b & w only
            m_URFFeatures.Add("W8");             // what page width to use for URF.  This effects the ipp server's print system's px/in resolution
            m_URFFeatures.Add("IS1");            // Interpolation/raster object antialiasing // 0 = no Anti-Aliasing  1 = interpolation   2 = raster anti-aliase
            m_URFFeatures.Add("IFU0");           // Units
            // DM1 is added only when at least one two-sided value is listed in sides-supported,
            // which keeps the raster duplex flag consistent with the sides attribute.
            if ((m_SidesSupported.Contains("two-sided-long-edge")) || (m_SidesSupported.Contains("two-sided-short-edge")))
            {
                m_URFFeatures.Add("DM1");            // adm = avm = 1.  If duplex is supported (ie. adm=3) then we must support this flag
            }
            // Finishing "none" always leads the list. The others are added only if they are
            // present in m_FinishingsSupported and are checked in a fixed order, so the token's
            // order does not depend on how that list is ordered. With the finishings set up below
            // (none, trim, bale, saddle_stitch), the token is built from those four enum values
            // joined by dashes.
            List<int> URFFinishings = new List<int>();
            URFFinishings.Add(Finishings.none);   // 3      // FN That's FN3
            if (m_FinishingsSupported.Contains(Finishings.trim))      // 4
                URFFinishings.Add(Finishings.trim);
            if (m_FinishingsSupported.Contains(Finishings.bale))    //5
                URFFinishings.Add(Finishings.bale);
            if (m_FinishingsSupported.Contains(Finishings.saddle_stitch))  //6
                URFFinishings.Add(Finishings.saddle_stitch);
            if (m_FinishingsSupported.Contains(Finishings.staple))  //7
                URFFinishings.Add(Finishings.staple);

            // The numbers are joined with "-" after the "FN" prefix, and the first flag suppresses
            // the leading dash. For example, values 3, 4 and 5 give "FN3-4-5".
            string tmpFin = "FN";
            foreach (int i in URFFinishings)
            {
                if (first)
                    first = false;
                else
                    tmpFin += "-";

                tmpFin += i.ToString();
            }

            m_URFFeatures.Add(tmpFin);

            first = true;
            // Print qualities are joined the same way, in the order they appear in
            // m_PrintQualitySupported. If that list is empty, the token is the bare "PQ".
            string tmpPQ = "PQ";
            foreach (int i in m_PrintQualitySupported)
            {
                if (first)
                    first = false;
                else
                    tmpPQ += "-";

                tmpPQ += i.ToString();
            }

            m_URFFeatures.Add(tmpPQ);

            // The 24-bit sRGB token is only advertised when "color" is a supported
            // print-color-mode.
            if (m_PrintColorModeSupported.Contains("color"))
            {
                m_URFFeatures.Add("SRGB24");
            }

            // The token holds the smallest and largest value across both axes of every supported
            // resolution. With the single 300x300 entry it is "RS300-300". If the list were empty,
            // the sentinels would produce "RS100000-0".
            int xMin = 100000, xMax = 0;
            string tmpRS = "RS";
            foreach (Resolution res in m_PrinterResolutionSupported)
            {
                xMin = Math.Min(xMin, Math.Min(res.xRes, res.yRes));
                xMax = Math.Max(xMax, Math.Max(res.xRes, res.yRes));
            }
            tmpRS += xMin.ToString() + "-" + xMax.ToString();

            m_URFFeatures.Add(tmpRS);
        }

        /// Accessor for List of URF Features used in Get Printer Attributes.
        public List<string> URFFeatures
        {
            // The feature list is built lazily on first read, because it is derived from sides,
            // finishings, print quality, colour mode and resolution, all of which must already be
            // set up. An empty list is the signal that it has not been built yet, so if
            // SetURFFeatures ever adds nothing, every read rebuilds it. Changes made to those
            // source lists after the first read are not reflected.
            get
            {
                if (m_URFFeatures.Count() == 0)
                    SetURFFeatures();

                return m_URFFeatures;
            }
        }
        /// <summary>
        /// AddSisters keeps the URI, authentication and security lists in parallel, so that index n
        /// of each list describes the same endpoint. A duplicate URI returns early, so none of the
        /// three lists grows and the alignment is preserved. Calling AddPrinterURI or the other Add
        /// methods on their own can break that alignment.
        /// </summary>
        public void AddSisters(string newURI, string newAuthentication, string newSecurity)
        {
            if (m_PrinterURISupported.Contains(newURI))
                return;

            AddPrinterURI(newURI);
            AddAuthenticationSupported(newAuthentication);
            AddSecuritySupported(newSecurity);
        }

        private void SetupPrinterURI()
        {
            m_PrinterURISupported = new LinkedList<string>();
        }

        /// <summary>
        /// AddPrinterURI appends without checking for duplicates. Only AddSisters filters them out.
        /// </summary>
        public void AddPrinterURI(string newURI)
        {
            m_PrinterURISupported.AddLast(newURI);
        }

        /// Accessor for List of PrinterURIs Supported Attribute
        public LinkedList<string> PrinterURISupported
        {
            get
            {
                return m_PrinterURISupported;
            }
        }


        private void SetupURIAuthentication()
        {
            m_URIAuthenticationSupported = new LinkedList<string>();
        }

        public void AddAuthenticationSupported(string newAuthentication)
        {
            m_URIAuthenticationSupported.AddLast(newAuthentication);
        }

        /// Accessor for List of URIAuthenticationSupported Attribute
        public LinkedList<string> URIAuthenticationSupported
        {
            get
            {
                return m_URIAuthenticationSupported;
            }
        }

        private void SetupURISecurity()
        {
            m_URISecuritySupported = new LinkedList<string>();
        }

        public void AddSecuritySupported(string newSecurity)
        {
            m_URISecuritySupported.AddLast(newSecurity);
        }

        /// Accessor for List of URI Security Supported Attribute
        public LinkedList<string> URISecuritySupported
        {
            get
            {
                return m_URISecuritySupported;
            }
        }

        /// Setup PDLOverrideSupported. 
        private void SetupPDLOverride()
        {
            m_PDLOverrideSupported = "attempted";
        }
        /// Accessor for PDL Override Supported Attribute
        public string PDLOverrideSupported
        {
            get
            {
                return m_PDLOverrideSupported;
            }
        }
        /// Accessor for Page Ranges

        public bool PageRangesSupported
        {
            get
            {
                return m_PageRangesSupported;
            }
            set
            {
                m_PageRangesSupported = value;
            }
        }
        /// Accessor for Multi Document Jobs

        public bool MultipleDocumentJobsSupported
        {
            get
            {
                return m_MultDocJobsSupported;
            }
            set
            {
                m_MultDocJobsSupported = value;
            }
        }

        /// SetupPrinterResolution creates a list of valid values for printer-resolution including
        /// rrrrxssss where rrrr is the resolution unit
        private void SetupPrinterResolution()
        {
            m_PrinterResolutionSupported = new List<Resolution>();
            // The single supported resolution is 300x300 dpi. It is also the default, and it
            // determines the RS token.
            m_PrinterResolutionSupported.Add(new Resolution(300, 300, (byte)IPPConstants.EnumResolutionUnit.DotsPerInch));
            m_PrinterResolutionDefault = m_PrinterResolutionSupported[0];
        }

        /// Accessor for List of valid Printer Resolutions used for Get Printer Attributes.
        public List<Resolution> PrinterResolutionSupported
        {
            get
            {
                return m_PrinterResolutionSupported;
            }
        }

        /// Accessor for default printer resolution
        public Resolution PrinterResolutionDefault
        {
            get
            {
                return m_PrinterResolutionDefault;
            }
            set
            {
                m_PrinterResolutionDefault = value;
            }
        }

        /// Accessor for LandOrientationRequestedPrefered that variable that is configurable.
        /// The MICR conversion utility uses landscape instead of reverse-landscape, so this variable allows us to change the preference
        /// to reverse-landscape, and to landscape for the MICR conversion utility.
        public int LandOrientationRequestedPrefered
        {
            get
            {
                return m_LandOrientationRequestedPerfered;
            }
            set
            {
                m_LandOrientationRequestedPerfered = value;
            }
        }

        /// Setup media-top-margin
        public int MediaTopMarginSupported
        {
            get
            {
                return m_MediaTopMarginSupported;
            }
            set
            {
                m_MediaTopMarginSupported = value;
            }
        }

        /// Setup media-bottom-margin
        public int MediaBottomMarginSupported
        {
            get
            {
                return m_MediaBottomMarginSupported;
            }
            set
            {
                m_MediaBottomMarginSupported = value;
            }
        }

        /// Setup media-left-margin
        public int MediaLeftMarginSupported
        {
            get
            {
                return m_MediaLeftMarginSupported;
            }
            set
            {
                m_MediaLeftMarginSupported = value;
            }
        }

        /// Setup media-right-margin
        public int MediaRightMarginSupported
        {
            get
            {
                return m_MediaRightMarginSupported;
            }
            set
            {
                m_MediaRightMarginSupported = value;
            }
        }

        /// Accesssor for pages-per-minute
        public int PagesPerMinute
        {
            get
            {
                return m_PagesPerMinute;
            }
            set
            {
                m_PagesPerMinute = value;
            }
        }

        /// Accesssor for pages-per-minute-color
        public int PagesPerMinuteColor
        {
            get
            {
                return m_PagesPerMinuteColor;
            }
            set
            {
                m_PagesPerMinuteColor = value;
            }
        }

        /// Accesssor for multiple-operation-timeout
        public int MultipleOperationTimeout
        {
            get
            {
                return m_MultipleOperationTimeout;
            }
            set
            {
                m_MultipleOperationTimeout = value;
            }
        }

        /// Accesssor for printer-uptime
        public int PrinterUptime
        {
            get
            {
                return m_PrinterUptime;
            }
            set
            {
                m_PrinterUptime = value;
            }
        }

        /// SetupOrientationRequested
        private void SetupOrientationRequested()
        {
            m_OrientationReqSupported = new List<int>();
            m_OrientationReqSupported.Add((int)IPPConstants.EnumOrientationRequested.Portrait);
            m_OrientationReqSupported.Add((int)IPPConstants.EnumOrientationRequested.LandScape);
            m_OrientationReqSupported.Add((int)IPPConstants.EnumOrientationRequested.ReverseLanscape);
            m_OrientationReqSupported.Add((int)IPPConstants.EnumOrientationRequested.ReversePortrait);
           
            m_OrientationReqSupported.Add((int)IPPConstants.EnumOrientationRequested.Auto);

            // The default is the first entry added, Portrait.
            m_OrientationReqDefault = m_OrientationReqSupported[0];
        }

        /// Accessor for OrientationReqDefault
        public int OrientationRequestedDefault
        {
            get
            {
                return m_OrientationReqDefault;
            }
            set
            {
                m_OrientationReqDefault = value;
            }
        }

        /// Accessor for List OrientationRequestedSupported
        public List<int> OrientationRequestedSupported
        {
            get
            {
                return m_OrientationReqSupported;
            }
        }

        /// SetupCopies set up a list of supported copies.
        private void SetupCopies()
        {
            // These two entries hold the lower and upper bounds of the copies range, not a list of
            // discrete allowed values. The default reuses the lower bound, 1.
            m_CopiesSupported = new List<int>();
            m_CopiesSupported.Add(1);  // low         
            m_CopiesSupported.Add(99); // high
            m_CopiesDefault = m_CopiesSupported[0];
        }

        /// Accessor for the default number of copies.
        public int CopiesDefault
        {
            get
            {
                return m_CopiesDefault;
            }
            set
            {
                m_CopiesDefault = value;
            }
        }

        /// Accessor for List of valid CopiesSupported
        public List<int> CopiesSupported
        {
            get
            {
                return m_CopiesSupported;
            }
        }

        private void SetupJPEGInfo()
        {
            m_JPEGInfo = new JPEGInfo();
            int newMaxFileSize = 62500;
            // The kilobyte limit is clamped to int.MaxValue/1000 before it is multiplied by 1000,
            // so the product cannot overflow int. For example, 62500 becomes 62,500,000 bytes.
            m_JPEGInfo.MaxFileSize = (newMaxFileSize > int.MaxValue/1000 ? int.MaxValue / 1000 : newMaxFileSize) * 1000;

            // The fallback only applies if the configured size is zero. The result would then be a
            // plain 62500 and not scaled by 1000.
            if( m_JPEGInfo.MaxFileSize == 0)
               m_JPEGInfo.MaxFileSize = 62500;

            // Zero is stored for both dimension limits. What zero means is decided by the code
            // that reads JPEGInfo.
            m_JPEGInfo.MaxHorizontalDimension = 0;
            m_JPEGInfo.MaxVerticalDimension = 0;
        }

        public JPEGInfo JPEGInfo
        {
            get
            {
                return m_JPEGInfo;
            }
        }

        // this is the internal value used to limit the size of file that can be sent to printer.. needs to be consistent.  In sendDocument.

        public int PDFMaxSupportedSize
        {
            // The value is kept equal to the JPEG MaxFileSize computation so that both size limits
            // agree.
            get
            {
                int newMaxFileSize = 62500;
                // The getter recomputes the value on every read from the fixed 62500 KB, with the
                // same overflow clamp as the JPEG limit. Whatever the field held before is
                // overwritten, and the setter discards assignments, so the property always returns
                // 62,500,000.
                m_PDFMaxSupportedSize = (newMaxFileSize > int.MaxValue / 1000 ? int.MaxValue / 1000 : newMaxFileSize) * 1000;

                if (m_PDFMaxSupportedSize == 0)
                    m_PDFMaxSupportedSize = 62500;

                return m_PDFMaxSupportedSize;
            }
            // The setter does nothing, so any value assigned is dropped.
            set
            {
            }
        }

        /// SetupPrintQuality set up a list of supported print-qualities. 
        private void SetupPrintQuality()
        {
            m_PrintQualitySupported = new List<int>();
            m_PrintQualitySupported.Add((int)IPPConstants.EnumPrintQuality.Draft);
            m_PrintQualitySupported.Add((int)IPPConstants.EnumPrintQuality.Normal);
            m_PrintQualitySupported.Add((int)IPPConstants.EnumPrintQuality.High);            
            // The default is index 1, Normal, which sits between Draft and High.
            m_PrintQualityDefault = m_PrintQualitySupported[1];
        }

        /// Accessor for print quality default
        public int PrintQualityDefault
        {
            get
            {
                return m_PrintQualityDefault;
            }
            set
            {
                m_PrintQualityDefault = value;
            }
        }

        /// Accessor for list of Print qualities
        public List<int> PrintQualitySupported
        {
            get
            {
                return m_PrintQualitySupported;
            }
        }

        /// <summary>
        /// The finishings supported here feed into the FN token built in SetURFFeatures. Staple is
        /// not added, so it is never included in that token.
        /// </summary>
        public void SetupFinishings ()
        {
            m_FinishingsSupported = new List<int>();
            m_FinishingsDefault = new List<int>();

            m_FinishingsSupported.Add(Finishings.none);
            m_FinishingsSupported.Add(Finishings.trim);
            m_FinishingsSupported.Add(Finishings.bale);
            m_FinishingsSupported.Add(Finishings.saddle_stitch);

            m_FinishingsDefault.Add(Finishings.none);
        }

        /// Accessor for List of Finishings Supported Attribute
        public List<int> FinishingsSupported
        {
            get
            {
                return m_FinishingsSupported;
            }
        }

        /// Accessor for List Finishings Default
        public List<int> FinishingsDefault
        {
            get
            {
                return m_FinishingsDefault;
            }
        }

        /// SetupOperations
        private void SetupOperations()
        {
            m_OperationsSupported = new List<int>();
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.PrintJob);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.ValidateJob);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.CreateJob);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.SendDocument);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.CancelJob);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.GetJobAttributes);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.GetJobs);
            m_OperationsSupported.Add((int)IPPConstants.EnumIPPOperations.GetPrinterAttributes);
            m_OperationsSupported.Add((int)IPPConstants.USPrintOperationValues.CUPScanEvents);
            m_OperationsSupported.Add((int)IPPConstants.USPrintOperationValues.Identify);            
        }

        /// Accessor for List Operations Supported
        public List<int> OperationsSupported
        {
            get
            {
                return m_OperationsSupported;
            }
        }

        private void SetupPrinterMandatoryJobAttributes()
        {
            // These attribute names are the ones a request's job attributes are expected to carry.
            m_printerMandaatoryJobAttributes.AddLast("attributes-charset");
            m_printerMandaatoryJobAttributes.AddLast("attributes-natural-language");
            m_printerMandaatoryJobAttributes.AddLast("printer-uri");
        }

        public LinkedList<string> PrinterMandatoryJobAttributes
        {
            get
            {
                return m_printerMandaatoryJobAttributes;
            }
        }

        private void SetupEstimatedPageCountsSupported()
        {
            m_estimatedPageCountsSupported.Add("estimated-color-pages");
            m_estimatedPageCountsSupported.Add("estimated-mono-pages");
        }
        public List<string> EstimatedPageCountsSupported
        {
            get
            {
                return m_estimatedPageCountsSupported;
            }
        }
    }
}
