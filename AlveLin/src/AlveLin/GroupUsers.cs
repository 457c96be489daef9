using System;
using System.ServiceProcess;
using System.DirectoryServices;
using System.Reflection;
using BRAVEBEX;
using System.Windows.Forms;
using ActiveDs;
using AlveLin.Business.WIX;

namespace AlveLin
{
    public class GroupUsers : InstallTask
    {
        public GroupUsers(BRAVEBEXParamters inputParams_) : base(inputParams_)
        {
        }
        public override bool PerformTask()
        {
            // Only install and upgrade copy the members. The result of MigrateGroupUsers is
            // ignored, so PerformTask always returns true.
            if (inputParams.operationType == OperationType.Install || inputParams.operationType == OperationType.Upgrade)
            {
                MigrateGroupUsers();
            }
            return true;
        }

        /// <summary>
        /// Adds all of the users of the local Administrators group to the
        /// CWW Administrators group.
        /// </summary>
        /// <returns><c>true</c> if successful, otherwise <c>false</c>.</returns>
        private bool MigrateGroupUsers()
        {
            bool success = true;
            // The target group is looked up by name on the local machine, while the source group
            // is found by SID so that the lookup does not depend on the group's name.
            String target =  "WinNT://" + Environment.MachineName + "/";
            IADsMembers members = null;
            try
            {
                    // the administrators group is found by its SID, not by its name
                    DirectoryEntry groupadmin = GetAdminGroup();
                    DirectoryEntry target2 = new DirectoryEntry(target + "CWW Administrators");
                    members = groupadmin.Invoke("Members", null) as IADsMembers;

                    // GetAdminGroup can return null; the Invoke above then throws a
                    // NullReferenceException, which is not among the caught types.
                    if (members != null && target2 != null)
                    {
                        foreach (IADs member in members)
                        {
                            if (!IsMemberOfGroup(target2, member))
                            {
                                // Each member is added only when not already present, so running
                                // the task again adds no duplicates.
                                target2.Invoke("Add", new object[] { member.ADsPath });
                            }
                        }
                    }
                    target2.Close();
            }
            catch (System.DirectoryServices.DirectoryServicesCOMException)
            {
                success = false;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                success = false;
            }
            catch (ArgumentException)
            {
                success = false;
            }
            catch (InvalidOperationException)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Joins each byte's decimal value with no separator; the result is used only as a
        /// comparison key.
        /// </summary>
        public string ConvertBytes(Byte[] bytes)
        {
            System.Text.StringBuilder bytesConvert = new System.Text.StringBuilder();
            for (int i = 0; i < bytes.Length; i++) { bytesConvert.Append(bytes[i].ToString()); }
            return bytesConvert.ToString();
        }

        private DirectoryEntry GetAdminGroup()
        {
            // Compared against the ConvertBytes form of each local group's objectSid.
            string sidString = "120000053200032200";

            using (DirectoryEntry machineDirEntry = new DirectoryEntry("WinNT://" + Environment.MachineName))
            {
                foreach (DirectoryEntry dsde in machineDirEntry.Children)
                {
                    if (dsde.SchemaClassName == "Group" && ConvertBytes((byte[])dsde.Properties["objectSid"].Value) == sidString) { return dsde; }
                }
            }
            return null;
        }

        /// <summary>
        /// Re-enumerates the group's members on every call, so the migration costs one full scan of
        /// the target group per administrator.
        /// </summary>
        private bool IsMemberOfGroup(DirectoryEntry group, ActiveDs.IADs member)
        {
            IADsMembers members = group.Invoke("Members", null) as IADsMembers;
            if (members != null)
            {
                foreach (IADs i in members)
                {
                    if (i.ADsPath == member.ADsPath)
                        return true;
                }
            }
            return false;
        }
    }

   
}
