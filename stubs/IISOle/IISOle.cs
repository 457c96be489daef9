// Stand-in for the IIS ADSI provider's COM type library (IISOle). IIS cannot run here. It carries
// the MimeMap entry type the callers create and read: a plain extension/MIME-type pair.
namespace IISOle
{
    public interface IISMimeType
    {
        string Extension { get; set; }
        string MimeType { get; set; }
    }

    public class MimeMapClass : IISMimeType
    {
        public string Extension { get; set; }
        public string MimeType { get; set; }
    }
}
