using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Task
{
    /// <summary>
    /// This class take care of the results of Tasks.
    /// </summary>
    public class TaskResults
    {
        #region Public Methods
        /// <summary>
        /// Splits the flat result rows into three nested levels. Tables 0, 1 and 2 are expected
        /// from the stored results; each call moves the repeated columns out into a new distinct
        /// parent table and links it back by relation name, so the grid can drill from printer down
        /// to sub-feature.
        /// </summary>
        public static DataSet TaskResultsTable(int taskID)
        {
            DataSet results = TaskDB.ListResults(taskID, Common.getDSN());
            // Printer and feature columns leave the sub-feature rows here, so the child rows keep
            // only SubFeatureEnum, PrinterID and whatever columns were not listed.
            AddParentTable(results.Tables[0], "SubFeatureTable", new string[] {"SubFeatureEnum", "PrinterID"}, new string[] { "FeatureEnum", "PrinterName", "PrinterModel", "IPAddress", "PrinterResult", "FeatureResult", "SubFeatureResult" },
                            "SubFeatureHeader");
            AddParentTable(results.Tables[1], "FeatureTable", new string[] { "FeatureEnum", "PrinterID", "FeatureResult" }, new string[] { "PrinterName", "PrinterModel", "IPAddress", "PrinterResult" },
                            "FeatureHeader");
            // The outermost level groups by PrinterID alone, so each printer appears once with its
            // address, name, model and overall result.
            AddParentTable(results.Tables[2], "ParentTable", new string[] { "PrinterID" }, new string[] { "IPAddress", "PrinterName", "PrinterModel", "PrinterResult" },
                            "Header");
            return results;
        }

        public static DataSet GetRebootTaskResults(int taskID)
        {
            DataSet results = TaskDB.GetRebootTaskResults(taskID, Common.getDSN());
            return results;
        }

        /// <summary>
        /// This method returns the string for the task complete/error status. It returns the string from the
        /// language resource file based on the Communication Response recieved
        /// </summary>
        /// <param name="configStatus">Communication Response from cwwprinter</param>
        /// <returns>err</returns>
        public static string GetResponseStatusLangString(CommunicationResponse configStatus)
        {
            // The returned value is a language-resource key, not display text. Enum values not
            // listed fall through to their enum name, which is then looked up like a key.
            switch (configStatus)
            {
                case CommunicationResponse.CommunicationSuccess:
                    // Success maps to an empty key so that no status text is shown.
                    return "";
                case CommunicationResponse.NoResponse:
                    return "SDE_NO_RESPONSE";
                case CommunicationResponse.InvalidSNMPSet:
                    return "SDE_INVALID_SNMP_SET";
                case CommunicationResponse.InvalidSNMPGet:
                    return "SDE_INVALID_SNMP_GET";
                case CommunicationResponse.InternalError:
                    return "SDE_INTERNAL_ERROR";
                case CommunicationResponse.AccessDenied:
                    return "SDE_ACCESS_DENIED";
                case CommunicationResponse.WebServiceError:
                    return "SDE_WEB_SERVICE_ERROR";
                case CommunicationResponse.NotSupported:
                // Every kind of "not supported" response shares one message key.
                case CommunicationResponse.NotSupportedByDevice:
                case CommunicationResponse.NotSupportedByDeviceApplicationType:
                case CommunicationResponse.NotSupportedByDeviceApplicationVersion:
                case CommunicationResponse.NotSupportedCopyAccessback:
                    return "SDE_NOT_SUPPORTED_BY";
                case CommunicationResponse.IsReadOnly:
                    return "SDE_IS_READONLY1";
                case CommunicationResponse.DeviceNotCompatible:
                    return "SDE_DEVICE_NOT_COMPATIBLE";
                case CommunicationResponse.SNMPTrapRegistrationFailed:
                    return "SDE_TRAP_REGISTRATION_FAILED";
                case CommunicationResponse.LoginFailed:
                    return "SDE_LOGIN_FAILED_PROVIDE";
                case CommunicationResponse.RegistrationRejectedApplicationAlreadyRegistered:
                    return "SDE_REGISTRATION_REJECTED_ALREADY";
                case CommunicationResponse.PluginApexosAssistantSpecifiedArgument:
                    return "SDE_ONE_MORE_ARGUMENTS";
                case CommunicationResponse.PluginApexosAssistantNoApplication:
                    return "SDE_APPLICATION_NOT_FOUND";
                case CommunicationResponse.RegistrationRejectedFailedToRegInRegistry:
                    return "SDE_REGISTRATION_REJECTED_REGISTRY";
                case CommunicationResponse.PluginApexosAssistantInvalidCommand:
                    return "SDE_SELECTED_COMMAND_NOT";
                case CommunicationResponse.PluginApexosAssistantOperationCouldNotBeCompletedForFollwingReasons:
                    return "SDE_OPERATION_CANNOT_BE3";
                case CommunicationResponse.PluginApexosAssistantRegisteredCommitedSingle:
                    return "SDE_ALL_APEOS_APPLICATIONS";
                case CommunicationResponse.PluginApexosAssistantRegisteredFailedSamePlugin:
                    return "SDE_ALL_SPECIFIED_APEOS";
                case CommunicationResponse.PluginApexosAssistantRegisteredCanceledByUser:
                    return "SDE_DEVICES_APEOS_REGISTRY";
                case CommunicationResponse.PluginApexosAssistantUnregisteredCommittedSingle:
                    return "SDE_FOLLOWING_APEOS_APPLICATIONS";
                case CommunicationResponse.PluginApexosAssistantUnregisteredFailedSamePlugin:
                    return "SDE_APEOS_DOES_NOT";
                case CommunicationResponse.PluginApexosAssistantUnregisteredCanceledByUser:
                    return "SDE_ALL_SPECIFIED_APEOS1";
                // Registration and unregistration of several applications share the same message
                // key.
                case CommunicationResponse.PluginApexosAssistantRegisteredCommitedMulti:
                case CommunicationResponse.PluginApexosAssistantUnregisteredCommittedMulti:
                    return "SDE_FOLLOWING_APEOS_APPLICATIONS1";
                case CommunicationResponse.PluginApexosAssistantApexosPlusDisabled:
                    return "SDE_APEOS_NOT_ENABLED";
                case CommunicationResponse.PluginApexosAssistantApexosPlusFailedToAuthenticate:
                    return "SDE_AUTHENTICATION_FAILURE";
                case CommunicationResponse.PluginApexosAssistantSpecifyDevice:
                    return "SDE_PLEASE_SPECIFY_DEVICE";
                case CommunicationResponse.PluginApexosAssistantRemoteWebPageExceedsLimit:
                    return "SDE_JOB_LIMIT_WEB";
                case CommunicationResponse.DeviceLockedOut:
                    return "SDE_DEVICE_LOCKED_OUT";
                case CommunicationResponse.Plugin_Hid_PasswordSame:
                    return "SDE_PASSWORD_DOESNT_MATCH";
                case CommunicationResponse.Plugin_Hid_PasswordSettingBe:
                    return "SDE_PASSWORD_SETTING_BE";
                case CommunicationResponse.Plugin_Hid_PasswordProvided:
                    return "SDE_PASSWORD_PROVIDED_SAME";
                case CommunicationResponse.NotSupportedAuditLogAccessback:
                    return "SDE_NOT_SUPPORTED_AUDIT";
                case CommunicationResponse.EIP_SendEmailtoDoesNot:
                    return "SDE_EIP_DOES_NOT";
                case CommunicationResponse.ScanTemplatePool:
                    return "SDE_SCAN_TEMPLATE_DOES";
                case CommunicationResponse.PluginApexosAssistantCannotBeCompleted:
                    return "SDE_SERVICE_CANNOT_BE10";
                case CommunicationResponse.PluginApexosAssistantServiceNotRegistered:
                    return "SDE_SERVICE_NOT_REGISTERED";
                case CommunicationResponse.PluginApexosAssistantCanNotSet:
                    return "SDE_CAN_NOT_SET2";
                case CommunicationResponse.PluginApexosAssistantCanNotSet3:
                    return "SDE_CAN_NOT_SET3";
                case CommunicationResponse.PluginApexosAssistantCanNotSet4:
                    return "SDE_CAN_NOT_SET4";
                case CommunicationResponse.NotSupportedForInstalledModel:
                    return "SDE_SKIPPED_NOT_SUPPORTED";
                case CommunicationResponse.NotSupportedForDevice:
                    return "SDE_SKIPPED_CANNOT_BE";
                case CommunicationResponse.DSFailed:
                    return "SDE_FAILED_SOME_ERRORS";
                case CommunicationResponse.EIP_ActionNotSpecified:
                    return "SDE_FEATURE_MUST_BE";
                case CommunicationResponse.NPA_DHCP_RemoteWebletConfAccessback:
                    return "SDE_REMOTE_WEBLET_SETTING";
                case CommunicationResponse.NotSupportedAuditOnlyAccessback:
                    return "SDE_AUDITONLY";
                case CommunicationResponse.InvalidPasswordLengthBoundary:
                    return "SDE_PASSWORD_LENGTH_MUST4";
                case CommunicationResponse.GeneralErrorOccurred:
                    return "SDE_GENERAL_ERROR_OCCURED";
                case CommunicationResponse.InvalidValue:
                    return "SDE_INVALID_VALUE";
                case CommunicationResponse.InvalidPassword:
                    return "SDE_INVALID_PASSWORD";
                case CommunicationResponse.WebServiceRequestFailed:
                    return "SDE_REQUEST_FAILED";
                case CommunicationResponse.WebServiceUnableToConnectServer:
                    return "SDE_UNABLE_CONNECT_SERVER";
                case CommunicationResponse.WebServiceConnectionFailed:
                    return "SDE_CONNECTION_FAILED";
                default:
                    return configStatus.ToString();
            }
        }

        /// <summary>
        /// This method returns the string for the snmp error status. It returns the string from the
        /// language resource file based on the SNMP Response recieved
        /// </summary>
        /// <param name="snmpErrorStatus">SNMP Response</param>
        /// <returns>err</returns>
        public static string GetSNMPErrorString(SnmpResponse snmpErrorStatus)
        {
            // Some cases return several keys joined by '|'. The first segment of a formatted case
            // is literal text such as "BadValue(3):", with the enum name and its numeric value,
            // and the keys that follow it are resolved one by one.
            string errString = "";
            switch (snmpErrorStatus)
            {
                case SnmpResponse.NoError:
                    return "";
                case SnmpResponse.snmpLegacyDrvErrMultipleVarBinds:
                    return "SDE_ACTIVIATION_PROGRESS";
                case SnmpResponse.AuthorizationError:
                    return "SDE_AUTHORIZATION_ERROR";
                case SnmpResponse.BadValue:
                    // Produces "BadValue(n):|SDE_PRINTER_EITHER_DOES|SDE_SNMP_ERROR_FMTSTR", where
                    // n is the numeric value of the enum. The same three-part shape is used for
                    // GenErr, NoSuchName, ReadOnly, TooBig and WrongValue.
                    errString = string.Format("{0}({1}):|{2}", 
                                (SnmpResponse.BadValue).ToString(), 
                                (int)SnmpResponse.BadValue,
                                "SDE_PRINTER_EITHER_DOES");
                    errString += "|SDE_SNMP_ERROR_FMTSTR";
                    return errString;
                case SnmpResponse.CommitFailed:
                    return "SDE_COMMIT_FAILED";
                case SnmpResponse.GenErr:
                    errString = string.Format("{0}({1}):|{2}", 
                        (SnmpResponse.GenErr).ToString(), 
                        (int)SnmpResponse.GenErr, 
                        "SDE_PRINTER_CANNOT_PROCESS");
                    return errString += "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.InconsistentName:
                    return "SDE_INCONSISTENT_NAME";
                case SnmpResponse.InconsistentValue:
                    return "SDE_INCONSISTENT_VALUE";
                case SnmpResponse.NoAccess:
                    return "SDE_NO_ACCESS";
                case SnmpResponse.NoCreation:
                    return "SDE_NO_CREATION";
                case SnmpResponse.NoSuchName:
                    errString = string.Format("{0}({1}):|{2}", 
                        (SnmpResponse.NoSuchName).ToString(), 
                        (int)SnmpResponse.NoSuchName, 
                        "SDE_PRINTER_DOES_NOT3");
                    return errString += "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.NotWritable:
                    // Two keys are returned here, with no leading name and code segment.
                    return "SDE_NOT_WRITABLE|SDE_ONE_MORE_ATTRIBUTES";
                case SnmpResponse.ReadOnly:
                    errString = string.Format("{0}({1}):|{2}", 
                            (SnmpResponse.ReadOnly).ToString(), 
                            (int)SnmpResponse.ReadOnly, 
                            "SDE_PRINTER_DOES_NOT4");
                    return errString += "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.ResourceUnavailable:
                    return "SDE_RESOURCE_NOT_AVAILABLE";
                case SnmpResponse.TooBig:
                    errString = string.Format("{0}({1}):|{2}", 
                            (SnmpResponse.TooBig).ToString(), 
                            (int)SnmpResponse.TooBig, 
                            "SDE_VALUES_ENTERED_HAVE");
                    return errString += "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.UndoFailed:
                    return "SDE_UNDO_FAILED";
                case SnmpResponse.WrongEncoding:
                    return "SDE_WRONG_ENCODING";
                case SnmpResponse.WrongLength:
                    return "SDE_WRONG_LENGTH";
                case SnmpResponse.WrongType:
                    return "SDE_WRONG_TYPE";
                case SnmpResponse.WrongValue:
                    errString = string.Format("{0}({1}):|{2}", 
                            (SnmpResponse.WrongValue).ToString(), 
                            (int)SnmpResponse.WrongValue, 
                            "SDE_PRINTER_DOES_NOT5");
                    return errString += "|SDE_SNMP_ERROR_FMTSTR";
                case SnmpResponse.GeneralErrorOccurred:
                    return "SDE_GENERAL_ERROR_OCCURED";
                case SnmpResponse.InvalidValue:
                    return "SDE_INVALID_VALUE";
                case SnmpResponse.AuthenticationError:
                    return "SDE_AUTHENTICATION_ERROR1";
                default:
                    // SNMP statuses not listed all collapse into one generic key, unlike the
                    // communication status method, which falls back to the enum name.
                    return "SDE_SNMP_ERROR";
            }
        }

        /// <summary>
        /// Builds a parent table from the distinct combinations of relationColumns plus
        /// additionalColumns, adds it to the same DataSet, removes additionalColumns from the
        /// source and relates parent to child on relationColumns. An additional column must have
        /// one value for each key combination, or the parent gets duplicate keys.
        /// </summary>
        public static void AddParentTable(DataTable sourceTable, string parentTableName, string[] relationColumns, string[] additionalColumns, string relationName)
        {
            try
            {
                DataSet ds = sourceTable.DataSet;
                // A DataRelation needs both tables in one DataSet, so a free-standing table cannot
                // be nested.
                if(ds == null)
                {
                    throw new Exception("The source DataTable must be contained in a DataSet");
                }

                string[] columnNames = new string[relationColumns.Length + additionalColumns.Length];
                relationColumns.CopyTo(columnNames, 0);
                additionalColumns.CopyTo(columnNames, relationColumns.Length);
                // With distinct set to true, each key combination appears once. This has to happen
                // before the columns are removed below, because the values are read from the
                // source.
                DataTable parentTable = sourceTable.DefaultView.ToTable(parentTableName, true, columnNames);
                ds.Tables.Add(parentTable);

                // Removing these columns leaves their values only on the parent rows, which avoids
                // repeating them on every child row.
                foreach(string column in additionalColumns)
                    sourceTable.Columns.Remove(column);
                DataColumn[] parentColumns = new DataColumn[relationColumns.Length];
                DataColumn[] childColumns = new DataColumn[relationColumns.Length];

                for(int i = 0; i < relationColumns.Length; i++)
                {
                    parentColumns[i] = parentTable.Columns[relationColumns[i]];
                    childColumns[i] = sourceTable.Columns[relationColumns[i]];
                }
                // With createConstraints set to false, no unique or foreign-key constraint is
                // enforced, so child rows without a matching parent do not throw.
                parentTable.ChildRelations.Add(relationName, parentColumns, childColumns, false);
            }
            catch (Exception e)
            {
                // Failures are only logged, so the caller gets the DataSet back with this level
                // left unnested and possibly partly changed.
                ErrorLog.getInstance().logInfo(e.Message);
            }
        }

        #endregion

    }
}
