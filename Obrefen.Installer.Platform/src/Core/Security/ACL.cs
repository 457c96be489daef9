using System;
using System.Collections;
using System.Management;
using System.Management.Instrumentation;

using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Security
{
    public class ACL : LoggingClass
    {
        public enum AccessType
        {
            AccesAllowed = 0,
            AccessDenied = 1,
            Audit = 2
        }

        /// <summary>
        /// ACE Flags, listed for reference
        /// </summary>
        enum AceFlags
        {
            ObjectInheritAce = 0x1,  /* 00000001 */
            ContainerInheritAce = 0x2,  /* 00000010 */
            NoPropigateInheritAce = 0x4,  /* 00000100 */
            InheritOnlyAce = 0x8,  /* 00001000 */
            InheritedAce = 0x10, /* 00010000 */
            SuccessfulAceFlag = 0x20, /* 00100000 */
            FailedAceFlag = 0x40  /* 01000000 */
        }
        /// Control flags, listed for reference.
        enum ControlFlags
        {
            OwnerDefaulted = 0x0001,
            GroupDefaulted = 0x0002,
            DaclPresent = 0x0004,
            DaclDefaulted = 0x0008,
            SaclPresent = 0x0010,
            SaclDefaulted = 0x0020,
            DaclAutoInheritReq = 0x0100,
            SaclAutoInheritReq = 0x0200,
            DaclAutoInherited = 0x0400,
            SaclAutoInherited = 0x0800,
            DaclProtected = 0x1000,
            SaclProtected = 0x2000,
            RetainInheritance = 0x8000,
        }

        string filePath;
        string machine;
        string domain;
        string trustee;

        public ACL(string machine, string filePath, string domain, string trustee)
        {
            // Backslashes are doubled because the path is embedded in a WMI object path string,
            // where a backslash is an escape character; "C:\Data" becomes "C:\\Data".
            filePath = filePath.Replace("\\", "\\\\");
            // Path, machine, domain and trustee are all lowercased with the invariant culture so
            // HasACL can compare them against lowercased WMI values without culture effects.
            this.filePath = filePath.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            this.machine = machine.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            if (domain != null)
            {
                this.domain = domain.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                // With no domain given, the local machine name is used, which HasACL treats as
                // matching a trustee whose Domain is null when machine also equals domain.
                this.domain = Environment.MachineName.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            }
            this.trustee = trustee.ToLower(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Create an entry for the path
        /// </summary>
        /// <param name="type">Access writes, deny all access, etc.(See enum AccessType)</param>
        /// <param name="flags">The access rights</param>
        /// <returns>0 on success, -1 on failure</returns>
        public long CreateEntry(AccessType type, UInt32 flags)
        {
            try
            {
                AddACL(machine, filePath, domain, trustee, type, flags);
            }
            catch
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes every entry whose trustee name matches, ignoring case; with removeAllACLSButThis
        /// true every entry is removed regardless of name, leaving an empty DACL.
        /// </summary>
        public static void RemoveAllACLS(string machine, string filePath, string trustee, bool removeAllACLSButThis)
        {
            filePath = filePath.Replace("\\", "\\\\");
            // Setting ManagementPath.DefaultPath is process-wide, so it changes the namespace for
            // any later WMI object created without an explicit scope.
            ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
            ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");

            mo.Get();
            ManagementBaseObject methodParams = mo.GetMethodParameters("GetSecurityDescriptor");
            // Execute the method (The InvokeMethod without the options parameter is a nice returning version)
            ManagementBaseObject result = mo.InvokeMethod("GetSecurityDescriptor", methodParams, null);

            ManagementBaseObject mboSD = (ManagementBaseObject)result["Descriptor"];
            ManagementBaseObject[] DACL = null;
            DACL = (ManagementBaseObject[])mboSD["DACL"];
            // A descriptor with no DACL is left untouched and nothing is written back.
            if (DACL == null)
            {
                return;
            }

            object[] oDACL = DACL;
            ArrayList mergedDACL = ConvertToArrayList(oDACL);
            for (int DACLndx = 0; DACLndx < mergedDACL.Count; DACLndx++)
            {
                ManagementBaseObject mbo = (ManagementBaseObject)((ManagementBaseObject)mergedDACL[DACLndx])["Trustee"];
                string name = (string)mbo["Name"];
                mbo.Dispose();
                // The non-short-circuit | still evaluates the name comparison, so a null trustee
                // Name throws even when removeAllACLSButThis is true.
                if (name.ToLower() == trustee.ToLower() | removeAllACLSButThis)
                {
                    //RemoveAce
                    mergedDACL.RemoveAt(DACLndx);
                    // Stepping the index back after RemoveAt keeps the loop from skipping the
                    // entry that shifted into the removed slot.
                    DACLndx--;
                }
            }
            object[] newDACL= mergedDACL.ToArray();

            // Only DaclPresent is set, replacing any other control flags that came back from
            // GetSecurityDescriptor.
            mboSD["ControlFlags"] = ControlFlags.DaclPresent;
            mboSD["DACL"] = newDACL;
            // Owner is cleared so SetSecurityDescriptor does not try to rewrite the owner along
            // with the DACL.
            mboSD["Owner"] = null;
            result["Descriptor"] = mboSD;
            mo.InvokeMethod("SetSecurityDescriptor", result, null);

            // Dispose of our WMI objects
            for (int DACLndx = 0; DACLndx < DACL.Length; DACLndx++)
            {
                DACL[DACLndx].Dispose();
            }
            
            mboSD.Dispose();
            result.Dispose();
            mo.Dispose();

        }

        /// <summary>
        /// Returns true only when an entry for the trustee has exactly
        /// ContainerInherit|ObjectInherit flags and the same type and mask; a match with different
        /// inheritance counts as absent.
        /// </summary>
        public static bool AccountFileACL(string machine, string filePath,  string trustee, AccessType type, UInt32 flags)
        {
            filePath = filePath.Replace("\\", "\\\\");
            ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
            ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");

            mo.Get();
            ManagementBaseObject methodParams = mo.GetMethodParameters("GetSecurityDescriptor");
            // Execute the method (The InvokeMethod without the options parameter is a nice returning version)
            ManagementBaseObject result = mo.InvokeMethod("GetSecurityDescriptor", methodParams, null);

            ManagementBaseObject mboSD = (ManagementBaseObject)result["Descriptor"];

            // Unlike the other readers, a null DACL here is not checked and the loop throws.
            ManagementBaseObject[] DACL = (ManagementBaseObject[])mboSD["DACL"];

            for (int i = 0; i < DACL.Length; i++)
            {

                if (((ManagementBaseObject)(DACL[i]["Trustee"]))["Name"].ToString().ToLower() == trustee.ToLower())
                {

                    string accessMask = DACL[i]["AccessMask"].ToString();
                    string aceFlags = DACL[i]["AceFlags"].ToString();
                    string aceType = DACL[i]["AceType"].ToString();

                    AceFlags expectedAceFlags = AceFlags.ContainerInheritAce | AceFlags.ObjectInheritAce;
                    // The enum name string "ObjectInheritAce, ContainerInheritAce" is what gets
                    // compared against the WMI value's ToString.
                    string expectedAceFlagsText = expectedAceFlags.ToString();

                    if ((aceFlags == expectedAceFlagsText) && (aceType == ((int)type).ToString()) && (accessMask == flags.ToString()))
                        return true;

                }

            }

            return false;
        }

        /// <summary>
        /// Appends one entry to the existing DACL without removing earlier entries for the same
        /// trustee, so repeated calls accumulate duplicates.
        /// </summary>
        public static void AddACL(string machine, string filePath, string domain, string trustee, AccessType type, UInt32 flags)
        {
            filePath = filePath.Replace("\\", "\\\\");
            ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
            ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");
            mo.Get();
            ManagementBaseObject methodParams = mo.GetMethodParameters("GetSecurityDescriptor");
            // Execute the method (The InvokeMethod without the options parameter is a nice returning version)
            ManagementBaseObject result = mo.InvokeMethod("GetSecurityDescriptor", methodParams, null);

            ManagementBaseObject mboSD = (ManagementBaseObject)result["Descriptor"];
            ManagementBaseObject[] DACL = (ManagementBaseObject[])mboSD["DACL"];
            ArrayList mergedDACl = new ArrayList();

            if (DACL != null)
            {
                object[] oDACL = DACL;
                mergedDACl = ConvertToArrayList(oDACL);
            }

            string user = null;
            user = (domain != null ? new System.Security.Principal.NTAccount(domain, trustee) : new System.Security.Principal.NTAccount(trustee)).Translate(typeof(System.Security.Principal.SecurityIdentifier)).Value;

            ManagementClass trES = new ManagementClass("Win32_Trustee");
            trES["Name"] = trustee.ToLower();
            trES["Domain"] = domain;
            trES["SIDString"] = user;

            ManagementClass newAce = new ManagementClass("Win32_ACE");
            newAce["AccessMask"] = flags;
            // ContainerInherit|ObjectInherit (0x3) makes the entry apply to subfolders and files
            // below the path as well.
            newAce["AceFlags"] = AceFlags.ContainerInheritAce | AceFlags.ObjectInheritAce;
            newAce["AceType"] = type;
            newAce["GuidInheritedObjectType"] = null;
            newAce["GuidObjectType"] = null;
            newAce["Trustee"] = trES;

            mergedDACl.Add(newAce);

            object[] newDACL = mergedDACl.ToArray();
            mboSD["ControlFlags"] = ControlFlags.DaclPresent;
            mboSD["SACL"] = null;
            mboSD["DACL"] = newDACL;
            mboSD["Owner"] = null;
            result["Descriptor"] = mboSD;
            mo.InvokeMethod("SetSecurityDescriptor", result, null);

        }

        /// <summary>
        /// Replaces the whole DACL with only the listed accounts; every existing entry, including
        /// inherited ones that came back, is dropped. Errors are logged and not rethrown.
        /// </summary>
        public static void RepACLList(string machine, string filePath, string domain, params AccountPermission[] accountPermission)
        {
            LoggingClass.logger.Output("filePath=" + filePath);
            try
            {
                // The trailing backslash is trimmed before escaping so "C:\Data\" and "C:\Data"
                // address the same WMI object.
                filePath = filePath.TrimEnd('\\');
                filePath = filePath.Replace("\\", "\\\\");
                ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
                LoggingClass.logger.Output("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");
                ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");

                mo.Get();
                LoggingClass.logger.Output("Got Path");
                ManagementBaseObject methodParams = mo.GetMethodParameters("GetSecurityDescriptor");
                // Execute the method (The InvokeMethod without the options parameter is a nice returning version)
                ManagementBaseObject result = mo.InvokeMethod("GetSecurityDescriptor", methodParams, null);

                ManagementBaseObject mboSD = (ManagementBaseObject)result["Descriptor"];

                ArrayList mergedDACl = new ArrayList();
                
                for (int accNdx = 0; accNdx < accountPermission.Length; accNdx++)
                {
                    // Null entries and entries with zero access flags are skipped with a warning
                    // rather than producing an empty entry.
                    if (accountPermission[accNdx] == null)
                    {
                        LoggingClass.logger.OutputWarning("Null acount specified: accNdx=" + accNdx);
                        continue;
                    }
                    if (accountPermission[accNdx].AccessFlags == 0)
                    {
                        LoggingClass.logger.OutputWarning("0 Access flags specified: accNdx=" + accNdx);
                        continue;
                    }

                    LoggingClass.logger.Output("accountPermission[accNdx].Trustee.ToLower()=" + accountPermission[accNdx].Trustee.ToLower());
                    ManagementClass trES = new ManagementClass("Win32_Trustee");
                    trES["Name"] = accountPermission[accNdx].Trustee.ToLower();
                    trES["Domain"] = domain;
                    trES["SIDString"] = accountPermission[accNdx].SID;
                    trES["SID"] = accountPermission[accNdx].SIDArray;

                    ManagementClass newAce = new ManagementClass("Win32_ACE");
                    newAce["AccessMask"] = accountPermission[accNdx].AccessFlags;
                    newAce["AceFlags"] = AceFlags.ContainerInheritAce | AceFlags.ObjectInheritAce;
                    newAce["AceType"] = accountPermission[accNdx].accessType;
                    newAce["GuidInheritedObjectType"] = null;
                    newAce["GuidObjectType"] = null;
                    newAce["Trustee"] = trES;

                    mergedDACl.Add(newAce);
                }




                object[] newDACL = mergedDACl.ToArray();
                mboSD["ControlFlags"] = ControlFlags.DaclPresent;
                mboSD["SACL"] = null;
                mboSD["DACL"] = newDACL;
                mboSD["Owner"] = null;
                result["Descriptor"] = mboSD;
                mo.InvokeMethod("SetSecurityDescriptor", result, null);
            }
            catch (Exception e)
            {
                LoggingClass.logger.Output(e.Message);
            }

        }

        /// <summary>
        /// Replaces existing entries for each listed trustee by removing all entries with a
        /// matching name (ignoring case) and then appending the new ones; other trustees keep their
        /// entries.
        /// </summary>
        public static void AddACLList(string machine, string filePath, string domain,  AccountPermission[] accountPermission)
        {
            filePath = filePath.Replace("\\", "\\\\");
            ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
            ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");
            mo.Get();
            ManagementBaseObject methodParams = mo.GetMethodParameters("GetSecurityDescriptor");
            // Execute the method (The InvokeMethod without the options parameter is a nice returning version)
            ManagementBaseObject result = mo.InvokeMethod("GetSecurityDescriptor", methodParams, null);

            ManagementBaseObject mboSD = (ManagementBaseObject)result["Descriptor"];
            ManagementBaseObject[] DACL = (ManagementBaseObject[])mboSD["DACL"];
            ArrayList mergedDACl = new ArrayList();

            if (DACL != null)
            {
                object[] oDACL = DACL;
                mergedDACl = ConvertToArrayList(oDACL);
            }

            //remove previous settings
            for (int DACLndx = 0; DACLndx < mergedDACl.Count; DACLndx++)
            {
                ManagementBaseObject mbo = (ManagementBaseObject)((ManagementBaseObject)mergedDACl[DACLndx])["Trustee"];
                string name = ((string)mbo["Name"]).ToLower();
                mbo.Dispose();
                for (int accNdx = 0; accNdx < accountPermission.Length; accNdx++)
                {
                    if (name == accountPermission[accNdx].Trustee.ToLower())
                    {
                        mergedDACl.RemoveAt(DACLndx);
                        DACLndx--;
                        // Break after one removal so the same index is not removed twice for two
                        // matching accounts.
                        break;
                    }
                }

            }



            for (int accNdx = 0; accNdx < accountPermission.Length; accNdx++)
            {

                ManagementClass trES = new ManagementClass("Win32_Trustee");
                trES["Name"] = accountPermission[accNdx].Trustee.ToLower();
                trES["Domain"] = domain;
                trES["SIDString"] = accountPermission[accNdx].SID;
                trES["SID"] = accountPermission[accNdx].SIDArray;

                ManagementClass newAce = new ManagementClass("Win32_ACE");
                newAce["AccessMask"] = accountPermission[accNdx].AccessFlags;
                newAce["AceFlags"] = AceFlags.ContainerInheritAce | AceFlags.ObjectInheritAce;
                newAce["AceType"] = accountPermission[accNdx].accessType;
                newAce["GuidInheritedObjectType"] = null;
                newAce["GuidObjectType"] = null;
                newAce["Trustee"] = trES;

                mergedDACl.Add(newAce);

            }


            object[] newDACL = mergedDACl.ToArray();
            mboSD["ControlFlags"] = ControlFlags.DaclPresent;
            mboSD["SACL"] = null;
            mboSD["DACL"] = newDACL;
            mboSD["Owner"] = null;
            result["Descriptor"] = mboSD;
            mo.InvokeMethod("SetSecurityDescriptor", result, null);

        }

        /// <summary>
        /// Uses the lowercased fields from the constructor; matches trustee name, mask and type,
        /// then requires the domain to match or, for a null Domain, the machine to equal the
        /// domain.
        /// </summary>
        public bool HasACL(AccessType type, AccessFlags flags)
        {

            ManagementPath.DefaultPath = new ManagementPath("\\\\" + machine + "\\root\\CIMV2");
            ManagementObject mo = new ManagementObject("Win32_LogicalFileSecuritySetting.path='" + filePath + "'");

            object[] p = new object[1];
            // The single out parameter of GetSecurityDescriptor is returned in p[0].
            mo.InvokeMethod("GetSecurityDescriptor", p);
            foreach (ManagementBaseObject m in (Array)((ManagementBaseObject)p[0]).Properties["DACL"].Value)
            {
                ManagementBaseObject n = (ManagementBaseObject)m.Properties["Trustee"].Value;
                if (trustee == ((string)n.Properties["Name"].Value).ToLower(System.Globalization.CultureInfo.InvariantCulture)
              && flags == (AccessFlags)m.Properties["AccessMask"].Value && (uint)type == (uint)m.Properties["AceType"].Value)
                {
                    if ((n.Properties["Domain"].Value == null && machine == domain) ||
                         domain == ((string)n.Properties["Domain"].Value).ToLower(System.Globalization.CultureInfo.InvariantCulture)) return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Copies into an ArrayList so entries can be removed and appended before writing back.
        /// </summary>
        public static System.Collections.ArrayList ConvertToArrayList(object[] tAry)
        {
            ArrayList retAry = new ArrayList(tAry.Length);
            for (int i = 0; i < tAry.Length; i++) retAry.Add(tAry[i]);
            return retAry;
        }
    }
}
