using System;
using System.Collections;
using System.DirectoryServices;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Class to help perform Iis operations
    /// </summary>

    public class IIS : LoggingClass
    {
        public class ApplicationPool
        {
            //attributes
            public static bool Enable32BitApps = false;

            /// <summary>
            /// Methods
            /// </summary>

            //.Net 4.0
            public static void Create(string pvAppPoolName, ManagedPipelineMode mpMode, Identity pvIdentity, string pvSiteID, string pvVDirName, bool pvEnable32Bits)
            {
                // This delegates to the version overload and targets CLR "v4.0".
                ApplicationPool.Create(pvAppPoolName, mpMode, pvIdentity, pvSiteID, pvVDirName, "v4.0", pvEnable32Bits);
            }

            /// <summary>
            /// Create an application pool
            /// </summary>
            //.Net 4.0 see override if you want to specify the .Net version
            public static void Create(string pvAppPoolName, ManagedPipelineMode mpMode, Identity pvIdentity, string pvSiteID, string pvVDirName, string NetClrVersion, bool pvEnable32Bits /* 64 bit os only */)
            {
                //create pool
                CreatePool(pvAppPoolName);

                //set identity
                SetIdentity(pvAppPoolName, Convert.ToInt32(pvIdentity));

                //set mode (classic or integrated)
                SetManagedPipelineMode(pvAppPoolName, Convert.ToInt32(mpMode));

                //set net version
                SetDotNetVersion(pvAppPoolName, NetClrVersion, true);

                //set the 32 bit flag
                Enable32Bits(pvAppPoolName, pvEnable32Bits);

                //assign app pool to virtual directory
                AssignAppToPool(pvAppPoolName, pvSiteID, pvVDirName);
            }

            //.net 4.0
            public static void Create(string pvAppPoolName, ManagedPipelineMode mpMode, string UserName, string Password, string pvSiteID, string pvVDirName, bool pvEnable32Bits /* 64 bit os only */)
            {
                // This delegates to the version overload with "v4.0".
                Create(pvAppPoolName, mpMode, UserName, Password, pvSiteID, pvVDirName, "v4.0", pvEnable32Bits);
            }

            /// <summary>
            /// Create an application pool
            /// </summary>
            //.net 4.0, select the one you need if not .net v4.0 specify in NetClrVersion
            public static void Create(string pvAppPoolName, ManagedPipelineMode mpMode, string UserName, string Password, string pvSiteID, string pvVDirName, string NetClrVersion, bool pvEnable32Bits /* 64 bit os only */)
            {
                //create pool
                CreatePool(pvAppPoolName);

                //set identity
                SetUserIdentity(pvAppPoolName, UserName, Password);

                //set mode (classic or integrated)
                SetManagedPipelineMode(pvAppPoolName, Convert.ToInt32(mpMode));

                //set net version
                SetDotNetVersion(pvAppPoolName, NetClrVersion, true);

                //set the 32 bit flag
                Enable32Bits(pvAppPoolName, pvEnable32Bits);

                //assign app pool to virtual directory
                AssignAppToPool(pvAppPoolName, pvSiteID, pvVDirName);
            }

            /// <summary>
            /// Creates an entry in the app pool container of IIS
            /// </summary>
            public static void CreatePool(string pvNameOfPool)
            {
                logger.Output("[CreatePool]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);

                try
                {
                    //always make sure an app pool is removed before trying to create one
                    DeletePool(pvNameOfPool);
                    logger.Output("Modify Virtual Directory App Pool");

                    //connect to the pool container
                    using (DirectoryEntry appPools = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools"))
                    {
                        // The new child has to be committed itself, and then the container is
                        // committed as well.
                        appPools.Children.Add(pvNameOfPool, "IIsApplicationPool").CommitChanges();
                        appPools.CommitChanges();
                    }

                    logger.Output("Successfully created application pool");

                }
                catch (COMException ex)
                {
                    logger.OutputError("CreatePool - No app to delete");
                    logger.OutputError("CreatePool[COMException]: " + ex.Message);
                    logger.OutputError("CreatePool[COMException]ErrorCode: " + ex.ErrorCode.ToString());
                    throw;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    logger.OutputError("CreatePool[TargetInvocationException]: " + ex.Message);
                    // A TargetInvocationException without an inner exception would throw a
                    // NullReferenceException here, before the rethrow.
                    logger.OutputError("CreatePool[TargetInvocationException]InnerException: " + ex.InnerException.Message.ToString());
                    throw;
                }
                catch (Exception ex)
                {
                    logger.OutputError("CreatePool[Exception]: " + ex.Message);
                    throw;
                }
            }


            /// <summary>
            /// Removes an entry in the app pool container of IIS, and the appplications that are bound to that pool
            /// </summary>
            public static void DeletePool(string pvNameOfPool)
            {
                DeletePool(pvNameOfPool, false);
            }

            /// <summary>
            /// Removes an entry in the app pool container of IIS, and the appplications that are bound to that pool
            /// </summary>
            public static void DeletePool(string pvNameOfPool, bool pvThrowException)
            {
                logger.Output("[DeletePool]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                //we need to delete all apps bound to the pool before we can delete the pool so get an Application Pool object
                string poolADsPath = "IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvNameOfPool;

                //connect to the container
                DirectoryEntry appPool = new DirectoryEntry(poolADsPath);

                try
                {
                    // Binding to a pool that does not exist throws on SchemaClassName. Both that
                    // and a wrong class end the method early, with no error thrown, whatever
                    // pvThrowException is set to.
                    if (appPool.SchemaClassName != "IIsApplicationPool")
                    {
                        logger.OutputError("appPool.SchemaClassName" + appPool.SchemaClassName);
                        return;
                    }
                }
                catch (COMException ex)
                {
                    logger.OutputError("[DeletePool]COMException: " + ex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    logger.OutputError("[DeletePool]exception: " + ex.Message);
                    return;
                }

                try
                {
                    //iterate over all applications in the pool and delete them
                    object[] AppsBoundToPool = (object[])appPool.Invoke("EnumAppsInPool", null);
                    for (int i = 0; i < AppsBoundToPool.Length; i++)
                    {
                        string s = AppsBoundToPool[i].ToString();
                        string adsPath = "IIS://" + AppsBoundToPool[i].ToString().Replace("/LM/", "/" + Environment.MachineName + "/").Trim('/');
                        logger.Output("adsPath=" + adsPath);

                        DirectoryEntry tApp = new DirectoryEntry(adsPath);
                        tApp.Invoke("AppDelete", null);
                        tApp.CommitChanges();
                    }

                    //connect to the pool container
                    DirectoryEntry appPools = new DirectoryEntry("IIS://localhost/W3SVC/AppPools");

                    //try to do the deletion
                    object[] deletePoolArguments = {"IIsApplicationPool", pvNameOfPool};
                    // The pool is deleted only after every bound application has been removed
                    // above.
                    appPools.Invoke("Delete", deletePoolArguments);
                    appPools.CommitChanges();

                }
                catch (COMException ex)
                {
                    logger.OutputError("DeletePool - No app to delete");
                    logger.OutputError("DeletePool-1[COMException]:" + ex.Message);
                    logger.OutputError("DeletePool-1[COMException] ErrorCode: " + ex.ErrorCode.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    logger.OutputError("DeletePool-1[TargetInvocationException]:" + ex.Message);
                    logger.OutputError("DeletePool-1[TargetInvocationException] InnerException: " + ex.InnerException.Message.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.Output("DeletePool-1[Exception]:" + ex.Message);
                    if (pvThrowException)
                    {
                        throw;
                    }
                }

                logger.Output("[DeletePool]-  success");
            }

            /// <summary>
            /// Assign application pool to a virtual directory
            /// </summary>
            /// <param name="pvNameOfPool"></param>
            /// <param name="pvSiteID"></param>
            /// <param name="pvVDirName"></param>
            public static void AssignAppToPool(string pvNameOfPool, string pvSiteID, string pvVDirName)
            {
                logger.Output("[AssignAppToPool]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("pvSiteID: " + pvSiteID);
                logger.Output("pvVDirName: " + pvVDirName);

                try
                {
                    //connect to the virtual directory
                    DirectoryEntry w3svcAppPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/" + pvSiteID + "/Root/" + pvVDirName);

                    //modify the virtual directory
                    object[] assignAppPoolArgs = { 2, pvNameOfPool, false };
                    w3svcAppPath.Invoke("AppCreate3", assignAppPoolArgs);
                    // The friendly name is the directory name. It is written after AppCreate3
                    // because that call creates the application entry.
                    w3svcAppPath.Properties["AppFriendlyName"][0] = pvVDirName;
                    w3svcAppPath.CommitChanges();

                    logger.Output("[AssignAppToPool]-success");
                }
                catch (COMException ex)
                {
                    logger.OutputError("[AssignAppToPool] - No app to delete");
                    logger.OutputError("[AssignAppToPool]COMException: " + ex.Message);
                    logger.OutputError("[AssignAppToPool]COMException-ErrorCode: " + ex.ErrorCode.ToString());
                    throw;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    logger.OutputError("[AssignAppToPool]TargetInvocationException: " + ex.Message);
                    logger.OutputError("[AssignAppToPool]TargetInvocationException-InnerException: " + ex.InnerException.Message.ToString());
                    throw;
                }
                catch (Exception ex)
                {
                    logger.OutputError("[AssignAppToPool[Exception]:" + ex.Message);
                    throw;
                }
            }

            /// <summary>
            /// Sets the app pool idle timeout to a value in minutes
            /// </summary>
            /// <param name="pvNameOfPool"></param>
            /// <param name="numMinutes"></param>
            public static void SetIdleTimeout(string pvNameOfPool, int numMinutes)
            {
                logger.Output("[SetIdleTimeout]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("numMinutes: " + numMinutes.ToString());

                // Values are clamped, not rejected. For example -5 becomes 0, and 80000 becomes
                // 71000, not 71582.
                if (numMinutes < 0) { numMinutes = 0; }
                if (numMinutes > 71582) { numMinutes = 71000; }

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvNameOfPool);
                    // Errors here are only logged and never rethrown, so the caller cannot tell
                    // whether the timeout was set.
                    adsPath.Properties["IdleTimeout"][0] = numMinutes;
                    adsPath.CommitChanges();
                    logger.OutputImportant("[SetIdleTimeout]success");
                }
                catch (COMException ex)
                {
                    logger.OutputError("[SetIdleTimeout][COMException]: " + ex.Message);
                    logger.OutputError("[SetIdleTimeout]COMException-ErrorCode: " + ex.ErrorCode.ToString());
                }
                catch (Exception ex)
                {
                    logger.OutputError("[SetIdleTimeout]exception: " + ex.Message.ToString());
                }

            }

            ///Sets Recycle Time
            public static void SetRecycleTime(string pvNameOfPool, int numMinutes, bool pvThrowException)
            {
                logger.Output("[SetRecycleTime]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("numMinutes: " + numMinutes.ToString());
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                // The same clamp as the idle timeout: any value above 71582 is stored as 71000.
                if (numMinutes < 0) { numMinutes = 0; }
                if (numMinutes > 71582) { numMinutes = 71000; }

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvNameOfPool);
                    adsPath.Properties["PeriodicRestartTime"][0] = numMinutes;
                    adsPath.CommitChanges();
                    logger.Output("[SetRecycleTime]success");
                }
                catch (COMException ex)
                {
                    logger.Output("[SetRecycleTime]COMException: " + ex.Message);
                    logger.Output("[SetRecycleTime]COMException-ErrorCode=" + ex.ErrorCode.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.Output("[SetRecycleTime]exception: " + ex.Message.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
            }

            ///Sets memory recycling limits
            public static void SetMemoryRecycling(string pvNameOfPool, int pvMegabytes, bool pvMaxVirtualMem, bool pvThrowException)
            {
                logger.Output("[SeMemoryRecycling]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("pvMegabytes: " + pvMegabytes.ToString());
                logger.Output("pvMaxVirtualMem: " + pvMaxVirtualMem.ToString());
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                string propName = String.Empty;
                int maxLimit = 0;
                // The limit depends on which memory property is chosen: virtual memory allows up
                // to 4194303, private memory up to 3145728.
                if (pvMaxVirtualMem)
                {
                    propName = "PeriodicRestartMemory";
                    maxLimit = 4194303;
                }
                else
                {
                    propName = "PeriodicRestartPrivateMemory";
                    maxLimit = 3145728;
                }

                // A value out of range is logged and ignored, even when pvThrowException is true.
                if (pvMegabytes < 0 || pvMegabytes > maxLimit) { logger.OutputError("Memory setting out of range: pvMegabytes < 0 or pvMegabytes > " + maxLimit.ToString()); return; }

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvNameOfPool);
                    adsPath.Properties[propName][0] = pvMegabytes;
                    adsPath.CommitChanges();
                    logger.Output("[SetMemoryRecycling]success");
                }
                catch (COMException ex)
                {
                    logger.OutputError("SetMemoryRecycling[COMException]:" + ex.Message);
                    logger.OutputError("SetMemoryRecycling[COMException] ErrorCode=" + ex.ErrorCode.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("SetMemoryRecycling exception: " + ex.Message.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
            }


            ///Sets the .Net framework version of an app pool
            public static void SetDotNetVersion(string pvAppPoolName, string pvFWVersion, bool pvThrowException)
            {
                logger.Output("[SetDotNetVersion]");
                logger.Output("pvAppPoolName: " + pvAppPoolName);
                logger.Output("fwVersion: " + pvFWVersion);
                logger.Output("pvVDirName: " + pvFWVersion);
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                try
                {
                    DirectoryEntry AppPool = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvAppPoolName);
                    object desiredValue = AppPool.Properties["managedRuntimeVersion"].Value;
                    if (desiredValue != null)
                        logger.Output("Existing Framework version: " + desiredValue.ToString());

                    // The version is compared case-insensitively, and it is written only when it
                    // differs or is unset. That avoids a commit when nothing changes.
                    if (desiredValue == null || desiredValue.ToString().ToLower() != pvFWVersion.ToLower())
                    {
                        AppPool.Properties["managedRuntimeVersion"].Value = pvFWVersion;
                        AppPool.CommitChanges();
                        logger.Output("Set 'managedRuntimeVersion' to:  " + pvFWVersion);
                    }


                    logger.Output("[AssignAppToPool]-success");
                }
                catch (COMException ex)
                {
                    logger.OutputError("[AssignAppToPool] - No app to delete");
                    logger.OutputError("[AssignAppToPool]COMException: " + ex.Message);
                    logger.OutputError("[AssignAppToPool]COMException-ErrorCode: " + ex.ErrorCode.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    logger.OutputError("[AssignAppToPool]TargetInvocationException: " + ex.Message);
                    logger.OutputError("[AssignAppToPool]TargetInvocationException-InnerException: " + ex.InnerException.Message.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("[AssignAppToPool[Exception]:" + ex.Message);
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
            }

            ///Sets Identity for App Pool processes
            public static void SetIdentity(string pvAppPoolName, int pvAppPoolIdentity)
            {
                logger.Output("[SetIdentity]");
                logger.Output("appPoolName: " + pvAppPoolName);
                logger.Output("pvAppPoolIdentity: " + pvAppPoolIdentity.ToString());

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvAppPoolName);

                    // A missing value converts to 0, so a pool whose stored type is unset and a
                    // request for 0 (LocalSystem) count as equal, and nothing is written.
                    if (Convert.ToInt32(adsPath.Properties["AppPoolIdentityType"].Value) != pvAppPoolIdentity)
                    {
                        adsPath.Properties["AppPoolIdentityType"].Value = pvAppPoolIdentity;
                        adsPath.CommitChanges();
                        logger.Output("Set 'AppPoolIdentityType' to:  " + pvAppPoolIdentity.ToString());
                    }
                    else
                    {
                        logger.Output("Identity does not need setting");
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("SetIdentity[exception]: " + ex.Message.ToString());
                    throw;
                }

                logger.Output("[SetIdentity]success");
            }

            public static void SetUserIdentity(string AppPoolName, string UserName, string Password)
            {
                logger.Output("[SetUserIdentity]");
                logger.Output("AppPoolName: " + AppPoolName);
                logger.Output("UserName: " + UserName);

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + AppPoolName);
                    // The enum is stored as is. SpecifiedUser has the value 3, which makes IIS use
                    // WAMUserName and WAMUserPass.
                    adsPath.Properties["AppPoolIdentityType"].Value = ApplicationPool.Identity.SpecifiedUser;
                    adsPath.Properties["WAMUserName"].Value = UserName;
                    adsPath.Properties["WAMUserPass"].Value = Password;

                    adsPath.CommitChanges();
                    logger.Output("Identity successfully sent");
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("SetUserIdentity[exception]: " + ex.Message.ToString());
                    throw;
                }

                logger.Output("[SetUserIdentity]success");
            }

            ///Sets 32bit applications if on IIS 64bit
            public static void Enable32Bits(string pvAppPoolName, bool enable32Bits)
            {
                logger.Output("[Enable32Bits]");
                logger.Output("pvAppPoolName: " + pvAppPoolName);

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvAppPoolName);

                    // A missing value converts to false, so asking for false on an unset property
                    // makes no write.
                    if (Convert.ToBoolean(adsPath.Properties["Enable32BitAppOnWin64"].Value) != enable32Bits)
                    {
                        adsPath.Properties["Enable32BitAppOnWin64"].Value = enable32Bits;
                        adsPath.CommitChanges();
                        logger.Output("Set 'Enable32BitAppOnWin64' to:  " + enable32Bits.ToString());
                    }
                    else
                    {
                        logger.Output("'Enable32BitAppOnWin64' does not need setting");
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("Enable32Bits[exception]: " + ex.Message.ToString());
                    // Rethrowing with "throw ex" resets the stack trace to this method.
                    throw ex;
                }

                logger.Output("[Enable32Bits]success");
            }

            ///Sets Managed Pipleline Mode
            public static void SetManagedPipelineMode(string pvAppPoolName, int desiredMode)
            {
                logger.Output("[SetManagedPipelineMode]");
                logger.Output("Pipeline mode settings: Classic==1, Integrated==0");
                logger.Output("pvAppPoolName: " + pvAppPoolName);
                logger.Output("desiredMode: " + desiredMode.ToString());

                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvAppPoolName);

                    // The values follow ManagedPipelineMode: Integrated is 0 and Classic is 1. A
                    // missing value converts to 0.
                    if (Convert.ToInt32(adsPath.Properties["ManagedPipelineMode"].Value) != desiredMode)
                    {
                        adsPath.Properties["ManagedPipelineMode"].Value = desiredMode;
                        adsPath.CommitChanges();
                        logger.Output("Set 'ManagedPipelineMode' to:  " + desiredMode.ToString());
                    }
                    else
                    {
                        logger.Output("'ManagedPipelineMode' does not need setting");
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("SetManagedPipelineMode[exception]: " + ex.Message.ToString());
                    throw;
                }
                logger.Output("[SetAppPoolManagedPipelineMode]success");
            }

            ///Sets AppPool metabase property
            public static void SetAppPoolMetabaseProperty(string pvNameOfPool, string metaPropName, int propValue)
            {
                logger.Output("[SetAppPoolMetabaseProperty]");
                logger.Output("pvNameOfPool: " + pvNameOfPool);
                logger.Output("metaPropName: " + metaPropName);
                logger.Output("propValue: " + propValue.ToString());
                try
                {
                    DirectoryEntry adsPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/AppPools/" + pvNameOfPool);
                    // The value is written to index 0, which needs the property to already hold a
                    // value. Errors are only logged.
                    adsPath.Properties[metaPropName][0] = propValue;
                    adsPath.CommitChanges();
                    logger.Output("[SetAppPoolMetabaseProperty]success");
                }
                catch (COMException ex)
                {
                    logger.Output("[SetAppPoolMetabaseProperty]COMException: " + ex.Message);
                    logger.Output("[SetAppPoolMetabaseProperty]COMException-ErrorCode: " + ex.ErrorCode.ToString());
                }
                catch (Exception ex)
                {
                    logger.Output("[SetAppPoolMetabaseProperty]exception: " + ex.Message.ToString());
                }
            }

            /// <summary>
            /// The numbers are the metabase values written by SetManagedPipelineMode, so they must
            /// not be renumbered.
            /// </summary>
            public enum ManagedPipelineMode
            {
                //attributes
                //Integrated = 0 is the default value
                Integrated = 0,
                Classic = 1
            };

            /// <summary>
            /// The numbers are stored as AppPoolIdentityType, and SetUserIdentity relies on
            /// SpecifiedUser being 3.
            /// </summary>
            public enum Identity
            {
                //attributes
                LocalSystem = 0,
                LocalService = 1,
                NetworkService = 2,
                SpecifiedUser = 3,
                ApplicationPoolIdentity = 4
            };
        }

        public class VirtualDirectory
        {

            /// <summary>
            /// Create a virtual directory
            /// </summary>
            /// <param name="pvDefaultDoc"></param>
            /// <param name="pvVDirFullPath"></param>
            /// <param name="pvSiteID"></param>
            /// <param name="pvVDirName"></param>
            public static void Create(string pvDefaultDoc, string pvVDirFullPath, string pvSiteID, string pvVDirName, bool pvAuthAnonymous, bool pvAuthBasic, bool pvAuthNTLM)
            {
                logger.Output("[VirtualDirectory.Create]");
                logger.Output("pvVDirDefaultDoc: " + pvDefaultDoc);
                logger.Output("pvVDirFullPath: " + pvVDirFullPath);
                logger.Output("pvVDirSiteID: " + pvSiteID);
                logger.Output("pvVDirName: " + pvVDirName);

                //try to delete the virtual directory in the event it already exists
                try
                {
                    // Remove swallows its own errors, so a missing directory does not stop the
                    // create.
                    IIS.VirtualDirectory.Remove(pvSiteID, pvVDirName);

                    //connect to the IIS Site Instance
                    using (DirectoryEntry rootEntry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/" + pvSiteID + "/Root"))
                    {
                        logger.Output("dirEntryPath: " + rootEntry.Path);

                        //add a Virtual Directory to the Parent Site
                        DirectoryEntry newVDir = rootEntry.Children.Add(pvVDirName, "IIsWebVirtualDir");

                        // When there is no default document, EnableDefaultDoc is left unset and
                        // keeps the inherited value.
                        if (!String.IsNullOrEmpty(pvDefaultDoc))
                        {
                            newVDir.Properties["DefaultDoc"][0] = pvDefaultDoc; //set default document, exe included should be included
                            newVDir.Properties["EnableDefaultDoc"][0] = true; //can be flase
                        }
                        else
                        {
                            logger.Output("No default document name provided, bypass enabling and assigning");
                        }

                        newVDir.Properties["AccessScript"][0] = true;
                        newVDir.Properties["AccessExecute"][0] = false;

                        newVDir.Properties["Path"][0] = pvVDirFullPath;

                        newVDir.Properties["AuthAnonymous"][0] = pvAuthAnonymous;
                        newVDir.Properties["AuthBasic"][0] = pvAuthBasic;
                        newVDir.Properties["AuthNTLM"][0] = pvAuthNTLM;

                        // The 2 is passed on to AppCreate2 unchanged.
                        object[] assignAppArgs = { 2 };
                        //convert directory to an application
                        newVDir.Invoke("AppCreate2", assignAppArgs);

                        newVDir.Properties["AppFriendlyName"][0] = pvVDirName;
                        newVDir.CommitChanges();

                        logger.Output("[VirtualDirectory.Create]");
                    }
                }
                catch (COMException ex)
                {
                    logger.OutputError("[VirtualDirectory.Create]COMException: " + ex.Message);
                    logger.OutputError("[VirtualDirectory.Create]ErrorCode: " + ex.ErrorCode.ToString());
                    throw;
                }
                catch (Exception ex)
                {
                    logger.OutputError("[VirtualDirectory.Create]Exception: " + ex.Message);
                    throw;
                }
            }

            /// <summary>
            /// Removes a virtual directory from a site
            /// </summary>
            /// <param name="pvSiteId"></param>
            /// <param name="pvVDirName"></param>
            public static void Remove(string pvSiteId, string pvVDirName)
            {
                logger.Output("[VirtualDirectory.Remove]");
                logger.Output("pvSiteID: " + pvSiteId);
                logger.Output("pvVDirName: " + pvVDirName);

                //connect to the IIS Site Instance
                try
                {
                    //an application needs to be deleted before you can delete 
                    //the directory if it is an application
                    using (DirectoryEntry w3svcAppPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/" + pvSiteId + "/Root/" + pvVDirName))
                    {
                        // AppDelete has to run first, because a directory that is still an
                        // application cannot be deleted. Failures in each step are only logged, so
                        // a missing directory is not an error.
                        w3svcAppPath.Invoke("AppDelete", null);
                        w3svcAppPath.CommitChanges();

                        logger.Output("[VirtualDirectory.Remove]success");
                    }
                }
                catch (COMException ex)
                {
                    logger.OutputError("[VirtualDirectory.Remove]COMException: " + ex.Message);
                    logger.OutputError("[VirtualDirectory.Remove]Errorcode: " + ex.ErrorCode.ToString());
                }
                catch (Exception ex)
                {
                    logger.OutputError("[VirtualDirectory.Remove]Exception:" + ex.Message);
                }

                //connect to the IIS Site Instance
                try
                {
                    using (DirectoryEntry rootEntry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/" + pvSiteId + "/Root"))
                    {
                        //delete the vitual directory
                        object[] deleteVDirArgs = { "IIsWebVirtualDir", pvVDirName };
                        // This deletes the child by class and name from the parent Root entry.
                        rootEntry.Invoke("Delete", deleteVDirArgs);
                        rootEntry.CommitChanges();

                        logger.Output("[VirtualDirectory.Remove-1]success");
                    }
                }
                catch (COMException ex)
                {
                    logger.OutputError("[VirtualDirectory.Remove-1]COMException: " + ex.Message);
                    logger.OutputError("[VirtualDirectory.Remove-1]Errorcode: " + ex.ErrorCode.ToString());
                }
                catch (Exception ex)
                {
                    logger.OutputWarning("[VirtualDirectory.Remove-1]Exception:" + ex.Message);
                }
            }

            /// <summary>
            /// Determines if the virutal directory exists
            /// </summary>
            /// <param name="pvVDirName"></param>
            /// <param name="pvSiteId"></param>
            /// <returns></returns>
            public static bool Exists(string pvVDirName, string pvSiteId)
            {
                logger.Output("[VirtualDirectory.Exists]");
                logger.Output("pvVDirName: " + pvVDirName);
                logger.Output("pvSiteId: " + pvSiteId);

                try
                {
                    string tRootEntry = string.Format("IIS://{0}/W3svc/{1}/Root", System.Environment.MachineName, pvSiteId);

                    logger.Output("tRootEntry: " + tRootEntry);

                    using (DirectoryEntry RootEntry = new DirectoryEntry(tRootEntry))
                    {
                        foreach (DirectoryEntry childDirectory in RootEntry.Children)
                        {
                            //is the child directory a virtual directory and is the name equal to our current virtual 
                            //directory name
                            if (childDirectory.SchemaClassName == "IIsWebVirtualDir" && childDirectory.Name.ToLower() == pvVDirName.ToLower())
                            {
                                logger.Output("Found existing virtual directory: " + childDirectory.Name);
                                return true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error while reading the metabase is reported as "does not exist", not
                    // passed on to the caller.
                    logger.OutputError("[VirtualDirectory.Exists]exception: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Remaps the underlying folder path for our virtual directories, mostly for upgrades of web applications
            /// and now supporting them across differing file locations for each installation
            /// </summary>
            /// <param name="pvVDirName"></param>
            /// <param name="pvWebSiteName"></param>
            /// <param name="pvPathToMapTo"></param>
            /// <returns></returns>
            public static bool RemapFolderPath(string pvVDirName, string pvWebSiteName, string pvPathToMapTo)
            {
                logger.Output("[RemapFolderPath]");
                logger.Output("pvVDirName: " + pvVDirName);
                logger.Output("pvWebSiteName: " + pvWebSiteName);
                logger.Output("pvPathToMapTo: " + pvPathToMapTo);

                try
                {
                    // An unknown site name gives an empty ID. Exists then fails, or looks in the
                    // wrong place, and the method returns false.
                    string webSiteId = IIS.GetSiteIDByWebSiteName(pvWebSiteName);
                    if (!VirtualDirectory.Exists(pvVDirName, webSiteId))
                    {
                        logger.OutputError("The following virtual directory does not exist: " + pvVDirName + " on the website: " + pvWebSiteName);
                        return false;
                    }

                    // The target folder must already exist. The remap never creates it.
                    if (!Directory.Exists(pvPathToMapTo))
                    {
                        logger.OutputError("The following directory does not exist: " + pvPathToMapTo);
                        return false;
                    }

                    //get the directory entry for our root
                    string path = "IIS://" + Environment.MachineName + "/W3SVC/" + webSiteId + "/Root";

                    //connect to the IIS Site Instance
                    using (DirectoryEntry RootEntry = new DirectoryEntry(path))
                    {
                        // The search runs over a second entry for the same path. The entry in the
                        // using block is disposed, but this one is not.
                        DirectoryEntry RootEntry1 = new DirectoryEntry(path);

                        foreach (DirectoryEntry childDirectory in RootEntry1.Children)
                        {
                            //is the child directory a virtual directory and is the name equal to our current virtual 
                            //directory name
                            if (childDirectory.SchemaClassName == "IIsWebVirtualDir" && childDirectory.Name.ToLower() == pvVDirName.ToLower())
                            {
                                logger.Output("Found existing virtual directory: " + childDirectory.Name);

                                object pathValue =  childDirectory.Properties["Path"][0];
                                // A directory with no Path value is skipped, and the loop looks
                                // for another entry with the same name.
                                if (pathValue == null) continue;
                                // Both sides are normalised and lose any trailing backslash before
                                // the case-insensitive compare. This way "C:\a\" and "c:\A" count
                                // as the same path.
                                string old = Path.GetFullPath(pathValue.ToString()).TrimEnd('\\');
                                string newPath = Path.GetFullPath(pvPathToMapTo).TrimEnd('\\');
                                if (String.Compare(old, newPath, true) == 0)
                                {
                                    logger.Output("Desired path and current path are the same, do nothing");
                                }
                                else
                                {
                                    logger.Output("Path differ, remap path as intended");
                                    // The normalised form, with no trailing backslash, is what
                                    // gets stored.
                                    childDirectory.Properties["Path"][0] = newPath;
                                    childDirectory.CommitChanges();
                                    logger.Output("Path rempapped and committed");
                                }

                                // True means the directory exists and now points to the path,
                                // whether or not a write was needed.
                                return true;
                            }

                            else
                                logger.Output("else-why?");
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("[RemapFolderPath]exception: " + ex.Message);
                }

                return false;
            }

            /// <summary>
            /// Sets a property on an IIS virtual directory if the property exists
            /// </summary>
            public static void SetIISVDirProperty(string pvDirSiteId, string pvDirName, string pvPropName, object pvPropValue, bool pvThrowException)
            {
                logger.Output("SetIISVDirProperty: " + pvDirSiteId);
                logger.Output("pvDirSiteId: " + pvDirSiteId);
                logger.Output("pvDirName: " + pvDirName);
                logger.Output("pvPropName: " + pvPropName);
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                //connect to the IIS Virtual Directory provided
                string tmpDEPath = string.Format("IIS://{0}/W3SVC/{1}/Root/{2}", System.Environment.MachineName, pvDirSiteId, pvDirName);
                logger.Output("tmpDEPath: " + tmpDEPath);

                using (DirectoryEntry vDirEntry = new DirectoryEntry(tmpDEPath))
                {
                    try
                    {
                        // Contains reports only properties set on this node. An inherited or unset
                        // property is logged and skipped, not created.
                        if (vDirEntry.Properties.Contains(pvPropName))
                        {
                            logger.Output(string.Format("Property found: {0} Updating....", pvPropName));
                            vDirEntry.Properties[pvPropName][0] = pvPropValue;
                            vDirEntry.CommitChanges();
                        }
                        else
                        {
                            logger.OutputError(string.Format("Property [{0}] not found for virtual directory [{1}]", pvPropName, pvDirName));
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.OutputError("SetIISVDirProperty[Exception]:" + ex.Message);
                        if (pvThrowException)
                        {
                            throw;
                        }
                    }
                }
                logger.Output("After using");
            }

            /// <summary>
            /// Enable SSL on a virtual directory
            /// </summary>
            /// <param name="pvSiteID"></param>
            /// <param name="pvVDirName"></param>
            public static void EnableSSL(string pvSiteID, string pvVDirName, bool pvThrowException)
            {
                logger.Output("[EnableSSL]");
                logger.Output("pvSiteId: " + pvSiteID);
                logger.Output("pvVDirName: " + pvVDirName);
                logger.Output("pvThrowException: " + pvThrowException.ToString());

                try
                {
                    //connect to the app path to check its contents
                    using (DirectoryEntry w3svcAppPath = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3SVC/" + pvSiteID + "/Root/" + pvVDirName))
                    {
                        //do SSL
                        var propVal = w3svcAppPath.Properties["AccessSSLFlags"];
                        // This logs the collection object's type name, not the stored flags.
                        logger.Output("Value of AccessSSLFlags: " + propVal.ToString());
                        // The flag value is written as a string and replaces any flags already
                        // set, instead of being OR-ed into them.
                        w3svcAppPath.Properties["AccessSSLFlags"].Value = "8";
                        w3svcAppPath.CommitChanges();


                        logger.Output("EnableSSL[success]");
                    }
                }
                catch (COMException ex)
                {
                    logger.OutputError("[EnableSSL]COMException: " + ex.Message);
                    logger.OutputError("[EnableSSL]COMException-ErrorCode: " + ex.ErrorCode.ToString());
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    logger.OutputError("[EnableSSL]Exception: " + ex.Message);
                    if (pvThrowException)
                    {
                        throw;
                    }
                }
            }

        }

        public class WebApplication
        {

            public static void Create(string DefaultDocument, string VDirPath, string SiteID, string VDirName, string AppPoolName,
                 ApplicationPool.ManagedPipelineMode PipelineMode, ApplicationPool.Identity Identity,
                bool AnonymousAuth, bool BasicAuth, bool NTLMAuth, bool Enable32Bits  /* 64 bit os only */)
            {
                logger.Output("Create a Web Application");

                //create the virtual directory
                VirtualDirectory.Create(DefaultDocument, VDirPath, SiteID, VDirName, AnonymousAuth, BasicAuth, NTLMAuth);

                //creaye the app pool
                ApplicationPool.Create(AppPoolName, PipelineMode, Identity, SiteID, VDirName, Enable32Bits);
            }

            /// <summary>
            /// Create a Web Application (a virtual directory and app pool in one)
            /// </summary>

            public static void Create(string DefaultDocument, string VDirPath, string SiteID, string VDirName, string AppPoolName,
                 ApplicationPool.ManagedPipelineMode PipelineMode, string UserName, string Password,
                bool AnonymousAuth, bool BasicAuth, bool NTLMAuth, bool Enable32Bits  /* 64 bit os only */)
            {
                logger.Output("Create a Web Application");

                //create the virtual directory
                VirtualDirectory.Create(DefaultDocument, VDirPath, SiteID, VDirName, AnonymousAuth, BasicAuth, NTLMAuth);

                //creae the app pool
                ApplicationPool.Create(AppPoolName, PipelineMode, UserName, Password, SiteID, VDirName, Enable32Bits);
            }


        }

        /// <summary>
        /// gets a list of running sites (requires System.DirectoryServices)
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetRunningSites()
        {
            ArrayList runningSites = new ArrayList();

            try
            {
                DirectoryEntry top_entry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc");
                foreach (DirectoryEntry site_entry in top_entry.Children)
                {
                    if (String.Compare(site_entry.SchemaClassName, "IIsWebServer", true,
                        System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        // ServerComment holds the site's display name. A site without it throws
                        // here, and that ends the whole enumeration through the outer catch.
                        string webServerName = site_entry.Properties["ServerComment"].Value.ToString();
                        logger.Output("webServerName=" + webServerName);

                        try
                        {
                            // ServerState is read as a boxed int. A missing value throws, and only
                            // this site is skipped.
                            int osNum = (int)site_entry.Properties["ServerState"].Value;
                            // Only sites whose ServerState is 2 are added to the list.
                            if (osNum == 2)
                            {
                                logger.Output("Adding running site: " + webServerName);
                                runningSites.Add(webServerName);
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("exception: " + ex.Message);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetRunningSites]exception: " + ex.Message);
            }

            return runningSites;
        }

        /// <summary>
        /// Get the siteID for a given website
        /// </summary>
        /// <param name="WebSiteName"></param>
        /// <returns></returns>
        public static string GetSiteIDByWebSiteName(string WebSiteName)
        {
            logger.Output("[GetSiteIDByWebSiteName]");
            logger.Output("WebSiteName: " + WebSiteName);

            try
            {
                logger.Output("DSPath=IIS://" + Environment.MachineName + "/W3svc");
                DirectoryEntry top_entry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc");
                foreach (DirectoryEntry site_entry in top_entry.Children)
                {
                    if (String.Compare(site_entry.SchemaClassName, "IIsWebServer", true,
                        System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        string id = site_entry.Name;

                        // The comparison with the display name is exact and case-sensitive. The
                        // first matching site wins.
                        if (WebSiteName == site_entry.Properties["ServerComment"].Value.ToString())
                        {
                            logger.Output("webSiteID: " + id);
                            logger.Output("GetSiteIDByWebSiteName[success]");
                            return id;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("GetSiteIDByWebSiteName[Exception]:" + ex.Message);
            }

            // An empty string means no site matched or the metabase could not be read. Callers
            // build paths from this, so an empty ID gives a path under W3SVC with no site.
            return String.Empty;
        }

        /// <summary>
        /// Get the name of a website by site ID
        /// </summary>
        /// <param name="SiteID"></param>
        /// <returns></returns>
        public static string GetSiteNameByID(string SiteID)
        {
            logger.Output("[GetSiteNameByID]");
            logger.Output("SiteID" + SiteID);

            //an empty result is a valid return for this function
            string result = String.Empty;

            try
            {
                DirectoryEntry iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + SiteID);
                // A missing ServerComment throws here, and the method returns an empty string.
                result = iis.Properties["ServerComment"].Value.ToString();
                logger.Output("getSiteNameByID[success]");
                logger.Output("Result: " + result);
            }
            catch (Exception ex)
            {
                logger.OutputWarning("getSiteNameByID[Exception]:" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Get the port number of a website via site ID
        /// </summary>
        /// <param name="SiteId"></param>
        /// <returns></returns>
        public static string GetPortBySiteID(string SiteId)
        {
            logger.Output("[GetPortBySiteID]");
            logger.Output("pvID: " + SiteId);

            string port = String.Empty;

            try
            {
                //get the parent directory entry for our root
                //connect to the IIS SITE container
                DirectoryEntry iis = null;
                iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + SiteId);

                object ServerBindings = iis.Properties["ServerBindings"].Value;
                string bindResult = "null";
                if (ServerBindings != null)
                {
                    bindResult = ServerBindings.GetType().ToString();
                }

                logger.Output("ServerBindings typeof: " + bindResult);

                //http binding
                if (bindResult == "System.String")
                {
                    string serverBindings = iis.Properties["ServerBindings"].Value.ToString();
                    logger.Output("serverBindings" + serverBindings.ToString());
                    // A metabase binding string has the form IP:Port:HostHeader, so element 1 is
                    // the port. For example ":80:" gives "80". A string with no colon throws here,
                    // and the outer catch then returns an empty or partial result.
                    port = serverBindings.Split(':')[1].ToString();
                }
                else if (bindResult == "System.Object[]")
                {
                    //get the array of values and iterate so multiple values are seperated by a comma
                    object[] multiServerBindings = (object[])iis.Properties["ServerBindings"].Value;
                    logger.Output("serverBindings" + multiServerBindings.ToString());

                    foreach (object multiServerBinding in multiServerBindings)
                    {
                        // Each pass assigns port to this binding's port plus ", " and then appends
                        // that same text again, so the result depends only on the last binding in
                        // the array.
                        port += (port = multiServerBinding.ToString().Split(':')[1].ToString() + ", ");
                    }

                    // Drops the trailing ", " left by the loop. This assumes the array held at
                    // least one binding; with an empty array the length is zero and Remove is
                    // given a negative index.
                    port = port.Remove(port.Length - 2);
                }

                //https binding, append this to the result
                {
                    object SecureBindings = iis.Properties["SecureBindings"].Value;
                    string secBindResult = "null";
                    if (SecureBindings != null)
                    {
                        secBindResult = SecureBindings.GetType().ToString();
                    }

                    logger.Output("SecureBindings typeof: " + secBindResult);

                    if (secBindResult == "System.String")
                    {
                        if (port.Length > 0) { port += ", "; } //append the comma when multiple bindings
                        string secureBindings = iis.Properties["SecureBindings"].Value.ToString();
                        logger.Output("secureBindings" + secureBindings.ToString());
                        port += secureBindings.Split(':')[1].ToString();
                    }
                    else if (secBindResult == "System.Object[]")
                    {
                        if (port.Length > 0) { port += ", "; } //append the comma when multiple bindings

                        //get the array of values and iterate so multiple values are seperated by a comma
                        object[] multiSecureBindings = (object[])iis.Properties["SecureBindings"].Value;
                        logger.Output("secureBindings" + multiSecureBindings.ToString());

                        foreach (object multiSecureBinding in multiSecureBindings)
                        {
                            // Same pattern as the plain bindings: port is reassigned inside the
                            // expression before the append, so any HTTP ports gathered above are
                            // replaced, not kept.
                            port += (port = multiSecureBinding.ToString().Split(':')[1].ToString() + ", ");
                        }

                        // Removes the trailing ", " the loop leaves behind. It needs at least one
                        // secure binding in the array.
                        port = port.Remove(port.Length - 2);
                    }
                    logger.Output("port=" + port);
                    logger.Output("GetPortBySiteID[success]");
                }

            }
            catch (Exception ex)
            {
                logger.OutputWarning("[GetPortBySiteID]exception: " + ex.Message);
            }

            return port;
        }

        /// <summary>
        /// Finds and returns the port
        /// </summary>
        /// <param name="pvID">Site Id</param>
        /// <param name="GetSecurePort">If the SSL port should be set - usually only after we call IisAddHttpsCertificate</param>
        /// <param name="PortIsSecure">true/false if the port returned is secure - via the retrieved SSL bindings after the call to IisAddHttpsCertificate</param>
        /// <returns></returns>
        public static string GetBestPort(string pvID, bool GetSecurePort, ref bool PortIsSecure)
        {
            logger.Output("[GetBestPort]");
            logger.Output("pvID: " + pvID);
            logger.Output("GetSecurePort: " + GetSecurePort.ToString());
            logger.Output("PortIsSecure: " + PortIsSecure.ToString());

            string portToUse = string.Empty;
            // Resets both the ref argument and the local copy at once. A caller never gets back
            // the value it passed in, even on an early return.
            bool localPortIsSecure = PortIsSecure = false;

            try
            {
                if (string.IsNullOrEmpty(pvID))
                {
                    logger.OutputImportant("Empty or null string passed in.");
                    return string.Empty;
                }

                string returnedPortStr = GetPortBySiteID(pvID);

                if (string.IsNullOrEmpty(returnedPortStr))
                {
                    logger.OutputImportant("Empty string returned from GetPortByID, return empty string.");
                    return string.Empty;
                }

                if (GetSecurePort)
                {
                    // The secure lookup only reads the binding text. It reports secure as soon as
                    // SecureBindings has any value.
                    portToUse = GetSecureBindings(pvID, ref localPortIsSecure);
                    PortIsSecure = localPortIsSecure;

                    logger.Output("After call to BindingsAreSecure, PortIsSecure: " + PortIsSecure.ToString());
                }

                // A single port, with no comma, is returned as is, even when a secure port was
                // asked for and found above.
                if (!returnedPortStr.Contains(","))
                {
                    logger.Output("No commas found in string, return the single port value");
                    return returnedPortStr;
                }

                //multiple port bindings exist return the desired on
                if (PortIsSecure)
                {
                    logger.Output("PortIsSecure == true");
                    // GetSecureBindings returns the raw metabase text, such as ":443:". Stripping
                    // colons and semicolons leaves just the digits, for example "443".
                    portToUse = portToUse.Replace(":", "");
                    portToUse = portToUse.Replace(";", "");
                    logger.Output("Trimmed up secure port portToUse: " + portToUse);
                }
                else
                {
                    logger.Output("Either SSL is not enabled or we don't want a secure port");

                    // Keeps only the text before the first comma. For "80, 443" this gives "80".
                    portToUse = returnedPortStr.Remove(returnedPortStr.IndexOf(','));
                    logger.Output("portToUse: " + portToUse);
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetBestPort]exception: " + ex.Message);
            }

            return portToUse;
        }

        /// <summary>
        /// Retrieve the version of IIS via the system in string format (i.e. 8.0)
        /// </summary>
        public static string GetIISVersionStr()
        {
            logger.Output("[GetIISVersionStr]");

            string result = string.Empty;

            try
            {
                // A missing InetStp key gives a null key, and the GetValue call then throws. In
                // that case the result stays empty.
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp");
                string major = key.GetValue("MajorVersion").ToString();
                logger.Output("IIS major = " + major);
                string minor = key.GetValue("MinorVersion").ToString();
                logger.Output("IIS minor = " + minor);
                // This is built from the major and minor registry values, for example 8 and 5 give
                // "8.5".
                result = major + "." + minor;
                logger.Output("IIS version (str) = " + result);

                logger.Output("GetIISVersionStr[success]");

                return result;
            }
            catch (Exception ex)
            {
                logger.OutputWarning("GetIISVersion[Exception]:" + ex.Message);
                logger.Output("IIS version (long) = " + result);
            }

            return result;
        }

        public static long GetIISVersion()
        {
            logger.Output("[GetIISVersion]");

            // -1 is returned when the version string cannot be turned into a number.
            long result = -1;

            try
            {
                result = Helpers.VersionToLong(GetIISVersionStr());

                logger.Output("IIS version (long) = " + result.ToString());

                logger.Output("GetIISVersion[success]");

                return result;
            }
            catch (Exception ex)
            {
                logger.OutputWarning("GetIISVersion[Exception]:" + ex.Message);
                logger.Output("IIS version (long) = " + result.ToString());
            }

            return result;
        }

        /// <summary>
        /// 32/64
        /// </summary>
        public static void EnableASPv4ISAPIOnServer(bool x86Isapi)
        {
            logger.Output("EnableASPv4ISAPIOnServer");
            logger.Output("x86Isapi: " + x86Isapi.ToString());

            try
            {
                bool bAspEnabled = false;
                string framework = x86Isapi ? "Framework\\" : "Framework64\\";
                logger.Output("framework: " + framework);

                DirectoryEntry entw3svc = new DirectoryEntry("IIS://localhost/W3SVC");
                object[] restrictionList = (object[])entw3svc.Properties["WebSvcExtRestrictionList"].Value;
                for (int i = 0; i < restrictionList.Length; i++)
                {
                    string restriction;
                    restriction = restrictionList[i].ToString().Trim();
                    logger.Output("Processing restriction: " + restriction);

                    // IndexOf greater than 0 means each marker must appear after the first
                    // character. A hit at position 0 does not count, which fits because the entry
                    // starts with the allow flag.
                    if ((restriction.IndexOf("aspnet_isapi.dll") > 0) && (restriction.IndexOf("v4.0.30319") > 0) && (restriction.IndexOf(framework) > 0))
                    {
                        logger.Output("Desired restriction found, begin processing");

                        // The leading character of a restriction entry is its allow flag. "0" is
                        // switched to "1" in place, and the rest of the entry is kept unchanged.
                        if (restriction.StartsWith("0"))
                        {
                            logger.Output("Restriction is set to 'Not Allowed' continue processing");
                            string sModified;
                            sModified = String.Copy(restriction);
                            // TrimStart strips every leading '0', not just one, before the single
                            // "1" is put in front.
                            sModified = sModified.TrimStart(new char[] { '0' });
                            sModified = sModified.Insert(0, "1");
                            logger.Output("Restriction after processing: " + sModified);
                            // Writing by index replaces the entry in the list that was just read.
                            // i is the same position as in restrictionList, so other entries keep
                            // their place.
                            entw3svc.Properties["WebSvcExtRestrictionList"][i] = sModified;
                            bAspEnabled = true;
                        }
                        else if (restriction.StartsWith("1"))
                        {
                            logger.Output("Restriction is set to 'Allowed' no processing required");
                        }
                        else
                        {
                            logger.Output("Restriction no set to either '0' or '1' ?????");

                        }
                    }
                }

                // The commit happens only if an entry actually changed. When everything is already
                // allowed, the metabase is left untouched.
                if (bAspEnabled)
                {
                    logger.Output("IIS was updated, commit changes");
                    entw3svc.CommitChanges();
                }

                logger.Output("[EnableASPv4ISAPIOnServer]success");
            }
            catch (Exception ex)
            {
                logger.OutputError("EnableASPv4ISAPIOnServer[exception]: " + ex.Message.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns true if the website contains a binding
        /// </summary>
        /// <param name="pvWebSiteName"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool WebsiteHasBinding(string pvWebSiteName, string port)
        {
            logger.Output("[WebsiteHasBinding]");

            try
            {
                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    //contains at least one binding
                    foreach (Binding currentBinding in manager.Sites[pvWebSiteName].Bindings)
                    {
                        try
                        {
                            //BindingInformation returns: IP:Port:HostHeader
                            if (currentBinding.BindingInformation.EndsWith(port + ":"))
                            {
                                logger.Output("[WebsiteHasBinding] returned true");
                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("Binding information exception: " + ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[WebsiteHasBinding]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            logger.Output("[WebsiteHasBinding] returned false");

            return false;
        }
        /// <summary>
        /// Returns the binding of the website for a port, or null
        /// </summary>
        /// <param name="pvWebSiteName"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static Binding GetWebsiteBinding(string pvWebSiteName, string port)
        {
            logger.Output("[GetWebsiteBinding]");

            try
            {
                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    //contains at least one binding
                    foreach (Binding currentBinding in manager.Sites[pvWebSiteName].Bindings)
                    {
                        try
                        {
                            //BindingInformation returns: IP:Port:HostHeader
                            if (currentBinding.BindingInformation.EndsWith(port + ":"))
                            {
                                return currentBinding;
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("Binding information exception: " + ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetWebsiteBinding]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            logger.Output("[GetWebsiteBinding] returned false");

            return null;
        }

        /// <summary>
        /// This checks the binding data actually referes to a valid certificate
        /// </summary>
        /// <param name="WebSiteName"></param>
        /// <returns></returns>
        public static bool IsSslMappedCorrectlyToCertificate(string WebSiteName)
        {
            logger.Output("IsSslMappedCorrectlyToCertificate");
            logger.Output("WebSiteName" + WebSiteName);

            try
            {
                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    //contains at least one binding
                    foreach (Binding currentBinding in manager.Sites[WebSiteName].Bindings)
                    {
                        try
                        {
                            logger.Output("Processing binding prootocol: " + currentBinding.Protocol);
                        }
                        catch {}

                        //if an https protocol is found lets load up the certificate
                        try
                        {
                            if (currentBinding.Protocol.ToLower() == "https")
                            {
                                logger.Output("https protocol found");
                                //since we are not checking wildcards this order/first found method is ok - it returns the first found
                                string certStoreName = null;
                                byte[] CertificateHash = null;
                                try
                                {
                                    certStoreName = currentBinding.CertificateStoreName;
                                    logger.Output("certstorename: " + certStoreName);
                                }
                                catch { }
                                try
                                {
                                    CertificateHash = currentBinding.CertificateHash;
                                    logger.Output("existingCertHash: " + (CertificateHash == null ? null : CertificateHash.ToString()));
                                }
                                catch { } 

                                // The lookup runs if either field was read. With a store name but
                                // a null hash, the thumbprint search gets null.
                                if (certStoreName != null || CertificateHash != null)                
                                {
                                    // The check always looks in LocalMachine\My, whatever store
                                    // name the binding holds.
                                    if (Certificate.FindCertificateByThumbprint(StoreName.My, StoreLocation.LocalMachine, CertificateHash, false))
                                    {
                                        logger.Output("Found cert in store using thumbprint");
                                        return true;                    
                                    }

                                    logger.OutputError("We found no cert in store using thumprint and byte array");                                                                        
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("Binding Protocol exception: " + ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[IsSslMappedCorrectlyToCertificate]exception: " + ex.Message.ToString());
            }

            return false;
        }

        /// <summary>
        /// Binds the first certificate of an issuer to every binding of the given site on the given port
        /// http://technet.microsoft.com/en-us/library/cc731028(WS.10).aspx
        /// </summary>
        /// <param name="issuerName"></param>
        /// <param name="siteName"></param>
        /// <param name="port"></param>
        /// <param name="storeName"></param>
        /// <param name="storeLocation"></param>
        /// <param name="validCertOnly"></param>
        /// <returns></returns>
        public static bool FixBindings(string issuerName, string siteName, int port, StoreName storeName, StoreLocation storeLocation, bool validCertOnly)
        {
            try
            {

                logger.Output("Fixing Bad Cert Bindings for port: " + port.ToString());
                
                using (ServerManager manager = new ServerManager())
                {
                    X509Store Store = new X509Store(storeName, storeLocation);
                    // OpenExistingOnly makes Open throw if the store does not exist, instead of
                    // creating it.
                    Store.Open(OpenFlags.OpenExistingOnly);
                    X509Certificate2Collection certificates = Store.Certificates.Find(X509FindType.FindByIssuerName, issuerName, validCertOnly);

                    foreach (Site currSite in manager.Sites)
                    {
                        if (!String.Equals(currSite.Name, siteName, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        foreach (Binding currentBinding in currSite.Bindings)
                        {
                            try
                            {
                                // Port is matched on siteName only, and the protocol is not
                                // checked.
                                if (currentBinding.EndPoint.Port == port)
                                {
                                    // Every matching binding on the site gets the first
                                    // certificate from the search, in store order. An empty search
                                    // result throws here; the inner catch logs it and the loop
                                    // goes on to the next binding.
                                    currentBinding.CertificateHash = certificates[0].GetCertHash();
                                    currentBinding.CertificateStoreName = storeName.ToString();
                                    logger.Output("Added cert hash to port: " + port.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.OutputError("EndPoint.Port exception: " + ex.Message.ToString());
                            }
                        }
                    }

                    // Every binding change made in the loops is committed in one call. If only
                    // some bindings failed, the rest are still saved and true is returned.
                    manager.CommitChanges();
                    return true;
                }
            }                    
            catch (ServerManagerException ex)
            {
                logger.OutputError("ServerManagerException: " + ex.Message.ToString());
            }
            catch(Exception ex)
            {
                logger.OutputError("FixBindings exception: " + ex.Message.ToString());
            }

            return false;
        }

        /// <summary>
        /// Sets the binding of a website
        /// </summary>
        /// <param name="pvWebSiteId"></param>
        public static bool SetSecureBindingOnWebsite(string pvWebSiteId)
        {
            logger.Output("[SetSecureBindingOnWebsite]");
            logger.Output("pvWebSiteId: " + pvWebSiteId);

            try
            {
                DirectoryEntry iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + pvWebSiteId);

                // This overwrites any existing secure bindings with a single binding on port 443,
                // for all IP addresses and with no host header.
                iis.Properties["SecureBindings"].Value = ":443:";
                iis.CommitChanges();

                logger.Output("Successfully set 'SecureBindings' to ':443:'");

                return true;
            }
            catch (Exception ex)
            {
                logger.OutputError("[SetSecureBindingOnWebsite]exception: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Adds the provided cert hash to the secure binding of the site
        /// </summary>
        /// <param name="pvWebSiteId"></param>
        /// <param name="pvDecimalCertHash"></param>
        /// <returns></returns>
        public static bool BindCertHashToWebsite(string pvWebSiteId, object[] pvDecimalCertHash)
        {
            logger.Output("[BindCertHashToWebsite]");
            logger.Output("pvWebSiteId: " + pvWebSiteId);

            try
            {
                DirectoryEntry iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + pvWebSiteId);

                /*
                 * Bind the cert to existing website
                 */

                iis.Properties["SSLCertHash"].Add(pvDecimalCertHash);
                iis.CommitChanges();

                logger.Output("Successfully added object array to  'SSLCertHash'");

                return true;
            }
            catch (Exception ex)
            {
                logger.OutputError("[BindCertHashToWebsite]exception: " + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Rebinds the https binding of a website to the first certificate of an issuer
        /// </summary>
        /// <param name="WebSiteName"></param>
        /// <param name="sName"></param>
        /// <param name="sLocation"></param>
        /// <param name="issuer"></param>
        /// <returns></returns>
        public static bool RebindCertToExistingSSL(string WebSiteName, StoreName sName, StoreLocation sLocation, string issuer)
        {
            try
            {
                X509Store Store = new X509Store(sName, sLocation);
                Store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection certificates = Store.Certificates.Find(X509FindType.FindByIssuerName, issuer, false);

                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                  

                    //contains at least one binding
                    foreach (Binding currentBinding in manager.Sites[WebSiteName].Bindings)
                    {
                        try
                        {
                            if (currentBinding.Protocol.Equals("https", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Only the first https binding is rebound, using the first
                                // certificate found for the issuer. The search accepts invalid
                                // certificates, because validOnly is false.
                                currentBinding.CertificateHash = certificates[0].GetCertHash();

                                //commit our changes
                                manager.CommitChanges();
                                return true;
                            }
        
                        }
                        catch (Exception ex)
                        {
                            logger.OutputError("Null protocol exception: " + ex.Message.ToString());
                        }
                    }

                    // This log line is reached only when no https binding was updated, and the
                    // method then returns false.
                    logger.Output("Server Manager committed changes rebinding ssl to new certificate");
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[InstallCertOnWebSite]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            return false;
        }

        public static bool IsSslEnabledOnWebsite(string pvWebSiteId)
        {
            logger.Output("[IsSslEnabledOnWebsite]");
            logger.Output("pvWebSiteId: " + pvWebSiteId);

            try
            {
                DirectoryEntry iis = null;
                iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + pvWebSiteId);

                try
                {
                    logger.Output("SSLStoreName: " + iis.Properties["SSLStoreName"].Value.ToString());
                }
                catch { } 
                
                try
                {
                    logger.Output("SSLCertHash: " + iis.Properties["SSLCertHash"].Value.ToString());
                }
                catch { } 

                try
                {
                    logger.Output("AccessSSLFlags: " + iis.Properties["AccessSSLFlags"].Value.ToString());
                }
                catch { }

                try
                {
                    logger.Output("SSLAlwaysNegoClientCert: " + iis.Properties["SSLAlwaysNegoClientCert"].Value.ToString());
                }
                catch { }
                
                // A site with no SecureBindings has a null Value here. That throws a
                // NullReferenceException, which is what makes the method return false.
                string secureBindings = iis.Properties["SecureBindings"].Value.ToString();

                logger.Output("secureBindings: " + secureBindings);

                //our binding contains https/ssl/port 443   
                return true;
            }
            catch (System.NullReferenceException ex)
            {
                logger.OutputError("[IsSslEnabledOnWebsite]-null reference exception: " + ex.Message);
                //assume this exception was thrown because of SecureBindings
            }
            catch (Exception ex)
            {
                logger.OutputError("[IsSslEnabledOnWebsite]exception: " + ex.Message);
            }
            
            return false;
        }

        public static string GetSecureBindings(string pvWebSiteId, ref bool BindingsAreSecure)
        {
            logger.Output("[GetSecureBindings]");
            logger.Output("pvWebSiteId: " + pvWebSiteId);

            string result = string.Empty;
            BindingsAreSecure = false;

            try
            {
                DirectoryEntry iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + pvWebSiteId);
                // A missing SecureBindings value throws here, so BindingsAreSecure stays false and
                // the result stays empty.
                result = iis.Properties["SecureBindings"].Value.ToString();
                BindingsAreSecure = true;
                logger.Output("SecureBindings: " + result);
            }
            catch (System.NullReferenceException ex)
            {
                logger.OutputError("[GetSecureBindings]-null reference exception: " + ex.Message);
                //assume this exception was thrown because of SecureBindings
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetSecureBindings]exception: " + ex.Message);
            }

            return result;

        }

        public enum RedirectType { FILE, URL }

        /// <summary>
        /// Sets an http error redirect on a virtual directory
        /// </summary>
        /// <param name="webSite"></param>
        /// <param name="virtualDirectory"></param>
        /// <param name="error"></param>
        /// <param name="redirectType"></param>
        /// <param name="redirectFile"></param>
        public static void SetIISRedirect(string webSite, string virtualDirectory, string error, RedirectType redirectType, string redirectFile)
        {
            logger.Output("[SetIISRedirect]");
            logger.Output("webSite: " + webSite);
            logger.Output("virtualDirectory: " + virtualDirectory);
            logger.Output("error: " + error);
            logger.Output("redirectFile: " + redirectFile);
            logger.Output("redirectType: " + redirectType.ToString());
            
            try
            {
                // Error entries in HttpErrors are separated by commas. A code given as "404;2"
                // becomes "404,2", so the prefix match below finds the stored entry.
                error = error.Replace(';', ',');

                // Check of redirectFile when FILE reedirect is asked.
                if (redirectType == RedirectType.FILE && !File.Exists(redirectFile))
                {
                    logger.OutputError("[SetIISRedirect] File Not Found: " + redirectFile);
                    throw new Exception("File Not Found: " + redirectFile);
                }

                //connect to the virtual directory container
                DirectoryEntry root = new DirectoryEntry("IIS://localhost/W3SVC/" + webSite + "/Root");

                foreach (DirectoryEntry entry in root.Children)
                {
                    // The name is compared case-sensitively and only against direct children of
                    // Root. Nested directories are not found.
                    if (entry.Name == virtualDirectory)
                    {
                        PropertyValueCollection props = entry.Properties["HttpErrors"];

                        bool found = false;
                        for (int i = 0; i < props.Count; i++)
                        {
                            // StartsWith is a prefix match, so "404" also matches entries such as
                            // "404,2". Every match is overwritten, not just the first.
                            if (props[i].ToString().StartsWith(error))
                            {
                                found = true;
                                props[i] = CreateHttpErrorString(error, redirectType, redirectFile, virtualDirectory);
                            }
                        }

                        if (!found)
                        {
                            props.Add(CreateHttpErrorString(error, redirectType, redirectFile, virtualDirectory));
                        }

                        logger.Output("[SetIISRedirect]Success");

                        // SetInfo writes the changed HttpErrors list back to the metabase. Without
                        // it, the edits made to props stay only in memory.
                        entry.Invoke("SetInfo", new object[0]);
                        return;
                    }
                }

                logger.OutputError("[SetIISRedirect] Virtual directory not found" + virtualDirectory);
                // This is reached only when no child of Root has the given name. The catch below
                // logs the exception and throws it again.
                throw new Exception("Virtual directory not found: " + virtualDirectory);
            }
            catch (Exception ex)
            {
                logger.OutputError("SetIISRedirect[Exception]:" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Builds the HttpErrors entry for a redirect
        /// </summary>
        /// <param name="error"></param>
        /// <param name="redirectType"></param>
        /// <param name="redirectFile"></param>
        /// <param name="virtualDirectory"></param>
        /// <returns></returns>
        private static string CreateHttpErrorString(string error, RedirectType redirectType, string redirectFile, string virtualDirectory)
        {
            if (redirectType == RedirectType.FILE)
            {
                // A FILE redirect stores the path as given, for example "404,FILE,C:\err\404.htm".
                return string.Format("{0},{1},{2}", error, redirectType.ToString(), redirectFile);
            }

            // For a URL redirect the file is made relative to the virtual directory. For example
            // error "404", directory "app" and file "e.htm" give "404,URL,/app/e.htm".
            return string.Format("{0},{1},/{2}/{3}", error, redirectType, virtualDirectory, redirectFile);
        }

        public static byte[] GetCertHashOnWebsite(string pvWebSiteId)
        {
            try
            {
                DirectoryEntry iis = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc/" + pvWebSiteId);
                // SSLCertHash comes back as an object array of numbers, and Helpers.GetHexArray
                // turns it into bytes.
                return Helpers.GetHexArray((object[])iis.Properties["SSLCertHash"].Value);
            }
            catch (Exception ) { }

            // Any failure returns a one-byte array holding zero, not null or an empty array.
            return new byte[] {0};

        }

        /// <summary>
        /// get the best (default) site name
        /// </summary>
        /// <returns></returns>
        public static string GetBestDefaultSite()
        {
            logger.Output("[GetBestDefaultSite]");

            try
            {
                DirectoryEntry top_entry = new DirectoryEntry("IIS://" + Environment.MachineName + "/W3svc");
                foreach (DirectoryEntry site_entry in top_entry.Children)
                {
                    if (String.Compare(site_entry.SchemaClassName, "IIsWebServer", true,
                        System.Globalization.CultureInfo.InvariantCulture) == 0)
                    {
                        string id = site_entry.Name;
                        string webServerName = site_entry.Properties["ServerComment"].Value.ToString();
                        logger.Output("webServerName=" + webServerName);
                        string serverBindings = site_entry.Properties["ServerBindings"].Value.ToString();
                        logger.Output("serverBindings" + serverBindings);
                        // Only the first binding string is looked at. A site whose binding Value
                        // is an array gives its type name from ToString, so Split finds no port
                        // there. That throws, and the outer catch ends the whole search with an
                        // empty result.
                        string port = serverBindings.Split(':')[1].ToString();
                        logger.Output("port: " + port);

                        // The first site, in metabase order, whose first binding uses port 80 is
                        // taken as the default.
                        if (port == "80")
                        {
                            logger.Output("getBestDefaultSite=" + webServerName);
                            logger.Output("getBestDefaultSite[success]");
                            return webServerName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[GetBestDefaultSite]exception: " + ex.Message);
            }

            return String.Empty;
        }

        /// <summary>
        /// adds a binding to an existing website
        /// </summary>
        /// <param name="pvIssuerName"></param>
        /// <param name="pvWebSiteName"></param>
        /// <param name="binding"></param>
        /// <param name="sName"></param>
        /// <param name="sLocation"></param>
        /// <param name="pvValidCertOnly"></param>
        public static bool AddSSLBindingToWebsite(string pvIssuerName,
                                                string pvWebSiteName,
                                                string binding,
                                                StoreName sName,
                                                StoreLocation sLocation,
                                                bool pvValidCertOnly)
        {
            logger.Output("[AddSSLBindingToWebsite]");

            try
            {
                X509Store Store = new X509Store(sName, sLocation);
                Store.Open(OpenFlags.OpenExistingOnly);
                X509Certificate2Collection certificates = Store.Certificates.Find(X509FindType.FindByIssuerName, pvIssuerName, pvValidCertOnly);

                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    // This uses the first certificate found for the issuer. An empty result, or a
                    // missing site name, throws and the method returns false.
                    manager.Sites[pvWebSiteName].Bindings.Add(binding,
                                                               certificates[0].GetCertHash(),
                                                               sName.ToString());

                    manager.CommitChanges();
                    logger.Output("Server Manager committed changes");
                    return true;
                }
            }
            catch (Exception ex)
            {
                logger.OutputError("[AddSSLBindingToWebsite]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            return false;
        }

        /// <summary>
        /// adds a binding with the given certificate hash to an existing website
        /// </summary>
        /// <param name="pvWebSiteName"></param>
        /// <param name="binding"></param>
        /// <param name="certificateHash"></param>
        /// <param name="certificateStoreName"></param>
        /// <returns></returns>
        public static bool AddSSLBindingToWebsite(string pvWebSiteName, string binding, byte[] certificateHash, string certificateStoreName)
        {
            logger.Output("[AddSSLBindingToWebsite]");

            try
            {
                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    //Note: for an x509certificate2 that is not chained, GetCertHash returns the thumbprint 
                    manager.Sites[pvWebSiteName].Bindings.Add(binding, certificateHash, certificateStoreName);
                    manager.CommitChanges();

                    logger.Output("Server Manager committed changes");
                    return true;
                }

            }
            catch (Exception ex)
            {
                logger.OutputError("[AddSSLBindingToWebsite]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            return false;
        }

        /// <summary>
        /// adds a binding to an existing website using the certificate of its port 443 binding
        /// </summary>
        /// <param name="pvWebSiteName"></param>
        /// <param name="binding"></param>
        /// <returns></returns>
        public static bool AppendPortBindingToWebsiteUsingExistingSSLBindingInfo(string pvWebSiteName, string binding)
        {
            logger.Output("[AddSSLBindingToWebsite]");

            try
            {
                // This looks for a port 443 binding with no host header. If there is none,
                // existingBind is null and the Add below throws, so the method returns false.
                Binding existingBind = GetWebsiteBinding(pvWebSiteName, "443");

                //connect our server instance and get the site information
                using (ServerManager manager = new ServerManager())
                {
                    //Note: for an x509certificate2 that is not chained, GetCertHash returns the thumbprint 
                    manager.Sites[pvWebSiteName].Bindings.Add(binding, existingBind.CertificateHash, existingBind.CertificateStoreName);                    
                    manager.CommitChanges();

                    logger.Output("Server Manager committed changes");
                    return true;
                }

            }
            catch (Exception ex)
            {
                logger.OutputError("[AddSSLBindingToWebsite]exception: " + ex.Message.ToString());
                AppDomainInfo.LogAssemblies();
            }

            return false;
        }

    }
}
