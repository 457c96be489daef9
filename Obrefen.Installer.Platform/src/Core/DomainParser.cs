using System;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
  /// <summary>
  /// Splits a logon name into Domain and UserName in the constructor. Both are set to empty for
  /// blank input or an unsupported format.
  /// </summary>
  public class DomainParser : LoggingClass
  {
    string DomainUserName;
		public string UserName;
    public string Domain;
		
		public DomainParser(string domainUserName)
		{
      DomainUserName = domainUserName;
			ParseEntry();
		}

    private void ParseEntry()
    {
      logger.Output("[ParseEntry]");
      logger.Output("DomainUserName");
      try
      {
        //XPA use case
        //accept can be:
        //mylocaluser
        //domain\mydomainuser                
        //.\mylocaluser
        if (String.IsNullOrEmpty(DomainUserName) || String.IsNullOrWhiteSpace(DomainUserName))
        {
          UserName = String.Empty;
          Domain = String.Empty;
        }
        else
        {
          if (DomainUserName.Contains("\\") == false)
          {
            //mylocaluser
            UserName = DomainUserName;
            Domain = String.Empty;
          }
          else
          {
            //domain\mydomainuser                    
            string[] lines = DomainUserName.Split('\\');
            // More than one backslash, as in "a\b\c", is rejected.
            if (lines.Length != 2)
            {
              logger.OutputError("Invalid format passed in, set vars to empty");
              Domain = String.Empty;
              UserName = String.Empty;
            }
            else
            {
              if (String.IsNullOrWhiteSpace(lines[0]) || String.IsNullOrEmpty(lines[0]))
              {
                UserName = String.Empty;
                Domain = String.Empty;
              }
              else
              {
                if (lines[0] == ".")
                {
                  Domain = String.Empty;
                }
                else
                {
                  Domain = lines[0];
                }                
                UserName = lines[1];
              }
            }
          }
        }
        logger.Output("Domain: " + Domain);
        logger.Output("UserName: " + UserName);
      }
      catch (Exception ex)
      {
        logger.OutputError("[ParseEntry]exception: " + ex.Message);
      }
    }
  }
}
