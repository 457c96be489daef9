// Written from its caller (Installer.GenerateTLBFromAsm): the declaration of the Windows ICreateTypeLib
// COM interface, which the type-library exporter's result is cast to so it can be saved, was not
// among the files. The methods stand in the interface's vtable order.
using System;
using System.Runtime.InteropServices;

namespace Obrefen.CWW.CWWLib
{
    [ComImport]
    [Guid("00020406-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface UCOMICreateITypeLib
    {
        void CreateTypeInfo();
        void SetName();
        void SetVersion();
        void SetGuid();
        void SetDocString();
        void SetHelpFileName();
        void SetHelpContext();
        void SetLcid();
        void SetLibFlags();
        void SaveAllChanges();
    }
}
