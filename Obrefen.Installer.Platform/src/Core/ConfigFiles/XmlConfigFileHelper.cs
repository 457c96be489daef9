using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Xml;

namespace Obrefen.Installer.Platform.Core.ConfigFiles
{
    public class XmlConfigFileHelper : LoggingClass
    {
        public static class XPaths
        {
            // Config Sections
            public static readonly string AppSettings = "/configuration/appSettings";
            /// <summary>
            /// Declared alongside AppSettings, but no method here uses it.
            /// </summary>
            public static readonly string Web = "/configuration/system.web";

            public static string GetAppSettingXPath(string settingName)
            {
                // The name is spliced into the XPath as it is, so a name that contains an
                // apostrophe breaks the expression.
                return AppSettings + "/add[@key='" + settingName + "']";
            }
        }

        /// <summary>
        /// One document is shared by all callers. Each load replaces it, so edits and saves act on
        /// whichever file was loaded last.
        /// </summary>
        public static XmlDocument XmlDoc { get; set; }

        public static void LoadConfigFile(string configFilePath)
        {
            try
            {
                // XmlDoc is replaced before loading, so after a failed load it holds an empty
                // document, not the file loaded before.
                XmlDoc = new XmlDocument();
                // A null resolver stops external DTDs and entities from being fetched while the
                // file loads.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(configFilePath);
                logger.Output("[XmlConfigFileHelper] Successfully loaded config file '" + configFilePath + "'", type: OutputType.DEBUG);
            }
            catch (Exception e)
            {
                logger.OutputError($"[XmlConfigFileHelper] Failed to load config file [exception] {e}", type: OutputType.DEBUG);
                // The error is logged and then rethrown; the Try variants turn it into false.
                throw;
            }
        }

        public static bool TryLoadConfigFile(string configFilePath)
        {
            try
            {
                XmlConfigFileHelper.LoadConfigFile(configFilePath);
                return true;
            }
            catch
            {
                return false;
            }
        }


        public static void SaveConfigFile(string configFilePath)
        {
            try
            {
                // Read-only config files are made writable first, otherwise Save would fail.
                Helpers.MakeReadOnlyWriteable(configFilePath);
                XmlDoc.Save(configFilePath);
                logger.Output("[XmlConfigFileHelper] Successfully saved config file '" + configFilePath + "'", type: OutputType.DEBUG);
            }
            catch (Exception e)
            {
                logger.OutputError($"[XmlConfigFileHelper] Failed to save config file '{configFilePath}' [exception] {e}", type: OutputType.DEBUG);
                throw;
            }
        }

        public static bool TrySaveConfigFile(string configFilePath)
        {
            try
            {
                XmlConfigFileHelper.SaveConfigFile(configFilePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void AddOrUpdateAppSetting(string settingName, string settingValue)
        {
            try
            {
                // Only the first matching add element is updated. Further duplicates with the same
                // key are left as they are.
                XmlNode appSetting = XmlDoc.SelectSingleNode(XPaths.GetAppSettingXPath(settingName));

                if (appSetting != null)
                {
                    // An existing element with no value attribute throws here, since Attributes
                    // returns null for it.
                    appSetting.Attributes["value"].Value = settingValue;
                    logger.Output("[XmlConfigFileHelper] Updated app setting '" + settingName + "'", type: OutputType.DEBUG);
                }
                else
                {
                    XmlElement appSettingElement = XmlDoc.CreateElement("add");
                    appSettingElement.SetAttribute("key", settingName);
                    appSettingElement.SetAttribute("value", settingValue);
                    // This throws when the document has no appSettings section; the section is
                    // never created.
                    XmlDoc.SelectSingleNode(XPaths.AppSettings).AppendChild(appSettingElement);
                    logger.Output("[XmlConfigFileHelper] Added app setting '" + settingName + "'", type: OutputType.DEBUG);
                }
            }
            catch (Exception e)
            {
                logger.OutputError($"[XmlConfigFileHelper] Failed to Add or Update App Setting [exception] {e}", type: OutputType.DEBUG);
                throw;
            }
        }

        public static bool TryAddOrUpdateAppSetting(string settingName, string settingValue)
        {
            try
            {
                XmlConfigFileHelper.AddOrUpdateAppSetting(settingName, settingValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void CommentOutNode(string nodeXPath)
        {
            try
            {
                var node = XmlDoc.SelectSingleNode(nodeXPath);
                // A missing node makes this throw, so TryCommentOutNode returns false for a path
                // that matches nothing.
                var oldXml = node.OuterXml;
                // The node's full markup becomes the comment text. Markup holding "--" cannot be
                // written as a valid comment.
                var newXml = XmlDoc.CreateComment(oldXml);
                node.ParentNode.ReplaceChild(newXml, node);

                logger.Output("[XmlConfigFileHelper] Successfully commented-out xml node", type: OutputType.DEBUG);
            }
            catch (Exception e)
            {
                logger.OutputError($"[XmlConfigFileHelper] Failed to comment-out xml node [exception] {e}", type: OutputType.DEBUG);
                throw;
            }
        }

        public static bool TryCommentOutNode(string nodeXPath)
        {
            try
            {
                CommentOutNode(nodeXPath);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
