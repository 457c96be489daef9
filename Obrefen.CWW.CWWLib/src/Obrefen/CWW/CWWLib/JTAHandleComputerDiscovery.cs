using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib
{
    public class JTAHandleComputerDiscovery : Base, IComputerDiscovery
    {
        /// <summary>
        /// This constructor does not pass settings to the base class, so GS comes from whatever the
        /// base class sets up by default.
        /// </summary>
        public JTAHandleComputerDiscovery()
	    {
	    }

        #region implement IComputerDiscovery Members

        /// <summary>
        /// The callback does nothing unless this is CWWPro and the app needs JTA functionality.
        /// </summary>
        public void ComputerDiscoveryCallBack(int methodPk, string strDomainName, StringCollection computers)
        {
            //if not the CWWPro, just return
            if(!CWWPro)
            {                
                return;
            }            
            
            if (!AppCapabilities.NeedJTAFunctionality)
            {                
                return;
            }

            PrintAgent pa = new PrintAgent (GS);

            ComputersDB compsDB = new ComputersDB (GS.Dsn);
            StringEnumerator enumerator = computers.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string compName = enumerator.Current.ToString();

                int errorCode = 0;
                // now get the PA details.
                int compID = compsDB.getComputerIDByName (compName);
                // A computer with no record is first passed to the general discovery callback to
                // create one. If there is still no ID after that, the computer is skipped.
                if (compID == 0) //can't find.
                {
                    //no record yet, let the disco event callback handle it. 
                    Computers compObj = new Computers(GS);
                    StringCollection compsTobeAdded=new StringCollection();
                    compsTobeAdded.Add(compName);
                    compObj.ComputerDiscoveryCallBack(methodPk, strDomainName, compsTobeAdded);
                    compID = compsDB.getComputerIDByName(compName);
                    if (compID == 0)
                    {
                        ErrorLog.getInstance().logWarning("JTAHandleComputerDiscovery::ComputerDiscoveryCallBackget: getComputerIDByName failed for computer " + compName +
                            ", This should not happen, because computer record should already be there");
                        continue;
                    }
                }

                PrintAgentProperties currentProps = pa.GetAgentProperties(compName, ref errorCode);

                // When no live agent properties come back, only the install state is checked. An
                // Unknown state leaves the stored record as it is, NotInstalled is saved, and any
                // other state is logged as an error. The computer is skipped in all three cases.
                if (currentProps == null)                                                                                 
                {

                    PrintAgentProperties.InstallType installType = PrintAgent.IsInstalled (compName);
                    if (installType == PrintAgentProperties.InstallType.Unknown)   
                    {
                        // basic agent is not installed, we may already have published NOT installed                        
                        // OR this despite having an XDMPro record earlier is not running   
                        if (m_traceLevel.TraceVerbose)
                        {
                            ErrorLog.getInstance().logWarning(string.Format("JTAHandleComputerDiscovery GetAgentProperties installType==PrintAgentProperties.InstallType.Unknown, compID={0}, compName={1}",compID,compName));
                        }
                        continue;
                    }
                    else if (installType == PrintAgentProperties.InstallType.NotInstalled)
                    {
                        compsDB.UpdateComputerAgentInstalled(compName,(byte)installType);
                    }    
                    else
                    {
                        ErrorLog.getInstance().logError ("Agent found to be installed on server " +  compName + 
                            ", But GetAgentProperties failed with error " + errorCode);
                    }
                    continue;                
                }

                Computers theComputerInstance = new Computers(GS);           
                
                PrintAgentProperties DBProps = theComputerInstance.getComputerAgentProperties (compID);


                if (DBProps == null)
                {
                    if (m_traceLevel.TraceVerbose)
                    {
                        ErrorLog.getInstance().logWarning(string.Format("JTAHandleComputerDiscovery currentProps==null compID={0}, compName={1}", compID, compName));
                    }
                    continue;
                }

                // All properties are rewritten when the stored agent is not fully installed or its
                // install date differs. Otherwise only the current status is updated.
                if (DBProps.AgentInstalled != PrintAgentProperties.InstallType.Installed // not fully installed or                                           
                    || DBProps.InstalledDate.CompareTo(currentProps.InstalledDate) != 0) // installed date changed.
                {                
                    theComputerInstance.updateComputerAgentProperties (compID, currentProps);                
                    compsDB.updateComputerAgentPropertiesModified(compID, false);
                }
                else theComputerInstance.updateComputerAgentStatus(compID, currentProps.CurrentStatus, false);                

                if ( m_traceLevel.TraceVerbose)
                {
                    ErrorLog.getInstance().logWarning(string.Format("JTAHandleComputerDiscovery compID={0}, compName={1}, currentProps.AgentInstalled={2}", compID, compName, DBProps.AgentInstalled));
                }
            }//while (enumerator.MoveNext())            
        }

        #endregion

    }
}
