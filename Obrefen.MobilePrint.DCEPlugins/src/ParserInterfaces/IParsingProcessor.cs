using System.IO;

namespace Obrefen.MobilePrint.DCEPlugins.ParserInterfaces
{
    /// <summary>
    /// Holds the page, colour and copy counts found by a parse. The expected relationship is
    /// BWPages + ColorPages = TotalPages, but it is not enforced.
    /// </summary>
    public abstract class JobData : System.MarshalByRefObject
    {
        /// <summary>
        /// Disables LeaseManager for remote objects
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService()
        {
            // Disables LeaseManager for remote objects.
            return null;
        }

        public virtual int TotalPages { get; set; }
        public virtual int BWPages { get; set; }
        public virtual int ColorPages { get; set; }
        public virtual int Copies { get; set; }
        public virtual string PaperSize { get; set; }
        public virtual string Duplex { get; set; }
    }

    public interface IParsingProcessor
    {
        /// <summary>
        /// Three overloads let a parse work from a file path, a byte buffer or a stream.
        /// </summary>
        JobData SimpleParse(string fileName);

        JobData SimpleParse(byte[] data);

        JobData SimpleParse(Stream data);
    }
}
