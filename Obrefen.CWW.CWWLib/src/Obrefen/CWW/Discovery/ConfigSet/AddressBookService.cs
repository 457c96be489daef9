// AddressBookService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class AddressBookService
    {
        public bool DeviceAddressBook { get; set; }

        public bool DeviceAddressBookIsReadOnly { get; set; }

        public bool DeviceAddressBookIsSupported { get; set; }

        public bool NetworkAddressBook { get; set; }

        public bool NetworkAddressBookIsReadOnly { get; set; }

        public bool NetworkAddressBookIsSupported { get; set; }
    }
}
