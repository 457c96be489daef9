/*
 * Exposes the ISecurityCommon validation, escaping and conversion helpers as HTTP endpoints, one
 * action per helper. Each action binds its arguments from the query string or the request body and
 * passes them unchanged to the injected _securityCommon. Helpers with a plain return value send
 * that value back as 200. Out-parameter validators send back their out value, sometimes wrapped in
 * a ValidationResponse, or a 400 with a message when they return false. Any exception a helper
 * throws is logged through _logger and turned into an empty 400, so callers never see exception
 * details. Only the two request-data validators read character settings, taken from the
 * _appSettings captured by the constructor.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Security;
using Newtonsoft.Json;
using System.IO;
using MimeZo.SecurityProvider;
using System.Web;
using Options = Microsoft.Extensions.Options;
using MimeZo.SecurityProvider.Interfaces;
using MimeZo.Services.WebAPI.Model;
using static MimeZo.SecurityProvider.SecurityCommon;
using Obrefen.XDM.Logger;
using Obrefen.XDM.Logger.Interface;

namespace MimeZo.Services.WebAPI.Controllers.Shared.SecurityProvider
{
    /// <summary>
    /// The [controller] route token makes every action path start with the class name minus its
    /// Controller suffix, so CheckUrlEncoded is reached as GET
    /// SecurityCommon/CheckUrlEncoded?text=abc. The class has no [ApiController] attribute. A
    /// failed model binding therefore does not stop an action: the parameter keeps its default
    /// value (null, 0, false or '\0') and the helper is still called with it.
    /// </summary>
    [Route("[controller]")]
    public class SecurityCommonController : Controller
    {
        /// <summary>
        /// The helper that does all the real work. Every action calls exactly one of its members.
        /// The only thing added to the caller's arguments is the settings dictionary built in
        /// ValidateRequestData and ValidateInputData.
        /// </summary>
        private readonly ISecurityCommon _securityCommon;
        /// <summary>
        /// Built in the constructor rather than injected. Every catch block writes the full
        /// exception text here before returning 400.
        /// </summary>
        private readonly ILoggerManager _logger;
        /// <summary>
        /// Captured from IOptions&lt;AppSettings&gt;.Value. Only ValidateRequestData and
        /// ValidateInputData read it, and both check it for null before reading the three character
        /// settings.
        /// </summary>
        private readonly AppSettings _appSettings;
        /// <summary>
        /// ASP.NET Core creates a controller per request by default, so this logger setup runs on
        /// every request. CreateInstance is called right after CreateLogger, before any action can
        /// reach LogError.
        /// </summary>
        public SecurityCommonController(ISecurityCommon securityCommon,Options.IOptions<AppSettings> appSettings)
        {
            _securityCommon = securityCommon;
            _logger = XDMLoggerFactory.CreateLogger("eventviewer", "Obrefen CentreWare Web", 0);
            _logger.CreateInstance("Error", "Obrefen CentreWare Web", 0, "");
            _appSettings = appSettings.Value;
        }

        /// <summary>
        /// Returns IsUrlEncoded's result as 200 whether it is true or false. A missing text query
        /// key reaches the helper as null.
        /// </summary>
        [HttpGet("CheckUrlEncoded")]
        public IActionResult CheckUrlEncoded([FromQuery] string text) 
        {
            try
            {
                var result = _securityCommon.IsUrlEncoded(text);
                return Ok(result);
            }
            catch(Exception ex) when (ex is SqlException 
            || ex is ArgumentException 
            || ex is ArgumentNullException 
            || ex is InvalidOperationException 
            || ex is NullReferenceException 
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                // The when filter accepts every exception: its last term, ex != null, holds for
                // any caught exception, so the listed types do not narrow it. The full ToString
                // text, including the stack trace, goes to the log, and the client gets a 400 with
                // an empty body. Every action below repeats this same catch.
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// argumentValidatorFor binds from the query by enum name or by number, and the helper uses
        /// it to choose its checks. Its result is returned as 200 whatever it is; only an exception
        /// gives 400.
        /// </summary>
        [HttpGet("ValidateArguments")]
        public IActionResult ValidateArguments([FromQuery] string arguments, [FromQuery] ArgumentValidatorFor argumentValidatorFor)
        {
            try
            {
                var result = _securityCommon.ValidateArguments(arguments, argumentValidatorFor);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// POST with the data in the body as a JSON string, for example the body "abc" with type=…
        /// in the query. A body that is not a JSON string leaves data null. The bool is returned as
        /// 200 even when it is false, unlike ValidateInputData, which turns false into 400.
        /// </summary>
        [HttpPost("ValidateRequestData")]
        public IActionResult ValidateRequestData([FromQuery] ObjectDataType type,[FromBody] string data)
        {
            try
            {
                // The settings dictionary is built on every call. When _appSettings is null it
                // stays empty and the helper gets no character settings. The three keys are
                // distinct, so Add cannot throw for a duplicate. A null setting property is stored
                // as a null value, which Dictionary allows.
                var param =  new Dictionary<string, string>();
                if (_appSettings != null)
                {
                    param.Add("AllowedEsChar", _appSettings.AllowedEsChar);
                    param.Add("AllowedJaChar", _appSettings.AllowedJaChar);
                    param.Add("AllLanguageChar", _appSettings.AllLanguageChar);
                }
                bool result = _securityCommon.ValidateRequestData(data, type, param);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }


        /// <summary>
        /// Builds the same settings dictionary as ValidateRequestData, but data comes from the
        /// query and the helper also hands back a string through outparam. The ValidationResponse
        /// is only built on the true branch, so its ValidationResult is always true.
        /// </summary>
        [HttpGet("ValidateInputData")]
        public IActionResult ValidateInputData([FromQuery] string data, [FromQuery] ObjectDataType type)
        {
            bool result = false;
            try
            {
                String outparam;
                var param = new Dictionary<string, string>();
                if (_appSettings != null)
                {
                    param.Add("AllowedEsChar", _appSettings.AllowedEsChar);
                    param.Add("AllowedJaChar", _appSettings.AllowedJaChar);
                    param.Add("AllLanguageChar", _appSettings.AllLanguageChar);
                }
                // The out contract guarantees outparam is assigned once the call returns. If the
                // helper sets it to null, the 400 message becomes "Cannot parse  as string.",
                // because interpolating null yields an empty string.
                result = _securityCommon.ValidateInputData(out outparam, data, type, param);
                if (result)
                {
                    var response = new ValidationResponse<string>()
                    {
                        Data = outparam,
                        ValidationResult = result
                    };
                    return Ok(response);
                }
                else
                    return BadRequest($"Cannot parse {outparam} as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// The out parameter's type selects the Guid overload of ValidateRequestData. On false, the
        /// message embeds the Guid the helper wrote to outparam, not the query text the client
        /// sent.
        /// </summary>
        [HttpGet("ValidateRequestDataGUID")]
        public IActionResult ValidateRequestDataGUID([FromQuery] string data)
        {
            bool result = false;
            try
            {
                Guid outparam;
                result = _securityCommon.ValidateRequestData(out outparam, data);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest($"Cannot parse {outparam} as GUID.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Same pattern with the int overload. A successful result is returned as a bare JSON
        /// number: if the helper accepts data=42 and sets outparam to 42, the body is 42.
        /// </summary>
        [HttpGet("ValidateRequestDataInt")]
        public IActionResult ValidateRequestDataInt([FromQuery] string data)
        {
            bool result = false;
            try
            {
                int outparam;
                result = _securityCommon.ValidateRequestData(out outparam, data);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest($"Cannot parse {outparam} as integer.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// Double overload. On success the out value is serialized as a JSON number. On failure,
        /// string interpolation formats the out double with the current culture, so its decimal
        /// separator follows the server's culture.
        /// </summary>
        [HttpGet("ValidateRequestDataDouble")]
        public IActionResult ValidateRequestDataDouble([FromQuery] string data)
        {
            bool result = false;
            try
            {
                double outparam;
                result = _securityCommon.ValidateRequestData(out outparam, data);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest($"Cannot parse {outparam} as double.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// Bool overload. A successful parse of false returns 200 with body false, so only the
        /// status code tells the caller whether parsing worked, not the payload.
        /// </summary>
        [HttpGet("ValidateRequestDataBool")]
        public IActionResult ValidateRequestDataBool([FromQuery] string data)
        {
            bool result = false;
            try
            {
                bool outparam;
                result = _securityCommon.ValidateRequestData(out outparam, data);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest($"Cannot parse {outparam} as boolean.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// DateTime overload. On success the out value goes through the output formatter as a JSON
        /// date string. On failure the message formats the out DateTime with the current culture.
        /// </summary>
        [HttpGet("ValidateRequestDataDateTime")]
        public IActionResult ValidateRequestDataDateTime([FromQuery] string data)
        {
            bool result = false;
            try
            {
                DateTime outparam;
                result = _securityCommon.ValidateRequestData(out outparam, data);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest($"Cannot parse {outparam} as datetime.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// Registered for both GET and POST, and both read the request from the body. A missing or
        /// unreadable body leaves request null, so the first member access throws
        /// NullReferenceException and the caller gets 400.
        /// </summary>
        [HttpGet("FormatString")]
        [HttpPost("FormatString")]
        public IActionResult FormatString([FromBody] FormatStringRequest request)
        {
            try
            {
                String formattedString;
                // ActualFormat, ValidateSQL and Args go to the helper exactly as received. Only
                // the out string is used afterwards, so the response is 200 whenever this call
                // does not throw.
                _securityCommon.FormatString(out formattedString, request.ActualFormat, request.ValidateSQL, request.Args);
                // The formatted text is sent wrapped in FormatStringResponse rather than as a bare
                // string.
                FormatStringResponse response = new FormatStringResponse()
                {
                    FormattedString = formattedString
                };
                return Ok(response);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                // Logs the same ex.ToString() text as the other actions, stored in a local first.
                string exception = ex.ToString();
                _logger.LogError(exception);
                return BadRequest();
            }
        }

        /// <summary>
        /// Checks whether the given string is a valid ip address.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns>Returns true if the given string is a valid ip address.
        /// Returns false if the given string is <b>NOT</b> a valid ip address.
        /// </returns>
        [HttpGet("CheckIpAddressValidStrict")]
        public IActionResult CheckIpAddressValidStrict([FromQuery] string ipAddress)
        {
            bool result = false;
            try
            {
                // The helper's bool is returned as 200 either way, and only an exception yields
                // 400. A 200 with false therefore means the address was rejected, not that the
                // call failed.
                result = _securityCommon.IsIpAddressValidStrict(ipAddress);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// cw is passed unchanged to the helper. Serializing the returned object is left to the
        /// configured output formatter.
        /// </summary>
        [HttpGet("ConvertToSecureString")]
        public IActionResult ConvertToSecureString([FromQuery] string cw)
        {
            try
            {
                var result = _securityCommon.ConvertToSecureString(cw);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }

        }
        /// <summary>
        /// The counterpart of ConvertToSecureString. secureCW is whatever the framework's query
        /// binder produced for a SecureString, and the helper's result is returned as 200.
        /// </summary>
        [HttpGet("ConvertToUnsecureString")]
        public IActionResult ConvertToUnsecureString([FromQuery] SecureString secureCW)
        {
            try
            {
                var result = _securityCommon.ConvertToUnsecureString(secureCW);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// POST, so the encoded markup travels in the body as a JSON string. A body that is not a
        /// JSON string leaves EncodedHTML null, and the helper receives null.
        /// </summary>
        [HttpPost("DecodeHTML")]
        public IActionResult DecodeHTML([FromBody] string EncodedHTML)
        {
            try
            {
                var result = _securityCommon.DecodeHTML(EncodedHTML);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }


        /// <summary>
        /// Body-bound like DecodeHTML. UnEscape below is the POST action that takes already-encoded
        /// text.
        /// </summary>
        [HttpPost("Escape")]
        public IActionResult Escape([FromBody] string HTML)
        {
            try
            {
                var result = _securityCommon.Escape(HTML);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// GET with the text in the query string. The framework URL-decodes query values once
        /// before binding, so the helper receives the already URL-decoded string.
        /// </summary>
        [HttpGet("EipStringDecode")]
        public IActionResult EipStringDecode([FromQuery] string encodedString)
        {
            try
            {
                var result = _securityCommon.EipStringDecode(encodedString);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Takes its input from a JSON-string body and returns the helper's result as 200.
        /// </summary>
        [HttpPost("UnEscape")]
        public IActionResult UnEscape([FromBody] string encodedHTML)
        {
            try
            {
                var result = _securityCommon.UnEscape(encodedHTML);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// input comes from the query. A missing key passes null to the helper, and the escaped
        /// string is returned as 200.
        /// </summary>
        [HttpGet("SecurityElementEscape")]
        public IActionResult SecurityElementEscape([FromQuery] string input)
        {
            try
            {
                var result = _securityCommon.SecurityElementEscape(input);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// EncodedHTML is read from the query here. HttpUtilityHtmlEncode below takes the same
        /// parameter from a POST body instead.
        /// </summary>
        [HttpGet("WebUtilityHtmlEncode")]
        public IActionResult WebUtilityHtmlEncode([FromQuery] string EncodedHTML)
        {
            try
            {
                var result = _securityCommon.WebUtilityHtmlEncode(EncodedHTML);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Reads a JSON-string body, so markup containing characters that would need URL encoding
        /// can be sent without it.
        /// </summary>
        [HttpPost("HttpUtilityHtmlEncode")]
        public IActionResult HttpUtilityHtmlEncode([FromBody] string EncodedHTML)
        {
            try
            {
                var result = _securityCommon.HttpUtilityHtmlEncode(EncodedHTML);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// postedFile is passed exactly as the binder produced it, and IsValidImageFile's bool
        /// comes back as 200 either way.
        /// </summary>
        [HttpGet("CheckValidImageFile")]
        public IActionResult CheckValidImageFile([FromQuery] HttpPostedFile postedFile)
        {
            try
            {
                var result = _securityCommon.IsValidImageFile(postedFile);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Returns the escaped filter as 200. ValidateLDAPSearchFilter, which is a POST, can answer
        /// 400; this action only fails when the helper throws.
        /// </summary>
        [HttpGet("EscapeLDAPSearchFilter")]
        public IActionResult EscapeLDAPSearchFilter([FromQuery] string filter)
        {
            try
            {
                var result = _securityCommon.EscapeLDAPSearchFilter(filter);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }

        }
        /// <summary>
        /// sortColumn is checked by the helper, and the bool result is returned as 200 whether or
        /// not the expression is accepted.
        /// </summary>
        [HttpGet("IsValidNetworkDriverInfoSortExpression")]
        public IActionResult IsValidNetworkDriverInfoSortExpression([FromQuery] string sortColumn)
        {
            try
            {
                var result = _securityCommon.IsValidNetworkDriverInfoSortExpression(sortColumn);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// A string[] binds from repeated query keys: ?selectedColumns=A&amp;selectedColumns=B
        /// gives ["A","B"].
        /// </summary>
        [HttpGet("IsValidColumns")]
        public IActionResult IsValidColumns([FromQuery] string[] selectedColumns)
        {
            try
            {
                var result = _securityCommon.IsValidColumns(selectedColumns);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }

        }
        /// <summary>
        /// Both strings come from the query and are passed in the order columnName, columnType.
        /// </summary>
        [HttpGet("ValidateGridRow")]
        public IActionResult ValidateGridRow([FromQuery] string columnName, [FromQuery] string columnType)
        {
            try
            {
                var result = _securityCommon.ValidateGridRow(columnName, columnType);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }

        }
        /// <summary>
        /// Calls the one-argument QuoteName overload. The two-argument overload has its own action,
        /// QuoteNameWithChar, because two actions cannot share a route and HTTP verb.
        /// </summary>
        [HttpGet("QuoteName")]
        public IActionResult QuoteName([FromQuery] string name)
        {
            try
            {
                var result = _securityCommon.QuoteName(name);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// quoteCharacter binds from a one-character query value such as quoteCharacter=[. An
        /// absent value leaves '\0', which is still passed to the helper.
        /// </summary>
        [HttpGet("QuoteNameWithChar")]
        public IActionResult QuoteNameWithChar([FromQuery] string name, [FromQuery] char quoteCharacter)
        {
            try
            {
                var result = _securityCommon.QuoteName(name, quoteCharacter);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Mixes sources: containerString is the JSON-string body, while stringToMatch and
        /// separator come from the query. Without a separator key the default '|' applies, so a
        /// body of "a|b" with stringToMatch=b is handled with '|' as the separator.
        /// </summary>
        [HttpPost("ValidateStringContains")]
        public IActionResult ValidateStringContains([FromBody] string containerString, [FromQuery] string stringToMatch, [FromQuery] Char separator = '|')
        {
            try
            {
                var result = _securityCommon.ValidateStringContains(containerString,stringToMatch,separator);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Both arrays bind from repeated query keys. On true, the helper's out array is returned
        /// inside a ValidationResponse. On false, the 400 message is built from outparam.
        /// </summary>
        [HttpGet("ValidateStringArray")]
        public IActionResult ValidateStringArray([FromQuery] string[] selectedString, [FromQuery] string[] allStrings)
        {
            try
            {
                String[] outparam;
                bool result = _securityCommon.ValidateStringArray(out outparam, selectedString, allStrings);
                if (result)
                {
                    var response = new ValidationResponse<string[]>()
                    {
                        Data = outparam,
                        ValidationResult = result
                    };
                    return Ok(response);
                }
                else
                    return BadRequest($"Cannot parse {outparam} as string array.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Takes the same pair of arrays as ValidateStringArray, but has no 400 branch: the
        /// helper's result is always returned as 200.
        /// </summary>
        [HttpGet("ValidateColumns")]
        public IActionResult ValidateColumns([FromQuery] string[] selectedColumns, [FromQuery] string[] allColumns)
        {
            try
            {
                var result = _securityCommon.ValidateColumns(selectedColumns, allColumns);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }

        }
        /// <summary>
        /// The query value is checked by the helper, and its result is returned as 200 with no 400
        /// branch.
        /// </summary>
        [HttpGet("ValidateLDAPpath")]
        public IActionResult ValidateLDAPpath([FromQuery] string selectedString)
        {
            try
            {
                var result = _securityCommon.ValidateLDAPpath(selectedString);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// On true the out string is returned bare, not in a ValidationResponse. This action,
        /// ValidateSQLCommandText and ValidateString all answer with a plain JSON string.
        /// </summary>
        [HttpPost("ValidateLDAPSearchFilter")]
        public IActionResult ValidateLDAPSearchFilter([FromBody] string inputString)
        {
            try
            {
                String outparam;
                bool result = _securityCommon.ValidateLDAPSearchFilter(out outparam, inputString);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest("Cannot parse " + outparam + " as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// reader is handed to the helper exactly as bound, and the content the helper returns is
        /// sent as 200.
        /// </summary>
        [HttpGet("GetFileContent")]
        public IActionResult GetFileContent([FromQuery] TextReader reader)
        {
            try
            {
                var result = _securityCommon.GetFileContent(reader);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Same shape as GetFileContent, but calls the helper's GetFileContent_tekcolor member.
        /// </summary>
        [HttpGet("GetFileContent_tekcolor")]
        public IActionResult GetFileContent_tekcolor([FromQuery] TextReader reader)
        {
            try
            {
                var result = _securityCommon.GetFileContent_tekcolor(reader);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// fileWithPath names a file from the query. The helper's count is returned as 200, and any
        /// exception from accessing the file becomes 400.
        /// </summary>
        [HttpGet("GetLineCountFromFile")]
        public IActionResult GetLineCountFromFile([FromQuery] string fileWithPath)
        {
            try
            {
                var result = _securityCommon.GetLineCountFromFile(fileWithPath);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// The SQL text arrives as a JSON-string body. On true, the helper's out string is sent
        /// back as 200; on false, it appears in the 400 message.
        /// </summary>
        [HttpPost("ValidateSQLCommandText")]
        public IActionResult ValidateSQLCommandText([FromBody] string strSqlCommandText)
        {
            try
            {
                String outparam;
                bool result = _securityCommon.ValidateSQLCommandText(out outparam, strSqlCommandText);
                if (result)
                    return Ok(outparam);
                else
                    return BadRequest("Cannot parse " + outparam + " as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// inputString and toValidateString are forwarded in that order. strOut is the only value
        /// returned on success.
        /// </summary>
        [HttpGet("ValidateString")]
        public IActionResult ValidateString([FromQuery] string inputString, [FromQuery] string toValidateString)
        {
            try
            {
                String strOut;
                bool result = _securityCommon.ValidateString(out strOut, inputString, toValidateString);
                if (result)
                    return Ok(strOut);
                else
                    return BadRequest("Cannot parse " + strOut + " as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// delayTimeIn binds as an int. A non-numeric, absent or out-of-range value such as
        /// 2147483648 fails to bind and leaves 0, which still reaches the helper. On true, the
        /// helper's delayTimeOut is returned, not the input.
        /// </summary>
        [HttpGet("ValidateSleepTime")]
        public IActionResult ValidateSleepTime([FromQuery] int delayTimeIn)
        {
            try
            {
                int delayTimeOut;
                bool result = _securityCommon.ValidateSleepTime(out delayTimeOut,delayTimeIn);
                if(result)
                    return Ok(delayTimeOut);
                else
                    return BadRequest($"Cannot parse {delayTimeOut} as integer.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// On true the out object is serialized as 200. On false the message embeds its ToString
        /// text, and a null out value leaves that gap empty.
        /// </summary>
        [HttpGet("ValidateNull")]
        public IActionResult ValidateNull([FromQuery] object value)
        {
            try
            {
                object result;
                bool success = _securityCommon.ValidateNull(out result, value);
                if (success)
                    return Ok(result);
                else
                    return BadRequest($"Cannot parse {result} as object.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// flag defaults to true when the query omits it. GetValidatedPath below has no default, so
        /// an absent flag there binds to false. dirEnum binds by enum name or number.
        /// </summary>
        [HttpGet("ValidatePath")]
        public IActionResult ValidatePath([FromQuery] string directory, [FromQuery] PathValidatorDirectories dirEnum, [FromQuery] bool flag = true)
        {
            try
            {
                var result = _securityCommon.ValidatePath(directory, dirEnum, flag);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// On true the validated path string is wrapped in a ValidationResponse whose
        /// ValidationResult is true.
        /// </summary>
        [HttpGet("GetValidatedPath")]
        public IActionResult GetValidatedPath([FromQuery] string directory, [FromQuery] PathValidatorDirectories dirEnum, [FromQuery] bool flag)
        {
            try
            {
                String outString;
                // The argument order differs from ValidatePath: this helper takes the out string
                // before flag.
                bool isValid = _securityCommon.GetValidatedPath(directory, dirEnum, out outString, flag);
                if (isValid)
                {
                    ValidationResponse<String> validationResponse = new ValidationResponse<string>()
                    {
                        ValidationResult = isValid,
                        Data = outString
                    };
                    return Ok(validationResponse);
                }
                else
                    return BadRequest("Cannot parse " + outString + " as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Calls the ValidateFiles overload without an out parameter and returns its result as 200.
        /// ValidateFilesHavingOutParam below calls the overload that has one, and that action can
        /// answer 400.
        /// </summary>
        [HttpGet("ValidateFiles")]
        public IActionResult ValidateFiles([FromQuery] string executableName, [FromQuery] ProcessValidatorFor processValidatorFor, [FromQuery] string CWWInstallDirectory)
        {
            try
            {
                var result = _securityCommon.ValidateFiles(executableName, processValidatorFor, CWWInstallDirectory);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// Has its own route because it maps to the second ValidateFiles overload. On success the
        /// out string is wrapped in a ValidationResponse.
        /// </summary>
        [HttpGet("ValidateFilesHavingOutParam")]
        public IActionResult ValidateFilesHavingOutParam([FromQuery] string executableName, [FromQuery] ProcessValidatorFor processValidatorFor, [FromQuery] String CWWInstallDirectory)
        {
            try
            {
                String outputString;
                bool result = _securityCommon.ValidateFiles(out outputString, executableName, processValidatorFor, CWWInstallDirectory);
                if (result)
                {
                    var response = new ValidationResponse<String>()
                    {
                        Data = outputString,
                        ValidationResult = result
                    };
                    return Ok(response);
                }
                else
                    return BadRequest("Cannot parse " + outputString + " as string.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// tableFilter, tableColumn and connstring all come from the query and go straight to the
        /// helper. An SqlException it raises is handled by the shared catch like any other
        /// exception.
        /// </summary>
        [HttpGet("ValidateTableFilter")]
        public IActionResult ValidateTableFilter([FromQuery] string tableFilter, [FromQuery] TableFilterEnum tableColumn, [FromQuery] string connstring)
        {
            try
            {
                var result = _securityCommon.ValidateTableFilter(tableFilter, tableColumn, connstring);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// limit is passed as bound, so an absent or non-numeric limit reaches the helper as 0.
        /// </summary>
        [HttpGet("GetFileContentLineByLine")]
        public IActionResult GetFileContentLineByLine([FromQuery] TextReader reader, [FromQuery] int limit)
        {
            try
            {
                var result = _securityCommon.GetFileContentLineByLine(reader, limit);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// On true the out DataTable is wrapped in a ValidationResponse and serialized by the
        /// output formatter. On false the message embeds the out table's ToString text.
        /// </summary>
        [HttpGet("ValidateDataTable")]
        public IActionResult ValidateDataTable([FromQuery] DataTable sourceDataTable)
        {
            bool result = false;
            try
            {
                DataTable outDt;
                result = _securityCommon.ValidateDataTable(out outDt, sourceDataTable);
                if (result)
                {
                    var response = new ValidationResponse<DataTable>()
                    {
                        ValidationResult = result,
                        Data = outDt
                    };
                    return Ok(response);
                }
                else
                    return BadRequest($"Cannot parse {outDt} as DataTable.");
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }

        /// <summary>
        /// Takes no input. The settings object the helper builds is serialized and returned as 200.
        /// </summary>
        [HttpGet("GetXmlReaderValidationSettings")]
        public IActionResult GetXmlReaderValidationSettings()
        {
            try
            {
                var result = _securityCommon.GetXmlReaderValidationSettings();
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Forwards value to the helper and returns its result as 200. IsSessionContainerNull below
        /// takes the same kind of argument.
        /// </summary>
        [HttpGet("SaveToSessionContainer")]
        public IActionResult SaveToSessionContainer([FromQuery] object value)
        {
            try
            {
                var result = _securityCommon.SaveToSessionContainer(value);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
        /// <summary>
        /// Returns the helper's answer for value as 200. Only an exception produces 400.
        /// </summary>
        [HttpGet("IsSessionContainerNull")]
        public IActionResult IsSessionContainerNull([FromQuery] object value)
        {
            try
            {
                var result = _securityCommon.IsSessionContainerNull(value);
                return Ok(result);
            }
            catch (Exception ex) when (ex is SqlException
            || ex is ArgumentException
            || ex is ArgumentNullException
            || ex is InvalidOperationException
            || ex is NullReferenceException
            || ex is ArgumentOutOfRangeException
            || ex != null)
            {
                _logger.LogError(ex.ToString());
                return BadRequest();
            }
        }
    }
}
