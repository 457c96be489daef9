/*
 * Requests a certificate from a certificate authority over its /certsrv/mscep/ HTTP endpoint and
 * returns the issued certificate bytes. GetCertificate downloads the CA chain with GetCACert and
 * picks the chain certificate whose key usage is exactly key encipherment. It encrypts the PKCS#10
 * request to that certificate and signs the envelope with a machine-store certificate, adding
 * message-type, transaction-id and nonce attributes. It sends the result with PKIOperation, checks
 * the reply's signature against the chain and failInfo, and decrypts the inner envelope. The
 * provider URL lives in a static field that each call sets first, and every handled exception
 * becomes a false Status flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Holds no per-request state besides the log source, but shares the static provider URL across
    /// all instances, so the URL given to the latest GetCertificate call is the one every helper
    /// reads.
    /// </summary>
    public class MNDESCertificate
    {

        /// <summary>
        /// Runs one enrollment with a fixed base64 PKCS#10 request and no chain; the returned bytes
        /// and flags are not inspected.
        /// </summary>
        public void Test_CertificateIsReturnedAsExpected()
        {
            // Removing Environment.NewLine joins the wrapped base64 lines into one string before
            // createPkcs7EnvelopedData passes it to Convert.FromBase64String.
            string pkcs10 = "MIIEhDCCA2wCAQAwgYoxCzAJBgNVBAYTAkluMQ0wCwYDVQQIDARURVNUMQ4wDAYD\r\nVQQHDAVURVNUMzEOMAwGA1UECgwFVEVTVDMxDjAMBgNVBAsMBVRFU1QzMR0wGwYD\r\nVQQDDBRYUlg5QzkzNEU5NjNGMzhUZXN0MTEdMBsGCSqGSIb3DQEJARYOdXNlckB4\r\nZXJveC5jb20wggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQCrjNrvA9Sy\r\nErtjL8TJKWG6BoPX57P8/I/LLCeDeyh50m1AKjjTUGU5OnyvTPM1lOeWHD8X/yu9\r\nHJfI4yAE+OusfY91IZj+7MFlcbTSaz8lyJAaSxqDFKII9//biApma9HpKZaiCHpM\r\nyLBFqIRxpln6+qribeBkFWsxUkz491m76o75Ttvn3R5CZTmH8fxC9iLeE1YeL07M\r\nfpSCRoBaLekw2WjtL8Vj1kT4Ff4f/COBQvFe3Gjdy4Q9nmHilg1xc2adoScMQu6z\r\ntkMhJWLy0gDUy52fNXYseQwr2szr6U3AoR+LIT6+DeiaMqkUBfKJ7EmkbFiq7QNq\r\nvKL8f26eCV/DAgMBAAGgggGyMIIBrgYJKoZIhvcNAQkOMYIBnzCCAZswCQYDVR0T\r\nBAIwADAOBgNVHQ8BAf8EBAMCA+gwEQYJYIZIAYb4QgEBBAQDAgXgMCcGCWCGSAGG\r\n+EIBDQQaFhhYZXJveCBEZXZpY2UgQ2VydGlmaWNhdGUwRQYDVR0lBD4wPAYIKwYB\r\nBQUHAwEGCCsGAQUFBwMCBggrBgEFBQcDBAYIKwYBBQUHAwUGCCsGAQUFBwMGBggr\r\nBgEFBQcDBzCB+gYDVR0RBIHyMIHvpIGNMIGKMQswCQYDVQQGEwJJbjENMAsGA1UE\r\nCAwEVEVTVDEOMAwGA1UEBwwFVEVTVDMxDjAMBgNVBAoMBVRFU1QzMQ4wDAYDVQQL\r\nDAVURVNUMzEdMBsGA1UEAwwUWFJYOUM5MzRFOTYzRjM4VGVzdDExHTAbBgkqhkiG\r\n9w0BCQEWDnVzZXJAeGVyb3guY29toCIGCisGAQQBgjcUAgOgFAwSdXNlckBldS54\r\nZXJveC5uZXQughxYUlg5QzkzNEU5NjNGMzguZXUueGVyb3gubmV0ghVYUlg5Qzkz\r\nNEU5NjNGMzgubG9jYWyHBA3a8J8wDQYJKoZIhvcNAQELBQADggEBAABNJAltQvgB\r\n+8Gm+Eg6Vdl8Hkvnjp4Zew3839glo/37C/yHvTODeTurO4nzPnbOrHHec0VUiiwU\r\n77+b7BW6EcMNWgN9gINu4WlEoB1AqewfB6cz8rIzL5E3VoO/x9d+b2g2niekme/R\r\nwiLr3G7hpnk7SBw+Bc4sZmRwbhj+OKsOR6HsZVdOInltxmB8xDqEELNYwuLh0pl/\r\nPfoI+p4Bzesaxm6l5hZg/3/9MYFCTdrBrsx8E1wWT6HU6GDFRhWBoWrmjHuG2O4m\r\nuR47L65votEWEUczdyJ5yPLfvAhQTta4Pzo1+/QJtFwyYFSXw0o7ib0WxTMgB9At\r\n7prtIkd5Aak=".Replace(System.Environment.NewLine, String.Empty);
            // These starting values are overwritten, because GetCertificate assigns both out
            // parameters on every path.
            bool isSucess = false;
            bool hasPermission = true;
            byte[] result = GetCertificate(pkcs10, out isSucess, out hasPermission, "http:/10.24.51.51",false);

        }
        /// <summary>
        /// Returns the issued certificate bytes, or null on any failure; Status is true only when a
        /// non-null result was produced, and Haspermission turns false only for a
        /// CryptographicException whose message reports a missing keyset.
        /// </summary>
        public byte[] GetCertificate(string pkcs10, out bool Status, out bool Haspermission, string certificateProviderUrl, bool isIncludeChain, bool isValidateCP = false)
        {
            byte[] result = null;

            // Set before the try block so the out parameter is already assigned on every exit
            // path, including each catch handler.
            Haspermission = true;
            try
            {
                // Must run before any helper, since getCertificateChain and
                // submitCertificateRequest build their request URLs from this static field.
                _CertificateProviderUrl = certificateProviderUrl;
                // One client is passed to both the chain download and the request submission; its
                // GetWebRequest override applies the keep-alive and timeout settings to each HTTP
                // request.
                using (NoKeepAlivesWebClient webClient = new NoKeepAlivesWebClient())
                {
                    // The collection also serves later as the trust set for
                    // parseCertificateResponse and as the source of the certificate added when the
                    // chain is included.
                    X509Certificate2Collection collection = getCertificateChain(webClient);
                    ErrorLog.getVerboseInstance().logVerboseInfo(@"MSNDESCertificate -> GetCertificate - Certificate Chain Downloaded", logSource);
                    // Returns null when no chain certificate has a key usage of exactly
                    // KeyEncipherment, which leads to the else branch below.
                    X509Certificate2 keyEncipherMentCertificate = GetKeyEnciphermentCertificateFromChain(collection);
                    if (keyEncipherMentCertificate != null)
                    {
                        /* enchiper pkcs10 data with cert and sign with local private key */
                        byte[] encryptedMessageData = createPkcs7EnvelopedData(pkcs10, keyEncipherMentCertificate);
                        ErrorLog.getVerboseInstance().logVerboseInfo(@"MSNDESCertificate -> GetCertificate - Completed createPkcs7EnvelopedData", logSource);
                        // The envelope is wrapped in a CMS signature made with the local signer
                        // certificate's private key; an inaccessible key surfaces as a
                        // CryptographicException caught below.
                        byte[] p7Signed = createSignedDataPkcs7(encryptedMessageData, getSignerCertificate());
                        byte[] encodedMessage = submitCertificateRequest(webClient, p7Signed);

                        /* decrypt result and decode cert */
                        result = parseCertificateResponse(collection, encodedMessage);
                        ErrorLog.getVerboseInstance().logVerboseInfo(@"MSNDESCertificate -> GetCertificate - Completed  parseCertificateResponse , Certificate Decoded and Decrypted", logSource);
						// Re-exports the issued certificate together with the first certificate of
						// the downloaded chain as one PKCS#7 blob, so callers receive both in a
						// single byte array.
						if (isIncludeChain) 
						{
							X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
							certificateCollection.Import(result);
							// Only collection[0] is added, so which CA certificate is included
							// depends on the order in which the GetCACert response listed them.
							certificateCollection.Add(collection[0]);
						    result = certificateCollection.Export(X509ContentType.Pkcs7);
							ErrorLog.getVerboseInstance().logVerboseInfo(@"MSNDESCertificate -> GetCertificate - X509Certificate2Collection  response set if IsIncludeChain", logSource);
						}
						// A failInfo reply gives a null result from parseCertificateResponse, so
						// Status is false even though no exception was raised.
						Status = result != null;
                    }
                    else
                    {
                        // Status must be assigned here too because it is an out parameter; result
                        // stays null on this path.
                        Status = false;
                        ErrorLog.getInstance().logError("Request certificate failed : Intermediate certificate in Certificate chain is null");
                        ErrorLog.getVerboseInstance().logVerboseInfo(@"MSNDESCertificate -> GetCertificate - Request certificate failed : Intermediate certificate in Certificate chain is null", logSource);
                    }
                }

            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (WebException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (CryptographicException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
                // Matches on the message text, so only this keyset error sets Haspermission to
                // false; every other cryptographic failure leaves it true.
                if (ex.Message.Contains("Keyset does not exist"))
                    Haspermission = false;
            }
            catch (InvalidOperationException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;

            }
            catch (InvalidCastException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (System.Security.SecurityException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (UriFormatException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (FormatException ex)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentOutOfRangeException || ex is NotSupportedException || ex is Exception || ex is FormatException || ex is System.SystemException)
            {
                ErrorLog.getInstance().logError("Request certificate failed", ex);
                Status = false;
            }
            // Null whenever Status is false; a caller should check Status rather than rely on a
            // non-empty array.
            return result;

        }
        /// <summary>
        /// Walks the chain in order, returning the first certificate whose Key Usage extension is
        /// exactly KeyEncipherment, and logs each certificate's extensions along the way. For
        /// example, a certificate with DigitalSignature and KeyEncipherment does not match, because
        /// the comparison is equality, not a flag test.
        /// </summary>
        private X509Certificate2 GetKeyEnciphermentCertificateFromChain(X509Certificate2Collection certChain)
        {
            X509Certificate2 keyEncipherMentCertificate = null;
            Boolean bFound = false;
            ErrorLog.getInstance().logInfo("-----------------Logging CAChain Details-------------------------");
            ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Started GetKeyEnciphermentCertificateFromChain", logSource);
            //(For NO CP Case) get the intermediate certificate from the chain which has Key usage for key encipherment
            for (int i = 0; i < certChain.Count; i++)
            {
                ErrorLog.getInstance().logInfo("+++++++CaChain " + i.ToString() + "++++++++++++++++++++++");
                ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - CA Chain - {i.ToString()} ", logSource);
                // Extensions are visited in the order the certificate stores them; a match stops
                // the inner loop at once.
                X509ExtensionEnumerator enumerator = certChain[i].Extensions.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    X509Extension extension = enumerator.Current;
                    ErrorLog.getInstance().logInfo("Friendly name with OID: " + extension.Oid.FriendlyName + "(" + extension.Oid.Value + ")");
                    ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Friendly name with OID: " + extension.Oid.FriendlyName + "(" + extension.Oid.Value + ")", logSource);
                    if (extension.Oid.FriendlyName == "Key Usage")
                    {
                        // The cast relies on the framework returning the typed key-usage extension
                        // class for this OID, which the friendly-name check selects.
                        X509KeyUsageExtension keyUsage = (X509KeyUsageExtension)extension;
                        ErrorLog.getInstance().logInfo("Key usage: " + keyUsage.KeyUsages.ToString());
                        ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Key usage: " + keyUsage.KeyUsages.ToString(), logSource);
                        // Exact equality: any additional usage bit set alongside KeyEncipherment
                        // makes this false and the search moves on.
                        if (keyUsage.KeyUsages == X509KeyUsageFlags.KeyEncipherment)
                        {
                            keyEncipherMentCertificate = certChain[i];
                            bFound = true;
                            // Leaves only the extension loop; the remaining verbose logging for
                            // this extension is skipped, but the certificate summary below still
                            // runs before the outer loop stops.
                            break;
                        }
                    }
                    // Extra extension details are written only when the global Verbose setting is
                    // on; matching does not depend on them.
                    if (GlobalSettings.getInstance().Verbose)
                    {
                        if (extension.Oid.FriendlyName == "Basic Constraints")
                        {
                            X509BasicConstraintsExtension basicConstraint = (X509BasicConstraintsExtension)extension;
                            ErrorLog.getInstance().logInfo("Basic Constraints CertificateAuthority:" + basicConstraint.CertificateAuthority.ToString());
                            ErrorLog.getInstance().logInfo("Basic Constraints HasPathLengthConstraint:" + basicConstraint.HasPathLengthConstraint.ToString());
                            ErrorLog.getInstance().logInfo("Basic Constraints PathLengthConstraint:" + basicConstraint.PathLengthConstraint);

                            ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Basic Constraints CertificateAuthority:" + basicConstraint.CertificateAuthority.ToString(), logSource);
                            ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Basic Constraints HasPathLengthConstraint:" + basicConstraint.HasPathLengthConstraint.ToString(), logSource);
                            ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Basic Constraints PathLengthConstraint:" + basicConstraint.PathLengthConstraint, logSource);
                        }
                        if (extension.Oid.FriendlyName == "Subject Key Identifier")
                        {
                            X509SubjectKeyIdentifierExtension subjectKey = (X509SubjectKeyIdentifierExtension)extension;
                            ErrorLog.getInstance().logInfo("Subject Key Identifier: " + subjectKey.SubjectKeyIdentifier);
                            ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Subject Key Identifier: " + subjectKey.SubjectKeyIdentifier, logSource);
                        }
                        if (extension.Oid.FriendlyName == "Enhanced Key Usage")
                        {
                            X509EnhancedKeyUsageExtension enhancedKeyUsage = (X509EnhancedKeyUsageExtension)extension;
                            OidCollection oids = enhancedKeyUsage.EnhancedKeyUsages;
                            OidEnumerator oidEnum = oids.GetEnumerator();
                            while (oidEnum.MoveNext())
                            {
                                Oid oid = oidEnum.Current;
                                ErrorLog.getInstance().logInfo("Enhanced Key Usage friendly name with OId: " + oid.FriendlyName + "(" + oid.Value + ")");
                                ErrorLog.getVerboseInstance().logVerboseInfo("MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Enhanced Key Usage friendly name with OId: " + oid.FriendlyName + "(" + oid.Value + ")", logSource);
                            }
                        }
                    }
                }
                // Logs the certificate's validity, issuer, serial and subject for every
                // certificate visited, including the matching one, before the found check ends the
                // outer loop.
                if (GlobalSettings.getInstance().Verbose)
                {
                    var strbuild = new System.Text.StringBuilder();
                    strbuild.AppendFormat("Friendly name: {0} \n", certChain[i].FriendlyName);
                    strbuild.AppendFormat("Validity from: {0} \n", certChain[i].NotBefore.ToString());
                    strbuild.AppendFormat("Validity to:  {0}  \n", certChain[i].NotAfter.ToString());
                    strbuild.AppendFormat("Issuer: {0}  \n", certChain[i].Issuer.ToString());
                    strbuild.AppendFormat("IssuerName: {0} \n", certChain[i].IssuerName.ToString());
                    strbuild.AppendFormat("SerialNumber: {0} \n", certChain[i].SerialNumber.ToString());
                    strbuild.AppendFormat("Subject: {0} \n", certChain[i].Subject.ToString());
                    strbuild.AppendFormat("SubjectName: {0} \n", certChain[i].SubjectName.ToString());
                    ErrorLog.getInstance().logInfo(strbuild.ToString());
                    ErrorLog.getVerboseInstance().logVerboseInfo(strbuild.ToString(), logSource);
                }
                // Stops the outer loop after the first match, so any later certificate in the
                // chain is never inspected or logged.
                if (bFound)
                {
                    break;
                }
            }
            ErrorLog.getInstance().logInfo("-----------------Logging CAChain Deails Ends--------------------------");
            ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> GetKeyEnciphermentCertificateFromChain - Started GetKeyEnciphermentCertificateFromChain", logSource);
            // Null when the loop finished without a match.
            return keyEncipherMentCertificate;
        }
        /// <summary>
        /// Download certificate chain from server
        /// </summary>
        /// <param name="webClient">Web Client for CEP/MSCEP</param>
        /// <returns></returns>
        private static X509Certificate2Collection getCertificateChain(NoKeepAlivesWebClient webClient)
        {
            // Performs GetCACert; the message value is a fixed literal, and the reply bytes are
            // imported as one certificate or a PKCS#7 bundle of several.
            byte[] data = webClient.DownloadData(_CertificateProviderUrl + "/certsrv/mscep/?operation=GetCACert&message=ignored");
            X509Certificate2Collection certificateCollection = new X509Certificate2Collection();
            // Import throws a CryptographicException on an unreadable reply, and GetCertificate
            // catches it.
            certificateCollection.Import(data);
            webClient.Dispose();
            return certificateCollection;
        }
        /// <summary>
        /// Encrypt Pkcs7 EnvelopData
        /// </summary>
        /// <param name="pkcs10RequestData">data</param>
        /// <param name="recipientCert">Recipient Certificate</param>
        /// <returns>encrypted Data</returns>
        private byte[] createPkcs7EnvelopedData(string pkcs10RequestData, X509Certificate2 recipientCert)
        {
            CmsRecipient recipient = new CmsRecipient(recipientCert);
            // The payload is the raw DER of the PKCS#10 request; non-base64 input throws a
            // FormatException here, which GetCertificate reports as failure.
            ContentInfo content = new ContentInfo(new Oid(CertificateOids.Pkcs7OIDs.EncryptedData, "envelopedData"), Convert.FromBase64String(pkcs10RequestData));
            EnvelopedCms encryptedEnvelobe = new EnvelopedCms(content);
            // Encrypts for the single recipient, so only the holder of the key-encipherment
            // certificate's private key can read the request.
            encryptedEnvelobe.Encrypt(recipient);

            byte[] encryptedEnvobeBytes = encryptedEnvelobe.Encode();

            return encryptedEnvobeBytes;
        }
        /// <summary>
        /// Builds the signed outer message: the caller's enveloped bytes become the signed content,
        /// and the signer carries the message-type, transaction-id and sender-nonce signed
        /// attributes.
        /// </summary>
        private byte[] createSignedDataPkcs7(byte[] encryptedMessageData, X509Certificate2 localPrivateKey)
        {
            CmsSigner signer = new CmsSigner(localPrivateKey)
            {
                DigestAlgorithm = new Oid(CertificateOids.PkcsOIDs.MD5, "digestAlorithm"),
            };

            // The message type is sent as a DER PrintableString of the literal text, not as an
            // integer.
            AsnEncodedData data = new AsnEncodedData(CertificateOids.ScepOIDs.MessageType, DerEncoding.EncodePrintableString("19"));
            signer.SignedAttributes.Add(data);
            /* Build transaction id from RSA public key */
            SHA512Managed hasher = new SHA512Managed();
            try
            {
                // The transaction id is the base64 SHA-512 of the signer's public key, so every
                // request signed by the same certificate carries the same id, while the nonce
                // below differs per call.
                byte[] publicKey = localPrivateKey.GetPublicKey();
                byte[] hash = hasher.ComputeHash(publicKey);
                string hashBase64 = Convert.ToBase64String(hash);

                Pkcs9AttributeObject transactionIdAttribute = new Pkcs9AttributeObject(CertificateOids.ScepOIDs.TransactionId, DerEncoding.EncodePrintableString(hashBase64));
                signer.SignedAttributes.Add(transactionIdAttribute);

                /* Generate nonce */
                byte[] candidateNonce = new byte[16];
                // Sixteen fresh random bytes, DER-encoded as an octet string, make each request's
                // nonce distinct even when the transaction id repeats.
                RandomNumberGenerator.Create().GetBytes(candidateNonce);

                Pkcs9AttributeObject nonceAttribute = new Pkcs9AttributeObject(CertificateOids.ScepOIDs.SenderNonce, DerEncoding.EncodeOctet(candidateNonce));
                signer.SignedAttributes.Add(nonceAttribute);

            }
            finally { if (hasher != null) { hasher.Clear(); } }

            /*  prepare p7 signed data */
            ContentInfo message = new ContentInfo(encryptedMessageData);
            // The signature is computed over the envelope with the signer certificate's private
            // key; without access to that key, ComputeSignature throws a CryptographicException.
            SignedCms p7Signed = new SignedCms(message);
            /* sign */
            p7Signed.ComputeSignature(signer);

            byte[] p7SignedBytes = p7Signed.Encode();

            return p7SignedBytes;
        }
        /// <summary>
        /// get the signer certificate to sign request
        /// </summary>
        /// <returns></returns>
        private X509Certificate2 getSignerCertificate()
        {
            int iIndex = 0;

            // Reads the local machine personal store, so the process needs read access to that
            // store and, for signing, to the chosen certificate's private key.
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            // First choice is any certificate whose subject contains the _IssuedCertificate text;
            // FirstOrDefault takes the first in store order when several match.
            X509Certificate2 x509Certificate2 = store.Certificates.OfType<X509Certificate2>().Where(c => c.Subject.Contains(_IssuedCertificate)).FirstOrDefault();
            ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> getSignerCertificate - Fetched Signer Certificate from - {_IssuedCertificate}", logSource);
            if (x509Certificate2 == null)
            {
                // The fallback excludes certificates whose issuer name contains "MS-Organization"
                // and then takes the first remaining certificate in store order.
                var result = store.Certificates.OfType<X509Certificate2>().Where(c => c.IssuerName.Name.Contains("MS-Organization"));
                X509Certificate2 certificate = null;
                if (result != null)
                {
                    certificate = store.Certificates.OfType<X509Certificate2>().Except(result).FirstOrDefault();
                    ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> getSignerCertificate - Fetched Signer Certificate from MS-Organization", logSource);
                }
                else
                {
                    certificate = store.Certificates[iIndex];
                    ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> getSignerCertificate - Fetched Signer Certificate (first one) from Certificate Store", logSource);
                }
                return certificate;
            }
            else
            {
                // The store is closed here only after a certificate was found by subject; the
                // returned certificate object stays usable after closing.
                store.Close();
                return x509Certificate2;
            }

        }// End getSignerCertificate()

        /// <summary>
        /// Sends the signed request as a GET PKIOperation query and returns the raw reply body for
        /// parseCertificateResponse.
        /// </summary>
        private byte[] submitCertificateRequest(NoKeepAlivesWebClient objWebClient, byte[] objEncodedMessage)
        {

            string s = Convert.ToBase64String(objEncodedMessage);
            // Base64 contains '+', '/' and '=', which are reserved in a query string; escaping
            // keeps them intact, e.g. "a+b/" becomes "a%2Bb%2F" instead of '+' being read as a
            // space.
            string encodedMessage = Uri.EscapeDataString(s);

            byte[] data = null;
            // The whole request travels in the URL, so its length grows with the size of the
            // signed message.
            data = objWebClient.DownloadData(_CertificateProviderUrl + "/certsrv/mscep/?operation=PKIOperation&message=" + encodedMessage);
            objWebClient.Dispose();
            // The logged URL includes the full encoded request message.
            ErrorLog.getVerboseInstance().logVerboseInfo($"MSNDESCertificate -> submitCertificateRequest - Certificate Request Submitted and Downloaded from CA with Provider Url - {_CertificateProviderUrl + "/certsrv/mscep/?operation=PKIOperation&message=" + encodedMessage}", logSource);
            return data;
        }
        ///<summary>
        ///Service will parse CA certificate reply
        ///Parse certificate respose recived from CA when it is sits in enrolled state.
        ///Certificate response parsed to get certificate and verifies CA signature
        ///and dcodes enveloped Data.
        ///</summary>
        private static byte[] parseCertificateResponse(X509Certificate2Collection caChain, byte[] data)
        {
            SignedCms enrollmentResponse = new SignedCms();

            enrollmentResponse.Decode(data);

            // The second argument true verifies only the signatures, without building or
            // validating a certificate chain; caChain is supplied as the extra certificates used
            // to find the signer.
            enrollmentResponse.CheckSignature(caChain, true);
            // A signer certificate carried in the response must be one of the CA chain's, matched by
            // thumbprint; without one, CheckSignature has already taken the signer from the chain.
            if (enrollmentResponse.SignerInfos.Cast<SignerInfo>().Any(si => si.Certificate != null && caChain.Find(X509FindType.FindByThumbprint, si.Certificate.Thumbprint, false).Count == 0))
            {
                // Thrown as a CryptographicException so GetCertificate handles it like any other
                // cryptographic failure.
                throw new CryptographicException("Response signer certificate is not part of the CA chain.");
            }

            // Signed attributes from all signers are gathered into one sequence, so the checks
            // below look at every signer together.
            IEnumerable<CryptographicAttributeObject> atts = enrollmentResponse.SignerInfos
                                                .Cast<SignerInfo>()
                                                .SelectMany(si => si.SignedAttributes.Cast<CryptographicAttributeObject>());
            // Single requires exactly one pkiStatus attribute across all signers; none or several
            // throw an InvalidOperationException, which GetCertificate catches.
            AsnEncodedData pkiStatus = atts.Single(att => att.Oid.Value.Equals(CertificateOids.ScepOIDs.PkiStatus)).Values[0];

            // Only the presence of a failInfo attribute is tested; its value is not read.
            bool failure = atts.Any(att => att.Oid.Value.Equals(CertificateOids.ScepOIDs.FailInfo));

            if (failure)
            {
                return null;
            }
            else
            {// certificate request is successful
                EnvelopedCms innerEnveloped = new EnvelopedCms();

                // The signed content is itself an enveloped message, decoded from the outer
                // message's content bytes.
                innerEnveloped.Decode(enrollmentResponse.ContentInfo.Content);

                // Decrypt with no arguments looks for a matching recipient certificate and private
                // key in the certificate stores available to the process; if none is usable, it
                // throws a CryptographicException.
                innerEnveloped.Decrypt();

                // These decrypted bytes are what GetCertificate returns or, when the chain is
                // requested, imports as certificates.
                return innerEnveloped.ContentInfo.Content;
            }
        }
        #region MemberVariables

        /// <summary>
        /// Passed with every verbose log entry so its messages are tagged with this source.
        /// </summary>
        private MimeZo.Services.API.Client.Constants.LogSource logSource = MimeZo.Services.API.Client.Constants.LogSource.MDTRIP;
        /// <summary>
        /// Static and empty until GetCertificate assigns it, so the static helpers can build URLs
        /// without an instance.
        /// </summary>
        private static string _CertificateProviderUrl = string.Empty;
        /// <summary>
        /// Subject substring that getSignerCertificate looks for first when choosing the signing
        /// certificate.
        /// </summary>
        public static readonly string _IssuedCertificate = "IntermediateAuthority.pki.example";
        #endregion


    }
    /// <summary>
    /// Disables KeepAlives for the certificate server requests. The elevated timeout values give more time for 
    /// the Certificate Server to process the incoming request. 
    /// </summary>
    public class NoKeepAlivesWebClient : WebClient
    {
        /// <summary>
        /// WebClient calls this for every request it makes, so each download through this client
        /// gets the settings below.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {

            var w = base.GetWebRequest(address);

            // Only HTTP(S) requests are adjusted; requests for other schemes are returned
            // unchanged with default behaviour.
            if (w is HttpWebRequest)
            {
                ((HttpWebRequest)w).KeepAlive = false; // Disable HTTP/Keep-Alive
                ((HttpWebRequest)w).Timeout = 100000; //((100 seconds) 100*1000 ms)
                ((HttpWebRequest)w).ReadWriteTimeout = 100000; //((100 seconds) 100*1000 ms)

            }
            return w;

        }
        //end GetWEbRequest
    }//end class
}
