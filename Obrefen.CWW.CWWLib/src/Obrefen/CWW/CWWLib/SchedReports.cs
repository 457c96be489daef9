namespace Obrefen.CWW.CWWLib
{
    public class SchedReports : Base
    {
        [ System.Obsolete( "Don't use SchedReports(); use SchedReports( GlobalSettings GS ) instead" ) ]
        public SchedReports() : base()
        {
        }

        public SchedReports( GlobalSettings GS ) : base( GS )
        {
        }

        /// <summary>
        /// strParam must be an integer report id; int.Parse throws on null or non-numeric text, and
        /// nothing here catches it.
        /// </summary>
        public void wakeUp( string strParam )
        {
            int iReport = int.Parse( strParam );
            report r = ReportFactory.Create( iReport, new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem() );
            Reports reports = new Reports( GS, LangObject );
            // The install directory must end with a separator, because "data" is appended
            // directly.
            string localPath = Common.getCWWInstallDirectory() + "data";
            string serverUrl =
                $"http://{GS.gs_localServerDNSName}:{GS.gs_serverPort}/{GS.gs_virtualDirectory}/";
            // The send result is stored but never checked, so a failed send is not reported from
            // here.
            var reportError = reports.sendReport( r, localPath, serverUrl, true, false,
                new Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem() );
        }
    }
}
