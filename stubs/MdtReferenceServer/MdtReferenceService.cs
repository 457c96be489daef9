// Stand-in for the MDT reference server (the device data transfer service behind the
// Mdt33RefServerIF contract): opens sessions, takes uploaded containers chunk by chunk, checks each
// completed container's CRC-32 against the checksum its transactions carry, reports the session
// status and closes sessions, all from its own in-memory table. Hosted on 127.0.0.1 by MdtReferenceHost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Obrefen.Net.Mdt.MdtServiceProxy.MdtService;

namespace MdtReferenceServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class MdtReferenceService : Mdt33RefServerIF
    {
        /// <summary>The response code the client takes as success.</summary>
        public const int CodeOk = 100;
        public const int CodeUnknownSession = 404;

        private readonly object sync = new object();
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public class Session
        {
            public string DeviceSerialNumber;
            public string PlatformCode;
            public DateTime Started;
            public bool Closed;
            public readonly Dictionary<string, MemoryStream> Containers = new Dictionary<string, MemoryStream>();
            public readonly Dictionary<string, long> CheckSums = new Dictionary<string, long>();
            public readonly Dictionary<string, Manifest> Manifests = new Dictionary<string, Manifest>();
            public readonly HashSet<string> Completed = new HashSet<string>();
        }

        /// <summary>The sessions opened so far, by id.</summary>
        public IDictionary<string, Session> Sessions
        {
            get { lock (sync) { return new Dictionary<string, Session>(sessions); } }
        }

        public BeginSessionResponse1 BeginSession(BeginSessionRequest request)
        {
            string id = Guid.NewGuid().ToString("N");
            lock (sync)
            {
                sessions[id] = new Session { DeviceSerialNumber = request.DeviceSerialNumber, PlatformCode = request.PlatformCode, Started = DateTime.UtcNow };
            }
            return new BeginSessionResponse1(new BeginSessionResponse
            {
                MultipartUploadSupported = true,
                ResponseStatus = Ok(),
                SessionId = id,
                SessionServer = null
            });
        }

        public ResponseStatus CloseSession(string SessionId)
        {
            lock (sync)
            {
                Session session;
                if (SessionId == null || !sessions.TryGetValue(SessionId, out session))
                {
                    return UnknownSession(SessionId);
                }
                session.Closed = true;
                return Ok();
            }
        }

        public GetSessionStatusResponse1 GetSessionStatus(GetSessionStatusRequest request)
        {
            lock (sync)
            {
                Session session;
                if (request.SessionId == null || !sessions.TryGetValue(request.SessionId, out session))
                {
                    return new GetSessionStatusResponse1(new GetSessionStatusResponse { ResponseStatus = UnknownSession(request.SessionId) });
                }
                ContainerStatus[] statuses = session.Containers.Select(pair => new ContainerStatus
                {
                    ContainerName = pair.Key,
                    BytesReceived = pair.Value.Length,
                    CheckSumStatus = !session.Completed.Contains(pair.Key) ? CheckSumStatus.notDone
                        : Crc32(pair.Value.ToArray()) == session.CheckSums[pair.Key] ? CheckSumStatus.ok : CheckSumStatus.failed
                }).ToArray();
                return new GetSessionStatusResponse1(new GetSessionStatusResponse
                {
                    ContainerStatusList = statuses,
                    CurrentSessionDuration = (long)(DateTime.UtcNow - session.Started).TotalMilliseconds,
                    ResponseStatus = Ok()
                });
            }
        }

        public PingResponse1 Ping(PingRequest request)
        {
            return new PingResponse1(new PingResponse { ServerTime = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture) });
        }

        public UploadResponse Upload(UploadRequest request)
        {
            return new UploadResponse(Store(request.TransactionInfo, request.Manifest, request.Attachment));
        }

        public UploadListResponse UploadList(UploadListRequest request)
        {
            ResponseStatus status = Ok();
            foreach (UploadContainer container in request.UploadContainer ?? new UploadContainer[0])
            {
                status = Store(container.TransactionInfo, container.Manifest, container.Attachment);
                if (status.Code != CodeOk)
                {
                    break;
                }
            }
            return new UploadListResponse(status);
        }

        /// <summary>Writes a chunk at its offset into the named container of the session.</summary>
        private ResponseStatus Store(TransactionInfo info, Manifest manifest, byte[] attachment)
        {
            if (info == null)
            {
                return new ResponseStatus { Code = 400, Reason = "Bad Request", Detail = "TransactionInfo is missing" };
            }
            lock (sync)
            {
                Session session;
                if (info.SessionId == null || !sessions.TryGetValue(info.SessionId, out session) || session.Closed)
                {
                    return UnknownSession(info.SessionId);
                }
                MemoryStream data;
                if (!session.Containers.TryGetValue(info.ContainerName, out data))
                {
                    data = new MemoryStream();
                    session.Containers[info.ContainerName] = data;
                }
                byte[] bytes = attachment ?? new byte[0];
                data.Position = info.ByteOffset;
                data.Write(bytes, 0, bytes.Length);
                session.CheckSums[info.ContainerName] = info.CheckSum;
                if (manifest != null)
                {
                    session.Manifests[info.ContainerName] = manifest;
                }
                if (info.LastChunk)
                {
                    session.Completed.Add(info.ContainerName);
                }
                return Ok();
            }
        }

        private static ResponseStatus Ok()
        {
            return new ResponseStatus { Code = CodeOk, Reason = "OK", Detail = string.Empty };
        }

        private static ResponseStatus UnknownSession(string id)
        {
            return new ResponseStatus { Code = CodeUnknownSession, Reason = "Unknown session", Detail = id ?? string.Empty };
        }

        /// <summary>CRC-32 (zip polynomial), as the client computes a container's checksum.</summary>
        public static long Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
