using System;
using System.Collections.Generic;
using System.Xml;
using com.obrefen.hc.webservices.gdt.payload;
using System.IO;
using System.Net;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads an inventory XML file and produces one ObrefenCimData per CimInstances element, with
    /// the number of INSTANCE elements in it.
    /// </summary>
    internal class AIFFileReader
    {
        public AIFFileReader()
        {
        }
        
        public ObrefenCimData[] Parse(Uri AIFFileUri)
        {
            string debugMsg = "";
            try
            {
                using (Stream objStream = WebGet.OpenStream(AIFFileUri))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities are never fetched while
                    // loading.
                    doc.XmlResolver = null;
                    doc.Load(objStream);
                    XmlNodeList nodes = doc.GetElementsByTagName("CimInstances");
                    List<ObrefenCimData> CimDataList = new List<ObrefenCimData>();
                    foreach (XmlNode node in nodes)
                    {
                        ObrefenCimData CimData = new ObrefenCimData();
                        int cimInstanceCount = 0;
                        CimData.cimInstances = node.OuterXml;
                        // Counting starts at the first child. Non-element nodes such as whitespace
                        // stop the walk, so the count depends on that child being an element.
                        TraverseXmlTree(node.FirstChild, ref cimInstanceCount);

                        // Throws if the first child is missing or has no CLASSNAME attribute; the
                        // general catch logs this as a parse error.
                        CimData.className =  node.FirstChild.Attributes["CLASSNAME"].Value;
                        CimData.numberOfInstances =  cimInstanceCount;
                        // -1 means these durations are not known from the file.
                        CimData.collectionDuration = -1;
                        CimData.processingDuration = -1;
                        CimDataList.Add(CimData);
                    }
                    objStream.Close();
                    return CimDataList.ToArray();
                }
            }
            catch (WebException ex)
            {
                debugMsg = string.Format("Unable to download uri {0}.{1}", AIFFileUri.AbsoluteUri, ex.Message);
                ErrorLog.getInstance().logError(debugMsg);
                throw ex;
            }
            catch (Exception e)
            {
                debugMsg = string.Format("Error parsing {0}. {1}", AIFFileUri.AbsoluteUri, e.Message);
                ErrorLog.getInstance().logError(debugMsg);
                throw e;
            }
        }

        private void TraverseXmlTree(XmlNode NextChild, ref int InstanceCount)
        {
            // The name match is case-sensitive, so "cimInstances" never matches the "CimInstances"
            // elements being counted.
            if (NextChild == null || NextChild.Name.Equals("cimInstances"))
                return;

            if (NextChild.NodeType == XmlNodeType.Element)
            {
                // An INSTANCE is counted but its children are not searched, so nested INSTANCE
                // elements are not counted. For example, two sibling INSTANCE elements under one
                // CLASS give a count of 2.
                if (NextChild.Name.Equals("INSTANCE"))
                {
                    InstanceCount++;
                    TraverseXmlTree(NextChild.NextSibling, ref InstanceCount);
                    return;
                }

                //Recursive call to traverse Root Node's Children.
                TraverseXmlTree(NextChild.FirstChild, ref InstanceCount);
                //Recursive call to traverse Root Node's Siblings.
                TraverseXmlTree(NextChild.NextSibling, ref InstanceCount);
            }
        }

    }

}
