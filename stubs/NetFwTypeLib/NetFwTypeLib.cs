// Stand-in for the Windows Firewall COM type library (NetFwTypeLib). The firewall cannot run
// here: this holds the called interfaces and enums only. The objects themselves are created by
// ProgID ("HNetCfg.FwPolicy2", "HNetCfg.FWRule"), which this host does not register, so callers
// take their own error path.
using System.Collections;

namespace NetFwTypeLib
{
    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1,
        NET_FW_ACTION_MAX = 2
    }

    public enum NET_FW_RULE_DIRECTION_
    {
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT = 2,
        NET_FW_RULE_DIR_MAX = 3
    }

    public interface INetFwRule
    {
        string Name { get; set; }
        string Description { get; set; }
        int Protocol { get; set; }
        string LocalPorts { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        bool Enabled { get; set; }
        int Profiles { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }

    public interface INetFwRule2 : INetFwRule
    {
    }

    public interface INetFwRules : IEnumerable
    {
        int Count { get; }
        void Add(INetFwRule rule);
        void Remove(string name);
        INetFwRule Item(string name);
    }

    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
    }
}
