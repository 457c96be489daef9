using System;
using System.IO;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Logging.Core;

namespace Obrefen.Cloud.CommonVPClient.Business
{
    /// <summary>
    /// Resolves the XWCInstalls folders once per instance, from settings or from the temp folder.
    /// </summary>
    public class XwcInstallsFolder
    {
        const string FOLDER_NAME_ROOT = "XWCInstalls";
        const string FOLDER_NAME_DEFINITION = "definitions";
        const string FOLDER_NAME_DRIVER = "drivers";
        const string FOLDER_NAME_DRIVER_WORKING = "working";

        string _parentFolder;
        string _driverFolder;
        string _driverWorkingFolder;

        string _definitionFolder;

        public XwcInstallsFolder()
        {
        }

        public string GetDefinitionFolder()
        {
            InitializeParent();
            return _definitionFolder;
        }

        public string GetDriverFolder()
        {
            InitializeParent();
            return _driverFolder;
        }

        public string GetDriverworkingFolder()
        {
            InitializeParent();
            return _driverWorkingFolder;
        }

        private static bool TryCreateFolder(string folder)
        {
            bool success = true;

            try
            {
                if (Directory.Exists(folder))
                {
                    return success;
                }

                Directory.CreateDirectory(folder);
            }
            catch (Exception e)
            {
                Logger.LogException(e, "Failed to create folder:[" + folder + "]");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Stops at the first folder that cannot be created; the path fields stay set even on
        /// failure.
        /// </summary>
        private bool TryCreateFolders()
        {
            bool success = false;

            _definitionFolder = Path.Combine(_parentFolder, FOLDER_NAME_DEFINITION);
            _driverFolder = Path.Combine(_parentFolder, FOLDER_NAME_DRIVER);
            // The working folder sits inside the drivers folder, so the drivers folder must exist
            // first.
            _driverWorkingFolder = Path.Combine(_driverFolder, FOLDER_NAME_DRIVER_WORKING);

            Logger.LogInfo("Folders are going to be created:[" + _parentFolder + "]["
                                                               + _definitionFolder + "]["
                                                               + _driverFolder + "]["
                                                               + _driverWorkingFolder + "]");

            if (!TryCreateFolder(_parentFolder))
            {
                return success;
            }

            if (!TryCreateFolder(_definitionFolder))
            {
                return success;
            }

            if (!TryCreateFolder(_driverFolder))
            {
                return success;
            }

            if (!TryCreateFolder(_driverWorkingFolder))
            {
                return success;
            }

            success = true;
            return success;
        }

        private void InitializeParent()
        {
            // Already resolved; repeated getters do not re-read settings.
            if (!string.IsNullOrEmpty(_parentFolder))
            {
                return;
            }
            
            _parentFolder = Path.Combine(Path.GetTempPath(), FOLDER_NAME_ROOT);

            var xmlfile = new PdlParserSettingsFile(PathUtils.CommonAppDataPath);
            PdlParserSettings settings = xmlfile.TryRead(false);
            // A configured root is used only if all its folders can be created; otherwise the temp
            // path is used.
            if (!string.IsNullOrEmpty(settings?.XWCInstallsFolder))
            {
                _parentFolder = Path.Combine(settings.XWCInstallsFolder, FOLDER_NAME_ROOT);
                Logger.LogInfo("XWCInstallsFolder is " + _parentFolder);
                if (TryCreateFolders())
                {
                    return;
                }
            }

            _parentFolder = Path.Combine(Path.GetTempPath(), FOLDER_NAME_ROOT);
            // The result is ignored, so the paths are returned even if the temp folders could not
            // be created.
            TryCreateFolders();
        }
    }
}
