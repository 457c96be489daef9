using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService

{
    // The device library's enums (values the device takes), not CWWLib's like-named display lists.
    using ScanResolution = Obrefen.CWW.Discovery.ConfigSet.ScanResolution;
	/// <summary>
	/// The ScanServiceManager is used to do get and set operations on the ImageSetting,
	/// ImageQualitySetting, InternetFax, EmailSetting
	/// </summary>
	public partial class ScanServiceManager
	{
		/// <summary>
		/// Pushes the internet fax part of a configuration set to the device, or audits the device
		/// against it when bCompCheck is true. bConfigset lets values be written even where the
		/// device reports them read-only, and for several items it writes the S2 properties instead
		/// of the device ones. The results come back with raw old/new values relabeled for reports.
		/// </summary>
		public static ConfigSetResults InternetFaxUpdateDevice(InternetFax internetFax, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
		{
			ConfigSetResults rInternetFax = new ConfigSetResults();
			ConfigSetResults rEmail = new ConfigSetResults();

			// Filename extensions go through their own service and result, independent of the
			// ScanToFax block below.
			if (internetFax.FileNameExtensionsEnabled)
			{
				// if Present value of iFaxService.GetService().FileNameExtensions" is not read only or if configset is true, then set them 
				if (!scanServiceServices.InternetFaxFilenameExtension.FileNameExtensionsIsReadOnly || bConfigset)
					scanServiceServices.InternetFaxFilenameExtension.FileNameExtensions = (FileNameExtensions)internetFax.FileNameExtensionsValue;

				// apply based on if the user wants to check for compliance or not
				if (bCompCheck)
					rInternetFax.Add(scanServiceServices.InternetFaxFilenameExtension.CheckCompliance());
				else
					rInternetFax.Add(scanServiceServices.InternetFaxFilenameExtension.Apply());
			}

			// First see if any of the InternetFax items we need to handle via the ScanToFaxService have been enabled
			// SendConfirmationReply is inverted from the IsJobConfiramtionReplyEnabled * (not a typo)
			bool bInternetFax = false;
			// Any one enabled item is enough to involve the ScanToFax service.
			if (internetFax.AcknowledgeReportEnabled ||
				internetFax.ActivityReportEnabled ||
				internetFax.DeliveryConfirmationTimeoutEnabled ||
				internetFax.AcceptEmailWithNoAttachmentEnabled ||
				internetFax.AcceptedAttachmentsEnabled ||
				internetFax.StaplingEnabled ||
				internetFax.TwoSidedPrintingEnabled ||
				internetFax.SendConfirmationReplyEnabled ||				// * here
				internetFax.PrintCoverSheetWithIncomingMessageEnabled ||
				internetFax.SendConfirmationReplyEnabled)
			{
				bInternetFax = true;
			}

			// Now see if we need to get or set the IFax ScanToFax values
			if (bInternetFax && scanServiceServices.ScanToFaxService.IsSupported || bConfigset)
			{
				// Items from Internet Faxes
				if (internetFax.AcknowledgeReportEnabled)
				{
					// In configset mode the S2 property is written. Otherwise the device property
					// is written only when it is not read-only, and the S2 property is left
					// untouched.
					if (bConfigset)
						scanServiceServices.ScanToFaxService.S2MailFeatureReplyEnabled = internetFax.AcknowledgeReportValue.ToString();
					else if (!scanServiceServices.ScanToFaxService.IsMailFeatureReplyEnabledIsReadOnly)
						scanServiceServices.ScanToFaxService.IsMailFeatureReplyEnabled = internetFax.AcknowledgeReportValue.ToString();
				}
				if (internetFax.ActivityReportEnabled)
				{
					if (bConfigset)
						scanServiceServices.ScanToFaxService.S2FaxActivityReportEnabled = internetFax.ActivityReportValue.ToString();
					else if (!scanServiceServices.ScanToFaxService.IsFaxActivityReportEnabledIsReadOnly)
						scanServiceServices.ScanToFaxService.IsFaxActivityReportEnabled = internetFax.ActivityReportValue.ToString();
				}
				if (internetFax.DeliveryConfirmationTimeoutEnabled)
				{
					if (bConfigset)
						scanServiceServices.ScanToFaxService.S2jobConfirmationTimeout = internetFax.DeliveryConfirmationTimeoutValue.ToString();
					else if (!scanServiceServices.ScanToFaxService.JobConfirmationTimeOutInHoursIsReadOnly)
						scanServiceServices.ScanToFaxService.JobConfirmationTimeOutInHours = internetFax.DeliveryConfirmationTimeoutValue.ToString();
				}
				if (internetFax.AcceptEmailWithNoAttachmentEnabled)
				{
					// For the remaining items the same property is used in both modes. The
					// read-only flag is ignored when bConfigset is true.
					if (!scanServiceServices.ScanToFaxService.IsAttachmentAcceptedIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IsAttachmentAccepted = internetFax.AcceptEmailWithNoAttachmentValue.ToString();
				}
				if (internetFax.AcceptedAttachmentsEnabled)
				{
					if (!scanServiceServices.ScanToFaxService.IFaxAttachmentTypeIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IFaxAttachmentType = (MessageAttachmentTypes)internetFax.AcceptedAttachmentsValue;
				}
				if (internetFax.StaplingEnabled)
				{
					if (!scanServiceServices.ScanToFaxService.IFaxFinisherSupportIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IFaxFinisherSupport = internetFax.StaplingValue;
				}
				if (internetFax.TwoSidedPrintingEnabled)
				{
					if (!scanServiceServices.ScanToFaxService.IFaxSideSupportIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IFaxSideSupport = internetFax.TwoSidedPrintingValue;
				}
				if (internetFax.SendConfirmationReplyEnabled)
				{
					if (!scanServiceServices.ScanToFaxService.IsJobConfiramtionReplyEnabledIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IsJobConfiramtionReplyEnabled = internetFax.SendConfirmationReplyValue.ToString();
				}
				if (internetFax.PrintCoverSheetWithIncomingMessageEnabled)
				{
					if (!scanServiceServices.ScanToFaxService.IsJobCoverSheetEnabledIsReadOnly || bConfigset)
						scanServiceServices.ScanToFaxService.IsJobCoverSheetEnabled = internetFax.PrintCoverSheetWithIncomingMessageValue.ToString();
				}
			}

			// Starts false so that only ImageSettingUpdateDevice can turn the IFax option
			// apply/audit on.
			bool bIFaxOption = false;
			// This call may set bIFaxOption, so it must run before the ScanToIFaxOptionService
			// check below. It also stages image settings on the same services object.
			ImageSettingUpdateDevice(internetFax.ImageSetting, ref scanServiceServices, bConfigset, bCompCheck, ref bIFaxOption);

			// Apply or CheckCompliance runs only when at least one ScanToFax item is enabled.
			// Values staged only because bConfigset was true are not sent from here.
			if (bInternetFax)
			{
				// apply based on if the user wants to check for compliance or not
				if (bCompCheck)
					rInternetFax.Add(scanServiceServices.ScanToFaxService.CheckCompliance());
				else
					rInternetFax.Add(scanServiceServices.ScanToFaxService.Apply());
			}
			if (bIFaxOption)
			{
				// apply based on if the user wants to check for compliance or not
				if (bCompCheck)
					rInternetFax.Add(scanServiceServices.ScanToIFaxOptionService.CheckCompliance());
				else
					rInternetFax.Add(scanServiceServices.ScanToIFaxOptionService.Apply());
			}

			// Email results are added before the relabel loop, so email properties such as 498,
			// 499 and 503 are also converted to labels.
			rInternetFax.Add(EmailSettingUpdateDevice(internetFax.EmailSetting, ref scanServiceServices, bConfigset, bCompCheck));

			// fix tri state
			ConfigSetResult f = null;
			foreach (ConfigSetResult result in rInternetFax)
			{
				// Each relabel block replaces OldValue/NewValue in place with a localization key.
				// Blocks are keyed by the property ID, so one result is changed by at most one
				// block.
				if (result.DevicePropertyID == 510) // AUTHENTICATION_REQUEST_LEVEL
				{ 
					if (result.OldValue is int)
					{
						// A 0 is first mapped to 2 and then falls through to the TriState1 lookup
						// below, so 0 and 2 end up with the same label. A -1 is blanked instead of
						// looked up.
						if ((int)result.OldValue == 0)
							result.OldValue = 2; // Required (2) is not initialized in configset, map it to 2
						if ((int)result.OldValue != -1)
							result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
						else
						{
							// Both the value and its string form are cleared so a report shows
							// nothing rather than "-1".
							result.OldValue = "";
							result.OldValueString = "";
						}
					}
					if (result.NewValue is int)
					{	
						if ((int)result.NewValue == 0)
							result.NewValue = 2;
						if ((int)result.NewValue != -1)
							result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
						else
						{
							result.NewValue = "";
							result.NewValueString = "";
						}
					}
				}
				// Unlike 496, 513, 517 and 518, a -1 or non-int value is left as it is here, so
				// the raw value can reach the report.
				if (result.DevicePropertyID == 511) // AccountDomain
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 495) // IFCertServerValidationEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 496) // IsTlsEnabled
				{
					// For this ID, a value that is not an int or is -1 is blanked rather than left
					// raw.
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					else
					{
						result.OldValue = "";
						result.OldValueString = "";
					}
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
					else
					{
						result.NewValue = "";
						result.NewValueString = "";
					}
				}
				if (result.DevicePropertyID == 498) // SMTPServerCertificateValidationEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 499) // LDAPServerCertificateValidationEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 500)
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 497) // POP3ServerCertificateValidationEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 501) // IFAX_IsAuthRequired
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 502) // IFAX_IsSmtpAuthEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 503) // EMAIL_IsAtuhEnabled
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
				}
                // Same blank-on-invalid rule as 496: any non-int or -1 becomes an empty value and
                // string.
                if (result.DevicePropertyID == 513) // IsHgClusterEnabled
                {
                    if (result.OldValue is int && (int)result.OldValue != -1)
                        result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
                    else
                    {
                        result.OldValue = "";
                        result.OldValueString = "";
                    }
                    if (result.NewValue is int && (int)result.NewValue != -1)
                        result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
                    else
                    {
                        result.NewValue = "";
                        result.NewValueString = "";
                    }
                }		
				// This one combined value is not relabeled. It is expanded into separate
				// per-attachment-type results in rEmail, audit or apply flavour matching
				// bCompCheck, and the combined entry is dropped after the loop.
				if (result.DevicePropertyID == 514) // IAddBwtoAttType uses the BusinessLogic ConfigSetResults.Add function to remove this entry
				{
					f = result;

					// Both old and new must be real ints other than -1 to expand. Otherwise both
					// sides are blanked, and the entry is still removed because f is already set.
					if (result.OldValue is int && result.NewValue is int && 
						(int)result.OldValue != -1 && (int)result.NewValue != -1)
					{
						if (bCompCheck)
							CreateMessageAttachmentTypeResultsAudit(ref rEmail, (int)result.OldValue, (int)result.NewValue);
						else
							CreateMessageAttachmentTypeResultsApply(ref rEmail, (int)result.OldValue, (int)result.NewValue, result.CommunicationResponse, result.ConfigurationResult);
					}
					else
					{
						result.OldValue = "";
						result.OldValueString = "";
						result.NewValue = "";
						result.NewValueString = "";
					}
				}	
				// Non-int or -1 values are blanked on both sides.
				if (result.DevicePropertyID == 518) // TLS 1.0 and 1.1
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					else
					{
						result.OldValue = "";
						result.OldValueString = "";
					}
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;
					else
					{
						result.NewValue = "";
						result.NewValueString = "";
					}
				}		
				// Same blank-on-invalid rule as 518.
				if (result.DevicePropertyID == 517) // resubmission
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.OldValue).LocalizationEnum;
					else
					{
						result.OldValue = "";
						result.OldValueString = "";
					}
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)result.NewValue).LocalizationEnum;	
					else
					{
						result.NewValue = "";
						result.NewValueString = "";
					}
				}		

				// Fix other enums that we now our to have updated
				ImageSetting sif = internetFax.ImageSetting;
				// Fix enums
				if (result.DevicePropertyID == 480) // ScanImageSettingsData.BackgroundSuppression
				{
					if (result.OldValue is int)
					{
						if ((int)result.OldValue != -1)
							result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(ScanBackgroundSuppression), (int)result.OldValue).LocalizationEnum;
					}
					if (result.NewValue is int)
					{	
						if ((int)result.NewValue != -1)
							result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(ScanBackgroundSuppression), (int)result.NewValue).LocalizationEnum;
					}
				}
				if (result.DevicePropertyID == 478) // ScanImageSettingsData.BackgroundSensitivity
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.OldValue, ImageQualityAdjustmentRange.Normal)).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.NewValue, ImageQualityAdjustmentRange.Normal)).LocalizationEnum;
				}
				if (result.DevicePropertyID == 479) // ScanImageSettingsData.SharpenSoften
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.OldValue, ImageQualityAdjustmentRange.SharpenSoften)).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.NewValue, ImageQualityAdjustmentRange.SharpenSoften)).LocalizationEnum;
					// When the set enables sharpen/soften, NewValue is replaced by the set's own
					// value labeled through SharpenSoftenLevels. This overrides the DocumentLevel
					// label just computed from the device result.
					if (sif.ImageAdjustSharpenSoftenEnabled)
					{
						DocumentLevel dl = (DocumentLevel)sif.ImageAdjustSharpenSoftenValue;
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(SharpenSoftenLevels), (int)dl).LocalizationEnum;
					}
				}
				if (result.DevicePropertyID == 477) // ImageQualityAdjustments::ImageQualityLightenDarken
				{
					// There is no -1 check here, so -1 is passed to the seven-value mapping like
					// any other int.
					if (result.OldValue is int)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForSevenPossibleValues((int)result.OldValue, ImageQualityAdjustmentRange.Normal)).LocalizationEnum;
					if (result.NewValue is int)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForSevenPossibleValues((int)result.NewValue, ImageQualityAdjustmentRange.Normal)).LocalizationEnum;
					// As with sharpen/soften, an enabled lighten/darken in the set replaces
					// NewValue with its LightenDarkenLevels label.
					if (sif.ImageAdjustLightenDarkenEnabled)
					{
						DocumentLevel dl = (DocumentLevel)sif.ImageAdjustLightenDarkenValue;
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(LightenDarkenLevels), (int)dl).LocalizationEnum;
					}
				}
				if (result.DevicePropertyID == 482) // ScanImageSettingsData.QualitySize
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(QualityFileSize), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(QualityFileSize), (int)result.NewValue).LocalizationEnum;
					if (sif.ImageAdjustQualityFileSizeEnabled)
					{
						// These switches match on the string forms, not the ints, so they still
						// see the raw values after the QualityFileSize lookup above has replaced
						// OldValue/NewValue. A string outside the four cases leaves the earlier
						// label in place.
						switch (result.OldValueString)
						{
							case "-1":
								result.OldValue = "SDE_INVALID";
								break;
							case "0":
								result.OldValue = "SDE_NORMAL_SMALL";
								break;
							case "128":
								result.OldValue = "SDE_HIGHER_LARGER";
								break;
							case "255":
								result.OldValue = "SDE_HIGHEST_LARGEST";
								break;
						}
						
						switch (result.NewValueString)
						{
							case "-1":
								result.NewValue = "SDE_INVALID";
								break;
							case "0":
								result.NewValue = "SDE_NORMAL_SMALL";
								break;
							case "128":
								result.NewValue = "SDE_HIGHER_LARGER";
								break;
							case "255":
								result.NewValue = "SDE_HIGHEST_LARGEST";
								break;
						}
					}
				}
				// saturation and contrast is listed as SharpenSoftenLevels in audit 
				if (result.DevicePropertyID == 483) // ImageQualityAdjustments::ContrastReduction
				{  
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.OldValue, ImageQualityAdjustmentRange.SharpenSoften)).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(DocumentLevel), (int)GetEnumDocumentLevelForFivePossibleValues((int)result.NewValue, ImageQualityAdjustmentRange.SharpenSoften)).LocalizationEnum;
					// Saturation from the set overrides the contrast result's NewValue with a
					// SaturationLevels label.
					if (sif.ImageAdjustSaturationEnabled)
					{
						DocumentLevel dl = (DocumentLevel)sif.ImageAdjustSaturationValue;
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(SaturationLevels), (int)dl).LocalizationEnum;
					}
				}
				// scan resolution is listed as 200x100 and 200x200
				if (result.DevicePropertyID == 481) // ImageQualityAdjustments::ImageResolution
				{  
					// do not handle old value becuase setting a new value resets that value
					if (sif.ImageAdjustScanResolutionEnabled)
					{
						// Only NewValue is rewritten, and only when the set enables scan
						// resolution. OldValue keeps its raw form.
						ScanResolution dl = (ScanResolution)sif.ImageAdjustScanResolutionValue;
						result.NewValue = GetScanResolutionNewValue(dl);
					}
				}
				if (result.DevicePropertyID == 484) // ImageSettingsData::OrientOriginal
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(PageOrientation), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(PageOrientation), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 485) // ImageSettingsData::Size
				{
					if (result.OldValue is int && (int)result.OldValue != -1)
						result.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(ScanMediaSize), (int)result.OldValue).LocalizationEnum;
					if (result.NewValue is int && (int)result.NewValue != -1)
						result.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(ScanMediaSize), (int)result.NewValue).LocalizationEnum;
				}
				if (result.DevicePropertyID == 475) // ColorMode
				{
					// Both "color" and "colour" map to the same label. Any other string leaves the
					// value unchanged.
					switch (result.OldValueString)
					{
						case "blkwht":
							result.OldValue = "SDE_BLACK_WHITE";
							break;
						case "color":
						case "colour":
							result.OldValue = "SDE_COLOR";
							break;
						case "grayscale":
							result.OldValue = "SDE_GRAYSCALE";
							break;
						case "auto":
							result.OldValue = "SDE_AUTO";
							break;
					}

					switch (result.NewValueString)
					{
						case "blkwht":
							result.NewValue= "SDE_BLACK_WHITE";
							break;
						case "color":
						case "colour":
							result.NewValue = "SDE_COLOR";
							break;
						case "grayscale":
							result.NewValue = "SDE_GRAYSCALE";
							break;
						case "auto":
							result.NewValue = "SDE_AUTO";
							break;
					}
				}
				if (result.DevicePropertyID == 474) // InputSides
				{
					// Unmatched strings, for example "0", keep their raw value.
					switch (result.OldValueString)
					{
						case "-1":
							result.OldValue = "SDE_INVALID";
							break;
						case "1":
							result.OldValue = "SDE_ONESIDED";
							break;
						case "2":
							result.OldValue = "SDE_TWOSIDED";
							break;
						case "3":
							result.OldValue = "SDE_TWOSIDED_ROTATE_SIDE";
							break;
					}
					
					switch (result.NewValueString)
					{
						case "-1":
							result.NewValue = "SDE_INVALID";
							break;
						case "1":
							result.NewValue = "SDE_ONESIDED";
							break;
						case "2":
							result.NewValue = "SDE_TWOSIDED";
							break;
						case "3":
							result.NewValue = "SDE_TWOSIDED_ROTATE_SIDE";
							break;
					}
				}
				if (result.DevicePropertyID == 471) // ScanImageSettingsData.Type
				{
					// Image type codes 1 to 7 and -1 get labels. Anything else passes through
					// unchanged.
					switch (result.OldValueString)
					{
						case "-1":
							result.OldValue = "SDE_INVALID";
							break;
						case "1":
							result.OldValue = "SDE_PHOTO";
							break;
						case "2":
							result.OldValue = "SDE_TEXT";
							break;
						case "3":
							result.OldValue = "SDE_PHOTO_TEXT";
							break;
						case "4":
							result.OldValue = "SDE_HALF_TONE";
							break;
						case "5":
							result.OldValue = "SDE_AUTO";
							break;
						case "6":
							result.OldValue = "SDE_NEWSPAPERMAGAZINE";
							break;
						case "7":
							result.OldValue = "SDE_MAP";
							break;
					}
					
					switch (result.NewValueString)
					{
						case "-1":
							result.NewValue = "SDE_INVALID";
							break;
						case "1":
							result.NewValue = "SDE_PHOTO";
							break;
						case "2":
							result.NewValue = "SDE_TEXT";
							break;
						case "3":
							result.NewValue = "SDE_PHOTO_TEXT";
							break;
						case "4":
							result.NewValue = "SDE_HALF_TONE";
							break;
						case "5":
							result.NewValue = "SDE_AUTO";
							break;
						case "6":
							result.NewValue = "SDE_NEWSPAPERMAGAZINE";
							break;
						case "7":
							result.NewValue = "SDE_MAP";
							break;
					}
				}
				if (result.DevicePropertyID == 472) // ScanImageSettingsData.OriginalType 
				{
					// Original type starts at 0 for none. Unmatched strings pass through
					// unchanged.
					switch (result.OldValueString)
					{
						case "-1":
							result.OldValue = "SDE_INVALID";
							break;
						case "0":
							result.OldValue = "SDE_NONE";
							break;
						case "1":
							result.OldValue = "SDE_PRINTED";
							break;
						case "2":
							result.OldValue = "SDE_PHOTOCOPIED";
							break;
						case "3":
							result.OldValue = "SDE_PHOTOGRAPH";
							break;
						case "4":
							result.OldValue = "SDE_INKJET";
							break;
						case "5":
							result.OldValue = "SDE_SOLID_INK";
							break;
					}
					
					switch (result.NewValueString)
					{
						case "-1":
							result.NewValue = "SDE_INVALID";
							break;
						case "0":
							result.NewValue = "SDE_NONE";
							break;
						case "1":
							result.NewValue = "SDE_PRINTED";
							break;
						case "2":
							result.NewValue = "SDE_PHOTOCOPIED";
							break;
						case "3":
							result.NewValue = "SDE_PHOTOGRAPH";
							break;
						case "4":
							result.NewValue = "SDE_INKJET";
							break;
						case "5":
							result.NewValue = "SDE_SOLID_INK";
							break;
					}
				}
			}	// end fix enums
			
			// The 514 entry is removed only after the loop because removing from rInternetFax
			// inside the foreach would invalidate the enumerator. f holds the last 514 entry seen,
			// so only that one is removed.
			if (f != null)
				rInternetFax.Remove(f);

			// The per-attachment-type entries built from the 514 entry are appended after it is
			// removed, so they stand in its place. They never pass through the relabel loop above.
			foreach (ConfigSetResult result in rEmail)
				rInternetFax.Add(result);

			return rInternetFax;
		}
	}
}
