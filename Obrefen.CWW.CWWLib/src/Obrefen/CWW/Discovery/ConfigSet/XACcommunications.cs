// XACcommunications: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class XACcommunications
    {
        public enum QueueStatusType
        {
            AccessDenied,
            BinFull,
            Busy,
            Deleting,
            DoorOpen,
            Error,
            Initial,
            Intervention,
            IoActive,
            ManualFeed,
            NoLongerExists,
            NoMemory,
            NoPaper,
            NoResponse,
            NoToner,
            PaperJam,
            PaperProb,
            Paused,
            PowerSave,
            Printing,
            Processing,
            Punt,
            TechDispReq,
            TonerLow,
            UnAvail,
            UnKnown,
            UseOffline,
            Waiting,
            Warming
        }

        public object AccessDenied { get; set; }

        public object BinFull { get; set; }

        public object Busy { get; set; }

        public object Deleting { get; set; }

        public object DoorOpen { get; set; }

        public object Error { get; set; }

        public object Initial { get; set; }

        public object Intervention { get; set; }

        public object IoActive { get; set; }

        public object ManualFeed { get; set; }

        public bool NoLongerExists { get; set; }

        public object NoMemory { get; set; }

        public object NoPaper { get; set; }

        public object NoResponse { get; set; }

        public object NoToner { get; set; }

        public object PaperJam { get; set; }

        public object PaperProb { get; set; }

        public object Paused { get; set; }

        public object PowerSave { get; set; }

        public object Printing { get; set; }

        public object Processing { get; set; }

        public object Punt { get; set; }

        public object TechDispReq { get; set; }

        public object TonerLow { get; set; }

        public object UnAvail { get; set; }

        public object UnKnown { get; set; }

        public bool UseOffline { get; set; }

        public object Waiting { get; set; }

        public object Warming { get; set; }
    }
}
