using System;
using Microsoft.Win32;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceProcess;
using System.DirectoryServices;
using System.Resources;
using System.Configuration.Install;
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;

namespace Controller
{
	public class ComponentDetection : LoggingClass
	{
		bool SilentInstall;
		bool SixtyFourOS;
		/// <summary>
		/// This starts true and is only ever set false. A second call to DetectRequiredComponents
		/// keeps any earlier failure.
		/// </summary>
		bool AllFeaturesEnabled = true;
		
  		public ComponentDetection(Boolean SilentInstallation, Boolean SixtyFourBitOS)
        {
        	SilentInstall = SilentInstallation;
        	SixtyFourOS = SixtyFourBitOS;
        }

        private ComponentDetection() {  }
		
		/// <summary>
		/// Checks each feature group in turn and returns false if any group is not fully met.
		/// Unless the install is silent, each group reports its own missing features. An exception
		/// inside a group is logged as a warning and leaves the result unchanged.
		/// </summary>
		public Boolean DetectRequiredComponents()
		{
			logger.Output("[ComponentDetection]DetectRequiredComponents");
			try
			{	
				NetFrameworkFourXFeatures.WcfServices netFrameworkFourXWcfServices = new NetFrameworkFourXFeatures.WcfServices();
				netFrameworkFourXWcfServices.HttpActivationInstalled(SixtyFourOS);
				if (!SilentInstall)
					netFrameworkFourXWcfServices.DisplayPrereqError();
				if (!netFrameworkFourXWcfServices.AllPreRequisitesMet)
					AllFeaturesEnabled = false;
				netFrameworkFourXWcfServices = null;
			}
			catch (Exception ex)
			{
				logger.OutputWarning("[NetFrameworkFourXFeatures.WcfServices]exception: " + ex.Message.ToString());
			}
			
			// This outer catch only sees exceptions the per-group catches do not handle.
			try
			{
				try
				{					
					IISComponents.CommonHTTPFeatures commonHTTPFeatures = new IISComponents.CommonHTTPFeatures();
					commonHTTPFeatures.DefaultDocEnabled(SixtyFourOS);
					commonHTTPFeatures.HTTPErrorsEnabled(SixtyFourOS);
					commonHTTPFeatures.StaticContentEnabled (SixtyFourOS);
					if (!SilentInstall)
						commonHTTPFeatures.DisplayPrereqError();
					if (!commonHTTPFeatures.AllPreRequisitesMet)
						AllFeaturesEnabled = false;
					commonHTTPFeatures = null;
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[CommonHTTPFeatures]exception: " + ex.Message.ToString());
				}
					
				try
				{
					IISComponents.AppDevelopmentFeatures appDevelopmentFeatures = new IISComponents.AppDevelopmentFeatures();
					appDevelopmentFeatures.IsapiExtEnabled(SixtyFourOS);
					appDevelopmentFeatures.IsapiFiltersEnabled(SixtyFourOS);
					appDevelopmentFeatures.CGIEnabled(SixtyFourOS);
					// ToString(2) keeps only major and minor, so 6.3.9600 becomes "6.3". ASP.NET
					// 4.5 is checked only at 6.2 or above.
					if(Helpers.VersionToLong(Environment.OSVersion.Version.ToString(2)) >= Helpers.VersionToLong("6.2")) //Windows 8/Server 2012 check for ASP.Net 4.5
                    {
						logger.Output("Server 2012 detected, check for ASPNET45");
						appDevelopmentFeatures.ASPNET45Enabled(SixtyFourOS);
					}
					if (!SilentInstall)
						appDevelopmentFeatures.DisplayPrereqError();
					if (!appDevelopmentFeatures.AllPreRequisitesMet)
						AllFeaturesEnabled = false;
					appDevelopmentFeatures = null;
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[AppDevelopmentFeatures]exception: " + ex.Message.ToString());
				}

				try
				{
					IISComponents.SecurityComponents securityComponents  = new IISComponents.SecurityComponents();
					securityComponents.BaseAuthenEnabled(SixtyFourOS);
					securityComponents.DigestAuthenEnabled(SixtyFourOS);
					securityComponents.RequestFilteringEnabled(SixtyFourOS);
					securityComponents.WindowsAuthEnabled(SixtyFourOS);
					if (!SilentInstall)
						securityComponents.DisplayPrereqError();
					if (!securityComponents.AllPreRequisitesMet)
						AllFeaturesEnabled = false;
					securityComponents = null;
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[SecurityComponents]exception: " + ex.Message.ToString());
				}
				
				try
				{
					IISComponents.WebManagementTools webManagementTools = new IISComponents.WebManagementTools();
					webManagementTools.ConsoleInstalled(SixtyFourOS);
					webManagementTools.ManagementServiceEnabled(SixtyFourOS);
					webManagementTools.ScriptsToolsEnabled(SixtyFourOS);
					if (!SilentInstall)
						webManagementTools.DisplayPrereqError();
					if (!webManagementTools.AllPreRequisitesMet)
						AllFeaturesEnabled = false;
					webManagementTools = null;
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[WebManagementTools]exception: " + ex.Message.ToString());
				}

                
                try
				{
                    IISComponents.IIS6ManagementCompatibility iIS6ManagementCompatibility = new IISComponents.IIS6ManagementCompatibility();
                    iIS6ManagementCompatibility.IIS6ManagementConsole(SixtyFourOS);
					iIS6ManagementCompatibility.IIS6ScriptTools(SixtyFourOS);
					iIS6ManagementCompatibility.IIS6WMICompat(SixtyFourOS);
					iIS6ManagementCompatibility.IISMetaIIS6Compat(SixtyFourOS);
					if (!SilentInstall)
						iIS6ManagementCompatibility.DisplayPrereqError();
					if (!iIS6ManagementCompatibility.AllPreRequisitesMet)
						AllFeaturesEnabled = false;
					iIS6ManagementCompatibility = null;
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[IIS6ManagementCompatibility]exception: " + ex.Message.ToString());
				}

				try
				{
					// Unlike the other checks, a match here is a failure: WebDAV must be off.
					if (IISComponents.DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "WebDAV", "1", SixtyFourOS)) //If Web DAV is enabled = 1, fail
					{
						if (!SilentInstall)
							Dialogs.DialogPreRequisiteError("Internet Information Services", "World Wide Web Services", "Common Http Features", "|", 2, false, "WebDAV Publishing");
						AllFeaturesEnabled = false;
					}
				}
				catch (Exception ex)
				{
					logger.OutputWarning("[EnabledWebDAV]exception: " + ex.Message.ToString());
				}
			}
			catch (Exception ex)
			{
				logger.OutputWarning("[DetectRequiredComponents]exception: " + ex.Message.ToString());
			}

			// This is logged whatever the result, because failures are only carried in the return
			// value.
			logger.Output("[DetectRequiredComponents]success");
			return AllFeaturesEnabled;
		}
	}
}
