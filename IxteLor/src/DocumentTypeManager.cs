using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace IxteLor
{
    /// <summary>
    /// Holds document types from the rules document, sorted for binary-search lookup by id.
    /// </summary>
    internal class DocumentTypeManager : RulesEngineConstants
    {
        /// <summary>
        /// Outer XML of AllDocumentTypes as read; when set it is written back verbatim in place of
        /// the parsed list.
        /// </summary>
        private string m_DocumentTypesNodeString;
        // providing document is the responsibility of this caller
        static XPathNodeIterator GetAllDocumentTypesNode(XPathNavigator xNav)
        {
            string xqueryString = "/RulesRoot/AllDocumentTypes";
            return xNav.Select(xqueryString);
        }

        // providing document is the responsibility of this caller
        static XPathNodeIterator GetDocumentTypesNodes(XPathNavigator xNav)
        {
            string xqueryString = pathToDocumentTypes;
            return xNav.Select(xqueryString);
        }
        internal int GetNumDocumentTypes()
        {
            return m_DocumentTypes.Count;
        }
        /// <summary>
        /// Reloads document types. It always returns false, and a null document leaves the list
        /// empty. The cached string is cleared too, so it does not survive into a document that
        /// lacks the node.
        /// </summary>
        internal bool InitializeDocumentTypes(XPathDocument doc)
        {
            m_DocumentTypes.Clear();
            m_DocumentTypesNodeString = null;
            bool retVal = false;

            if (doc != null)
            {
                XPathNavigator xNav = doc.CreateNavigator();
                XPathNodeIterator xNavIter = GetDocumentTypesNodes(xNav);

                XPathNodeIterator documentTypesNode = GetAllDocumentTypesNode(xNav);
                if (documentTypesNode != null && documentTypesNode.MoveNext())
                {
                    m_DocumentTypesNodeString = documentTypesNode.Current.OuterXml;
                }

                if (xNavIter != null)
                {
                    while (xNavIter.MoveNext())
                    {
                        DocumentType thisDocumentType = new DocumentType(xNavIter);
                        if (thisDocumentType != null)
                        {
                            m_DocumentTypes.Add(thisDocumentType);
                        }
                    }
                }
            }
            // The sort is needed because GetDocumentType relies on BinarySearch over a sorted
            // list.
            m_DocumentTypes.Sort();
            return retVal;
        }

        #region Lookup Rule to get rule by Guid

        /// <summary>
        /// Returns the document type matching the id by the type's comparison, or null if none
        /// matches.
        /// </summary>
        internal DocumentType GetDocumentType(string DocumentTypeId)
        {
            DocumentType doumentTypeToSearchFor = new DocumentType(DocumentTypeId);
            int documentTypeIndex = m_DocumentTypes.BinarySearch(doumentTypeToSearchFor);
            if (documentTypeIndex >= 0)
            {
                doumentTypeToSearchFor = m_DocumentTypes[documentTypeIndex];
            }
            else
            {
                doumentTypeToSearchFor = null;
            }
            return doumentTypeToSearchFor;
        }
        #endregion Lookup Rule to get rule by Guid

        /// <summary>
        /// The raw cached node wins over the parsed list, so edits made to the list are not written
        /// while the string is set.
        /// </summary>
        public void AddDocumentTypesToXmlWriter(ref XmlWriter writer)
        {
            if (!String.IsNullOrEmpty(m_DocumentTypesNodeString))
            {
                writer.WriteRaw(m_DocumentTypesNodeString);
                return;
            }
            writer.WriteStartElement(allDocumentTypesTag);
            //Add all Document Types for printing method based on Printer Identification Associations and Print Policies
            foreach (DocumentType docType in m_DocumentTypes)
            {
                docType.AddToXmlWriter(ref writer);
            }
            writer.WriteEndElement();
        }

        private List<DocumentType> m_DocumentTypes = new List<DocumentType>();

    }
}
