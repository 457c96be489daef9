using System;
using Obrefen.Installer.Platform.InfoLogging;
using NetFwTypeLib;

namespace Obrefen.Installer.Platform.Core
{
  /// <summary>
  /// Manages inbound Windows Firewall rules either through netsh command text or through the
  /// HNetCfg COM policy object.
  /// </summary>
  public class Firewall : LoggingClass
  {

    public const string AddFirewallRuleCommand = "advfirewall firewall add rule name=\"{0}\" dir=in action=allow protocol={1} localport={2}";
    public const string RemoveFirewallRuleCommand = "advfirewall firewall delete rule name=\"{0}\" dir=in";    

    public enum NET_FW_ACTIONS
    {
      //
      // Summary:
      //     Just block the matching packet.
      NET_FW_ACTION_BLOCK,
      //
      // Summary:
      //     Allow just the packet.
      NET_FW_ACTION_ALLOW
    }

    /// <summary>
    /// The values are firewall profile bit flags. DomainAndPrivate is 1|2, and All sets every bit.
    /// </summary>
    public enum PROFILES
    {
      Private = 2,
      DomainAndPrivate = 3,
      Public = 4,
      All = 2147483647
    }

    public enum DIRECTION
    {
      //
      // Summary:
      //     Inbound
      NET_FW_RULE_DIR_IN = 1,
      //
      // Summary:
      //     Outbound
      NET_FW_RULE_DIR_OUT = 2
    }



    /// <summary>
    /// Run command like:
    /// Syntax:  netsh advfirewall firewall [add|delete] rule name="My HTTP Rule"
    /// &lt;rule parameters...&gt;
    /// </summary>
    /// <param name="Command">command to run</param>
    public static bool RunNetshCommand(string Command, int timeout = 20)
    {
      logger.Output("[RunNetshCommand]");
      logger.Output("Command: " + Command);
      try
      {
        // Success only means the command started without an exception. The netsh exit result is
        // not checked.
        CommandLine.RunDOSCommand("netsh.exe", Command, "", timeout, true);
        logger.Output("netsh command ran without exception");
        return true;
      }
      catch (Exception ex)
      {
        logger.OutputError("RunNetshCommand[exception]: " + ex.Message.ToString());
      }      
      return false;
    }

    /// <summary>
    /// Name matching ignores case. ActualRuleName receives the stored spelling of the first match.
    /// </summary>
    public static bool DoesRuleExist(string RuleName, ref string ActualRuleName)
    {
      logger.Output("DoesRuleExist");
      logger.Output("RuleName: " + RuleName);
      try
      {
        INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
        foreach (INetFwRule rule in firewallPolicy.Rules)
        {
          if (string.Compare(rule.Name, RuleName, true) == 0)
          {
            ActualRuleName = rule.Name;
            return true;
          }
        }
      }
      catch (Exception ex)
      {
        logger.OutputError("[DoesRuleExist]exception: " + ex.Message.ToString());
      }
      return false;
    }


    

    public static bool RemoveRule(string RuleName)
    {
      logger.Output("RemoveRule");
      logger.Output("RuleName: " + RuleName);

      try
      {
        string ActualRuleName = string.Empty;
        if (DoesRuleExist(RuleName, ref ActualRuleName))
        {
          INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
          // The rule is removed using the caller's spelling of the name, not ActualRuleName.
          firewallPolicy.Rules.Remove(RuleName);
          logger.Output(string.Format("Rule {0} removed",ActualRuleName));
          return true;
        }
        logger.Output(string.Format("Rule {0} does not exist", RuleName));
      }
      catch (Exception ex)
      {
        logger.OutputError("[RemoveRule]exception: " + ex.Message.ToString());
      }      
      return false;
    }

    /// <summary>
    /// Does nothing and returns false if a rule with the same name, in any letter case, already
    /// exists, so repeated runs add no duplicates.
    /// </summary>
    public static bool AddRule(string RuleName, Port.Protocols protocol, int PortNumber, NET_FW_ACTIONS action, bool enabled,  PROFILES profile, DIRECTION direction )
    {
      
      logger.Output("RemoveRule");
      logger.Output("RuleName: " + RuleName);

      try
      {
        string ActualRuleName = string.Empty;
        if (DoesRuleExist(RuleName, ref ActualRuleName) == false)
        {
          INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
          NetFwTypeLib.INetFwRule2 firewallRule = (NetFwTypeLib.INetFwRule2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                    
          // These casts depend on the local enum values equalling the NetFwTypeLib ones: block 0,
          // allow 1, inbound 1, outbound 2.
          firewallRule.Action = (NetFwTypeLib.NET_FW_ACTION_)action;
          firewallRule.Protocol = (int)protocol;
          firewallRule.Enabled = enabled;
          firewallRule.LocalPorts = PortNumber.ToString();
          firewallRule.Name = RuleName;
          firewallRule.Profiles = (int)profile;
          firewallRule.Direction = (NetFwTypeLib.NET_FW_RULE_DIRECTION_)direction;

          firewallPolicy.Rules.Add(firewallRule);

          logger.Output(string.Format("Rule {0} Added", RuleName));
          return true;
        }
        logger.Output(string.Format("Rule {0} already exists", ActualRuleName));
      }
      catch (Exception ex)
      {
        logger.OutputError("[RemoveRule]exception: " + ex.Message.ToString());
      }
      return false;
    }

  }
}
