using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace IxteLor
{
    /// <summary>
    /// A named document type that claims a document when its name starts with a configured prefix,
    /// contains a configured substring or ends with a configured suffix; instances sort by Id.
    /// </summary>
    class DocumentType : RulesEngineConstants, IComparable
    {
        string m_Id;

        StringCollection m_Prefixes;

        StringCollection m_SubStrings;

        StringCollection m_Suffixes;

        /// <summary>
        /// This constructor leaves the three match lists null, so AddToXmlWriter and
        /// IsDocumentMatch throw on such an instance until lists are assigned.
        /// </summary>
        public DocumentType( string documentTypeId )
        {
            m_Id = documentTypeId;

        }

        /// <summary>
        /// The iterator must already be positioned on a DocumentType element; its Id attribute and
        /// its AllMatchStrings/MatchString children are read from that node.
        /// </summary>
        public DocumentType( XPathNodeIterator iter )
        {
            m_Id = iter.Current.GetAttribute( documentTypeIdAttribute, string.Empty );

            InitializeMatchStrings( iter );
        }

        #region public methods
        /// <summary>
        /// Writes the Start, Anywhere and End match strings in that order inside one match-string
        /// block, so each position attribute can be read back by InitializeMatchStrings.
        /// </summary>
        public void AddToXmlWriter( ref XmlWriter writer )
        {
            writer.WriteStartElement( documentTypeTag );
            writer.WriteAttributeString( documentTypeIdAttribute, m_Id );
            writer.WriteStartElement( documentTypeAllMatchStringTag );


            foreach( string prefix in m_Prefixes )
            {
                writer.WriteStartElement( documentTypeMatchStringTag );
                writer.WriteAttributeString( "Value", prefix );
                writer.WriteAttributeString( documentTypeMatchStringPositionAttribute, DocumentTypePosition.Start.ToString() );
                writer.WriteEndElement();
            }

            foreach( string substring in m_SubStrings )
            {
                writer.WriteStartElement( documentTypeMatchStringTag );
                writer.WriteAttributeString( "Value", substring );
                writer.WriteAttributeString( documentTypeMatchStringPositionAttribute, DocumentTypePosition.Anywhere.ToString() );
                writer.WriteEndElement();

            }

            foreach( string suffix in m_Suffixes )
            {
                writer.WriteStartElement( documentTypeMatchStringTag );
                writer.WriteAttributeString( "Value", suffix );
                writer.WriteAttributeString( documentTypeMatchStringPositionAttribute,DocumentTypePosition.End.ToString() );
                writer.WriteEndElement();
            }

            writer.WriteEndElement(); // Close the matchstring block
            writer.WriteEndElement(); // Close the document type
        }

        // We are interfacing with the generic List object, and it requires that we at least
        // have a functioning CompareTo [MSDN].  Therefore, let's make sure we have our own
        // sorter.
        public int CompareTo( Object obj )
        {
            // Ordinal-free string comparison of Ids, so sorting follows the current culture; a
            // non-DocumentType argument, including null, throws.
            if(obj is DocumentType)
            {
                DocumentType doc1 = (DocumentType)obj;
                return m_Id.CompareTo(doc1.m_Id);
            }
            else
            {
                throw new ArgumentException("Object is not a DocumentType");
            }
        }
        #endregion

        #region private helpers
        static DocumentTypePosition GetDocumentTypePositionFromString( string documentTypePosition )
        {
            // Case-sensitive parse: a missing attribute throws ArgumentNullException and any text
            // not exactly an enum name throws ArgumentException, aborting the whole load.
            return (DocumentTypePosition)Enum.Parse( typeof( DocumentTypePosition ), documentTypePosition, false );
        }

        void InitializeMatchStrings( XPathNodeIterator iter )
        {
            // The lists are created even when iter is null, so a type built that way matches
            // nothing instead of failing.
            m_Prefixes = new StringCollection();
            m_SubStrings = new StringCollection();
            m_Suffixes = new StringCollection();

            if( iter != null )
            {
                XPathNavigator nav = iter.Current;
                string xpath = @"AllMatchStrings/MatchString";
                // The relative path is evaluated from the current DocumentType node, so only this
                // type's match strings are selected.
                iter = nav.Select( xpath );

                // Count is taken before iterating, and MoveNext is called once per pass, so each
                // pass reads exactly one MatchString node.
                for( int i = 0; i < iter.Count; i++ )
                {
                    iter.MoveNext();
                    string docPositionString = iter.Current.GetAttribute(documentTypeMatchStringPositionAttribute, string.Empty);
                    DocumentTypePosition position = GetDocumentTypePositionFromString(docPositionString);

                    switch (position )
                    {
                        case DocumentTypePosition.Start:
                            m_Prefixes.Add( iter.Current.GetAttribute( "Value", string.Empty ) );
                            break;
                        case DocumentTypePosition.Anywhere:
                            m_SubStrings.Add( iter.Current.GetAttribute( "Value", string.Empty ) );
                            break;
                        case DocumentTypePosition.End:
                        // Any position other than Start or Anywhere is treated as a suffix.
                        default:
                            m_Suffixes.Add( iter.Current.GetAttribute( "Value", string.Empty ) );
                            break;
                    }
                }
            }
        }

        XPathNodeIterator GetThisDocumentTypeNode(XPathDocument doc)
        {  
            XPathNodeIterator iter = null;
            if(doc != null)
            {
                XPathNavigator nav = doc.CreateNavigator();

                // The Id is spliced into the XPath between double quotes, so an Id containing a
                // double quote yields a malformed query.
                string xpath = @"/RulesRoot/AllDocumentTypes/DocumentType[@DocumentTypeId=" + '"' + m_Id + xPathEndPredicate;
                iter = nav.Select( xpath );

                //There was either an error or no document
                if (iter.Count == 0)
                {
                    throw new ApplicationException("No document type with this unique ID found!");
                }
                else if (iter.Count > 1)
                {
                    throw new ApplicationException("More than 1 document type with the same unique ID encountered!");
                }
                else
                {
                    iter.MoveNext();
                }
            }

            return iter;
        }
        #endregion

        #region properties
        public string Id
        {
            get
            {
                return m_Id;
            }
        }
        #endregion

        #region public helpers
        /// <summary>
        /// Prefixes are tried first, then substrings, then suffixes, stopping at the first hit; all
        /// checks ignore case ordinally, and a null name never matches.
        /// </summary>
        public bool IsDocumentMatch( string documentName )
        {
            bool match = false;

            if( documentName != null )
            {
                foreach( string prefix in m_Prefixes )
                {
                    if( documentName.StartsWith( prefix, StringComparison.OrdinalIgnoreCase ) )
                    {
                        match = true;
                        break;
                    }
                }
            
                if ( !match )
                {
                    foreach ( string substring in m_SubStrings )
                    {
                        // An empty substring never matches here, whereas an empty prefix or suffix
                        // matches every name through StartsWith or EndsWith.
                        if ( StringContains( documentName, substring, true ) )
                        {
                            match = true;
                            break;
                        }
                    }
                }
            
                if ( !match )
                {
                    foreach ( string suffix in m_Suffixes )
                    {
                        if ( documentName.EndsWith( suffix, StringComparison.OrdinalIgnoreCase ) )
                        {
                            match = true;
                            break;
                        }
                    }
                }
            }

            return match;
        }

        private static bool StringContains( string stringToCheck, string seeIfContainedString, bool ignoreCase )
        {
            // Either string being null or empty counts as not contained.
            if( string.IsNullOrEmpty( stringToCheck ) || string.IsNullOrEmpty( seeIfContainedString ) ) return false;

            int idx;
            if( ignoreCase )
                idx = stringToCheck.IndexOf( seeIfContainedString, StringComparison.OrdinalIgnoreCase );
            else
                idx = stringToCheck.IndexOf( seeIfContainedString, StringComparison.Ordinal );

            if( idx >= 0 )
                return true;

            return false;
        }
        #endregion
    }
}
