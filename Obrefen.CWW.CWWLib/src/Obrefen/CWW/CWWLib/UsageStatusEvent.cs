/*
 * Plain record of one usage status event: row id, event Guid, name, status text and date.
 */
using System;

namespace Obrefen.CWW.CWWLib
{
    public class UsageStatusEvent
    {
        public int ID { get; set; }
        public Guid EventID { get; set; }
        public string EventName { get; set; }
        public string Status { get; set; }
        public DateTime EventDate { get; set; }
    }
}
