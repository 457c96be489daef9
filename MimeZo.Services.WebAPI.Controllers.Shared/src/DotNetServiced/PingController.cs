/*
 * Exposes the network probes and the checksum routine of an injected IPing object as GET
 * endpoints, binding every argument from the query string. Each action forwards its arguments
 * unchanged and returns 200 with the result only when that result is greater than zero. Zero or a
 * negative value gives 400 with a short message naming the value. Unlike the two other
 * controllers, a thrown exception is never echoed: every catch returns the fixed RequestFailed
 * text, so exception details are not sent to the client.
 */
using Microsoft.AspNetCore.Mvc;
using System.Data.SqlClient;
using System;
using Obrefen.XDM.Logger;
using Obrefen.DotNetServiced;


namespace MimeZo.Services.WebAPI.Controllers.Shared.DotNetServiced
{
    /// <summary>
    /// Resolves to the Ping route prefix, the class name minus its Controller suffix.
    /// </summary>
    [Route("[controller]")]
    public class PingController : Controller
    {
        /// <summary>
        /// Set once from dependency injection in the constructor; every action delegates to it.
        /// </summary>
        private IPing _ping;

        /// <summary>The answer to any request whose handling threw; the exception is not shown.</summary>
        private const string RequestFailed = "The request could not be processed.";

        public PingController(IPing ping)
        {
            _ping = ping;
        }

        /// <summary>
        /// http://localhost:44315/Ping/Checksum?bBuf[0]=123&bBuf[1]=321
        /// </summary>
        [HttpGet("Checksum")]
        public IActionResult Checksum([FromQuery] ushort[] bBuf)
        {
            ushort iRet = 0x0;
            try
            {
                 // bBuf binds from indexed query keys such as bBuf[0] and bBuf[1], each parsed as
                 // a ushort, and the resulting array is passed to checksum unchanged.
                 iRet = _ping.checksum(bBuf);

                // The result is a ushort and so never negative; only a checksum of exactly 0 leads
                // to 400.
                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as ushort.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingPort?ipAddress=127.0.0.1&Port=44315
        /// </summary>
        [HttpGet("PingPort")]
        public IActionResult PingPort([FromQuery] string ipAddress, [FromQuery] int msTimeout, [FromQuery] int portNum)
        {
            int iRet = 0;

            try
            {
                // msTimeout and portNum bind to 0 when they are left out of the query, and that 0
                // is passed on to pingPort unchanged.
                iRet = _ping.pingPort(ipAddress, msTimeout, portNum);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingRPC?ipAddress=127.0.0.1
        /// </summary>
        [HttpGet("PingRPC")]
        public IActionResult PingRPC([FromQuery] string ipAddress, [FromQuery] int msTimeout)
        {
            int iRet = 0;

            try
            {
                // Same pattern with no port argument; an omitted msTimeout arrives as 0.
                iRet = _ping.pingRPC(ipAddress, msTimeout);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingSMTPServer?ipAddress=127.0.0.1
        /// </summary>
        [HttpGet("PingSMTPServer")]
        public IActionResult PingSMTPServer([FromQuery] string ipAddress, [FromQuery] int msTimeout)
        {
            int iRet = 0;

            try
            {
                // Only a positive result from pingSMTPServer gives 200; 0 and below give 400.
                iRet = _ping.pingSMTPServer(ipAddress, msTimeout);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingSSLWebserver?ipAddress=127.0.0.1
        /// </summary>
        [HttpGet("PingSSLWebserver")]
        public IActionResult PingSSLWebserver([FromQuery] string ipAddress, [FromQuery] int msTimeout)
        {
            int iRet = 0;

            try
            {
                // Uses the two-argument pingSSLWebserver overload; the port-taking form is reached
                // through PingSSLWebserverWithPort.
                iRet = _ping.pingSSLWebserver(ipAddress, msTimeout);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingSSLWebserverWithPort?ipAddress=127.0.0.1&Https_Port=44315
        /// </summary>
        [HttpGet("PingSSLWebserverWithPort")]
        public IActionResult PingSSLWebserverWithPort([FromQuery] string ipAddress, [FromQuery] int msTimeout, [FromQuery] int Https_Port)
        {
            int iRet = 0;

            try
            {
                // Calls the pingSSLWebserver overload that takes the port as its third argument;
                // an omitted Https_Port binds to 0 and is passed as is.
                iRet = _ping.pingSSLWebserver(ipAddress, msTimeout, Https_Port);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingWebserver?ipAddress=127.0.0.1
        /// </summary>
        [HttpGet("PingWebserver")]
        public IActionResult PingWebserver([FromQuery] string ipAddress, [FromQuery] int msTimeout)
        {
            int iRet = 0;

            try
            {
                // Uses the two-argument pingWebserver overload, and the same
                // positive-means-success rule applies.
                iRet = _ping.pingWebserver(ipAddress, msTimeout);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }
        }

        /// <summary>
        /// http://localhost:44315/Ping/PingWebserverWithPort?ipAddress=127.0.0.1&Http_Port=44315
        /// </summary>
        [HttpGet("PingWebserverWithPort")]
        public IActionResult PingWebserverWithPort([FromQuery] string ipAddress, [FromQuery] int msTimeout, [FromQuery] int Http_Port)
        {
            int iRet = 0;

            try
            {
                // Calls the pingWebserver overload with Http_Port as its third argument; an
                // omitted Http_Port or msTimeout reaches it as 0.
                iRet = _ping.pingWebserver(ipAddress, msTimeout, Http_Port);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception)
            {
                return BadRequest(RequestFailed);
            }

        }
    }
}
