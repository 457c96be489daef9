using System;
using System.ServiceModel.Description;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
	public partial class SecurityManager
	{
		/// <summary>
		/// Builds the requested authentication, personalization and proximity-card values onto
		/// securityService. Then either checks compliance (bCompCheck) or applies them, one call
		/// per group that had at least one enabled setting. bConfigset forces each write even when
		/// the property reports read-only. securityService is passed by ref, and the values written
		/// stay on the caller's object.
		/// </summary>
		public static ConfigSetResults AuthenticationUpdateDevice(Authentication authentication, ref SecurityService securityService, bool bConfigset, bool bCompCheck)
		{
			ConfigSetResults ret = new ConfigSetResults();

			bool authUpdated = false;
			bool personalizationUpdated = false;
			bool proxCardUpdated = false;

			{
				// All nine servers get the same AuthType cast. authUpdated is passed by ref so any
				// server that needs work marks the authentication group for the apply or
				// compliance call.
				AuthServerUpdateDevice(authentication.PrimaryServer,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer1,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer2,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer3,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer4,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer5,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer6,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer7,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);

				AuthServerUpdateDevice(authentication.AlternateServer8,
					(NetworkAuthenticationServerType)authentication.AuthType,
					ref securityService, bConfigset, ref authUpdated);
			}

			if (authentication.DeviceInterfaceAuthEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.AuthenticationMethodIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.AuthenticationMethod =
						(DeviceAuthMethodTypes)authentication.DeviceInterfaceAuthValue;
				// The flag is set whenever the setting is enabled, even if the read-only guard
				// skipped the write. The group is still checked or applied, so a read-only value
				// gets reported rather than silently dropped.
				authUpdated = true;
			}

			if (authentication.AlternateAuthEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.AlternateAuthenticationIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.AlternateAuthentication =
						(AlternateAuthMethodTypes)authentication.AlternateAuthValue;
				authUpdated = true;
			}

			if (authentication.WebInterfaceAuthEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.WebUIAuthenticationMethodIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.WebUIAuthenticationMethod =
						(DeviceAuthMethodTypes)authentication.WebInterfaceAuthValue;
				authUpdated = true;
			}

			if (authentication.AuthorizationEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.ToolAutherizationMethodIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.ToolAutherizationMethod =
						(DeviceAuthMethodTypes)authentication.AuthorizationValue;
				authUpdated = true;
			}

			if (authentication.WindowsTitleEnabled)
			{
				if (!securityService.AuthenticationServices.DeviceInstructionalBlockingConfService.WindowsTitleIsReadOnly || bConfigset)
					securityService.AuthenticationServices.DeviceInstructionalBlockingConfService.WindowTitle = authentication.WindowsTitleValue;
				authUpdated = true;
			}

			if (authentication.InstructionalTextEnabled)
			{
				if (!securityService.AuthenticationServices.DeviceInstructionalBlockingConfService.InstructionalTextIsReadOnly || bConfigset)
					securityService.AuthenticationServices.DeviceInstructionalBlockingConfService.InstructionalText =
						authentication.InstructionalTextValue;
				authUpdated = true;
			}

			if (authentication.PersonalizationEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.PersonalizedTouchUIIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.PersonalizedTouchUI =
						authentication.PersonalizationValue;
				authUpdated = true;
			}
			if (authentication.USBCardReaderDetectionEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.USBCardReaderDetectionPolicyIsReadOnly ||
					bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.USBCardReaderDetectionPolicy =
						authentication.USBCardReaderDetectionValue;
				authUpdated = true;
			}

			if (authentication.CopyEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.CopyIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.Copy =
						(NonAuthServiceAccess)authentication.CopyValue;
				authUpdated = true;
			}

			if (authentication.NetworkScanningEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.ScanToFileIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.ScanToFile =
						(NonAuthServiceAccess)authentication.NetworkScanningValue;
				authUpdated = true;
			}

			if (authentication.EmailEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.ScanToEmailIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.ScanToEmail =
						(NonAuthServiceAccess)authentication.EmailValue;
				authUpdated = true;
			}

			if (authentication.InternetFaxEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.InternetFaxIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.InternetFax =
						(NonAuthServiceAccess)authentication.InternetFaxValue;
				authUpdated = true;
			}

			if (authentication.EmbeddedFaxEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.EmbeddedFaxIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.EmbeddedFax =
						(NonAuthServiceAccess)authentication.EmbeddedFaxValue;
				authUpdated = true;
			}
			if (authentication.SaveJobReprintEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.CPSRStoreIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.CPSRStore =
						(NonAuthServiceAccess)authentication.SaveJobReprintValue;
				authUpdated = true;
			}

			if (authentication.ReprintSavedJobsEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.CPSRReprintIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.CPSRReprint =
						(NonAuthServiceAccess)authentication.ReprintSavedJobsValue;
				authUpdated = true;
			}

			if (authentication.CustomServicesEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.CustomUIIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.CustomUI =
						(NonAuthServiceAccess)authentication.CustomServicesValue;
				authUpdated = true;
			}

			if (authentication.IDCardCopyEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.IDCardCopyIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.IDCardCopy =
						(NonAuthServiceAccess)authentication.IDCardCopyValue;
				authUpdated = true;
			}

			if (authentication.ServicesPathwayEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.ServiceStateIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.ServiceState =
						(NonAuthServiceAccess)authentication.ServicesPathwayValue;
				authUpdated = true;
			}

			if (authentication.JobStatusPathwayEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.JobStatusIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.JobStatus =
						(NonAuthServiceAccess)authentication.JobStatusPathwayValue;
				authUpdated = true;
			}

			if (authentication.MachineStatusPathwayEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.MachineStatusIsReadOnly || bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.MachineStatus =
						(NonAuthServiceAccess)authentication.MachineStatusPathwayValue;
				authUpdated = true;
			}

			if (authentication.ColorCopyEnabled)
			{
				// Non-short-circuit | gives the same result here as || because both sides are
				// plain bools.
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.ColorCopyIsReadOnly | bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.ColorCopy = (NonAuthServiceAccess)authentication.ColorCopyValue;
				authUpdated = true;
			}

			if (authentication.LocalUIToolsAndCWISPropsEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.LocalUIToolsAndCWISPropsIsReadOnly | bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.LocalUIToolsAndCWISProps = (NonAuthServiceAccess)authentication.LocalUIToolsAndCWISPropsValue;
				authUpdated = true;
			}

			if (authentication.SecurityPresetEnabled)
			{
				if (!securityService.AuthenticationServices.NonAuthServiceAccessService.SecurityPresetIsReadOnly | bConfigset)
					securityService.AuthenticationServices.NonAuthServiceAccessService.SecurityPreset = (SecurityPreset)authentication.SecurityPresetValue;
				authUpdated = true;
			}
			if (authentication.AuthTypeEnabled)
			{
				// -1 means no auth type was chosen. Outside config-set mode it is skipped so it
				// never gets cast into the enum.
				if (authentication.AuthType != -1 || bConfigset)
					securityService.AuthenticationServices.NetworkAuthenticationServerType = (NetworkAuthenticationServerType)authentication.AuthType;
				authUpdated = true;

			}
			if (authentication.AutoPopulateIdPLoginEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.AutoPopulateIdPLoginIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.AutoPopulateIdPLogin = (AutoPopulateIdPLogin)authentication.AutoPopulateIdPLoginValue;
				authUpdated = true;
			}
			if (authentication.AlertWalkupUserCardReaderEnabled)
			{
				if (!securityService.AuthenticationServices.AuthAccessMethodService.AlertWalkupUserCardReaderIsReadOnly || bConfigset)
					securityService.AuthenticationServices.AuthAccessMethodService.AlertWalkupUserCardReader = (AlertWalkupUserCardReader)authentication.AlertWalkupUserCardReaderValue;
				authUpdated = true;
			}
			if (authentication.ALEmailAndScanDefaultEnabled)
			{
				if (!securityService.Personalizationservice.EmailScanDefaultsReadOnly || bConfigset)
					securityService.Personalizationservice.EmailScanDefaults = authentication.ALEmailAndScanDefaultValue;
				personalizationUpdated = true;
				// The IsEnabled flag is always set to true here, because the Enabled test already
				// passed. It is written even when the value itself was read-only.
				securityService.Personalizationservice.EmailScanDefaultsIsEnabled = authentication.ALEmailAndScanDefaultEnabled;
			}
			if (authentication.ALOriginalsDetectedEnabled)
			{
				if (!securityService.Personalizationservice.OriginalsDetectedReadOnly || bConfigset)
					securityService.Personalizationservice.OriginalsDetected = authentication.ALOriginalsDetectedValue;
				personalizationUpdated = true;
				securityService.Personalizationservice.OriginalsDetectedIsEnabled = authentication.ALOriginalsDetectedEnabled;
			}
			if (authentication.ALSuggestionsForUserEnabled)
			{
				if (!securityService.Personalizationservice.MakePersSuggestionIsReadOnly || bConfigset)
					securityService.Personalizationservice.MakePersSuggestion = authentication.ALSuggestionsForUserValue;
				personalizationUpdated = true;
				securityService.Personalizationservice.MakePersSuggestionIsEnabled = authentication.ALSuggestionsForUserEnabled;
			}
			if (authentication.ALWalkupScreenEnabled)
			{
				if (!securityService.Personalizationservice.WalkupPathwayIsReadOnly || bConfigset)
					securityService.Personalizationservice.WalkupPathway = authentication.ALWalkupScreenValue;
				personalizationUpdated = true;
				securityService.Personalizationservice.WalkupPathwayIsEnabled = authentication.ALWalkupScreenEnabled;
			}
			if (authentication.ALWorkFlowsSettingsEnabled)
			{
				if (!securityService.Personalizationservice.AllowPersonalWorkflowIsReadOnly || bConfigset)
					securityService.Personalizationservice.AllowPersonalWorkflow = authentication.ALWorkFlowsSettingsValue;
				personalizationUpdated = true;
				securityService.Personalizationservice.AllowPersonalWorkflowIsEnabled = authentication.ALWorkFlowsSettingsEnabled;
			}
			if (authentication.ProximityCardServerAuthEnabled)
			{
				// Unlike the other settings, the proximity-card group is only marked for apply or
				// check when a write actually happened. A read-only value with bConfigset false
				// produces no result at all.
				if (!securityService.ProximityCardLDAPAuthService.ProximityCardServerAuthIsReadOnly || bConfigset)
				{
					securityService.ProximityCardLDAPAuthService.ProximityCardServerAuth =
						authentication.ProximityCardServerAuthValue ? TRiState1.Enabled : TRiState1.Disabled;
					proxCardUpdated = true;
				}
			}
			if (authentication.ProximityCardLDAPAttributeEnabled)
			{
				if (!securityService.ProximityCardLDAPAuthService.ProximityLDAPAttributeIsReadOnly || bConfigset)
				{
					securityService.ProximityCardLDAPAuthService.ProximityLDAPAttribute = authentication.ProximityCardLDAPAttributeValue;
					proxCardUpdated = true;
				}
			}

			if (authUpdated)
			{
				// Compliance results for authentication are corrected before personalization and
				// proximity results are appended, so the ID rewrites below only ever touch
				// authentication entries.
				if (bCompCheck)
				{
					ret.Add(securityService.AuthenticationServices.CheckCompliance());

					// the compliance results of these properties are not set properly,
					// have to reset them correctly

					ConfigSetResults addlist = new ConfigSetResults(); // to add later
					ConfigSetResults removelist = new ConfigSetResults(); // to remove already in 

					// Rewrites happen after the compliance call, so they act on every result it
					// returned. Replacements are collected in two lists and applied after the loop
					// because the results cannot be removed from or added to while being
					// enumerated.
					foreach (var item in ret)
					{
						if (
							item.DevicePropertyID == 959 ||
							item.DevicePropertyID == 961 ||
							item.DevicePropertyID == 965 ||
							item.DevicePropertyID == 967 ||
							item.DevicePropertyID == 971 ||
							item.DevicePropertyID == 973 ||
							item.DevicePropertyID == 977 ||
							item.DevicePropertyID == 979 ||
							item.DevicePropertyID == 983 ||
							item.DevicePropertyID == 985 ||
							item.DevicePropertyID == 989 ||
							item.DevicePropertyID == 991 ||
							item.DevicePropertyID == 995 ||
							item.DevicePropertyID == 997 ||
							item.DevicePropertyID == 1001 ||
							item.DevicePropertyID == 1003 ||
							item.DevicePropertyID == 1007 ||
							item.DevicePropertyID == 1009)
						{
							removelist.Add(item);
							addlist.Add(FixPortResult(item));
						}
						// These three ID groups all go through the same text comparison. An ID
						// should appear in only one group: the checks are separate ifs, not
						// else-ifs, so an ID in two groups would be added to both lists twice.
						if (
							item.DevicePropertyID == 957 ||
							item.DevicePropertyID == 963 ||
							item.DevicePropertyID == 969 ||
							item.DevicePropertyID == 975 ||
							item.DevicePropertyID == 981 ||
							item.DevicePropertyID == 987 ||
							item.DevicePropertyID == 993 ||
							item.DevicePropertyID == 999 ||
							item.DevicePropertyID == 1005)
						{
							removelist.Add(item);
							addlist.Add(FixDomainResult(item));
						}
						if (
							item.DevicePropertyID == 958 ||
							item.DevicePropertyID == 964 ||
							item.DevicePropertyID == 970 ||
							item.DevicePropertyID == 976 ||
							item.DevicePropertyID == 982 ||
							item.DevicePropertyID == 988 ||
							item.DevicePropertyID == 994 ||
							item.DevicePropertyID == 1000 ||
							item.DevicePropertyID == 1006)
						{
							removelist.Add(item);
							addlist.Add(FixDomainResult(item));
						}
						if (
							item.DevicePropertyID == 960 ||
							item.DevicePropertyID == 966 ||
							item.DevicePropertyID == 972 ||
							item.DevicePropertyID == 978 ||
							item.DevicePropertyID == 984 ||
							item.DevicePropertyID == 990 ||
							item.DevicePropertyID == 996 ||
							item.DevicePropertyID == 1002 ||
							item.DevicePropertyID == 1008)
						{
							removelist.Add(item);
							addlist.Add(FixDomainResult(item));
						}

						// Properties 2056 and 2202 are rewritten in place, not swapped, so their
						// position in the list stays the same. Their raw old and new values are
						// replaced by one of the three labels below.
						if (item.DevicePropertyID == 2056)
						{
							AuthenticationEnumValues en = ConvertToAuthEnumValue(item.OldValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.OldValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.OldValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.OldValue = "SDE_NO";
									break;
							}

							en = ConvertToAuthEnumValue(item.NewValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.NewValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.NewValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.NewValue = "SDE_NO";
									break;
							}
						}

						if (item.DevicePropertyID == 2202)
						{
							AuthenticationEnumValues en = ConvertToAuthEnumValue(item.OldValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.OldValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.OldValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.OldValue = "SDE_NO";
									break;
							}

							en = ConvertToAuthEnumValue(item.NewValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.NewValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.NewValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.NewValue = "SDE_NO";
									break;
							}
						}
					}

					foreach (var item in removelist)
						ret.Remove(item);

					foreach (var item in addlist)
						ret.Add(item);
				}
				else
				{
					// The apply path only relabels 2056 and 2202. Port and domain results are left
					// as the device reported them.
					ret.Add(securityService.AuthenticationServices.Apply());

					foreach (var item in ret)
					{

						if (item.DevicePropertyID == 2056)
						{
							AuthenticationEnumValues en = ConvertToAuthEnumValue(item.OldValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.OldValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.OldValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.OldValue = "SDE_NO";
									break;
							}

							en = ConvertToAuthEnumValue(item.NewValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.NewValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.NewValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.NewValue = "SDE_NO";
									break;
							}
						}

						if (item.DevicePropertyID == 2202)
						{
							AuthenticationEnumValues en = ConvertToAuthEnumValue(item.OldValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.OldValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.OldValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.OldValue = "SDE_NO";
									break;
							}

							en = ConvertToAuthEnumValue(item.NewValueString);
							switch (en)
							{
								case AuthenticationEnumValues.Invalid:
									item.NewValue = "SDE_INVALID";
									break;
								case AuthenticationEnumValues.Yes:
									item.NewValue = "SDE_YES";
									break;
								case AuthenticationEnumValues.No:
									item.NewValue = "SDE_NO";
									break;
							}
						}
					}
				}
			}
			// Each group is applied or checked separately, and their results are appended in the
			// order authentication, personalization, proximity card.
			if (personalizationUpdated)
			{
				if (bCompCheck)
				{
					ret.Add(securityService.Personalizationservice.CheckCompliance());
				}
				else
				{
					ret.Add(securityService.Personalizationservice.Apply());
				}

			}

			if (proxCardUpdated)
			{
				if (bCompCheck)
				{
					ret.Add(securityService.ProximityCardLDAPAuthService.CheckCompliance());
				}
				else
				{
					ret.Add(securityService.ProximityCardLDAPAuthService.Apply());
				}
			}

			// If no setting was enabled, the result list comes back empty and no device call is
			// made.
			return ret;
		}

		enum AuthenticationEnumValues
		{
			Invalid,
			Yes,
			No
		};

		/// <summary>
		/// Enum.TryParse matches member names (case-sensitive here) and also numeric strings, so
		/// "1" parses to Yes and "2" to No. Text that matches nothing, or null, falls back to
		/// Invalid, so each of the three cases always writes one of the labels.
		/// </summary>
		static AuthenticationEnumValues ConvertToAuthEnumValue(string value)
		{
			AuthenticationEnumValues prop;
			if (Enum.TryParse(value, out prop))
				return prop;

			return AuthenticationEnumValues.Invalid;
		}

		/// <summary>
		/// Turns a port mismatch into a "not supported, no-auth checked" result instead of a plain
		/// failure. Both values must be numeric strings: empty, non-numeric or out-of-range text
		/// leaves the result as the device reported it. Example: old "389",
		/// new "636" gives 389 != 636, so the result is rewritten; "389" and "389" leave it as is.
		/// </summary>
		private static ConfigSetResult FixPortResult(ConfigSetResult res)
		{
			// The result is a reference type, so ret and res are the same object. The caller's
			// removelist and addlist therefore hold one instance, and the remove-then-add just
			// moves it to the end of the list.
			var ret = res;

			if (res.OldValue is string && res.NewValue is string )
			{
				int port1;
				int port2;

				if (int.TryParse((string)res.OldValue, out port1) && int.TryParse((string)res.NewValue, out port2) && port1 != port2)
				{
					res.CommunicationResponse = CommunicationResponse.cuNotSupported;
					res.ConfigurationResult = ConfigurationResult.csrLdapNoAuthChecked;
				}
			}
			return ret;
		}

		/// <summary>
		/// Same rewrite as FixPortResult but for text values, compared case-insensitively, so
		/// "CORP" and "corp" count as matching and keep the original result. Values that are not
		/// both strings, including null, are returned untouched.
		/// </summary>
		private static ConfigSetResult FixDomainResult(ConfigSetResult res)
		{
			var ret = res;

			if (res.OldValue is string && res.NewValue is string )
			{
				if ( 0 != String.Compare((string)res.OldValue, (string)res.NewValue, true) )
				{
					ret.CommunicationResponse = CommunicationResponse.cuNotSupported;
					ret.ConfigurationResult = ConfigurationResult.csrLdapNoAuthChecked;
				}
			}
			return ret;
		}

	}
}
