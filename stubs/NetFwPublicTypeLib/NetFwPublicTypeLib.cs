// Stand-in for the NetFwPublicTypeLib COM type library (the Windows Firewall manager of
// hnetcfg.dll). There is no Windows Firewall here: the stand-in keeps the firewall's state in its
// own table for the process (one current profile, on by default, its authorized applications
// and globally open ports), and every manager object works on that table.
using System;
using System.Collections;
using System.Collections.Generic;

namespace NetFwPublicTypeLib
{
    public enum NET_FW_SCOPE_
    {
        NET_FW_SCOPE_ALL = 0,
        NET_FW_SCOPE_LOCAL_SUBNET = 1,
        NET_FW_SCOPE_CUSTOM = 2,
        NET_FW_SCOPE_MAX = 3,
    }

    public enum NET_FW_IP_VERSION_
    {
        NET_FW_IP_VERSION_V4 = 0,
        NET_FW_IP_VERSION_V6 = 1,
        NET_FW_IP_VERSION_ANY = 2,
        NET_FW_IP_VERSION_MAX = 3,
    }

    public enum NET_FW_IP_PROTOCOL_
    {
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17,
        NET_FW_IP_PROTOCOL_ANY = 256,
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
    }

    public interface NetFwAuthorizedApplication : INetFwAuthorizedApplication
    {
    }

    public class NetFwAuthorizedApplicationClass : NetFwAuthorizedApplication
    {
        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; } = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
        public NET_FW_SCOPE_ Scope { get; set; }
        public string RemoteAddresses { get; set; } = "*";
        public bool Enabled { get; set; } = true;
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        int Port { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
    }

    public interface NetFwOpenPort : INetFwOpenPort
    {
    }

    public class NetFwOpenPortClass : NetFwOpenPort
    {
        public string Name { get; set; }
        public NET_FW_IP_VERSION_ IpVersion { get; set; } = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; } = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
        public int Port { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public string RemoteAddresses { get; set; } = "*";
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// Authorized applications, keyed by process image file name (case-insensitive, as on Windows).
    /// </summary>
    public interface INetFwAuthorizedApplications : IEnumerable
    {
        int Count { get; }
        void Add(INetFwAuthorizedApplication app);
        void Remove(string imageFileName);
        INetFwAuthorizedApplication Item(string imageFileName);
    }

    /// <summary>
    /// Globally open ports, keyed by port number and protocol.
    /// </summary>
    public interface INetFwOpenPorts : IEnumerable
    {
        int Count { get; }
        void Add(INetFwOpenPort port);
        void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
        INetFwOpenPort Item(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
    }

    public interface INetFwProfile
    {
        bool FirewallEnabled { get; set; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
    }

    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
    }

    public interface NetFwMgr : INetFwMgr
    {
    }

    public class NetFwMgrClass : NetFwMgr
    {
        private static readonly Profile profile = new Profile();

        public INetFwPolicy LocalPolicy
        {
            get { return new Policy(profile); }
        }

        private class Policy : INetFwPolicy
        {
            private readonly Profile profile;
            public Policy(Profile profile) { this.profile = profile; }
            public INetFwProfile CurrentProfile { get { return profile; } }
        }

        private class Profile : INetFwProfile
        {
            private readonly Applications applications = new Applications();
            private readonly Ports ports = new Ports();
            private bool enabled = true;

            public bool FirewallEnabled
            {
                get { lock (this) return enabled; }
                set { lock (this) enabled = value; }
            }

            public INetFwAuthorizedApplications AuthorizedApplications { get { return applications; } }
            public INetFwOpenPorts GloballyOpenPorts { get { return ports; } }
        }

        private class Applications : INetFwAuthorizedApplications
        {
            private readonly Dictionary<string, INetFwAuthorizedApplication> table = new Dictionary<string, INetFwAuthorizedApplication>(StringComparer.OrdinalIgnoreCase);

            public int Count { get { lock (table) return table.Count; } }

            public void Add(INetFwAuthorizedApplication app)
            {
                if (app == null || string.IsNullOrEmpty(app.ProcessImageFileName))
                    throw new ArgumentException("The application needs a process image file name.");
                lock (table) table[app.ProcessImageFileName] = app;
            }

            public void Remove(string imageFileName)
            {
                lock (table) table.Remove(imageFileName);
            }

            public INetFwAuthorizedApplication Item(string imageFileName)
            {
                INetFwAuthorizedApplication app;
                lock (table)
                {
                    if (table.TryGetValue(imageFileName, out app))
                        return app;
                }
                // The COM collection fails for an unknown name (HRESULT_FROM_WIN32(ERROR_FILE_NOT_FOUND)).
                throw new System.IO.FileNotFoundException("No authorized application for " + imageFileName + ".");
            }

            public IEnumerator GetEnumerator()
            {
                lock (table) return new List<INetFwAuthorizedApplication>(table.Values).GetEnumerator();
            }
        }

        private class Ports : INetFwOpenPorts
        {
            private readonly Dictionary<KeyValuePair<int, NET_FW_IP_PROTOCOL_>, INetFwOpenPort> table = new Dictionary<KeyValuePair<int, NET_FW_IP_PROTOCOL_>, INetFwOpenPort>();

            public int Count { get { lock (table) return table.Count; } }

            public void Add(INetFwOpenPort port)
            {
                if (port == null || port.Port <= 0 || port.Port > 65535)
                    throw new ArgumentException("The port number must be 1 to 65535.");
                lock (table) table[new KeyValuePair<int, NET_FW_IP_PROTOCOL_>(port.Port, port.Protocol)] = port;
            }

            public void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol)
            {
                lock (table) table.Remove(new KeyValuePair<int, NET_FW_IP_PROTOCOL_>(portNumber, ipProtocol));
            }

            public INetFwOpenPort Item(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol)
            {
                INetFwOpenPort port;
                lock (table)
                {
                    if (table.TryGetValue(new KeyValuePair<int, NET_FW_IP_PROTOCOL_>(portNumber, ipProtocol), out port))
                        return port;
                }
                throw new System.IO.FileNotFoundException("Port " + portNumber + " is not open.");
            }

            public IEnumerator GetEnumerator()
            {
                lock (table) return new List<INetFwOpenPort>(table.Values).GetEnumerator();
            }
        }
    }
}
