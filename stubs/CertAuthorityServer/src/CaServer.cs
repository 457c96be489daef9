// Stand-in for the certificate authority web services the certificate providers call (the UUM
// OAuth token endpoint and the certificate request / retrieve endpoints). Listens on 127.0.0.1 at
// a given port, keeps its own table of API clients, tokens and issued certificates, and issues
// real X.509 certificates signed by a CA key it creates at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace CertAuthorityServer
{
    public class CaServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> clients = new Dictionary<string, string>();
        private readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        private readonly Dictionary<string, IssuedCert> issued = new Dictionary<string, IssuedCert>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, X509Certificate> enrolled = new Dictionary<int, X509Certificate>();
        private readonly object sync = new object();
        private readonly SecureRandom random = new SecureRandom();
        private readonly AsymmetricCipherKeyPair caKey;
        private readonly X509Certificate caCert;
        private Thread worker;

        public int Port { get; private set; }
        public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
        public string RequestPath { get; set; }
        public string RetrievePath { get; set; }
        public int TokenLifetimeSeconds { get; set; }
        public X509Certificate CaCertificate { get { return caCert; } }

        private class IssuedCert
        {
            public X509Certificate Certificate;
            public AsymmetricKeyParameter PrivateKey;
        }

        /// <param name="port">0 takes a free port.</param>
        /// <param name="clientTable">API client id -> secret.</param>
        public CaServer(int port, IDictionary<string, string> clientTable)
        {
            foreach (var kv in clientTable) clients[kv.Key] = kv.Value;
            RequestPath = "vedsdk/certificates/request";
            RetrievePath = "vedsdk/certificates/retrieve";
            TokenLifetimeSeconds = 3600;
            caKey = NewKey(2048);
            caCert = Sign(new X509Name("CN=Stand-in CA,O=Loopback"), caKey.Public, new X509Name("CN=Stand-in CA,O=Loopback"), caKey.Private, true);
            Port = port == 0 ? FreePort() : port;
            listener.Prefixes.Add(BaseUrl + "/");
        }

        public void Start()
        {
            listener.Start();
            worker = new Thread(Loop) { IsBackground = true };
            worker.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body;
            try
            {
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                string input;
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) input = r.ReadToEnd();
                if (path == "token")
                    body = Token(input, out status);
                else if (path == RequestPath)
                    body = RequestCert(input, out status);
                else if (path == RetrievePath)
                    body = RetrieveCert(input, out status);
                else if (path.StartsWith("ssl/v1/") || path.StartsWith("domain/v1"))
                    body = InCommon(ctx.Request, path, input, out status);
                else if (path.StartsWith("sectigo/"))
                    body = Sectigo(ctx.Request, path, input, out status);
                else if (path == "ca")
                    body = Convert.ToBase64String(caCert.GetEncoded());
                else
                {
                    status = 404;
                    body = new JavaScriptSerializer().Serialize(new { error = "not_found", path = path });
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = new JavaScriptSerializer().Serialize(new { error = ex.Message });
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // OAuth: client credentials give a token; the validate_bearer grant reports its remaining lifetime.
        private string Token(string input, out int status)
        {
            var form = ParseForm(input);
            string id, secret, grant, token;
            form.TryGetValue("client_id", out id);
            form.TryGetValue("client_secret", out secret);
            form.TryGetValue("grant_type", out grant);
            form.TryGetValue("token", out token);
            string known;
            status = 401;
            if (id == null || !clients.TryGetValue(id, out known) || known != secret)
                return "{\"error\":\"invalid_client\"}";
            lock (sync)
            {
                if (grant != null && grant.EndsWith("validate_bearer"))
                {
                    DateTime expiry;
                    token = token ?? "";
                    if (!tokens.TryGetValue(token, out expiry) || expiry < DateTime.UtcNow)
                    {
                        status = 400;
                        return "{\"error\":\"invalid_grant\"}";
                    }
                    status = 200;
                    return new JavaScriptSerializer().Serialize(new { access_token = token, token_type = "Bearer", expires_in = (int)(expiry - DateTime.UtcNow).TotalSeconds });
                }
                string newToken = Guid.NewGuid().ToString("N");
                tokens[newToken] = DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds);
                status = 200;
                return new JavaScriptSerializer().Serialize(new { access_token = newToken, token_type = "Bearer", expires_in = TokenLifetimeSeconds });
            }
        }

        // The service makes the key itself (the request carries a key size, not a CSR) and issues the certificate.
        private string RequestCert(string input, out int status)
        {
            var req = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(input);
            string subject = Str(req, "subject");
            if (string.IsNullOrEmpty(subject))
            {
                status = 400;
                return Result(400, "subject is required", "1", null, null);
            }
            int bits;
            if (!int.TryParse(Str(req, "keyBitSize"), out bits) || bits < 1024) bits = 2048;
            var attrs = new List<string> { "CN=" + subject };
            foreach (var kv in new[] { new[] { "organizationalUnit", "OU" }, new[] { "organization", "O" }, new[] { "city", "L" }, new[] { "state", "ST" }, new[] { "country", "C" } })
            {
                string v = Str(req, kv[0]);
                if (!string.IsNullOrEmpty(v)) attrs.Add(kv[1] + "=" + v.Replace(",", "\\,"));
            }
            AsymmetricCipherKeyPair key = NewKey(bits);
            X509Certificate cert = Sign(new X509Name(string.Join(",", attrs)), key.Public, caCert.SubjectDN, caKey.Private, false);
            string policy = Str(req, "policyDN") ?? "\\VED\\Policy";
            string dn = policy.TrimEnd('\\') + "\\" + subject;
            lock (sync) issued[dn] = new IssuedCert { Certificate = cert, PrivateKey = key.Private };
            status = 200;
            return Result(200, "Certificate requested", "0", "certificateDN", dn);
        }

        private string RetrieveCert(string input, out int status)
        {
            var req = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(input);
            string dn = Str(req, "certificateDN");
            IssuedCert ic;
            lock (sync)
            {
                if (dn == null || !issued.TryGetValue(dn, out ic))
                {
                    status = 404;
                    return Result(404, "Unknown certificate DN", "1", null, null);
                }
            }
            string data;
            bool withKey = req.ContainsKey("includePvtKey") && Convert.ToBoolean(req["includePvtKey"]);
            bool withChain = req.ContainsKey("includeChain") && Convert.ToBoolean(req["includeChain"]);
            if (withKey)
            {
                var store = new Pkcs12StoreBuilder().Build();
                var chain = new List<X509CertificateEntry> { new X509CertificateEntry(ic.Certificate) };
                if (withChain) chain.Add(new X509CertificateEntry(caCert));
                store.SetKeyEntry("cert", new AsymmetricKeyEntry(ic.PrivateKey), chain.ToArray());
                using (var ms = new MemoryStream())
                {
                    store.Save(ms, (Str(req, "password") ?? "").ToCharArray(), random);
                    data = Convert.ToBase64String(ms.ToArray());
                }
            }
            else
            {
                data = Convert.ToBase64String(ic.Certificate.GetEncoded());
                if (withChain) data += "|" + Convert.ToBase64String(caCert.GetEncoded());
            }
            status = 200;
            return Result(200, "Certificate retrieved", "0", "certificateData", data);
        }

        // Form fields parsed here rather than with System.Web's HttpUtility: on Mono, HttpUtility brings up
        // the web configuration system, after which the hosting process no longer sees its own app settings.
        private static Dictionary<string, string> ParseForm(string input)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in input.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string k = eq < 0 ? pair : pair.Substring(0, eq);
                string v = eq < 0 ? "" : pair.Substring(eq + 1);
                form[Uri.UnescapeDataString(k.Replace('+', ' '))] = Uri.UnescapeDataString(v.Replace('+', ' '));
            }
            return form;
        }

        // InCommon certificate manager API: the Login / Password headers name an API client of the
        // table; a CSR is enrolled and signed at once, and collected by its ssl id.
        private string InCommon(HttpListenerRequest request, string path, string input, out int status)
        {
            string known;
            string login = request.Headers["Login"], password = request.Headers["Password"];
            if (login == null || !clients.TryGetValue(login, out known) || known != password)
            {
                status = 401;
                return "{\"code\":-16,\"description\":\"Unknown user or wrong password\"}";
            }
            var js = new JavaScriptSerializer();
            status = 200;
            if (path == "domain/v1/count")
                return "{\"count\":0}";
            if (path == "ssl/v1/enroll" && request.HttpMethod == "POST")
            {
                var req = js.Deserialize<Dictionary<string, object>>(input);
                string csr = Str(req, "csr");
                Pkcs10CertificationRequest pkcs10;
                try
                {
                    pkcs10 = (Pkcs10CertificationRequest)new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(csr ?? "")).ReadObject();
                }
                catch (Exception) { pkcs10 = null; }
                if (pkcs10 == null || !pkcs10.Verify())
                {
                    status = 400;
                    return "{\"code\":-3,\"description\":\"The CSR is not valid\"}";
                }
                var info = pkcs10.GetCertificationRequestInfo();
                X509Certificate cert = Sign(info.Subject, pkcs10.GetPublicKey(), caCert.SubjectDN, caKey.Private, false);
                int id;
                lock (sync)
                {
                    id = enrolled.Count + 1001;
                    enrolled[id] = cert;
                }
                return js.Serialize(new { sslId = id, renewId = Guid.NewGuid().ToString("N") });
            }
            int sslId;
            string[] parts = path.Split('/');
            X509Certificate found = null;
            if (int.TryParse(parts[parts.Length - 1], out sslId))
                lock (sync) enrolled.TryGetValue(sslId, out found);
            if (found == null)
            {
                status = 404;
                return "{\"code\":-1,\"description\":\"Unknown ssl id\"}";
            }
            if (parts.Length == 4 && parts[2] == "collect")
            {
                // "x509" gives the certificate with its issuer, "x509CO" the certificate only.
                string pem = Pem(found);
                if (request.QueryString["format"] == "x509") pem += Pem(caCert);
                return pem;
            }
            return js.Serialize(new
            {
                sslId = sslId,
                commonName = found.SubjectDN.GetValueList(X509Name.CN).Cast<object>().Select(Convert.ToString).FirstOrDefault(),
                status = "Issued",
                serialNumber = found.SerialNumber.ToString(16),
                certificateDetails = new { issuer = found.IssuerDN.ToString(), subject = found.SubjectDN.ToString() }
            });
        }

        // Sectigo enrollment API at sectigo/{customer}/{instance}/certificates: a bearer token from
        // /token; a CSR is enrolled and signed at once, and downloaded by its certificate id.
        private string Sectigo(HttpListenerRequest request, string path, string input, out int status)
        {
            string auth = request.Headers["Authorization"] ?? "";
            string token = auth.StartsWith("Bearer ") ? auth.Substring(7) : "";
            DateTime expiry;
            lock (sync)
            {
                if (!tokens.TryGetValue(token, out expiry) || expiry < DateTime.UtcNow)
                {
                    status = 401;
                    return "{\"code\":\"401\",\"description\":\"Invalid or expired token\"}";
                }
            }
            string[] parts = path.Split('/');
            status = 200;
            if (parts.Length == 4 && request.HttpMethod == "POST")
            {
                var req = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(input);
                Pkcs10CertificationRequest pkcs10;
                try
                {
                    pkcs10 = (Pkcs10CertificationRequest)new Org.BouncyCastle.OpenSsl.PemReader(new StringReader(Str(req, "csr") ?? "")).ReadObject();
                }
                catch (Exception) { pkcs10 = null; }
                if (pkcs10 == null || !pkcs10.Verify())
                {
                    status = 400;
                    return "{\"code\":\"400\",\"description\":\"The CSR is not valid\"}";
                }
                X509Certificate cert = Sign(pkcs10.GetCertificationRequestInfo().Subject, pkcs10.GetPublicKey(), caCert.SubjectDN, caKey.Private, false);
                int id;
                lock (sync)
                {
                    id = enrolled.Count + 1001;
                    enrolled[id] = cert;
                }
                return "{\"certId\":\"" + id + "\",\"code\":\"0\",\"description\":\"Issued\"}";
            }
            int certId;
            X509Certificate found = null;
            if (parts.Length == 5 && int.TryParse(parts[4], out certId))
                lock (sync) enrolled.TryGetValue(certId, out found);
            if (found == null)
            {
                status = 404;
                return "{\"code\":\"404\",\"description\":\"Unknown certificate id\"}";
            }
            return Pem(found) + Pem(caCert);
        }

        private static string Pem(X509Certificate cert)
        {
            var sw = new StringWriter();
            var writer = new Org.BouncyCastle.OpenSsl.PemWriter(sw);
            writer.WriteObject(cert);
            writer.Writer.Flush();
            return sw.ToString();
        }

        private static string Result(int code, string message, string appCode, string attrName, string attrValue)
        {
            var attributes = attrName == null ? new object[0] : new object[] { new { name = attrName, values = new[] { attrValue } } };
            return new JavaScriptSerializer().Serialize(new
            {
                responseCode = code,
                responseMessage = message,
                wsAppResponse = new { appResponseCode = appCode, appResponseMessage = message },
                wsAttributes = attributes
            });
        }

        private static string Str(Dictionary<string, object> d, string key)
        {
            object v;
            return d != null && d.TryGetValue(key, out v) && v != null ? Convert.ToString(v) : null;
        }

        private AsymmetricCipherKeyPair NewKey(int bits)
        {
            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(random, bits));
            return gen.GenerateKeyPair();
        }

        private X509Certificate Sign(X509Name subject, AsymmetricKeyParameter publicKey, X509Name issuer, AsymmetricKeyParameter issuerKey, bool isCa)
        {
            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            gen.SetSubjectDN(subject);
            gen.SetIssuerDN(issuer);
            gen.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(isCa ? 10 : 1));
            gen.SetPublicKey(publicKey);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(isCa));
            return gen.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey, random));
        }
    }
}
