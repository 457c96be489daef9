using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Group of sign-in fields shown together and ordered by DisplayOrder.
    /// </summary>
    [DataContract()]
    public class UIParamGroup
    {
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Order 1 members follow the unordered ones in serialization.
        /// </summary>
        [DataMember(Name = "Note", Order = 1)]
        public string Note { get; set; }

        [DataMember(Name = "DisplayOrder", Order = 1)]
        public int DisplayOrder { get; set; }

        [DataMember]
        public List<UIParam> UIParams { get; set; }
    }
}
