using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using Newtonsoft.Json;

namespace MimeZo.Services.API.Client.SecurityProvider
{
       /// <summary>
       /// Static client for the remote security service. Every call swallows exceptions, logs them
       /// and hands back a default value, so callers must check the returned flag or value rather
       /// than rely on exceptions.
       /// </summary>
       public class CommonDBClient
       {
          /// <summary>
          /// Read once when the type is first used; each request path is this base plus a per-call
          /// suffix from configuration, so the two must join without a missing or doubled
          /// separator.
          /// </summary>
          private static readonly string _apiUrl = ApiConfigurationManager.GetConfiguration(string.Empty, "apiurl");

          #region Public methods

          public CommonDBClient() { }

          /// <summary>
          /// Returns true only when the service answers with a success status; intData stays 0 on
          /// any failure, so callers cannot tell a real 0 from a failed call without the flag.
          /// </summary>
          public static bool ValidateDatabaseValue( out int intData, string strData )
          {
             bool returnValue = false;
             intData = 0;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseIntValue" );
                // The configured suffix is a format template whose {0} receives strData
                // URL-encoded, so characters such as '&', '#' or '/' in strData stay part of the
                // value.
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                // Assigning this global callback replaces any handler set elsewhere in the
                // process, for every HTTPS request, not just this one; it accepts a certificate
                // only when there are no policy errors.
                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    // Runs synchronously; blocking on the request here ties up the calling thread
                    // until the service answers or fails.
                    HttpResponseMessage response = ApiConfigurationManager.GetRequest( completePath );

                if( response.IsSuccessStatusCode )
                {
                   // Blocking on Result wraps a parse failure in an AggregateException, which the
                   // catch below logs; intData keeps 0 and the method returns false.
                   intData = response.Content.ReadAsAsync<int>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                // The returned flag stays false here because it is only set true after the body
                // has been read.
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// Same contract as the int overload: guidData is Guid.Empty unless the service succeeds
          /// and the body parses as a Guid.
          /// </summary>
          public static bool ValidateDatabaseValue( out Guid guidData, string strData )
          {
             bool returnValue = false;

             guidData = Guid.Empty;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseGuidValue" );
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest( completePath );

                if( response.IsSuccessStatusCode )
                {
                   guidData = response.Content.ReadAsAsync<Guid>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// dateTime is DateTime.MinValue on any failure, so MinValue from the service is
          /// indistinguishable from a failure without the flag.
          /// </summary>
          public static bool ValidateDatabaseValue( out DateTime dateTime, string strData )
          {
             bool returnValue = false;

             dateTime = DateTime.MinValue;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseDateTimeValue" );
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if( response.IsSuccessStatusCode )
                {
                   dateTime = response.Content.ReadAsAsync<DateTime>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// boolValue is false on failure as well as on a real false answer; only the return value
          /// separates the two.
          /// </summary>
          public static bool ValidateDatabaseValue( out Boolean boolValue, string strData )
          {
             bool returnValue = false;

             boolValue = false;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseBoolValue" );
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if( response.IsSuccessStatusCode )
                {
                   boolValue = response.Content.ReadAsAsync<Boolean>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// The body must fit a byte (0 to 255); a larger value fails to deserialize and the
          /// method returns false with byteValue 0.
          /// </summary>
          public static bool ValidateDatabaseValue( out byte byteValue, string strData )
          {
             bool returnValue = false;

             byteValue = 0;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseByteValue" );
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if( response.IsSuccessStatusCode )
                {
                   byteValue = response.Content.ReadAsAsync<byte>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// doubleValue stays 0 on failure.
          /// </summary>
          public static bool ValidateDatabaseValue( out double doubleValue, string strData )
          {
             bool returnValue = false;

             doubleValue = 0;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration( key, "validateDatabaseDoubleValue" );
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ) );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if( response.IsSuccessStatusCode )
                {
                   doubleValue = response.Content.ReadAsAsync<double>().Result;
                   returnValue = true;
                }
                else
                {
                   returnValue = false;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// Purely local, with no service call. Returns false only for a null input, leaving
          /// outstrData null; otherwise outstrData is the input's Convert.ToString text.
          /// </summary>
          public static bool ValidateDatabaseValue( out string outstrData, object strData )
          {
             bool returnValue = true;

             outstrData = null;
             try
             {
                if( strData == null )
                {
                   returnValue = false;
                }
                else
                {
                   outstrData = Convert.ToString( strData );
                }

                return returnValue;
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                // returnValue is still true at this point, so a conversion failure reports success
                // with an empty string.
                outstrData = "";
                return returnValue;
            }
          }

          /// <summary>
          /// Success means only that the service returned a success status; the response body is
          /// never read.
          /// </summary>
          public static bool ValidateDatabaseValue( string strData, DataValidationType dataValidationType )
          {
             bool returnValue = false;

             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "validateDatabaseDataValTypeValue");
                // Both values fill the template: {0} takes strData and {1} the enum, formatted by
                // its name, so Dsn is sent as "Dsn" and not as 1.
                apiUrlSuffix = string.Format( apiUrlSuffix, SecurityCommonClient.EncodeUrlValue( strData ),dataValidationType );
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);

                if( response.IsSuccessStatusCode )
                {
                   returnValue = true;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return returnValue;
            }
             return returnValue;
          }

          /// <summary>
          /// formatedString stays empty on any failure. validateSQL is never read.
          /// </summary>
          public static void FormatString( out string formatedString, string actualFormat, bool validateSQL = true, params string[] args )
          {
             formatedString = string.Empty;

             try
             {
                    string key = string.Empty;

                    string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "formatString");
                    // The args are joined with commas into one {1} value, so an argument that
                    // itself contains a comma cannot be told apart on the far side; null args fill
                    // {1} with an empty string.
                    apiUrlSuffix = string.Format(apiUrlSuffix, SecurityCommonClient.EncodeUrlValue(actualFormat), args == null ? null : string.Join(",", Array.ConvertAll(args, SecurityCommonClient.EncodeUrlValue)));
                    var completePath = _apiUrl + apiUrlSuffix;

                    ServicePointManager.ServerCertificateValidationCallback = delegate (object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                    {
                        return sslPolicyErrors == SslPolicyErrors.None;
                    };

                    HttpResponseMessage response = ApiConfigurationManager.GetRequest(completePath);
                    if (response.IsSuccessStatusCode)
                {
                   // The raw body is returned as is; if the service sends a JSON string, the
                   // surrounding quotes stay in the result.
                   formatedString = response.Content.ReadAsStringAsync().Result;
                }
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
            }
          }

          /// <summary>
          /// Sends the markup in the request body rather than the path, so it is not limited by URL
          /// length or format placeholders. Returns an empty string on any failure.
          /// </summary>
          public static string Escape( string HTML )
          {
             string result = string.Empty;
                    
             try
             {
                string key = string.Empty;

                string apiUrlSuffix = ApiConfigurationManager.GetConfiguration(key, "escape");
                var completePath = _apiUrl + apiUrlSuffix;

                ServicePointManager.ServerCertificateValidationCallback = delegate( object senderX, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors )
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                };

                HttpResponseMessage response = ApiConfigurationManager.PostRequest(completePath, HTML);

                if( response.IsSuccessStatusCode )
                {
                   result = response.Content.ReadAsStringAsync().Result;
                }

                return result;
             }
             catch( Exception exception )
            {
                CommonLogger.LogErrors("Exception occurred at ConsumerLibrary.SecurityProvider.CommonDbClient.ValidateDatabaseValue. \n", exception);
                return result;
            }
          }

          #endregion Public methods

          /// <summary>
          /// The number 1 is never sent; the name is formatted into the request path, so renaming
          /// the member changes the request.
          /// </summary>
          public enum DataValidationType
          {
             Dsn = 1
          }

       }
}
