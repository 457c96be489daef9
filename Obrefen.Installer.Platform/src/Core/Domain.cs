using System.Collections.Specialized;
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
  /// <summary>
  /// Queries Active Directory reachability and domain trusts through the native Ntdsapi and
  /// netapi32 functions.
  /// </summary>
  public class Domain : LoggingClass
  {
    const int NO_ERROR = 0;
    const uint TRUST_TYPE_DOWNLEVEL = 0x00000001;
    const uint TRUST_TYPE_UPLEVEL = 0x00000002;
    const uint TRUST_TYPE_MIT = 0x00000003;
    const uint TRUST_TYPE_DCE = 0x00000004;
    const uint DS_DOMAIN_IN_FOREST = 0x0001;  // Domain is a member of the forest
    const uint DS_DOMAIN_DIRECT_OUTBOUND = 0x0002;  // Domain is directly trusted
    const uint DS_DOMAIN_TREE_ROOT = 0x0004;  // Domain is root of a tree in the forest
    const uint DS_DOMAIN_PRIMARY = 0x0008;  // Domain is the primary domain of queried server
    const uint DS_DOMAIN_NATIVE_MODE = 0x0010;  // Primary domain is running in native mode
    const uint DS_DOMAIN_DIRECT_INBOUND = 0x0020;  // Domain is directly trusting
    const uint DS_DOMAIN_VALID_FLAGS = 0x003F;


    public struct DOMAIN_INFO
    {
      public string DomainName;
      public bool ActiveDirectoryEnabled;
    }


    /// <summary>
    /// Layout and field order must match the native DS_DOMAIN_TRUSTS record, because entries are
    /// read by stepping through the returned buffer by Marshal.SizeOf of this struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSDOMAINTRUSTS
    {
      public string NetbiosDomainName;
      public string DnsDomainName;
      public uint Flags;
      public uint ParentIndex;
      public uint TrustType;
      public uint TrustAttributes;
      public IntPtr DomainSid;
      public Guid DomainGuid;
    }

    [DllImport("Ntdsapi.dll")]
    internal static extern int DsBind(IntPtr domainController, string dnsDomainName, out IntPtr phDS);

    [DllImport("Ntdsapi.dll")]
    internal static extern int DsUnBind(IntPtr phDS);

    [DllImport("netapi32.dll", CharSet = CharSet.Auto)]
    internal static extern int DsEnumerateDomainTrusts(string ServerName, uint flags,
        out IntPtr pDCI, out int pDomainCount);

    [DllImport("netapi32.dll")]
    internal static extern void NetApiBufferFree(IntPtr bufptr);

    /// <summary>
    /// Wraps the array overload. Since that overload returns one entry per input name, the single
    /// result is taken.
    /// </summary>
    public static DOMAIN_INFO IsActiveDirectoryEnabled(string domainName)
    {
      logger.Output("[IsActiveDirectoryEnabled]");
      logger.Output("domainName: " + domainName);

      DOMAIN_INFO[] Domins = IsActiveDirectoryEnabled(new string[] { domainName });
      if (Domins.Length >= 1)
      {
        logger.Output("IsActiveDirectoryEnabled[success]" + Domins.Length);
        return Domins[0];
      }
      else {
        logger.Output("IsActiveDirectoryEnabled[success]empty");
        return new DOMAIN_INFO();
      }
    }

    /// <summary>
    /// A domain counts as Active Directory enabled when DsBind succeeds. The handle is released
    /// straight away. If an exception stops the loop, the remaining entries keep default values: a
    /// null name and false.
    /// </summary>
    public static DOMAIN_INFO[] IsActiveDirectoryEnabled(string[] domainNames)
    {
      logger.Output("[IsActiveDirectoryEnabled]");
      DOMAIN_INFO[] Domins = new DOMAIN_INFO[domainNames.Length];
      
      try
      {
        for (int counter = 0; counter < domainNames.Length; counter++)
        {
          IntPtr phDS;
          var error = DsBind(IntPtr.Zero, domainNames[counter], out phDS);
          if (error == NO_ERROR)
          {
            DsUnBind(phDS);
            Domins[counter].ActiveDirectoryEnabled = true;
            Domins[counter].DomainName = domainNames[counter];
          }
          else {
            Domins[counter].ActiveDirectoryEnabled = false;
            Domins[counter].DomainName = domainNames[counter];
          }
        }
      }
      catch (COMException ex)
      {
        logger.OutputWarning("IsActiveDirectoryEnabled[COMException]:" + ex.Message);
        logger.OutputWarning("IsActiveDirectoryEnabled[COMException] ErrorCode: " + ex.ErrorCode);
      }
      catch (Exception ex)
      {
        logger.OutputWarning("IsActiveDirectoryEnabled[Exception]: " + ex.Message);
      }
      logger.Output("IsActiveDirectoryEnabled[success]");
      return Domins;
    }

    /// <summary>
    /// Get the forest and primary domain names together with the directly trusting domains
    /// </summary>
    /// <returns>The domain names as a <see cref="StringCollection"/>.</returns>
    public static StringCollection GetAllTrustingDomainNames()
    {
      return GetDomainNamesByTrust(DS_DOMAIN_IN_FOREST | DS_DOMAIN_PRIMARY | DS_DOMAIN_DIRECT_INBOUND);
    }
    /// <summary>
    /// Get the forest and primary domain names together with the directly trusted domains
    /// </summary>
    /// <returns>The domain names as a <see cref="StringCollection"/>.</returns>
    public static StringCollection GetAllTrustedDomainNames()
    {
      logger.Output("[GetAllTrustedDomainNames]");
      return GetDomainNamesByTrust(DS_DOMAIN_IN_FOREST | DS_DOMAIN_DIRECT_OUTBOUND | DS_DOMAIN_PRIMARY);
    }

    /// <summary>
    /// Does the work for GetAllTrusting | GetAllTrusted.
    /// How this works:
    /// We call DsEnumerateDomainTrusts using the flags passed to us. The API
    /// allocates memory for us and returns a pointer to it.
    /// We then walk this list adding domains to the returned collection. 
    /// This pointer must be freed with a call to NetApiBufferFree.
    /// </summary>
    /// <param name="ulDsFlags">
    /// The Flags to call the API with. <see cref="DsEnumerateDomainTrusts(string,uint,out IntPtr,out int)"/>
    /// </param>
    /// <returns>The domain names as a <see cref="StringCollection"/>.</returns>
    private static StringCollection GetDomainNamesByTrust(uint ulDsFlags)
    {    
      logger.Output("[GetDomainNamesByTrust]");
      logger.Output("ulDsFlags=" + ulDsFlags);

      StringCollection collection = new StringCollection();
      IntPtr objDomainTrust = IntPtr.Zero;
      try
      {
        int intDC = 0;

        // The return code is ignored. On failure intDC stays 0, so only the machine name is
        // returned.
        DsEnumerateDomainTrusts(null,
                                 ulDsFlags,
                                 out objDomainTrust,
                                 out intDC);
        

        for (int i = 0; i < intDC; i++)
        {
          long pTrustoffset = (objDomainTrust).ToInt64();
          logger.Output("pTrustoffset: " + pTrustoffset);

          int dsTrustsOffset = Marshal.SizeOf(typeof(DSDOMAINTRUSTS));
          logger.Output("dsTrustsOffset: " + dsTrustsOffset);

          // The entries form one contiguous array, so entry i lies at base + i * struct size. For
          // example, with a 56-byte struct, entry 2 is at base + 112.
          long totalOffset = pTrustoffset + (dsTrustsOffset * i);

          logger.Output("totalOffset: " + totalOffset);

          DSDOMAINTRUSTS objDomTrust =
                    (DSDOMAINTRUSTS)Marshal.PtrToStructure(new IntPtr(totalOffset), typeof(DSDOMAINTRUSTS));

          //only Windows domains (downlevel or uplevel) are added to the collection
          if (objDomTrust.TrustType == TRUST_TYPE_DOWNLEVEL || objDomTrust.TrustType == TRUST_TYPE_UPLEVEL)
          {
            string domain = Convert.ToString(objDomTrust.NetbiosDomainName);
            logger.Output("domain=" + domain);
            collection.Add(domain);
          }
        }//end for loop

        // The local machine name is always appended so that local accounts can be chosen too.
        collection.Add(System.Environment.MachineName);
        logger.Output("GetDomainNamesByTrust[success]");
        return collection;

      }
      catch (COMException ex)
      {
        logger.OutputWarning("GetDomainNamesByTrust[COMException]: " + ex.Message);
        logger.OutputWarning("GetDomainNamesByTrust[COMException] ErrorCode: " + ex.ErrorCode);
        logger.Output("GetDomainNamesByTrust[success]null");
        return null;
      }
      catch (Exception ex)
      {
        logger.OutputWarning("GetDomainNamesByTrust[Exception]: " + ex.Message);
        logger.Output("GetDomainNamesByTrust[success]null");
        return null;
      }
      finally
      {
        // The buffer allocated by DsEnumerateDomainTrusts must be freed with NetApiBufferFree on
        // every path, including the exception paths.
        if (!objDomainTrust.Equals(IntPtr.Zero))
        {
          NetApiBufferFree(objDomainTrust);
          objDomainTrust = IntPtr.Zero;
        }        
      }
    }

    
    
  }
}
