using System;
using System.Collections.Generic;
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
	/// <summary>
	/// Builds the printer-attributes group of a response from the request's printer info and
	/// status. The request is read when Write runs, not copied at construction, so values reflect
	/// the request at that time.
	/// </summary>
	class PrinterAttributesBuilder : AttributesBuilderBase
	{
		IPPRequest m_IppRequest;
		/// <summary>
		/// One margin value is advertised for all four media margins below.
		/// </summary>
		int m_MargineSupported = 500;

		public PrinterAttributesBuilder(IPPRequest ippRequest)
		{
			m_IppRequest = ippRequest;
		}

		/// <summary>
		/// Writes the attributes selected by one requested name, or every attribute for "all".
		/// Output order follows the order of the checks below, not the order the client asked in.
		/// Unknown names write nothing.
		/// </summary>
		void WriteIPPAttribute(string requestedAttribute, BinaryWriter bw)
		{
			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("operations-supported"))
			{
				Write1SetOfEnumAttribute("operations-supported", m_IppRequest.PrinterInfo.Capabilities.OperationsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("charset-configured"))
			{
				WriteCharsetAttribute("charset-configured", m_IppRequest.PrinterInfo.Capabilities.CharsetDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("charset-supported"))
			{
				Write1SetOfCharsetAttribute("charset-supported", m_IppRequest.PrinterInfo.Capabilities.CharsetSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("generated-natural-language-supported"))
			{
				Write1SetOfNaturalLanguageAttribute("generated-natural-language-supported", m_IppRequest.PrinterInfo.Capabilities.NatualLangSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("natural-language-configured"))
			{
				WriteNaturalLanguageAttribute("natural-language-configured", m_IppRequest.PrinterInfo.Capabilities.NaturalLangDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("document-format-default"))
			{
				WriteMediaTypeAttribute("document-format-default", m_IppRequest.PrinterInfo.Capabilities.DocFormatDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("document-format-supported"))
			{
				Write1SetOfMediaTypeAttribute("document-format-supported", m_IppRequest.PrinterInfo.Capabilities.DocFormatSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-is-accepting-jobs"))
			{
				WriteBooleanAttribute("printer-is-accepting-jobs", m_IppRequest.PrinterStatus.PrinterAcceptingJobs, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("queued-job-count"))
			{
				WriteIntAttribute("queued-job-count", m_IppRequest.PrinterStatus.QueuedJobCount, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("compression-supported"))
			{
				Write1SetOfKeywordAttribute("compression-supported", m_IppRequest.PrinterInfo.Capabilities.CompressionSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("color-supported"))
			{
				// Derived rather than configured: true exactly when print-color-mode-supported
				// contains the keyword "color".
				WriteBooleanAttribute("color-supported", m_IppRequest.PrinterInfo.Capabilities.PrintColorModeSupported.Contains("color"), bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("copies-supported"))
			{
				// The list must hold at least two values: index 0 is the lower bound and index 1
				// the upper bound of the range.
				WriteRangeOfIntAttribute("copies-supported", m_IppRequest.PrinterInfo.Capabilities.CopiesSupported[0], m_IppRequest.PrinterInfo.Capabilities.CopiesSupported[1], bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("copies-default"))
			{
				WriteIntAttribute("copies-default", m_IppRequest.PrinterInfo.Capabilities.CopiesDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("finishings-supported"))
			{
				Write1SetOfEnumAttribute("finishings-supported", m_IppRequest.PrinterInfo.Capabilities.FinishingsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("finishings-default"))
			{
				Write1SetOfEnumAttribute("finishings-default", m_IppRequest.PrinterInfo.Capabilities.FinishingsDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("ipp-features-supported"))
			{
				Write1SetOfKeywordAttribute("ipp-features-supported", m_IppRequest.PrinterInfo.Capabilities.IPPFeaturesSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("identify-actions-supported"))
			{
				Write1SetOfKeywordAttribute("identify-actions-supported", m_IppRequest.PrinterInfo.Capabilities.IdentifyActionsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("identify-actions-default"))
			{
				Write1SetOfKeywordAttribute("identify-actions-default", m_IppRequest.PrinterInfo.Capabilities.IdentifyActionsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("ipp-versions-supported"))
			{
				Write1SetOfKeywordAttribute("ipp-versions-supported", m_IppRequest.PrinterInfo.Capabilities.IPPVersionsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("job-creation-attributes-supported"))
			{
				Write1SetOfKeywordAttribute("job-creation-attributes-supported", m_IppRequest.PrinterInfo.Capabilities.JobCreationAttrSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("multiple-document-handling-supported"))
			{
				Write1SetOfKeywordAttribute("multiple-document-handling-supported", m_IppRequest.PrinterInfo.Capabilities.MultDocHandlingSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("multiple-document-handling-default"))
			{
				WriteKeywordAttribute("multiple-document-handling-default", m_IppRequest.PrinterInfo.Capabilities.MultDocHandlingDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("jpeg-features-supported"))
			{
				Write1SetOfKeywordAttribute("jpeg-features-supported", m_IppRequest.PrinterInfo.Capabilities.JpegFeaturesSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("jpeg-k-octets-supported"))
			{
				// The range always starts at 0, and the upper bound comes from the configured
				// limit. The same holds for the JPEG dimension and PDF size ranges.
				WriteRangeOfIntAttribute("jpeg-k-octets-supported", 0, m_IppRequest.PrinterInfo.Capabilities.JPEGInfo.MaxFileSize, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("jpeg-x-dimension-supported"))
			{
				WriteRangeOfIntAttribute("jpeg-x-dimension-supported", 0, m_IppRequest.PrinterInfo.Capabilities.JPEGInfo.MaxHorizontalDimension, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("jpeg-y-dimension-supported"))
			{
				WriteRangeOfIntAttribute("jpeg-y-dimension-supported", 0, m_IppRequest.PrinterInfo.Capabilities.JPEGInfo.MaxVerticalDimension, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("landscape-orientation-requested-preferred"))
			{
				WriteEnumAttribute("landscape-orientation-requested-preferred", m_IppRequest.PrinterInfo.Capabilities.LandOrientationRequestedPrefered, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("orientation-requested-supported"))
			{
				Write1SetOfEnumAttribute("orientation-requested-supported", m_IppRequest.PrinterInfo.Capabilities.OrientationRequestedSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("orientation-requested-default"))
			{
				WriteEnumAttribute("orientation-requested-default", m_IppRequest.PrinterInfo.Capabilities.OrientationRequestedDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("output-bin-supported"))
			{
				Write1SetOfKeywordAttribute("output-bin-supported", m_IppRequest.PrinterInfo.Capabilities.OutputBinSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("output-bin-default"))
			{
				WriteKeywordAttribute("output-bin-default", m_IppRequest.PrinterInfo.Capabilities.OutputBinDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("page-ranges-supported"))
			{
				WriteBooleanAttribute("page-ranges-supported", m_IppRequest.PrinterInfo.Capabilities.PageRangesSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-color-mode-supported"))
			{
				Write1SetOfKeywordAttribute("print-color-mode-supported", m_IppRequest.PrinterInfo.Capabilities.PrintColorModeSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-color-mode-default"))
			{
				WriteKeywordAttribute("print-color-mode-default", m_IppRequest.PrinterInfo.Capabilities.PrintColorModeDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("output-mode-supported"))
			{
				Write1SetOfKeywordAttribute("output-mode-supported", m_IppRequest.PrinterInfo.Capabilities.OutputModeSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("output-mode-default"))
			{
				WriteKeywordAttribute("output-mode-default", m_IppRequest.PrinterInfo.Capabilities.OutputModeDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-scaling-supported"))
			{
				Write1SetOfKeywordAttribute("print-scaling-supported", m_IppRequest.PrinterInfo.Capabilities.PrintScalingSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-scaling-default"))
			{
				WriteKeywordAttribute("print-scaling-default", m_IppRequest.PrinterInfo.Capabilities.PrintScalingDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-quality-supported"))
			{
				Write1SetOfEnumAttribute("print-quality-supported", m_IppRequest.PrinterInfo.Capabilities.PrintQualitySupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-quality-default"))
			{
				WriteEnumAttribute("print-quality-default", m_IppRequest.PrinterInfo.Capabilities.PrintQualityDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-resolution-supported"))
			{
				Write1SetOfResolutionAttribute("printer-resolution-supported", m_IppRequest.PrinterInfo.Capabilities.PrinterResolutionSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-resolution-default"))
			{
				WriteResolutionAttribute("printer-resolution-default", m_IppRequest.PrinterInfo.Capabilities.PrinterResolutionDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("sides-supported"))
			{
				Write1SetOfKeywordAttribute("sides-supported", m_IppRequest.PrinterInfo.Capabilities.SidesSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("sides-default"))
			{
				WriteKeywordAttribute("sides-default", m_IppRequest.PrinterInfo.Capabilities.SidesDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-col-supported"))
			{
				Write1SetOfKeywordAttribute("media-col-supported", m_IppRequest.PrinterInfo.Capabilities.MediaColProperties, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-col-ready"))
			{
				Write1SetOfMediaCollection("media-col-ready", m_IppRequest.PrinterInfo.Capabilities.MediaColReady, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-col-default"))
			{
				WriteMediaCollection("media-col-default", m_IppRequest.PrinterInfo.Capabilities.MediaColDatabaseDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-supported"))
			{
				var supportedMedia = new List<string>();
				foreach (var mediaItem in m_IppRequest.PrinterInfo.Capabilities.MediaColDatabase)
				{
					// A custom-size entry contributes its minimum and maximum names in place of
					// its media name. An empty or null custom minimum name falls back to the plain
					// media name, so each entry adds either two names or one.
					if (mediaItem.customMinName != null && mediaItem.customMinName.Length > 0)
					{
						supportedMedia.Add(mediaItem.customMinName);
						supportedMedia.Add(mediaItem.customMaxName);
					}
					else
					{
						supportedMedia.Add(mediaItem.mediaName);
					}
				}
				Write1SetOfKeywordAttribute("media-supported", supportedMedia, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-default"))
			{
				// The default comes from the name of the ready default entry, not from the
				// media-col-default collection written above.
				WriteKeywordAttribute("media-default", m_IppRequest.PrinterInfo.Capabilities.MediaColReadyDefault.mediaName, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-ready"))
			{
				var readyMedia = new List<string>();
				foreach (var mediaItem in m_IppRequest.PrinterInfo.Capabilities.MediaColReady)
				{
					// One name per ready entry, with no custom-size expansion as in
					// media-supported.
					readyMedia.Add(mediaItem.mediaName);
				}
				Write1SetOfKeywordAttribute("media-ready", readyMedia, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-bottom-margin-supported"))
			{
				WriteIntAttribute("media-bottom-margin-supported", m_MargineSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-top-margin-supported"))
			{
				WriteIntAttribute("media-top-margin-supported", m_MargineSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-left-margin-supported"))
			{
				WriteIntAttribute("media-left-margin-supported", m_MargineSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-right-margin-supported"))
			{
				WriteIntAttribute("media-right-margin-supported", m_MargineSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-size-supported"))
			{
				Write1SetOfMediaSizeCollection("media-size-supported", m_IppRequest.PrinterInfo.Capabilities.MediaColDatabase, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-type-supported"))
			{
				var readyMedia = new List<string>();
				foreach (var mediaItem in m_IppRequest.PrinterInfo.Capabilities.MediaColDatabase)
				{
					// One type per database entry, so repeated types appear more than once.
					readyMedia.Add(mediaItem.mediaType);
				}
				Write1SetOfKeywordAttribute("media-type-supported", readyMedia, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("media-source-supported"))
			{
				var trayMedia = new List<string>();
				foreach (var mediaItem in m_IppRequest.PrinterInfo.Capabilities.MediaSourceSupported)
				{
					trayMedia.Add(mediaItem);
				}
				Write1SetOfKeywordAttribute("media-source-supported", trayMedia, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("pages-per-minute"))
			{
				WriteIntAttribute("pages-per-minute", m_IppRequest.PrinterInfo.Capabilities.PagesPerMinute, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("pages-per-minute-color"))
			{
				WriteIntAttribute("pages-per-minute-color", m_IppRequest.PrinterInfo.Capabilities.PagesPerMinuteColor, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("pdf-k-octets-supported"))
			{
				WriteRangeOfIntAttribute("pdf-k-octets-supported", 0, m_IppRequest.PrinterInfo.Capabilities.PDFMaxSupportedSize, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("pdf-versions-supported"))
			{
				Write1SetOfKeywordAttribute("pdf-versions-supported", m_IppRequest.PrinterInfo.Capabilities.PDFVersionSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("pdl-override-supported"))
			{
				WriteKeywordAttribute("pdl-override-supported", m_IppRequest.PrinterInfo.Capabilities.PDLOverrideSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-content-optimize-supported"))
			{
				Write1SetOfKeywordAttribute("print-content-optimize-supported", m_IppRequest.PrinterInfo.Capabilities.PrintContentOptimizeSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("print-content-optimize-default"))
			{
				WriteKeywordAttribute("print-content-optimize-default", m_IppRequest.PrinterInfo.Capabilities.PrintContentOptimizeDefault, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-device-id"))
			{
				WriteTextWithoutLanguageAttribute("printer-device-id", m_IppRequest.PrinterInfo.Identity.PrinterDeviceId, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-dns-sd-name"))
			{
				WriteNameWithoutLanguageAttribute("printer-dns-sd-name", m_IppRequest.PrinterInfo.Identity.Name, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-geo-location"))
			{
				WriteURIAttribute("printer-geo-location", m_IppRequest.PrinterInfo.Identity.PrinterGeoLocation, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-icons"))
			{
				List<string> finalIcons = m_IppRequest.PrinterInfo.Identity.PrinterIcons;
				if (m_IppRequest != null && m_IppRequest.targetPrinterUri != null && m_IppRequest.targetPrinterUri.Length > 0)
				{
					List<string> tempIconList = new List<string>();
					try
					{
						UriBuilder targetUri = new UriBuilder(m_IppRequest.targetPrinterUri);
						string targetHost = targetUri.Host;
						foreach (var iconURL in m_IppRequest.PrinterInfo.Identity.PrinterIcons)
						{
							targetUri = new UriBuilder(iconURL);
							targetUri.Host = targetHost;
							tempIconList.Add(targetUri.ToString());
						}
						// The rewritten list replaces the configured one only after every icon has
						// converted. If any one throws, all icons go out exactly as configured,
						// never a partly rewritten mix.
						finalIcons = tempIconList;
					}
					catch (Exception)
					{ }
				}
				Write1SetOfURIAttribute("printer-icons", finalIcons, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-more-info"))
			{
				String finalMoreInfo = m_IppRequest.PrinterInfo.Identity.PrinterMoreInfo;
				if (m_IppRequest != null && m_IppRequest.targetPrinterUri != null && m_IppRequest.targetPrinterUri.Length > 0)
				{
					try
					{
						// As with the icons, only the host changes. If either URI fails to parse,
						// the configured value is written unchanged.
						UriBuilder targetUri = new UriBuilder(m_IppRequest.targetPrinterUri);
						string targetHost = targetUri.Host;
						targetUri = new UriBuilder(m_IppRequest.PrinterInfo.Identity.PrinterMoreInfo);
						targetUri.Host = targetHost;
						finalMoreInfo = targetUri.ToString();
					}
					catch (Exception)
					{ }
				}
				WriteURIAttribute("printer-more-info", finalMoreInfo, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-more-info-manufacturer"))
			{
				WriteURIAttribute("printer-more-info-manufacturer", m_IppRequest.PrinterInfo.Identity.PrinterMoreInfoManufacturer, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-supply-info-uri"))
			{
				String finalPrinterSupplyInfoURI = m_IppRequest.PrinterInfo.Identity.PrinterSupplyInfoURI;
				if (m_IppRequest != null && m_IppRequest.targetPrinterUri != null && m_IppRequest.targetPrinterUri.Length > 0)
				{
					try
					{
						// Same host rewrite as printer-more-info; a parse failure leaves the
						// configured URI in place.
						UriBuilder targetUri = new UriBuilder(m_IppRequest.targetPrinterUri);
						string targetHost = targetUri.Host;
						targetUri = new UriBuilder(m_IppRequest.PrinterInfo.Identity.PrinterSupplyInfoURI);
						targetUri.Host = targetHost;
						finalPrinterSupplyInfoURI = targetUri.ToString();
					}
					catch (Exception)
					{ }
				}

				WriteURIAttribute("printer-supply-info-uri", finalPrinterSupplyInfoURI, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-location"))
			{
				WriteTextWithoutLanguageAttribute("printer-location", m_IppRequest.PrinterInfo.Identity.Location, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-info"))
			{
				WriteTextWithoutLanguageAttribute("printer-info", m_IppRequest.PrinterInfo.Identity.PrinterVersionInfo, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-make-and-model"))
			{
				WriteTextWithoutLanguageAttribute("printer-make-and-model", m_IppRequest.PrinterInfo.Identity.Model, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-kind"))
			{
				Write1SetOfKeywordAttribute("printer-kind", m_IppRequest.PrinterInfo.Capabilities.PrinterKind, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-up-time"))
			{
				WriteIntAttribute("printer-up-time", m_IppRequest.PrinterInfo.Capabilities.PrinterUptime, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-name"))
			{
				string printerName = m_IppRequest.PrinterInfo.Identity.Name;
				// Spaces become hyphens, so "Office Printer 2" is advertised as
				// "Office-Printer-2". printer-dns-sd-name keeps the unmodified name.
				printerName = printerName.Replace(" ", "-");
				WriteNameWithoutLanguageAttribute("printer-name", printerName, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-uri-supported"))
			{
				LinkedList<string> finalUriList = m_IppRequest.PrinterInfo.Capabilities.PrinterURISupported;
				if (m_IppRequest != null && m_IppRequest.targetPrinterUri != null && m_IppRequest.targetPrinterUri.Length > 0)
				{
					LinkedList<string> tempUriList = new LinkedList<string>();
					try
					{
						// Each supported URI gets the client's host while keeping its own scheme,
						// port and path. The LinkedList keeps the configured order, which the
						// ordered-set writer relies on.
						UriBuilder targetUri = new UriBuilder(m_IppRequest.targetPrinterUri);
						string targetHost = targetUri.Host;
						foreach (var uriString in m_IppRequest.PrinterInfo.Capabilities.PrinterURISupported)
						{
							targetUri = new UriBuilder(uriString);
							targetUri.Host = targetHost;
							tempUriList.AddLast(targetUri.ToString());
						}
						// The list is swapped in only when all entries converted; one bad entry
						// keeps the whole configured list.
						finalUriList = tempUriList;
					}
					catch (Exception)
					{ }
				}
				Write1OrderedSetOfURIAttribute("printer-uri-supported", finalUriList, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("uri-authentication-supported"))
			{
				Write1OrderedSetOfKeywordAttribute("uri-authentication-supported", m_IppRequest.PrinterInfo.Capabilities.URIAuthenticationSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("uri-security-supported"))
			{
				Write1OrderedSetOfKeywordAttribute("uri-security-supported", m_IppRequest.PrinterInfo.Capabilities.URISecuritySupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-state"))
			{
				WriteEnumAttribute("printer-state", m_IppRequest.PrinterStatus.PrinterState, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-state-reasons"))
			{
				WriteKeywordAttribute("printer-state-reasons", m_IppRequest.PrinterStatus.PrinterStateReason, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-state-message"))
			{
				WriteTextAttribute("printer-state-message", m_IppRequest.PrinterStatus.PrinterStateMessage, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-uuid"))
			{
				// The stored UUID is sent as a URI by prefixing "urn:uuid:".
				WriteURIAttribute("printer-uuid", "urn:uuid:" + m_IppRequest.PrinterInfo.Identity.UUID.ToString(), bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("urf-supported"))
			{
				Write1SetOfKeywordAttribute("urf-supported", m_IppRequest.PrinterInfo.Capabilities.URFFeatures, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("multiple-operation-time-out"))
			{
				WriteIntAttribute("multiple-operation-time-out", m_IppRequest.PrinterInfo.Capabilities.MultipleOperationTimeout, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("multiple-document-jobs-supported"))
			{
				WriteBooleanAttribute("multiple-document-jobs-supported", m_IppRequest.PrinterInfo.Capabilities.MultipleDocumentJobsSupported, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-firmware-name"))
			{
				Write1OrderedSetOfNameWithoutLanguageAttribute("printer-firmware-name", m_IppRequest.PrinterInfo.GetPrinterFirmwareName(), bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-firmware-string-version"))
			{
				Write1OrderedSetOfTextWithoutLanguageAttribute("printer-firmware-string-version", m_IppRequest.PrinterInfo.GetPrinterFirmwareStringVersion(), bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-firmware-version"))
			{
				Write1OrderedSetOfOctetString("printer-firmware-version", m_IppRequest.PrinterInfo.GetPrinterFirmwareVersion(), bw);
			}

			// This attribute is written only when named explicitly; "all" does not include it.
			if (requestedAttribute.Equals("media-col-database"))
			{
				Write1SetOfMediaDatabaseCollection("media-col-database", m_IppRequest.PrinterInfo.Capabilities.MediaColDatabase, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-mandatory-job-attributes"))
			{
				Write1OrderedSetOfKeywordAttribute("printer-mandatory-job-attributes", m_IppRequest.PrinterInfo.Capabilities.PrinterMandatoryJobAttributes, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("printer-input-tray"))
			{
				Write1OrderedSetOfOctetString("printer-input-tray", m_IppRequest.PrinterInfo.GetInputTrays(), bw);
			}
			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("smi253-xwc-cloud-queue"))
			{
				// Always reported as true, whatever the configuration.
				WriteBooleanAttribute("smi253-xwc-cloud-queue", true, bw);
			}
			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("smi253-estimated-page-counts-default"))
			{
				// The default estimate is always written with both counts 0.
				WriteEstimatePagesCollectionData("smi253-estimated-page-counts-default", 0, 0, bw);
			}

			if (requestedAttribute.Equals("all") || requestedAttribute.Equals("smi253-estimated-page-counts-supported"))
			{
				Write1SetOfKeywordAttribute("smi253-estimated-page-counts-supported", m_IppRequest.PrinterInfo.Capabilities.EstimatedPageCountsSupported, bw);
			}
		}

		public override void Write(BinaryWriter bw)
		{
			// The printer-attributes group tag is written once, before any attribute, even when
			// none are written after it.
			bw.Write((byte)AttributesBuilderBase.AttributeGroupTags.printerAttributesTag);

			IPPRequest checkRequest = m_IppRequest;
			bool requestedAttributesPresent = false;
			// Every operation attribute named requested-attributes is processed, not just the
			// first, so two such entries add their outputs together in the order they appear.
			foreach (var opAttribute in checkRequest.OperationAttributes)
			{
				if (opAttribute.Name.Equals("requested-attributes"))
				{
					requestedAttributesPresent = true;
					// The value is split on commas only, with no trimming, so each name must match
					// exactly and case-sensitively; " media-ready" with a leading space matches
					// nothing and writes nothing. A name listed twice is written twice, and "all"
					// inside the list writes every attribute in the same pass as the other names.
					string[] requestedAttributes = opAttribute.Value.Split(',');
					foreach (var requestedAttribute in requestedAttributes)
					{
						WriteIPPAttribute(requestedAttribute, bw);
					}
				}
			}
			// With no requested-attributes entry, the full set is written. An entry whose names
			// all go unmatched still counts as present, so nothing falls back to "all" and the
			// group holds only its tag.
			if (!requestedAttributesPresent)
			{
				WriteIPPAttribute("all", bw);
			}
		}
	}
}
