using System;
using System.Linq;
using System.Xml;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.ConfigFiles
{
    public class XmlConfigFileHelper : LoggingClass
    {
        public static class XPaths
        {
            public static readonly string AppSettings = "/configuration/appSettings";
            public static readonly string Web = "/configuration/system.web";

            /// <summary>
            /// Builds an XPath that selects the appSettings add element by key. The quotes are
            /// chosen so the key cannot end the literal: for example, O'Neil becomes "O'Neil", and
            /// a key containing both kinds of quote is split into a concat() call. A null name is
            /// treated as empty.
            /// </summary>
            public static string GetAppSettingXPath(string settingName)
            {
                string name = settingName ?? string.Empty;
                string quotedName;
                if (!name.Contains("'"))
                {
                    quotedName = "'" + name + "'";
                }
                else if (!name.Contains("\""))
                {
                    quotedName = "\"" + name + "\"";
                }
                else
                {
                    // For a'b"c this yields concat('a',"'",'b"c'), where each single quote is
                    // emitted as its own double-quoted piece.
                    quotedName = "concat('" + name.Replace("'", "',\"'\",'") + "')";
                }

                return AppSettings + "/add[@key=" + quotedName + "]";
            }
        }

        /// <summary>
        /// Shared static state: every method works on the document most recently loaded, so callers
        /// must load before editing or saving, and concurrent use of two files is not supported.
        /// </summary>
        public static XmlDocument XmlDoc
        {
            get;
            set;
        }

        /// <summary>
        /// XmlDoc is replaced before the load runs, so a failed load still discards the previously
        /// loaded document.
        /// </summary>
        public static void LoadConfigFile(string configFilePath)
        {
            try
            {
                XmlDoc = new XmlDocument();
                // Clearing the resolver stops external DTDs and entities from being fetched while
                // parsing.
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(configFilePath);

                logger.Output("[XmlConfigFileHelper] Successfully loaded config file '" + configFilePath + "'");
            }
            catch (Exception ex)
            {
                logger.OutputError(string.Format("[XmlConfigFileHelper] Failed to load config file [exception] {0}", ex));
                throw;
            }
        }

        /// <summary>
        /// The Try variants log through the inner method and convert any exception to false.
        /// </summary>
        public static bool TryLoadConfigFile(string configFilePath)
        {
            try
            {
                LoadConfigFile(configFilePath);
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
                // set the config file to writeable
                Helpers.MakeReadOnlyWriteable(configFilePath);

                XmlDoc.Save(configFilePath);

                logger.Output("[XmlConfigFileHelper] Successfully saved config file '" + configFilePath + "'");
            }
            catch (Exception ex)
            {
                logger.OutputError(string.Format("[XmlConfigFileHelper] Failed to save config file '{0}' [exception] {1}", configFilePath, ex));
                throw;
            }
        }

        public static bool TrySaveConfigFile(string configFilePath)
        {
            try
            {
                SaveConfigFile(configFilePath);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the value of the first add element with a matching key, or appends a new one.
        /// Throws when no appSettings element exists, and also when a matching element has no value
        /// attribute.
        /// </summary>
        public static void AddOrUpdateAppSetting(string settingName, string settingValue)
        {
            try
            {
                XmlNode appSetting = XmlDoc.SelectSingleNode(XPaths.GetAppSettingXPath(settingName));

                if (appSetting != null)
                {
                    appSetting.Attributes["value"].Value = settingValue;

                    logger.Output("[XmlConfigFileHelper] Updated app setting '" + settingName + "'");
                }
                else
                {
                    XmlElement appSettingsElement = XmlDoc.CreateElement("add");
                    appSettingsElement.SetAttribute("key", settingName);
                    appSettingsElement.SetAttribute("value", settingValue);

                    // The new element is appended at the end of the existing appSettings section.
                    XmlDoc.SelectSingleNode(XPaths.AppSettings).AppendChild(appSettingsElement);

                    logger.Output("[XmlConfigFileHelper] Added app setting '" + settingName + "'");
                }
            }
            catch (Exception ex)
            {
                logger.OutputError(string.Format("[XmlConfigFileHelper] Failed to Add or Update App Setting [exception] {0}", ex));
                throw;
            }
        }

        public static bool TryAddOrUpdateAppSetting(string settingName, string settingValue)
        {
            try
            {
                AddOrUpdateAppSetting(settingName, settingValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the first node matching the XPath with an XML comment holding its markup, so it
        /// can be restored by hand. Throws when nothing matches.
        /// </summary>
        public static void CommentOutNode(string nodeXPath)
        {
            try
            {
                XmlNode existingNode = XmlDoc.SelectSingleNode(nodeXPath);

                string strXmlOuter = existingNode.OuterXml;

                XmlComment commentNode = XmlDoc.CreateComment(strXmlOuter);

                existingNode.ParentNode.ReplaceChild(commentNode, existingNode);

                logger.Output("[XmlConfigFileHelper] Successfully commented-out xml node");
            }
            catch (Exception ex)
            {
                logger.OutputError(string.Format("[XmlConfigFileHelper] Failed to comment-out xml node [exception] {0}", ex));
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
