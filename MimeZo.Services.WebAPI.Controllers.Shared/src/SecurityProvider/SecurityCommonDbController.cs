/*
 * Exposes the validation, formatting and file-reading methods of an injected ISecurityCommonDb
 * over HTTP, one action per method. Each action forwards its input and returns the callee's result
 * with 200. On any exception it writes the exception text to the logger built in the constructor
 * and returns 400, usually carrying false or the output variable's value at that moment. The
 * ValidateDatabaseValue actions share one pattern: a typed out variable starts at its default, the
 * callee fills it, and only that variable is sent back, never the bool the call returns.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.IO;
using System.Collections;
using Obrefen.XDM.Logger;
using Obrefen.XDM.Logger.Interface;
using MimeZo.SecurityProvider;
using MimeZo.SecurityProvider.Interfaces;
using Newtonsoft.Json;

namespace MimeZo.Services.WebAPI.Controllers.Shared.SecurityProvider
{
    [Route("[controller]")]
    public class SecurityCommonDbController : Controller
    {
        /// <summary>
        /// Supplied by dependency injection through the constructor and used by every action.
        /// </summary>
        private readonly ISecurityCommonDb _securityCommonDb;
        private readonly ILoggerManager _logger;

        /// <summary>
        /// ASP.NET Core creates controllers per request, so this logger creation and the
        /// CreateInstance call run for every request before the action executes.
        /// </summary>
        public SecurityCommonDbController(ISecurityCommonDb securityCommonDb)
        {
            _securityCommonDb = securityCommonDb;
            _logger = XDMLoggerFactory.CreateLogger("eventviewer", "Obrefen CentreWare Web",0);
            _logger.CreateInstance("Error", "Obrefen CentreWare Web", 0, "");
        }

        [HttpGet]
        [Route("ValidateTable")]
        public IActionResult ValidateTable([FromQuery]string tableName)
        {
            try
            {
                bool outputEr = _securityCommonDb.ValidateTable(tableName);
                return this.Ok(outputEr);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                // Error responses here carry no body; the detail goes only to the log.
                return this.BadRequest();
            }
        }

        [HttpGet]
        [Route("ValidatePrimaryKey")]
        public IActionResult ValidatePrimaryKey([FromQuery]string primaryKey)
        {
            try
            {
                bool outputEr = _securityCommonDb.ValidatePrimaryKey(primaryKey);
                return this.Ok(outputEr);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                return this.BadRequest();
            }
        }

        [HttpGet]
        [Route("ValidateColumnInSuperSetColumnList")]
        public IActionResult ValidateColumnInSuperSetColumnList([FromQuery]string sColumn, [FromQuery]int enumvalue)
        {
            try
            {
                // enumvalue arrives as a plain int and is passed on as it is.
                bool outputEr = _securityCommonDb.ValidateColumnInSuperSetColumnList(sColumn, enumvalue);
                return this.Ok(outputEr);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                return this.BadRequest();
            }
        }

        [HttpGet]
        [Route("AllItemsFirwareUpgrade")]
        public IActionResult AllItemsFirwareUpgrade()
        {
            // On success the callee's result replaces this empty table. On failure no table is
            // sent, because the catch returns 400 with no body.
            Hashtable hsh = new Hashtable();

            try
            {
                hsh = _securityCommonDb.AllItemsFirwareUpgrade();
                return this.Ok(hsh);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                return this.BadRequest();
            }
        }

        [HttpGet]
        [Route("AllItemsADDeadEntries")]
        public IActionResult AllItemsADDeadEntries()
        {
            Hashtable hsh = new Hashtable();
            try
            {
                hsh = _securityCommonDb.AllItemsADDeadEntries();
                return this.Ok(hsh);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                return this.BadRequest();
            }
        }


        [HttpGet]
        [Route("ValidateDatabaseValueInt")]
        public IActionResult ValidateDatabaseValueInt([FromQuery] string strData)
        {
            var data = 0;

            try
            {
                // The response is data alone. Even when the call returns false, the status is 200
                // and the body is whatever int the callee left in the out variable.
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                // On an exception, data keeps its starting 0 or any value already written through
                // the out parameter before the throw.
                return this.BadRequest(data);
            }
        }

        [HttpGet]
        [Route("ValidateDatabaseValueGuid")]
        public IActionResult ValidateDatabaseValueGUID([FromQuery] string strData)
        {
            Guid data = new Guid();

            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(data);
            }
        }

        [HttpGet]
        [Route("ValidateDatabaseValueDateTime")]
        public IActionResult ValidateDatabaseValueDateTime([FromQuery] string strData)
        {
            DateTime data = new DateTime();

            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(data);
            }
        }

        [HttpGet]
        [Route("ValidateDatabaseValueBoolean")]
        public IActionResult ValidateDatabaseValueBoolean([FromQuery] string strData)
        {
            bool data = false;

            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(data);
            }
        }


        [HttpGet]
        [Route("ValidateDatabaseValueByteData")]
        public IActionResult ValidateDatabaseValueByteData([FromQuery] string strData)
        {
            byte data = 0;

            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(data);
            }
        }

        /// <summary>
        /// Unlike the other actions, this parameter has no FromQuery attribute, so it binds by
        /// default from form, route or query values.
        /// </summary>
        [HttpGet]
        [Route("ValidateDatabaseValueDouble")]
        public IActionResult ValidateDatabaseValueDouble(string strData)
        {
            double data = 0;

            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out data, strData);

                return this.Ok(data);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(data);
            }
        }

        [HttpGet]
        [Route("ValidateDatabaseValueString")]
        public IActionResult ValidateDatabaseValueString([FromQuery] string data)
        {
            var outputdata = "";
            
            try
            {
                // The cast to object makes overload resolution choose a ValidateDatabaseValue
                // overload whose input parameter is object; the result comes back through
                // outputdata.
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(out outputdata, (object)data);

                return this.Ok(outputdata);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(outputdata);
            }
        }


        /// <summary>
        /// data is read from the JSON request body as a string and type from the query. The bool
        /// result is itself the response body, and failures return false with 400.
        /// </summary>
        [HttpPost]
        [Route("ValidateDatabaseValueStringCheck")]
        public IActionResult ValidateDatabaseValueStringCheck([FromBody] string data, [FromQuery] DataValidationType type)
        {
            try
            {
                bool outputEr = _securityCommonDb.ValidateDatabaseValue(data, type);
                return this.Ok(outputEr);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());  
                return this.BadRequest(false);

            }
        }

        [HttpPost]
        [Route("FormatString")]
        public IActionResult FormatString([FromBody] string request, [FromQuery] Boolean validateSQL = true)
        {
            var outputdata = "";

            try
            {
                // The body is a JSON string whose content is itself a serialised Tuple, for
                // example {"Item1":"abc","Item2":["x"]}. Item1 carries the text and Item2 the
                // options.
                var input = JsonConvert.DeserializeObject<Tuple<String, string[]>>(request); // (strData, options)
                // When options are present the validateSQL query value is used. When Item2 is null
                // or empty the call always passes true, so validateSQL=false with no options still
                // formats with true.
                if(input.Item2 != null && input.Item2.Length > 0)
                    _securityCommonDb.FormatString(out outputdata, input.Item1, validateSQL, input.Item2);
                else
                    _securityCommonDb.FormatString(out outputdata, input.Item1, true);
                return this.Ok(outputdata);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                // Malformed JSON ends up here and returns false with 400. So does a body that
                // deserialises to null and then fails on input.Item2.
                return this.BadRequest(false);
            }
        }

        [HttpPost]
        [Route("GetFileContent")]
        public IActionResult GetFileContent([FromBody] TextReader reader)
        {
            string outList = "";
            try
            {
                // The bound TextReader goes straight to the callee, and its string result becomes
                // the response body.
                outList = _securityCommonDb.GetFileContent(reader);

                return this.Ok(outList);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(outList);
            }
        }


        [HttpPost]
        [Route("GetFileContentLineByLine")]
        public IActionResult GetFileContentLineByLine([FromQuery] int limit, [FromBody] TextReader reader)
        {
            string outList = "";
            try
            {
                // limit is passed after the reader, in the callee's parameter order. On failure
                // the empty string is returned with 400.
                outList = _securityCommonDb.GetFileContentLineByLine(reader, limit);

                return this.Ok(outList);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(outList);
            }
        }

        [HttpGet]
        [Route("GetLineCountFromFile")]
        public IActionResult GetLineCountFromFile([FromQuery] string fileWithPath)
        {
            int lineCount = 0;
            try
            {
                // The path comes straight from the query string and is passed on unchanged. On
                // failure the 400 response carries 0.
                lineCount = _securityCommonDb.GetLineCountFromFile(fileWithPath);
                return this.Ok(lineCount);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());

                return this.BadRequest(lineCount);
            }
        }




    }
}
