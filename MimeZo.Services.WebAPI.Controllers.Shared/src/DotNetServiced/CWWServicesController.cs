/*
 * Exposes the operations of an injected ICWWServices object as HTTP GET endpoints, one action per
 * service call, with every argument bound from the query string. Each action follows the same
 * shape: it forwards the bound arguments unchanged, then turns the result into a response. A
 * result that counts as success (true, a positive number, or a non-empty string or array) becomes
 * 200 OK carrying that value. Any other result becomes 400 with a short message, and any exception
 * becomes 400 carrying the exception's full ToString text. The controller holds no state besides
 * the service reference and enforces no order of calls between its actions.
 */
using Microsoft.AspNetCore.Mvc;
using System.Data.SqlClient;
using System;
using Obrefen.XDM.Logger;
using Obrefen.DotNetServiced;


namespace MimeZo.Services.WebAPI.Controllers.Shared.DotNetServiced
{
    /// <summary>
    /// [controller] expands to the class name without its Controller suffix, so every action here
    /// is reached under /CWWServices/ followed by the action's route name.
    /// </summary>
    [Route("[controller]")]
    public class CWWServicesController : Controller
    {
        /// <summary>
        /// Supplied once through the constructor by dependency injection and only read afterward;
        /// every action delegates to it.
        /// </summary>
        private ICWWServices _cWWServices;

        public CWWServicesController(ICWWServices cWWServices)
        {
            _cWWServices = cWWServices;
        }

        [HttpGet("Connect")]
        public IActionResult Connect([FromQuery] string strHost, [FromQuery] string strServiceName)
        {
            bool bRet = false;

            try
            {
                bRet = _cWWServices.connect(strHost, strServiceName);

                // Only true counts as success; a false result and a thrown exception both return
                // 400, and a caller can tell them apart only by the message body.
                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as bool.");
            }
            catch (Exception ex)
            {
                // ToString includes the exception type, message, any inner exceptions and the
                // stack trace, so the 400 body carries the whole diagnostic text.
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        [HttpGet("GetProperties")]
        public IActionResult GetProperties([FromQuery] string[] arrStrPropertyNames, [FromQuery] string strServiceName, [FromQuery] string strUnknown)
        {
            string[] strProperties = new string[] { };

            try
            {
                strProperties = _cWWServices.getProperties(arrStrPropertyNames, strServiceName, strUnknown);

                // If getProperties returns null, reading Length throws NullReferenceException,
                // which the catch turns into a 400 with that exception's text; an empty array gets
                // the short message instead. Interpolating an array prints its type name,
                // System.String[], not its elements.
                if (strProperties.Length > 0)
                    return Ok(strProperties);
                else
                    return BadRequest($"Cannot parse {strProperties} as string arrray.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        [HttpGet("GetStarted")]
        public IActionResult GetStarted([FromQuery] string strServiceName, [FromQuery] string strUnknown)
        {
            string strRet = string.Empty;

            try
            {
                strRet = _cWWServices.getStarted(strServiceName, strUnknown);

                // IsNullOrEmpty sends both null and an empty string to the 400 branch, so any
                // non-empty text, whatever it says, counts as success.
                if (!string.IsNullOrEmpty(strRet))
                    return Ok(strRet);
                else
                    return BadRequest($"Cannot parse {strRet} as string.");

            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        [HttpGet("GetState")]
        public IActionResult GetState([FromQuery] string strServiceName, [FromQuery] string strUnknown)
        {
            string strRet = string.Empty;

            try
            {
                strRet = _cWWServices.getState(strServiceName, strUnknown);

                if (!string.IsNullOrEmpty(strRet))
                    return Ok(strRet);
                else
                    return BadRequest($"Cannot parse {strRet} as string.");

            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWServices/GetStatus
        /// </summary>
        [HttpGet("GetStatus")]
        public IActionResult GetStatus()
        {
            int iRet = 0;

            try
            {
                iRet = _cWWServices.getStatus();

                // Zero and negative values both go to 400; for example a status of 1 returns 200
                // with body 1, while 0 or -1 return 400.
                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWServices/Start?intWaitSeconds=2&startDependentServices=true
        /// </summary>
        [HttpGet("Start")]
        public IActionResult Start([FromQuery] int intWaitSeconds, [FromQuery] bool startDependentServices)
        {
            bool bRet = false;
            try
            {
                // Absent query parameters bind to their type defaults, so a request without
                // intWaitSeconds passes 0 and one without startDependentServices passes false.
                bRet = _cWWServices.start(intWaitSeconds, startDependentServices);

                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as boolean.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        [HttpGet("StartService")]
        public IActionResult StartService([FromQuery] string serviceName)
        {
            int iRet = 0;

            try
            {
                iRet = _cWWServices.startService(serviceName);

                // As with GetStatus, only a positive result from startService counts as success; 0
                // and below return 400.
                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWServices/Stop?intWaitSeconds=3
        /// </summary>
        [HttpGet("Stop")]
        public IActionResult Stop([FromQuery] int intWaitSeconds)
        {
            bool bRet = false;
            try
            {
                // Same binding rule as Start: omitting intWaitSeconds passes 0 to stop.
                bRet = _cWWServices.stop(intWaitSeconds);

                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as bool.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        [HttpGet("StopServiceSync")]
        public IActionResult StopServiceSync([FromQuery] string serviceName)
        {
            int iRet = 0;

            try
            {
                iRet = _cWWServices.stopServiceSync(serviceName);

                // Positive results give 200 with the value; 0 or a negative value gives 400.
                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }
    }
}
