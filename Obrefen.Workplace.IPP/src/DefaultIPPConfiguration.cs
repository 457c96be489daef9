using System;
using System.Reflection;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Builds printer and service settings, filling each null argument from config or a built-in
    /// default.
    /// </summary>
    public class DefaultIPPConfiguration : IIPPConfiguration
    {
        public DefaultIPPConfiguration(Uri uri = null, string fullPathToOutputDirectory = null, string printerId = null, string displayName = null, string description = null, string location = null, string manufacturer = null, string model = null, string registrationGuidSetting = null)
        {
            //Setup default configuration.
            if (uri == null)
            {
                // If the configured value is not absolute, uri stays null and the later
                // uri.IsAbsoluteUri throws.
                Uri.TryCreate(ConfigurationHelper.GetConfigurationSettingValue("IPPUri", "https://localhost:9443/ipp/"),
                              UriKind.Absolute, out uri);
            }

            if (fullPathToOutputDirectory == null)
            {
                fullPathToOutputDirectory = ConfigurationHelper.GetConfigurationSettingValue("IPPFullPathToOutputDirectory", @"C:\ProgramData\Obrefen\XMP\CompatibleJobTickets\Jobs");
            }

            if (displayName == null)
            {
                displayName = ConfigurationHelper.GetConfigurationSettingValue("IPPDisplayName", @"Obrefen Workplace");
            }

            if (description == null)
            {
                description = ConfigurationHelper.GetConfigurationSettingValue("AgentFriendlyName", "Obrefen Workplace");
            }

            if (location == null)
            {
                location = ConfigurationHelper.GetConfigurationSettingValue("Location", "Obrefen Workplace");
            }

            if (manufacturer == null)
            {
                manufacturer = ConfigurationHelper.GetConfigurationSettingValue("IPPManufacturer", "Obrefen");
            }

            if (model == null)
            {
                model = ConfigurationHelper.GetConfigurationSettingValue("IPPModel", "AltaLink B8045");
            }

            if (registrationGuidSetting == null)
            {
                // A missing setting gives a new GUID on every construction, so the id is not
                // stable across runs.
                registrationGuidSetting = ConfigurationHelper.GetConfigurationSettingValue("RegistrationGuidSetting", Guid.NewGuid().ToString());
            }

            if (printerId == null)
            {
                printerId = ConfigurationHelper.GetConfigurationSettingValue("IPPPrinterId", Guid.NewGuid().ToString());
            }




            // With no EditDeviceAgentUrl, the URL becomes just the GUID plus "?aid=false".
            string administratorURL = string.Format("{0}{1}?aid=false", ConfigurationHelper.GetConfigurationSettingValue("EditDeviceAgentUrl"), registrationGuidSetting);
            // It is possible that a GUID is generated here because the ipp.file is no updated with an IPPPrinterId entry. Should be there from the agent.
            var version = Assembly.GetEntryAssembly().GetName().Version;

            PrinterConfiguration = new IPPPrinterConfiguration
            {
                DisplayName = displayName,
                AdminUrl = administratorURL,
                Description = description,
                Id = printerId,
                Location = location,
                Manufacturer = manufacturer,
                Model = model,
                PrinterVersionInfo = version.ToString(),
            };

            bool useSsl = true;
            if (uri.IsAbsoluteUri)
            {
                // Only http and ipp schemes turn SSL off; https and any other scheme keep it on.
                if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == "ipp")
                {
                    useSsl = false;
                }
            }


            ServiceConfiguration = new IPPServiceConfiguration
            {
                UseSSL = useSsl,
                Port = uri.Port,
                Uri = uri,
                OutputDirectoryileFullPath = fullPathToOutputDirectory,
            };

        }

        public IPPPrinterConfiguration PrinterConfiguration { get; set; }

        public IPPServiceConfiguration ServiceConfiguration { get; set; }
    }
}
