using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Web.Configuration;
using System.Web;
using System.Configuration;
using MimeZo.SecurityProvider;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib.EIP.FollowMeDriver;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// This class is responsible for building a .exe tool that makes a signed application deployment of an Obrefen Follow Me Print(XMed) Driver. </summary>
    public class ClickOnceXMedConfigurationToolBuilder : XMedConfigurationToolBuilder
    {
        /// <summary>
        /// Settings are read from the GlobalSettings instance when this builder is constructed, so
        /// the PFX codeword used for signing is fixed for this object's lifetime.
        /// </summary>
        private GlobalSettings GS = GlobalSettings.getInstance();

        private const string EXE_FILE_PATH = @"EIP\CYRIROFollowMeDriver\Resources\MEDTool.exe";
        private const string BASE_FILE_PATH = @"data\Xmedgenerated\";
        private const string PFX_FILE_PATH = @"data\XMedSmartConfCeritificate.pfx";
        private const string MAGE_CMD_PATH = @"bin\Mage.exe";

        /// <summary>
        /// Built with the platform separator, unlike the other relative paths, which hard-code
        /// backslashes.
        /// </summary>
        private string CONFIG_FILE_TEMPLATE_PATH = string.Format(@"EIP{0}CYRIROFollowMeDriver{0}Resources{0}appConfigTemplate.txt", Path.DirectorySeparatorChar);
        private  string mageCmdPath;
        public string MageCmdPath 
        { 
            get 
            { 
                return mageCmdPath; 
            }
            set 
            {
                // The setter wraps the value in double quotes. The constructor writes the field
                // directly, so a path taken from configuration is stored without quotes.
                mageCmdPath = String.Format("\"{0}\"", value );
            }
        }

        #region Properties
          private ProcessLauncher processLauncher;
        public ProcessLauncher ProcessLauncher
        {
            get
            {
                return processLauncher;
            }
            set
            {
                processLauncher = value;
            }
        }

        private String configFileTemplatePath;
        public String ConfigFileTemplatePath
        {
            get
            {
                return configFileTemplatePath;
            }
            set
            {
                configFileTemplatePath = value;
            }
        }

        private String exeFilePath;
        public String ExeFilePath
        {
            get
            {
                return exeFilePath;
            }
            set
            {
                exeFilePath = value;
            }
        }

        private String baseFilePath;
        public String BaseFilePath
        {
            get
            {
                return baseFilePath;
            }
            set
            {
                baseFilePath = value;
            }
        }

   
        private String pfxFilePath;
        public String PfxFilePath
        {
            get
            {
                return pfxFilePath;
            }
            set
            {
                pfxFilePath = value;
            }
        }
        
        private String pfxFileCodeword;
       

        #endregion


        /// <summary>
        /// Default constructor which initializes basic builder properties by reading fields in web.config file.
        /// </summary>
        public ClickOnceXMedConfigurationToolBuilder()
        {
            processLauncher = new ProcessLauncher();
            
            // Each relative path below is appended to applicationPath by plain concatenation. That
            // only works if applicationPath ends with a separator and these values do not start
            // with one.
            configFileTemplatePath = CONFIG_FILE_TEMPLATE_PATH;

            //************
            // setting exe file path
            //************
            exeFilePath = ConfigurationManager.AppSettings["Obrefen.CyriroFollowMeDriver.ClickOnce.ExeFile"];
            if (string.IsNullOrEmpty(exeFilePath))
                exeFilePath = EXE_FILE_PATH;
    
            //************
            // setting base file path
            //************
            baseFilePath = ConfigurationManager.AppSettings["Obrefen.CyriroFollowMeDriver.ClickOnce.BaseDir"];
            if (string.IsNullOrEmpty(baseFilePath))
                baseFilePath = BASE_FILE_PATH;

            //************
            // setting pfx file path
            //************
            pfxFilePath = ConfigurationManager.AppSettings["Obrefen.CyriroFollowMeDriver.Certificate.Path"];
            if (string.IsNullOrEmpty(pfxFilePath))
                pfxFilePath = PFX_FILE_PATH;

            //************
            // setting pfx file codeword
            //************
            pfxFileCodeword = GS.gs_XmedSmartConfPfxCodeword;

            //************
            // setting mage cmd path
            //************
            mageCmdPath = ConfigurationManager.AppSettings["Obrefen.CyriroFollowMeDriver.ClickOnce.MageExe"];
            // This reads the property, which returns the raw field, so an empty config value falls
            // back to the Mage.exe under the web application's physical root. This needs a live
            // HttpContext, so building outside a request throws here.
            if (string.IsNullOrEmpty(MageCmdPath))
            {
                mageCmdPath = Path.Combine(HttpContext.Current.Request.PhysicalApplicationPath, MAGE_CMD_PATH);
            }
        }
        
        /// <summary>
        /// This method builds a ClickOnce deployment of an Obrefen Follow Me Print(XMed) Driver with given target (device) ip address
        /// and returns URL of .apllication (XML) file which starts deployment so operator can download it by itself.
        /// </summary>
        public String BuildExecutableTool(String ipAddress, String applicationPath)
        {
          
                String ipAddressToName = ipAddress.Replace(".", "_");
                ipAddressToName = ipAddressToName.Replace(":", "_");

                // There is no separator between baseFilePath and the device name, so the default
                // base path must keep its trailing backslash.
                String fullFilePath = applicationPath + baseFilePath + ipAddressToName;
                if (!SecurityCommon.ValidatePath(fullFilePath, SecurityCommon.PathValidatorDirectories.no_traversal))
                    throw new XMedConfigurationToolBuilderException("BuildExecutableTool: Attempt to alter path.");
                
                if (!Directory.Exists(fullFilePath))
                {
                    try
                    {
                        Directory.CreateDirectory(fullFilePath);
                    }
                    catch (Exception e)
                    {
                        String errorMessage = String.Format("Can not create directory: {0}.", fullFilePath);
                        throw new XMedConfigurationToolBuilderException(errorMessage, e);
                    }

                }

                String applicationFilePath = fullFilePath + @"\MEDTool" + ipAddressToName + ".application";

                // An existing .application file is treated as a finished deployment and returned
                // without rebuilding. A new template, certificate or tool only takes effect after
                // the device folder is deleted.
                if (!File.Exists(applicationFilePath))
                {
                    String applicationExePath = fullFilePath + @"\MEDTool.exe";
                    // The exe is copied only when it is absent, so a copy left from a failed run
                    // is reused.
                    if (!File.Exists(applicationExePath))
                    {
                        String src = "";
                        try
                        {
                            src = applicationPath + ExeFilePath;

                            if (!SecurityCommon.ValidatePath(src, SecurityCommon.PathValidatorDirectories.application_path))
                                throw new XMedConfigurationToolBuilderException("BuildExecutableTool: Attempt to alter path.");

                            if (!SecurityCommon.ValidatePath(applicationExePath, SecurityCommon.PathValidatorDirectories.application_path))
                                throw new XMedConfigurationToolBuilderException("BuildExecutableTool: Attempt to alter path.");

                            File.Copy(src, applicationExePath);
                        }
                        catch (Exception e)
                        {
                            String errorMessage = String.Format("Can not copy file: {0} to {1}.", src, fullFilePath);
                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                        }

                    }
                    try
                    {
                        String exeConfigFilePath = fullFilePath+ @"\MEDTool.exe.config";

                        // The config is generated once per device folder. Its only substitution is
                        // the raw IP address.
                        if (!File.Exists(exeConfigFilePath))
                        {
                            //File reading
                            IDictionary<string, string> tagsMap = new Dictionary<string, string>();

                            tagsMap.Add("%ipAddress%", ipAddress);

                            String configTemplateFileContent = "";
                            try
                            {
                                using (StreamReader sr = File.OpenText(applicationPath + configFileTemplatePath))
                                {
                                    configTemplateFileContent = SecurityCommon.GetFileContent(sr);
                                }
                            }
                            catch (Exception e)
                            {
                                String errorMessage = "An error has occurred when reading configuration file template.";

                                throw new XMedConfigurationToolBuilderException(errorMessage, e);
                            }

                            ConfigFileBuilder.BuildConfigurationFile(tagsMap, configTemplateFileContent, exeConfigFilePath);
                        }

                        String fullPfxFilePath = applicationPath + PfxFilePath;

                        // 2. Build application manifest
                        String appManifestPath = fullFilePath + @"\MEDTool" + ipAddressToName + ".exe.manifest";
                     
                        try
                        {
                            BuildApplicationManifest(fullFilePath, appManifestPath, fullPfxFilePath);
                        }
                        catch (ProcessLauncherException e)
                        {
                            String errorMessage = "An error has occurred when building .manifest file.";

                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                        }
                        // 3. Build application deployment manifest
                        try
                        {

                            BuildDeployemenyManifest(appManifestPath, applicationFilePath);
                        }
                        catch (ProcessLauncherException e)
                        {
                            String errorMessage = "An error has occurred when building .application file.";

                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                        }
                        // 4. Add .deploy extension to resources for the purpose of making ClickOnce deployment.
                        try
                        {
                            // After the rename, ClickOnce serves each file as name.deploy. This
                            // only resolves because of the mapFileExtensions attribute added next.
                            AddDeployExtension(exeConfigFilePath);
                        }
                        catch (Exception e)
                        {
                            String errorMessage = String.Format("Error has occurred when adding .deploy extension to {0}", exeConfigFilePath);
                           
                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                            
                        }
                        try
                        {
                            AddDeployExtension(applicationExePath);
                        }
                        catch (Exception e)
                        {
                            String errorMessage = String.Format("Error has occurred when adding .deploy extension to {0}", applicationExePath);
                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                            
                        }
                        // 5.Add attritube to deploytmenet manifest so it knows about replaced .deploy extensions 
                        try
                        {
                            // Editing the deployment manifest after Mage created it would break an
                            // existing signature, so the signing step must come after this one.
                            AddXmlAttribute(applicationFilePath, "deployment", "mapFileExtensions", "true");
                        }
                        catch (Exception e)
                        {
                            String errorMessage = String.Format("Error has occurred when adding attribute to {0}", applicationFilePath);
                            
                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                            
                        }
                        // 6. Sign deployment manifest with certificate
                        try
                        {
                            SignManifest(applicationFilePath,fullPfxFilePath);
                        }
                        catch (ProcessLauncherException e)
                        {
                            String errorMessage = "An error has occurred when signing .application file.";

                            throw new XMedConfigurationToolBuilderException(errorMessage, e);
                           
                        }

                    }
                    catch (XMedConfigurationToolBuilderException e)
                    {
                        // Any failure inside the build removes the whole device folder, so the
                        // next request starts clean. Failures raised before this try, such as the
                        // exe copy, leave the folder in place.
                        if (Directory.Exists(fullFilePath))
                        {
                            Directory.Delete(fullFilePath, true);
                        }
                        // "throw e" resets the stack trace to this line. The original failure
                        // point is kept only in InnerException, where one exists.
                        throw e;
                    }

              
                }

                // Strips the physical application prefix to leave a path relative to the site
                // root. It still uses backslashes, so callers must convert it before using it as a
                // URL.
                applicationFilePath = applicationFilePath.Remove(0, applicationPath.Length);
                
                return applicationFilePath;
            
        }


        #region utility methods
        /// <summary>
        /// Builds application manifest doing command .\Mage.exe -New Application -CertFile ..\certificates\certificateTest.pfx -Password password -ToFile ..\Applications\SWS2.x\Microsoft\MEDTestApp.exe.manifest -FromDirectory resorucesDirectoryName
        /// </summary>
        public void BuildApplicationManifest(String fromDirectory, String manifestPath, String pfxFilePath)
        {
            // Only DMException is caught and logged here, and the method then returns normally. A
            // failed certificate or manifest-path check therefore lets the caller go on to build a
            // deployment manifest with no application manifest.
            try
            {
                if (!SecurityCommon.ValidateFiles(pfxFilePath, SecurityCommon.ProcessValidatorFor.CertificateFile))
                {
                    throw new DMException("BuildApplicationManifest: Attempt to alter file");                   
                }

                if (!SecurityCommon.ValidateFiles(manifestPath, SecurityCommon.ProcessValidatorFor.BasePath))
                {
                    throw new DMException("BuildApplicationManifest: Attempt to alter path");                    
                }

                if (!SecurityCommon.ValidatePath(fromDirectory, SecurityCommon.PathValidatorDirectories.no_traversal))
                {
                    throw new XMedConfigurationToolBuilderException("BuildApplicationManifest: Attempt to alter path.");                   
                }
    
                StringBuilder arguments = new StringBuilder();

                arguments.Append("-New Application");

                arguments.AppendFormat(" -CertFile \"{0}\"", pfxFilePath);

                // The password is passed only when one is configured, which allows a PFX without a
                // password.
                if (!string.IsNullOrEmpty(pfxFileCodeword))
                arguments.AppendFormat(" -Password \"{0}\"", pfxFileCodeword);

                arguments.AppendFormat(" -ToFile \"{0}\"", manifestPath);
                arguments.AppendFormat(" -FromDirectory \"{0}\"", fromDirectory);

                processLauncher.StartProcess(mageCmdPath, arguments.ToString());
            }
            catch (DMException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }


        }

        /// <summary>
        /// Builds deployment manifest doing command .\Mage.exe -New Deployment -Install false -ToFile ..\Applications\2.x\Microsoft\MEDTestApp.exe.application -AppManifest ..\Applications\2.x\Microsoft\MEDTestApp.exe.manifest
        /// </summary>
        public void BuildDeployemenyManifest(String manifestPath, String applicationFilePath)
        {

            if (!SecurityCommon.ValidateFiles(manifestPath, SecurityCommon.ProcessValidatorFor.BasePath))
            {
                throw new XMedConfigurationToolBuilderException("BuildApplicationManifest: Attempt to alter path");
            }

            if (!SecurityCommon.ValidateFiles(applicationFilePath, SecurityCommon.ProcessValidatorFor.SourceFile))
            {
                throw new XMedConfigurationToolBuilderException("BuildApplicationManifest: Attempt to alter path");   
            }

            StringBuilder arguments = new StringBuilder();

            arguments.Append("-New Deployment");

            // -Install false makes this an online-only deployment that runs from the server and is
            // not installed on the client.
            arguments.Append(" -Install false");

            arguments.AppendFormat(" -ToFile \"{0}\"", applicationFilePath);

            arguments.AppendFormat(" -AppManifest \"{0}\"", manifestPath);

            processLauncher.StartProcess(mageCmdPath, arguments.ToString());
        }

        /// <summary>
        /// Add .deploy extension to resource file
        /// </summary>
        public void AddDeployExtension(String fileName)
        {
                if (!SecurityCommon.ValidatePath(fileName, SecurityCommon.PathValidatorDirectories.no_traversal))
                    throw new XMedConfigurationToolBuilderException("AddDeployExtension: Attempt to alter path.");
            
            FileInfo fileToAddExtension = new FileInfo(fileName);

            // Once MoveTo has run, the FileInfo points at the new .deploy path, so the read-only
            // check applies to the renamed file.
            fileToAddExtension.MoveTo((fileToAddExtension.FullName + ".deploy"));

            if (fileToAddExtension.IsReadOnly)
            {
                // Clears only the ReadOnly bit. Subtraction is safe here because this runs only
                // when the bit is known to be set.
                fileToAddExtension.Attributes = (FileAttributes)(Convert.ToInt32(fileToAddExtension.Attributes) - Convert.ToInt32(FileAttributes.ReadOnly));
            }
            
        }

        /// <summary>
        /// Sign deployment manifest using .\Mage.exe -Sign ..\Applications\2.x\Microsoft\MEDTestApp.exe.application -CertFile ..\certificates\certificateTest.pfx -Password password
        /// </summary>
        public void SignManifest(String applicationFilePath,String pfxFilePath)
        {
            if (!SecurityCommon.ValidateFiles(applicationFilePath, SecurityCommon.ProcessValidatorFor.SourceFile))
            {
                throw new XMedConfigurationToolBuilderException("BuildApplicationManifest: Attempt to alter path");   
            }

            if (!SecurityCommon.ValidateFiles(pfxFilePath, SecurityCommon.ProcessValidatorFor.CertificateFile))
            {
                throw new XMedConfigurationToolBuilderException("BuildApplicationManifest: Attempt to alter file");   
            }

            StringBuilder arguments = new StringBuilder();

            arguments.AppendFormat("-Sign \"{0}\"", applicationFilePath);

            arguments.AppendFormat(" -CertFile \"{0}\"", pfxFilePath);

            if (!string.IsNullOrEmpty(pfxFileCodeword))
            arguments.AppendFormat(" -Password \"{0}\"", pfxFileCodeword);

            processLauncher.StartProcess(mageCmdPath, arguments.ToString());
        }


        public void AddXmlAttribute(String xmlFilePath, String nodeName, String attributeName, String attributeValue)
        {
            XmlDocument xmlDocument = new XmlDocument();

            // in case we have to prevent DTD expantion
            xmlDocument.XmlResolver = null;

            // open xml file
            xmlDocument.Load(xmlFilePath);
            // Matches elements by their qualified name. A prefixed "deployment" element would not
            // be found, and the file would be saved unchanged.
            XmlNodeList nodeList = xmlDocument.GetElementsByTagName(nodeName);

            XmlAttribute attribute = xmlDocument.CreateAttribute(attributeName);
            attribute.Value = attributeValue;

            // The same attribute instance is appended to each node. XmlAttributeCollection.Append
            // moves an attribute that already has an owner, so only the last matching node keeps
            // it.
            foreach (XmlNode node in nodeList)
                node.Attributes.Append(attribute);


            // save xml file
            xmlDocument.Save(xmlFilePath);

        }
        #endregion

    }
}
