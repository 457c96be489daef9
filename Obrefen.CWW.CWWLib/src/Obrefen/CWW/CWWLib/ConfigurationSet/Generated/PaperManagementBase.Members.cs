// Members of the generated base PaperManagementBase that PaperManagement uses beyond what its interface declares
// (settings added to the device after the interface was generated), in the same generated form.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;
using System.Xml;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    public partial class PaperManagementBase
    {
        public virtual bool ByPassTrayPromptCloseAfterEnabled { get; set; }
        public virtual bool BypassTrayConfirmationPromptEnabled { get; set; }
        public virtual int BypassTrayConfirmationPromptValue { get; set; }
        public virtual int BypassTrayPromptCloseAfterValue { get; set; }
        public virtual bool DisplayPopupRequiredEnabled { get; set; }
        public virtual int DisplayPopupRequiredValue { get; set; }
        public virtual bool OtherAdjustableEnabled { get; set; }
        public virtual int OtherAdjustableValue { get; set; }
        public virtual bool OtherTrayPromptCloseAfterEnabled { get; set; }
        public virtual int OtherTrayPromptCloseAfterValue { get; set; }
    }
}
