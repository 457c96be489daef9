using System;

using Obrefen.Net.Address;

namespace Obrefen.CWW.CWWLib.Entities {
   public class DiscoveryIPExclusionSettings {
      public DiscoveryIPExclusionSettings() {}
      /// <summary>
      /// Not created by the constructor; it stays null until it is assigned.
      /// </summary>
      public IAddressList ExcludedAddresses {
         get; set;
      }

      public Boolean PreventBroadcastsToExcludedAddresses { get; set; }
   }
}
