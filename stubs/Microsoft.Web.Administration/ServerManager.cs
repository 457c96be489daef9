// Stand-in for Microsoft.Web.Administration (IIS's configuration API). IIS cannot run here.
// The stand-in keeps sites and bindings in a small XML file (path from the environment variable
// MWA_STANDIN_CONFIG, else <temp>/iis-standin.xml), reads it on construction, writes it on
// CommitChanges, and reports each change on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public class ServerManagerException : Exception
    {
        public ServerManagerException(string message) : base(message) { }
    }

    public sealed class ServerManager : IDisposable
    {
        public static string ConfigPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("MWA_STANDIN_CONFIG")
                    ?? Path.Combine(Path.GetTempPath(), "iis-standin.xml");
            }
        }

        public SiteCollection Sites { get; private set; }

        public ServerManager()
        {
            Sites = new SiteCollection();
            if (File.Exists(ConfigPath))
            {
                foreach (XElement s in XDocument.Load(ConfigPath).Root.Elements("site"))
                {
                    Site site = new Site((string)s.Attribute("name"), (long)s.Attribute("id"));
                    foreach (XElement b in s.Elements("binding"))
                    {
                        string hash = (string)b.Attribute("certificateHash");
                        site.Bindings.Load((string)b.Attribute("protocol"), (string)b.Attribute("bindingInformation"),
                            string.IsNullOrEmpty(hash) ? null : StringToBytes(hash), (string)b.Attribute("certificateStoreName"));
                    }
                    Sites.Items.Add(site);
                }
            }
        }

        public void CommitChanges()
        {
            XElement root = new XElement("sites",
                Sites.Items.Select(s => new XElement("site", new XAttribute("name", s.Name), new XAttribute("id", s.Id),
                    s.Bindings.Items.Select(b => new XElement("binding",
                        new XAttribute("protocol", b.Protocol ?? ""),
                        new XAttribute("bindingInformation", b.BindingInformation ?? ""),
                        new XAttribute("certificateHash", b.CertificateHash == null ? "" : BitConverter.ToString(b.CertificateHash).Replace("-", "")),
                        new XAttribute("certificateStoreName", b.CertificateStoreName ?? ""))))));
            new XDocument(root).Save(ConfigPath);
            Console.WriteLine("[Microsoft.Web.Administration stand-in] CommitChanges -> {0}", ConfigPath);
        }

        public void Dispose() { }

        internal static byte[] StringToBytes(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }
    }

    public sealed class SiteCollection : IEnumerable<Site>
    {
        internal readonly List<Site> Items = new List<Site>();

        public Site this[string name]
        {
            get { return Items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public int Count { get { return Items.Count; } }

        public Site Add(string name, string physicalPath, int port)
        {
            Site site = new Site(name, Items.Count == 0 ? 1 : Items.Max(s => s.Id) + 1);
            site.Bindings.Add("*:" + port + ":", "http");
            Items.Add(site);
            return site;
        }

        public IEnumerator<Site> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Site
    {
        internal Site(string name, long id)
        {
            Name = name;
            Id = id;
            Bindings = new BindingCollection(this);
        }

        public string Name { get; set; }
        public long Id { get; set; }
        public BindingCollection Bindings { get; private set; }
    }

    public sealed class BindingCollection : IEnumerable<Binding>
    {
        private readonly Site site;
        internal readonly List<Binding> Items = new List<Binding>();

        internal BindingCollection(Site site) { this.site = site; }

        internal void Load(string protocol, string info, byte[] hash, string store)
        {
            Items.Add(new Binding { Protocol = protocol, BindingInformation = info, CertificateHash = hash, CertificateStoreName = store });
        }

        public Binding Add(string bindingInformation, string bindingProtocol)
        {
            Console.WriteLine("[Microsoft.Web.Administration stand-in] site '{0}': add {1} binding {2}", site.Name, bindingProtocol, bindingInformation);
            Binding b = new Binding { Protocol = bindingProtocol, BindingInformation = bindingInformation };
            Items.Add(b);
            return b;
        }

        public Binding Add(string bindingInformation, byte[] certificateHash, string certificateStoreName)
        {
            Console.WriteLine("[Microsoft.Web.Administration stand-in] site '{0}': add https binding {1} (store {2})", site.Name, bindingInformation, certificateStoreName);
            Binding b = new Binding { Protocol = "https", BindingInformation = bindingInformation, CertificateHash = certificateHash, CertificateStoreName = certificateStoreName };
            Items.Add(b);
            return b;
        }

        public void Remove(Binding binding) { Items.Remove(binding); }

        public int Count { get { return Items.Count; } }

        public IEnumerator<Binding> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Binding
    {
        public string Protocol { get; set; }

        /// <summary>"address:port:host", as IIS writes it.</summary>
        public string BindingInformation { get; set; }

        public byte[] CertificateHash { get; set; }
        public string CertificateStoreName { get; set; }

        public string Host
        {
            get { string[] p = (BindingInformation ?? "").Split(':'); return p.Length > 2 ? p[2] : ""; }
        }

        public IPEndPoint EndPoint
        {
            get
            {
                string[] p = (BindingInformation ?? "").Split(':');
                if (p.Length < 2) return null;
                IPAddress address;
                if (!IPAddress.TryParse(p[0], out address)) address = IPAddress.Any;
                return new IPEndPoint(address, int.Parse(p[1]));
            }
        }
    }
}
