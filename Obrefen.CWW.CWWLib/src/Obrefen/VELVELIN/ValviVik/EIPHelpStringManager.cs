using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Web.Hosting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// A class to load the EIP help titles and definitions by language.
    /// </summary>
    public class EIPHelpStringManager
    {
        private const string TITLE = "Title";
        private const string DEFINITION = "Definition";
        private const string LANGUAGE_CODE_ATTRIBUTE = "languageCode";
        private const string ENGLISH_CODE = "en";

        private Hashtable m_EIPLanguageTitleTable = new Hashtable();
        private Hashtable m_EIPLanguageDefinitionTable = new Hashtable();

        /// <summary>
        /// Default ctor.
        /// </summary>
        public EIPHelpStringManager()
        {
            // MapPath needs a hosting environment; outside a web host the result may not point to
            // the file.
            string eipHelpFilename = HostingEnvironment.MapPath("~/EIP/GALDELOR/EIPHelp.xml");
            LoadHelpFile(eipHelpFilename);
        }

        /// <summary>
        /// Loads the EIPHelp.xml File and parses out the help Sections by language.
        /// </summary>
        /// <param name="eipHelpFilename">EIPHelp.xml path</param>
        private void LoadHelpFile(string eipHelpFilename)
        {
            // A missing file leaves both tables empty, so every lookup falls through to an empty
            // list.
            if (File.Exists(eipHelpFilename))
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the document from loading external entities or DTDs.
                doc.XmlResolver = null;
                doc.Load(eipHelpFilename);
                // Expected layout: root, then field elements, then per-language elements with a
                // languageCode attribute holding Title and Definition children. Deeper or
                // shallower nesting is ignored.
                XmlNodeList fieldsList = doc.DocumentElement.ChildNodes;
                for (int i = 0; i < fieldsList.Count; i++)
                {
                    XmlNodeList fieldValueList = fieldsList[i].ChildNodes;

                    for (int j = 0; j < fieldValueList.Count; j++)
                    {
                        // Comments and text nodes have null Attributes, so they are skipped.
                        if (fieldValueList[j].Attributes == null)
                        {
                            continue;
                        }
                        XmlAttribute langAttribute = fieldValueList[j].Attributes[LANGUAGE_CODE_ATTRIBUTE];
                        if (langAttribute != null)
                        {
                            string lang = langAttribute.Value;
                            if (lang != null)
                            {
                                foreach (XmlNode nd in fieldValueList[j].ChildNodes)
                                {
                                    if (nd.Name == TITLE)
                                    {
                                        // Titles and definitions are kept in separate per-language
                                        // lists and matched only by position, so a field missing
                                        // one of them shifts later pairs out of step.
                                        ArrayList titlesArray = (ArrayList)m_EIPLanguageTitleTable[lang];
                                        if (titlesArray == null)
                                        {
                                            titlesArray = new ArrayList();
                                        }
                                        titlesArray.Add(nd.InnerText);
                                        // Assigning back stores a newly created list; for an
                                        // existing list it is the same reference.
                                        m_EIPLanguageTitleTable[lang] = titlesArray;
                                    }
                                    if (nd.Name == DEFINITION)
                                    {
                                        ArrayList definitionsArray = (ArrayList)m_EIPLanguageDefinitionTable[lang];
                                        if (definitionsArray == null)
                                        {
                                            definitionsArray = new ArrayList();
                                        }
                                        definitionsArray.Add(nd.InnerText);
                                        m_EIPLanguageDefinitionTable[lang] = definitionsArray;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns all of the EIP help titles by language.  If the language isn't support, returns English.
        /// </summary>
        /// <returns></returns>
        public ArrayList getTitlesArray(String language)
        {
            ArrayList titleArray = (ArrayList)m_EIPLanguageTitleTable[language];
            if (titleArray == null)
            {
                // An unknown or null-free missing language falls back to English; a null language
                // makes the Hashtable lookup throw.
                titleArray = (ArrayList)m_EIPLanguageTitleTable[ENGLISH_CODE];
                if (titleArray == null)
                {
                    titleArray = new ArrayList(); //Should never happen.  Just doing this to protect against a bogus EIPHelp.xml file.
                }
            }
            return titleArray;
        }
        /// <summary>
        /// Returns all of the EIP help definitions by language.  IF the language isn't supported, returns English.
        /// </summary>
        /// <returns></returns>
        public ArrayList getDefinitionsArray(String language)
        {
            // Same English fallback as titles; the caller gets the stored list itself, so changes
            // to it affect later calls.
            ArrayList defArray = (ArrayList)m_EIPLanguageDefinitionTable[language];
            if (defArray == null)
            {
                defArray = (ArrayList)m_EIPLanguageDefinitionTable[ENGLISH_CODE];
                if (defArray == null)
                {
                    defArray = new ArrayList();  //Should never happen.  Just doing this to protect against a bogus EIPHelp.xml file.
                }
            }
            return defArray;
        }
    }
}
