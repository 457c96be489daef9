using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.CWW
{
    /// <summary>
    /// Base control for editing one configuration set task. The task is kept in the session under
    /// "configTask_" plus its ID, so every control bound to that ID shares one object across
    /// requests.
    /// </summary>
    public class CWWConfigSetTaskBaseCtrl : CWWBaseControl
    {
        private ConfigSetTask _ConfigSetTask;
        /// <summary>
        /// Stays -1 when ConfigSetTaskID is missing or fails validation; the task is then kept
        /// under "configTask_-1".
        /// </summary>
        private int _ConfigSetTaskID = -1;
        protected const string SESSIONTASK = "configTask_";

        public int ConfigSetTaskID
        {
            get { return _ConfigSetTaskID; }
            set { _ConfigSetTaskID = value; }
        }
        public ConfigSetTask ConfigSetTask
        {
            get { return _ConfigSetTask; }
            set { _ConfigSetTask = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Request.QueryString["ConfigSetTaskID"] != null)
            {
                int in_ConfigSetTaskID = 0;
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out in_ConfigSetTaskID, Request.QueryString["ConfigSetTaskID"].ToString()))
                {
                    _ConfigSetTaskID = in_ConfigSetTaskID;
                }
            }
            if (Request.QueryString["TaskSession"] != null && !Boolean.Parse(Request.QueryString["TaskSession"].ToString()))
            {
                // The URL is lowercased so the flag is removed whatever its case. The redirect
                // then reloads without it, so the session is not cleared again.
                string returnString = (this.Page.Request.RawUrl.ToLower()).Replace("&tasksession=false", "").Replace("?tasksession=false&", "?").Replace("?tasksession=false", "");
                Session.Remove(SESSIONTASK + _ConfigSetTaskID.ToString());
                Response.Redirect(returnString);
            }
            if (Session[SESSIONTASK + _ConfigSetTaskID.ToString()] != null)
            {
                _ConfigSetTask = (ConfigSetTask)Session[SESSIONTASK + _ConfigSetTaskID.ToString()];
                if (_ConfigSetTask != null)
                {
                    // A task taken from the session has its status reloaded on every request.
                    _ConfigSetTask.LoadTaskStatus();
                }
            }
            else
            {

                _ConfigSetTask = new ConfigSetTask(_ConfigSetTaskID, mCommunicationSystem);
                SetSession();
            }

        }

        /// <summary>
        /// SetValues runs before the base pre-render, so the session entry is written before child
        /// controls render.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            SetValues();
            base.OnPreRender(e);
        }

        private void SetSession()
        {
            // Session.Add overwrites an existing entry with the same key, so this also refreshes
            // the stored task.
            Session.Add(SESSIONTASK + _ConfigSetTaskID.ToString(), _ConfigSetTask);
        }

        public virtual void SetValues()
        {
            SetSession();
        }

        public virtual void GetValues()
        {
            SetSession();
        }

        public void ClearTaskFromSession()
        {
            Session.Remove(SESSIONTASK + _ConfigSetTaskID.ToString());
        }

        /// <summary>
        /// Walks the control tree depth first. It does not descend into a task control, so that
        /// control must gather values from its own nested task controls.
        /// </summary>
        public void GetAllValues(System.Web.UI.Control ctrl)
        {
            foreach (System.Web.UI.Control tControl in ctrl.Controls)
            {
                if (tControl is CWWConfigSetTaskBaseCtrl)
                {
                    ((CWWConfigSetTaskBaseCtrl)tControl).GetValues();
                }
                else
                {
                    GetAllValues(tControl);
                }
            }
        }
    }
}
