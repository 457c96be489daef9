using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Serialized under the contract name "Pages", not the class name.
    /// </summary>
    [DataContract(Name = "Pages", Namespace = "http://cloudprint.example/contract")]
    public class PageRange
    {
        public PageRange()
        {
        }

        public PageRange(string frompage, string topage)
        {
            this.FromPage = frompage;
            this.ToPage = topage;
        }
        /// <summary>
        /// Page bounds are kept as strings and are not parsed or range-checked here.
        /// </summary>
        [DataMember(Name = "FromPage", Order = 1)]
        public string FromPage { get; set; }
        [DataMember(Name = "ToPage", Order = 1)]
        public string ToPage { get; set; }
    }
}
