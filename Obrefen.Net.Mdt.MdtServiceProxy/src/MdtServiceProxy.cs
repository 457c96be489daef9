using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrefen.Net.Mdt.MdtServiceProxy.MdtService;
using Contracts = Obrefen.Net.Mdt.MdtServiceProxyInterfaces;

namespace Obrefen.Net.Mdt.MdtServiceProxy
{
    /// <summary>
    /// The MDT client's service proxy: calls the reference service through the generated
    /// Mdt33RefServerIFClient and hands its answers back as the client's interface types. The
    /// client resolves it by its interface from the "MdtIocContainer" Unity container.
    /// </summary>
    public class MdtServiceProxy : Contracts.IMdtServiceProxy
    {
        private Binding _binding;
        private EndpointAddress _endpointAddress;
        private X509Certificate2 _certificate;
        private string _username;
        private string _password;

        public void Initialize(Binding binding, EndpointAddress endpointAddress, X509Certificate2 certificate, string username, string password)
        {
            if (binding == null)
            {
                throw new ArgumentNullException("binding");
            }
            if (endpointAddress == null)
            {
                throw new ArgumentNullException("endpointAddress");
            }
            _binding = binding;
            _endpointAddress = endpointAddress;
            _certificate = certificate;
            _username = username;
            _password = password;
        }

        public Contracts.IBeginSessionResponse BeginSession(string publisherId, string platformId)
        {
            return Call(client =>
            {
                BeginSessionResponse response = client.BeginSession(publisherId, platformId);
                if (response == null)
                {
                    return null;
                }
                return (Contracts.IBeginSessionResponse)new Contracts.BeginSessionResponse
                {
                    MultipartUploadSupported = response.MultipartUploadSupported,
                    ResponseStatus = ToContract(response.ResponseStatus),
                    SessionId = response.SessionId,
                    SessionServer = response.SessionServer
                };
            });
        }

        public Contracts.IResponseStatus CloseSession(string sessionId)
        {
            return Call(client => ToContract(client.CloseSession(sessionId)));
        }

        public Contracts.IGetSessionStatusResponse GetSessionStatus(string sessionId)
        {
            return Call(client =>
            {
                GetSessionStatusResponse response = client.GetSessionStatus(sessionId);
                if (response == null)
                {
                    return null;
                }
                return (Contracts.IGetSessionStatusResponse)new Contracts.GetSessionStatusResponse
                {
                    ContainerStatusList = response.ContainerStatusList == null ? null :
                        response.ContainerStatusList.Select(status => (Contracts.IContainerStatus)new Contracts.ContainerStatus
                        {
                            BytesReceived = status.BytesReceived,
                            CheckSumStatus = (Contracts.CheckSumStatus)Enum.Parse(typeof(Contracts.CheckSumStatus), status.CheckSumStatus.ToString()),
                            ContainerName = status.ContainerName
                        }).ToArray(),
                    CurrentSessionDuration = response.CurrentSessionDuration,
                    ResponseStatus = ToContract(response.ResponseStatus)
                };
            });
        }

        public Contracts.IPingResponse Ping()
        {
            return Call(client =>
            {
                PingResponse response = client.Ping();
                return response == null ? null : (Contracts.IPingResponse)new Contracts.PingResponse { ServerTime = response.ServerTime };
            });
        }

        public Contracts.IResponseStatus Upload(Contracts.ITransactionInfo transactionInfo, Contracts.IManifest manifest, byte[] attachment)
        {
            return Call(client => ToContract(client.Upload(ToService(transactionInfo), ToService(manifest), attachment)));
        }

        public Contracts.IResponseStatus UploadList(Contracts.IUploadContainer[] containers)
        {
            UploadContainer[] serviceContainers = containers == null ? null : containers.Select(container => new UploadContainer
            {
                TransactionInfo = ToService(container.TransactionInfo),
                Manifest = ToService(container.Manifest),
                Attachment = container.Attachment
            }).ToArray();
            return Call(client => ToContract(client.UploadList(serviceContainers)));
        }

        /// <summary>
        /// Opens a client on the initialized binding and address, makes the call and closes the
        /// client; a client left faulted by the call is aborted.
        /// </summary>
        private T Call<T>(Func<Mdt33RefServerIFClient, T> call)
        {
            if (_binding == null)
            {
                throw new InvalidOperationException("The service proxy must be initialized before it is called.");
            }
            Mdt33RefServerIFClient client = new Mdt33RefServerIFClient(_binding, _endpointAddress);
            if (_certificate != null)
            {
                client.ClientCredentials.ClientCertificate.Certificate = _certificate;
            }
            if (!string.IsNullOrEmpty(_username))
            {
                client.ClientCredentials.UserName.UserName = _username;
                client.ClientCredentials.UserName.Password = _password;
            }
            try
            {
                T result = call(client);
                client.Close();
                return result;
            }
            catch
            {
                // The call's own exception is the one the caller gets, even where aborting the
                // client fails too.
                try
                {
                    client.Abort();
                }
                catch (Exception)
                {
                }
                throw;
            }
        }

        private static Contracts.IResponseStatus ToContract(ResponseStatus status)
        {
            return status == null ? null : new Contracts.ResponseStatus { Code = status.Code, Detail = status.Detail, Reason = status.Reason };
        }

        private static TransactionInfo ToService(Contracts.ITransactionInfo info)
        {
            return info == null ? null : new TransactionInfo
            {
                ByteOffset = info.ByteOffset,
                CheckSum = info.CheckSum,
                ChunkSize = info.ChunkSize,
                ContainerName = info.ContainerName,
                Encoding = info.Encoding,
                LastChunk = info.LastChunk,
                SessionId = info.SessionId
            };
        }

        private static Manifest ToService(Contracts.IManifest manifest)
        {
            return manifest == null ? null : new Manifest
            {
                DeviceID = manifest.DeviceID,
                OriginalSessionId = manifest.OriginalSessionId,
                ManifestEntryCollection = manifest.ManifestEntryCollection == null ? null :
                    manifest.ManifestEntryCollection.Select(entry => new ManifestEntry
                    {
                        Format = entry.Format,
                        FormatVersion = entry.FormatVersion,
                        Name = entry.Name,
                        ServiceKeyList = entry.ServiceKeyList,
                        Type = entry.Type
                    }).ToArray()
            };
        }
    }
}
