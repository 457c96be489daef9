using System;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for JTAEmailRecipients
    /// </summary>
    public class JTAEmailRecipients : Base
    {
        public JTAEmailRecipients(IGlobalSettings GS)
            : base(GS)
        {
        }
        /// <summary>
        /// Splitting keeps empty entries, so "a;;b" or a trailing ';' adds empty strings to the
        /// list.
        /// </summary>
        public ArrayList GetEmailRecipients()
        {
            ArrayList toAdd = new ArrayList();
            string recipients = GS.gs_agentEmailRecipients;
            if (Common.isNull(recipients) || recipients==String.Empty)
                return toAdd;
            char[] delimiter = new char[]{';'};
            foreach(string Item in recipients.Split(delimiter)){
                toAdd.Add(Item);
            }
            return toAdd;
        }
        public bool SetEmailRecipients(ArrayList list)
        {
            // The entries are joined with ';' and no escaping, so an entry that contains ';' turns
            // into two entries when it is read back.
            string sRecipients="";
            bool first = true;
            foreach(object o in list)
            {
                if(!first)
                    sRecipients += ";" ;
                sRecipients += o.ToString();
                first = false;
            }
            GS.gs_agentEmailRecipients = sRecipients;
            return true;
        }

    }
}
