using System;
using Obrefen.CWW.Discovery;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The SNMP settings checks Common.SNMPv1v2Validation and Common.SNMPv3Validation make through
    /// SnmpV3Wrapper: one request to the device with the given settings, its answer read as a
    /// CXrxDevStatus.
    /// </summary>
    public static class SnmpDeviceStatus
    {
        private const string SysObjectID = "1.3.6.1.2.1.1.2.0";
        private const string SysContact = "1.3.6.1.2.1.1.4.0";

        /// <summary>
        /// Reads sysObjectID with the GET community and writes sysContact (read with the GET community
        /// when there is one) back unchanged with the SET community; a null community is not checked. A device that answers neither is not
        /// responding; one that answers only with the other community, or with an error, has the
        /// wrong community.
        /// </summary>
        public static CXrxDevStatus GetV1DeviceStatus(this SnmpV3Wrapper wrapper, string deviceAddress, string getCommunity, string setCommunity)
        {
            if (getCommunity != null)
            {
                IOidCollection answer = Send(deviceAddress, Request(PDUTYPE.SnmpGet, getCommunity, SysObjectID, null));
                if (answer == null)
                {
                    bool answersSet = setCommunity != null && Send(deviceAddress, Request(PDUTYPE.SnmpGet, setCommunity, SysObjectID, null)) != null;
                    return answersSet ? CXrxDevStatus.CXrxDevStatus_IncorrectGetDeviceCommunity : CXrxDevStatus.CXrxDevStatus_NoResponse;
                }
                if (answer.SnmpErrorStatOrNonRepeaters != 0)
                    return CXrxDevStatus.CXrxDevStatus_IncorrectGetDeviceCommunity;
            }
            if (setCommunity != null)
            {
                IOidCollection contact = Send(deviceAddress, Request(PDUTYPE.SnmpGet, getCommunity ?? setCommunity, SysContact, null));
                if (contact == null)
                    return getCommunity != null ? CXrxDevStatus.CXrxDevStatus_IncorrectSetDeviceCommunity : CXrxDevStatus.CXrxDevStatus_NoResponse;
                int valueType = (int)SNMPVALUE.OctateString;
                object value = contact.GetItem(SysContact, ref valueType);
                IOidCollection set = Request(PDUTYPE.SnmpSet, setCommunity, SysContact, value ?? "");
                IOidCollection answer = Send(deviceAddress, set);
                if (answer == null || answer.SnmpErrorStatOrNonRepeaters != 0)
                    return CXrxDevStatus.CXrxDevStatus_IncorrectSetDeviceCommunity;
            }
            return CXrxDevStatus.CXrxDevStatus_OK;
        }

        /// <summary>
        /// Reads sysObjectID with the SNMPv3 user; the report the device sends for a wrong setting
        /// (SocketCommunication puts its SNMPV3ERROR in the error status) names the wrong setting.
        /// </summary>
        public static CXrxDevStatus GetV3DeviceStatus(this SnmpV3Wrapper wrapper, string deviceAddress, string contextName, string userName, bool isPasswords,
            string authenticationProtocol, string privacyProtocol, string authenticationValue, string encryptionValue)
        {
            IOidCollection answer;
            try
            {
                IOidCollection request = wrapper.InitV3Settings(contextName ?? "", userName ?? "", isPasswords, authenticationProtocol ?? "", privacyProtocol ?? "", authenticationValue ?? "", encryptionValue ?? "");
                request.RequestType = PDUTYPE.SnmpGet;
                request.Add(SysObjectID, (int)SNMPVALUE.snmpNull, null);
                answer = Send(deviceAddress, request);
            }
            catch (SnmpV3Exception)
            {
                return CXrxDevStatus.CXrxDevStatus_InvalidSnmpV3Settings;
            }
            catch (FormatException)
            {
                return CXrxDevStatus.CXrxDevStatus_InvalidSnmpV3Settings;
            }
            if (answer == null)
                return CXrxDevStatus.CXrxDevStatus_NoResponse;
            switch ((SNMPV3ERROR)answer.SnmpErrorStatOrNonRepeaters)
            {
                case SNMPV3ERROR.Snmp_NoError:
                    return CXrxDevStatus.CXrxDevStatus_OK;
                case SNMPV3ERROR.USM_UnSupportedSecurityName:
                    return CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3UserName;
                case SNMPV3ERROR.USM_WrongDigest:
                case SNMPV3ERROR.USM_AuthenticationFailure:
                    return CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3AuthenticationValue;
                case SNMPV3ERROR.USM_DecryptionFailure:
                case SNMPV3ERROR.USM_EncryptionFailure:
                    return CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3EncryptionValue;
                case SNMPV3ERROR.USM_snmpUnknownContexts:
                case SNMPV3ERROR.USM_snmpUnavailableContexts:
                    return CXrxDevStatus.CXrxDevStatus_IncorrectSnmpV3ContextName;
                default:
                    return CXrxDevStatus.CXrxDevStatus_InvalidSnmpV3Settings;
            }
        }

        private static IOidCollection Request(PDUTYPE type, string community, string oid, object value)
        {
            IOidCollection request = OidCollection.OidCollectionFactory();
            request.RequestType = type;
            if (type == PDUTYPE.SnmpSet)
            {
                request.SetCommunityName = community;
                request.Add(oid, (int)SNMPVALUE.OctateString, value);
            }
            else
            {
                request.CommunityName = community;
                request.Add(oid, (int)SNMPVALUE.snmpNull, null);
            }
            return request;
        }

        /// <summary>Sends one request to the device; its answer, or null when none came.</summary>
        private static IOidCollection Send(string deviceAddress, IOidCollection request)
        {
            ISocketCommunication snmp = SocketCommunication.SocketCommunicationFactory();
            snmp.timeOut = 3;
            snmp.retries = 1;
            // the agents' port: the SnmpPort setting the device reader uses (161 by default)
            int port;
            if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings["SnmpPort"], out port))
                snmp.SocketPort = port;
            snmp.CommunicationType = COMMUNICATIONTYPE.uniCast;
            snmp.AddressType = deviceAddress.Contains(":") ? ADDRESSTYPE.ipv6 : ADDRESSTYPE.ipv4;
            snmp.InputDevCollection = DeviceCollection.DeviceCollectionFactory();
            snmp.OutputDevCollection = DeviceCollection.DeviceCollectionFactory();
            snmp.InputDevCollection.Add(deviceAddress, request);
            snmp.SnmpGet();
            return snmp.OutputDevCollection.Find(deviceAddress) ? (IOidCollection)snmp.OutputDevCollection[deviceAddress] : null;
        }
    }
}
