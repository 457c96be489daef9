/*
 * Ends a user session when the concurrent-session limit applies, by marking entries in the
 * application-wide SessionCollections dictionary (keyed by session ID) as expired. With a
 * non-empty EndOlderSession query value, it expires the session named by OlderSessionID and sets
 * the announcement and SUN session flags as the GS settings direct. It then redirects to the home
 * page, so the current session carries on. Otherwise it expires the current session. Nothing
 * happens when GS.gs_isConcurrentSessionLimitEnabled is false.
 */
using System;
using System.Collections.Generic;
using System.Web;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW;

namespace WelriVex
{
    public partial class LimitConcurrentSessions : CWWBasePage
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (GS.gs_isConcurrentSessionLimitEnabled)
            {
                bool IsEndOlderSession = false;
                if (Request.QueryString["EndOlderSession"] != null && !string.IsNullOrEmpty(Request.QueryString["EndOlderSession"]))
                    IsEndOlderSession = true;

                if (IsEndOlderSession)
                {
                    string olderSessionID = "";
                    // The ID is used only if SecurityCommon.ValidateRequestData accepts it as
                    // Text; otherwise it stays empty.
                    if (Request.QueryString["OlderSessionID"] != null && !string.IsNullOrEmpty(Request.QueryString["OlderSessionID"])
                        && MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(Request.QueryString["OlderSessionID"], MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.Text))
                        olderSessionID = Request.QueryString["OlderSessionID"].ToString();

                    //Make the Older Session as Expired (Timed out)
                    if (Application["SessionCollections"] != null)
                    {
                        System.Collections.Generic.Dictionary<string, SessionInfo> dicSessionCollection = (Dictionary<string, SessionInfo>)Application["SessionCollections"];
                        if (dicSessionCollection.ContainsKey(olderSessionID))
                        {
                            SessionInfo sessionInformation = dicSessionCollection[olderSessionID];
                            // Setting Expires 30 days back and IsExpired to true marks the entry
                            // as expired; the entry itself is kept in the dictionary, not removed.
                            sessionInformation.Expires = DateTime.Now.AddDays(-30);
                            sessionInformation.IsExpired = true;
                            // Writing the entry back by key keeps the change even if SessionInfo
                            // is a value type.
                            dicSessionCollection[olderSessionID] = sessionInformation;
                        }

                        // Reassigning stores the same dictionary back under its key.
                        Application["SessionCollections"] = dicSessionCollection;
                    }

                    if (GS.gs_systemUseNotifcation)
                        Session["SUN"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(true);

                    if (GS.gs_ShowAnnouncement)
                        Session["AnnouncementPopupSessionContainer"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer(true);

                    // Response.Redirect ends the response here, so nothing after it runs.
                    Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
                }
                else
                {
                    //Make as Expired Session
                    if (Application["SessionCollections"] != null)
                    {
                        System.Collections.Generic.Dictionary<string, SessionInfo> dicSessionCollection = (Dictionary<string, SessionInfo>)Application["SessionCollections"];
                        // In this branch the key is the current request's own session ID.
                        if (dicSessionCollection.ContainsKey(Session.SessionID))
                        {
                            SessionInfo sessionInformation = dicSessionCollection[Session.SessionID];
                            sessionInformation.Expires = DateTime.Now.AddDays(-30);
                            sessionInformation.IsExpired = true;
                            dicSessionCollection[Session.SessionID] = sessionInformation;
                        }

                        Application["SessionCollections"] = dicSessionCollection;
                    }
                }
            }
        }
    }
}
