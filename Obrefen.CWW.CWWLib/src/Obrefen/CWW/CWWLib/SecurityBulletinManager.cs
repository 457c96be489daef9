using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Xml;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The security bulletin subscription SchedReceiveSecurityBulletins runs: its settings (the
    /// SecurityBulletinConf row), the bulletins' RSS feed (at the appSetting "SecurityBulletinFeedUrl")
    /// and their store (SecurityBulletinManagementDB).
    /// </summary>
    public class SecurityBulletinManager : SecurityBulletinManagementBase
    {
        private static SecurityBulletinManagementDB DB
        {
            get { return new SecurityBulletinManagementDB(GS.Dsn); }
        }

        private static bool ConfFlag(string column)
        {
            using (IDataReader dr = DB.GetSecurityBulletinConf())
                return dr.Read() && dr[column] != DBNull.Value && Convert.ToBoolean(dr[column]);
        }

        public static bool IsSubscribed()
        {
            return ConfFlag("SubscriptionEnabled");
        }

        public static bool IsSecurityAssessmentEnabled()
        {
            return ConfFlag("SPARAssessmentEnabled");
        }

        private static XmlDocument ReadFeed()
        {
            XmlDocument feed = new XmlDocument();
            feed.XmlResolver = null;
            using (WebClient client = new WebClient())
                feed.LoadXml(client.DownloadString(ConfigurationManager.AppSettings["SecurityBulletinFeedUrl"]));
            return feed;
        }

        /// <summary>True when the feed was built (lastBuildDate, else pubDate) after the bulletins last stored.</summary>
        public static bool CheckForUpdate()
        {
            XmlDocument feed = ReadFeed();
            XmlNode built = feed.SelectSingleNode("/rss/channel/lastBuildDate") ?? feed.SelectSingleNode("/rss/channel/pubDate");
            DateTimeOffset feedDate;
            if (built == null || !DateTimeOffset.TryParse(built.InnerText, out feedDate))
                return true;
            return feedDate > DB.GetLastUpdatedDate();
        }

        /// <summary>Stores the feed's bulletins (the feed document as it came; the store reads its items).</summary>
        public static void ReadBulletinsFromRSSFeed()
        {
            DB.SaveSecurityBulletins(ReadFeed().OuterXml);
        }

        public static void DeleteOldBulletins()
        {
            DB.DeleteOldBulletins();
        }
    }
}
