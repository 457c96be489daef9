// Stand-in for the cloud print service the client submits jobs to (the real service cannot be had).
// An HTTP server on 127.0.0.1 that answers, from its own tables, the calls of the client's job
// submission and job status notification: device lookup, converted document upload, job
// registration without content, home worker job reports and print-completed notifications; and of
// its tasks: the user's devices, the account's content classification settings and driver
// configuration, and the client information it records; and the sign-in form's steps: the email
// lookup and the password step, which issues a new token for the user.
// Other requests must carry a token it issued (TalriraAuth header, or the user's token that every
// request of the client carries in _OptionalAccessToken_).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudPrintServices
{
    public class CloudPrintServiceHost : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private readonly Dictionary<Guid, JObject> _devices = new Dictionary<Guid, JObject>();
        private readonly List<SubmittedJob> _jobs = new List<SubmittedJob>();
        private readonly List<JObject> _clientInfos = new List<JObject>();
        private readonly Dictionary<Guid, JObject> _contentClassification = new Dictionary<Guid, JObject>();
        private readonly Dictionary<Guid, byte[]> _driverConfigurations = new Dictionary<Guid, byte[]>();
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly object _sync = new object();
        private Thread _thread;

        public CloudPrintServiceHost(int port)
        {
            Port = port;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; }

        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        public IList<SubmittedJob> Jobs
        {
            get { lock (_sync) { return _jobs.ToList(); } }
        }

        /// <summary>
        /// The client information the clients sent, each with the user it came with (UserEmail).
        /// </summary>
        public IList<JObject> ClientInfos
        {
            get { lock (_sync) { return _clientInfos.ToList(); } }
        }

        /// <summary>
        /// Sets the account's content classification: on or off, and one profile of the strings to
        /// find. An account without any has it off, with no profiles.
        /// </summary>
        public void SetContentClassification(Guid accountId, bool isEnabled, params string[] stringsToFind)
        {
            var profile = new JObject { ["Id"] = Guid.NewGuid().ToString(), ["StringsToFind"] = new JArray(stringsToFind) };
            lock (_sync)
            {
                _contentClassification[accountId] = new JObject { ["IsEnabled"] = isEnabled, ["Profiles"] = new JArray(profile) };
            }
        }

        /// <summary>
        /// Sets the account's driver configuration file; an account without one has none (empty).
        /// </summary>
        public void SetDriverConfiguration(Guid accountId, byte[] content)
        {
            lock (_sync)
            {
                _driverConfigurations[accountId] = content;
            }
        }

        /// <summary>
        /// Registers a user and returns the access token the service issues for it: URL-encoded
        /// claims (HomeAccountID, emailaddress, ExpiresOn in Unix seconds) joined by '&amp;'.
        /// </summary>
        public string IssueToken(string email, Guid accountId, TimeSpan lifetime)
        {
            long expires = (long)(DateTime.UtcNow.Add(lifetime) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string token = string.Join("&", new[]
            {
                HttpUtility.UrlEncode("http://schemas.example/claims/HomeAccountID") + "=" + accountId,
                HttpUtility.UrlEncode("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/emailaddress") + "=" + HttpUtility.UrlEncode(email),
                "ExpiresOn=" + expires,
                "Signature=" + Guid.NewGuid().ToString("N")
            });
            lock (_sync)
            {
                _tokens[token] = new User { Email = email, AccountId = accountId, Expires = DateTime.UtcNow.Add(lifetime) };
            }

            return token;
        }

        /// <summary>
        /// Sets the password the sign-in step takes for a user the service issued a token for.
        /// </summary>
        public void SetPassword(string email, string password)
        {
            lock (_sync)
            {
                _passwords[email] = password;
            }
        }

        /// <summary>
        /// Adds a virtual print device to the service's table.
        /// </summary>
        public void AddDevice(Guid deviceId, string name, string ipAddress)
        {
            var device = new JObject
            {
                ["DeviceId"] = deviceId.ToString(),
                ["Name"] = name,
                ["IPAddressV4"] = ipAddress,
                ["PrintMode"] = 0,
                ["LastSuccessfulPrintMode"] = 0
            };
            lock (_sync)
            {
                _devices[deviceId] = device;
            }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "CloudPrintServices" };
            _thread.Start();
        }

        public void Dispose()
        {
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Fail(context, 500, ex.Message);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            string route = string.Join("/", path.Take(2)).ToLowerInvariant();

            if (path[0].ToLowerInvariant() == "commonloginservice.svc")
            {
                SignIn(context, path);
                return;
            }

            User user;
            lock (_sync)
            {
                _tokens.TryGetValue(request.Headers["TalriraAuth"] ?? request.Headers["_OptionalAccessToken_"] ?? string.Empty, out user);
            }

            if (user == null || user.Expires < DateTime.UtcNow)
            {
                Fail(context, 401, "The specified token is invalid.");
                return;
            }

            if (route == "device/getenableddevicebyidforvirtualprint" && path.Length == 3)
            {
                JObject device;
                Guid id;
                lock (_sync)
                {
                    device = Guid.TryParse(path[2], out id) && _devices.TryGetValue(id, out device) ? device : null;
                }

                if (device == null)
                {
                    Fail(context, 404, "Device not found.");
                }
                else
                {
                    Reply(context, 200, device);
                }

                return;
            }

            if (route == "account/contentclassificationsettings")
            {
                JObject settings;
                lock (_sync)
                {
                    settings = _contentClassification.TryGetValue(user.AccountId, out settings) ? settings : new JObject { ["IsEnabled"] = false, ["Profiles"] = new JArray() };
                }

                Reply(context, 200, settings);
                return;
            }

            if (path.Length == 3 && path[0] == "account" && path[2].ToLowerInvariant() == "driverconfiguration")
            {
                Guid account;
                byte[] content;
                if (!Guid.TryParse(path[1], out account) || account != user.AccountId)
                {
                    Fail(context, 404, "Account not found.");
                    return;
                }

                lock (_sync)
                {
                    content = _driverConfigurations.TryGetValue(account, out content) ? content : new byte[0];
                }

                Reply(context, 200, "application/xml", content);
                return;
            }

            if (request.HttpMethod != "POST")
            {
                Fail(context, 404, "Not found.");
                return;
            }

            byte[] body = ReadBody(request);
            switch (route)
            {
                case "device/getuserdevicesforvirtualprint":
                {
                    // The user's devices, and which of the ids posted (those installed on the
                    // client's machine) are among them.
                    var installed = new HashSet<string>(JArray.Parse(body.Length == 0 ? "[]" : Encoding.UTF8.GetString(body)).Select(id => ((string)id).ToLowerInvariant()));
                    JObject[] devices;
                    lock (_sync)
                    {
                        devices = _devices.Values.Select(d => (JObject)d.DeepClone()).ToArray();
                    }

                    Reply(context, 200, new JObject
                    {
                        ["DevicesInstalled"] = new JArray(devices.Where(d => installed.Contains(((string)d["DeviceId"]).ToLowerInvariant()))),
                        ["DevicesForPrint"] = new JArray(devices),
                        ["IsOfflineModeDisabled"] = false
                    });
                    return;
                }
                case "client/info":
                {
                    var info = JObject.Parse(Encoding.UTF8.GetString(body));
                    info["UserEmail"] = user.Email;
                    lock (_sync)
                    {
                        _clientInfos.Add(info);
                    }

                    Reply(context, 200, info);
                    return;
                }
                case "job/submitconverted":
                {
                    var spec = JObject.Parse(request.Headers["ConvertedJobSpecification"] ?? "{}");
                    byte[] content = MultipartFile(request.ContentType, body);
                    Reply(context, 200, Register(user, spec, content, HttpUtility.UrlDecode(request.Headers["filename"] ?? string.Empty)));
                    return;
                }
                case "job/submitprocessing":
                case "job/homeworker":
                {
                    var spec = body.Length == 0 ? new JObject() : JObject.Parse(Encoding.UTF8.GetString(body));
                    Reply(context, 200, Register(user, spec, null, (string)spec["FileName"]));
                    return;
                }
                case "job/printsessionpartcomplete":
                case "job/printsessionpartcompletevp_ex":
                {
                    Guid sessionId, partId;
                    if (path.Length < 5 || !Guid.TryParse(path[2], out sessionId) || !Guid.TryParse(path[3], out partId))
                    {
                        Fail(context, 400, "Bad job session part.");
                        return;
                    }

                    SubmittedJob job;
                    lock (_sync)
                    {
                        job = _jobs.FirstOrDefault(j => j.JobSessionId == sessionId && j.JobPartId == partId);
                        if (job != null)
                        {
                            job.PrintResult = path[4];
                        }
                    }

                    if (job == null)
                    {
                        Fail(context, 404, "Job session part not found.");
                        return;
                    }

                    Reply(context, 200, new JObject { ["JobSessionId"] = sessionId.ToString(), ["JobPartId"] = partId.ToString() });
                    return;
                }
            }

            Fail(context, 404, "Not found.");
        }

        /// <summary>
        /// The sign-in steps. The email lookup of a known user answers with the password step at
        /// this service's step route; that step, with the user's password, answers with a new token.
        /// </summary>
        private void SignIn(HttpListenerContext context, string[] path)
        {
            bool lookup = path.Length == 3 && path[1].ToLowerInvariant() == "emaillookup" && path[2].StartsWith("email=");
            IDictionary<string, string> values = lookup
                ? new Dictionary<string, string> { ["email"] = path[2].Substring(6) }
                : JArray.Parse(Encoding.UTF8.GetString(ReadBody(context.Request))).ToDictionary(kv => (string)kv["Key"], kv => (string)kv["Value"]);
            string email, password = null;
            values.TryGetValue("email", out email);
            User user;
            lock (_sync)
            {
                user = _tokens.Values.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
                if (user != null) _passwords.TryGetValue(user.Email, out password);
            }

            if (user == null)
            {
                Fail(context, 404, "No account is known for this email address.");
            }
            else if (lookup)
            {
                var named = new JObject { ["DictionaryName"] = "email", ["DictionaryValue"] = user.Email, ["IsRequired"] = true, ["IsVisible"] = false };
                var secret = new JObject { ["DictionaryName"] = "password", ["Label"] = "Password", ["IsRequired"] = true, ["IsVisible"] = true, ["IsSecure"] = true };
                Reply(context, 200, new JObject
                {
                    ["IsStep"] = false,
                    ["ServiceURL"] = BaseUrl + "CommonLoginService.svc/Step",
                    ["UIParamGroups"] = new JArray(new JObject { ["UIParams"] = new JArray(named, secret) })
                });
            }
            else if (path.Length == 2 && path[1].ToLowerInvariant() == "step" && password != null && values.ContainsKey("password") && values["password"] == password)
            {
                Reply(context, 200, new JObject { ["ReturnToken"] = IssueToken(user.Email, user.AccountId, TimeSpan.FromHours(8)) });
            }
            else
            {
                Fail(context, 401, "The email address or password is not correct.");
            }
        }

        private JObject Register(User user, JObject spec, byte[] content, string fileName)
        {
            var job = new SubmittedJob
            {
                JobSessionId = Guid.NewGuid(),
                JobId = Guid.NewGuid(),
                JobPartId = Guid.NewGuid(),
                Owner = user.Email,
                FileName = string.IsNullOrEmpty(fileName) ? (string)spec["FileName"] : fileName,
                DeviceId = (string)spec["DeviceId"],
                Specification = spec.ToString(Newtonsoft.Json.Formatting.None),
                Content = content
            };
            lock (_sync)
            {
                _jobs.Add(job);
            }

            var status = new JObject { ["Status"] = "Created", ["State"] = "Created" };
            return new JObject
            {
                ["JobSessionId"] = job.JobSessionId.ToString(),
                ["Job"] = new JObject
                {
                    ["JobId"] = job.JobId.ToString(),
                    ["Name"] = job.FileName,
                    ["JobParts"] = new JArray(new JObject
                    {
                        ["JobPartId"] = job.JobPartId.ToString(),
                        ["FileName"] = job.FileName,
                        ["OriginalFileSize"] = content == null ? 0 : content.Length
                    })
                },
                ["JobSessionParts"] = new JArray(new JObject
                {
                    ["JobSessionId"] = job.JobSessionId.ToString(),
                    ["JobPartId"] = job.JobPartId.ToString(),
                    ["JobStatus"] = status.DeepClone()
                }),
                ["JobStatus"] = status
            };
        }

        private static byte[] ReadBody(HttpListenerRequest request)
        {
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        /// <summary>
        /// The file of a multipart/form-data body (as WebClient.UploadFile sends it).
        /// </summary>
        private static byte[] MultipartFile(string contentType, byte[] body)
        {
            int at = contentType == null ? -1 : contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (at < 0)
            {
                return body;
            }

            byte[] boundary = Encoding.ASCII.GetBytes("--" + contentType.Substring(at + 9).Trim('"'));
            int start = IndexOf(body, boundary, 0);
            int headerEnd = start < 0 ? -1 : IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (headerEnd < 0)
            {
                return body;
            }

            int dataStart = headerEnd + 4;
            int dataEnd = IndexOf(body, boundary, dataStart);
            dataEnd = dataEnd < 0 ? body.Length : dataEnd - 2;
            return body.Skip(dataStart).Take(Math.Max(0, dataEnd - dataStart)).ToArray();
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int k = 0;
                while (k < pattern.Length && data[i + k] == pattern[k]) k++;
                if (k == pattern.Length) return i;
            }

            return -1;
        }

        /// <summary>
        /// Errors go out in the service's error contract: Code, Detail and the error code marker.
        /// </summary>
        private static void Fail(HttpListenerContext context, int status, string detail)
        {
            Reply(context, status, new JObject { ["Code"] = status, ["Detail"] = detail, ["TalriraErrorCode"] = "E" + status });
        }

        private static void Reply(HttpListenerContext context, int status, JObject body)
        {
            Reply(context, status, "application/json", Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None)));
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.OutputStream.Close();
        }

        private class User
        {
            public string Email;
            public Guid AccountId;
            public DateTime Expires;
        }
    }

    /// <summary>
    /// A job the service received.
    /// </summary>
    public class SubmittedJob
    {
        public Guid JobSessionId { get; set; }
        public Guid JobId { get; set; }
        public Guid JobPartId { get; set; }
        public string Owner { get; set; }
        public string FileName { get; set; }
        public string DeviceId { get; set; }
        public string Specification { get; set; }
        public byte[] Content { get; set; }
        public string PrintResult { get; set; }
    }
}
