/*
 * Exposes the file and registry helpers of an injected ICWWUtil object as HTTP endpoints: mostly
 * GETs whose arguments come from the query string, and one POST that takes a JSON body. Each
 * action forwards its arguments unchanged, then maps the helper's result to a response. True or a
 * positive integer gives 200 with that value, while false or a non-positive integer gives 400 with
 * a short message. Every catch carries the same filter, which ends in a plain Exception test and
 * so accepts any exception, returning it as 400 with its full ToString text. Actions that pass a
 * ref argument return only the helper's status code, never the value left in that argument.
 */
using Microsoft.AspNetCore.Mvc;
using System.Data.SqlClient;
using System;
using Obrefen.XDM.Logger;
using Obrefen.DotNetServiced;
using Microsoft.Win32;


namespace MimeZo.Services.WebAPI.Controllers.Shared.DotNetServiced
{
    /// <summary>
    /// [controller] resolves to CWWUtil, the class name minus its Controller suffix, so routes read
    /// /CWWUtil/ followed by the action's route name.
    /// </summary>
    [Route("[controller]")]
    public class CWWUtilController : Controller
    {
        /// <summary>
        /// Injected through the constructor and only read afterward; each action calls exactly one
        /// of its methods.
        /// </summary>
        private ICWWUtil _cWWUtil;

        public CWWUtilController(ICWWUtil cWWUtil)
        {
            _cWWUtil = cWWUtil;
        }

        /// <summary>
        /// see also File.Copy
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.file.copy?view=net-8.0
        /// </summary>
        [HttpGet("CopyFile")]
        public IActionResult CopyFile([FromQuery] string sourceFullFilePath, [FromQuery] string destinationFullFilePath)
        {
            bool bRet = false;

            try
            {
                // Both paths reach the helper exactly as sent, with no checks in this action; only
                // a true result counts as success.
                bRet = _cWWUtil.CopyFile(sourceFullFilePath, destinationFullFilePath);

                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as bool.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                       ex is ArgumentException ||
                                       ex is ArgumentNullException ||
                                       ex is InvalidOperationException ||
                                       ex is NullReferenceException ||
                                       ex is ArgumentOutOfRangeException ||
                                       ex is Exception)
            {
                // The filter lists specific types, but its last clause, ex is Exception, is true
                // for any exception, so every failure reaches this body and returns 400 with the
                // exception's type, message and stack trace.
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWUtil/SetRegValue?keyPath=ServicesApp.Console.Internal.Config&valueName=1&value=Microsoft.Extensions.Configuration.ConfigurationSection&valueKind=2
        /// see also Registry.LocalMachine.OpenSubKey
        /// https://learn.microsoft.com/en-us/dotnet/api/microsoft.win32.registry.localmachine.opensubkey?view=net-8.0
        /// </summary>
        [HttpGet("SetRegValue")]
        public IActionResult SetRegValue([FromQuery] string keyPath, [FromQuery] string valueName, [FromQuery] object value, [FromQuery] RegistryValueKind valueKind)
        {
            int iRet = 0;
            try
            {
                // RegistryValueKind binds from the query by enum name or numeric value; the
                // helper's integer result decides the response, with 1 or more giving 200 and 0 or
                // less giving 400.
                iRet = _cWWUtil.SetRegValue(keyPath, valueName, value, valueKind);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                   ex is ArgumentException ||
                                   ex is ArgumentNullException ||
                                   ex is InvalidOperationException ||
                                   ex is NullReferenceException ||
                                   ex is ArgumentOutOfRangeException ||
                                   ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWUtil/GetIntFromRegistry?regKeyPath=SYSTEM%5CControlSet001%5CControl%5CTerminal%20Server&valueName=fDenyTSConnections&regValue=0
        /// see also RegistryKey.GetValue Method
        /// https://learn.microsoft.com/en-us/dotnet/api/microsoft.win32.registrykey.getvalue?view=net-8.0
        /// </summary>
        [HttpGet("GetIntFromRegistry")]
        public IActionResult GetIntFromRegistry([FromQuery] string regKeyPath, [FromQuery] string valueName, [FromQuery] ref int regValue)
        {
            int iRet = 0;
            try
            {
                // regValue is passed by reference so the helper can write to it, but the response
                // carries only iRet; the caller never sees the updated regValue.
                iRet = _cWWUtil.GetIntFromRegistry(regKeyPath, valueName, ref regValue);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                   ex is ArgumentException ||
                                   ex is ArgumentNullException ||
                                   ex is InvalidOperationException ||
                                   ex is NullReferenceException ||
                                   ex is ArgumentOutOfRangeException ||
                                   ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// see also Registry.LocalMachine.OpenSubKey
        /// https://learn.microsoft.com/en-us/dotnet/api/microsoft.win32.registry.localmachine.opensubkey?view=net-8.0
        /// </summary>
        [HttpGet("GetRemoteRegValue")]
        public IActionResult GetRemoteRegValue([FromQuery] string strServerUNC, [FromQuery] RegistryHive hive, [FromQuery] string keyPath, [FromQuery] string keyName, [FromQuery] ref object keyValue)
        {
            int iRet = 0;
            try
            {
                // hive binds from a RegistryHive name such as LocalMachine or from its number; as
                // in GetIntFromRegistry, whatever the helper places in keyValue is not returned,
                // only the status integer.
                iRet = _cWWUtil.getRemoteRegValue(strServerUNC, hive, keyPath, keyName, ref keyValue);

                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                     ex is ArgumentException ||
                                     ex is ArgumentNullException ||
                                     ex is InvalidOperationException ||
                                     ex is NullReferenceException ||
                                     ex is ArgumentOutOfRangeException ||
                                     ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWUtil/GetRemoteRegValueNames?strServerUNC=SYSTEM&hive=LocalMachine&keyPath=CONTROLSET001%5CCONTROL%5CTIME%20ZONE%20INFORMATION&valueNames[0] = ""
        /// </summary>
        [HttpGet("GetRemoteRegValueNames")]
        public IActionResult GetRemoteRegValueNames([FromQuery] string strServerUNC, [FromQuery] RegistryHive hive, [FromQuery] string keyPath, [FromQuery] ref string[] valueNames)
        {
            int iRet = 0;
            try
            {
                // valueNames is filled, if at all, by the helper through the ref argument, yet
                // only iRet goes back to the caller, so the names themselves never appear in the
                // response.
                iRet = _cWWUtil.getRemoteRegValueNames(strServerUNC, hive, keyPath, ref valueNames);
                if (iRet > 0)
                    return Ok(iRet);
                else
                    return BadRequest($"Cannot parse {iRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                     ex is ArgumentException ||
                                     ex is ArgumentNullException ||
                                     ex is InvalidOperationException ||
                                     ex is NullReferenceException ||
                                     ex is ArgumentOutOfRangeException ||
                                     ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// see also File.Exists Method
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.file.exists?view=net-8.0
        /// see also File.Delete
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.file.delete?view=net-8.0
        /// </summary>
        [HttpGet("IfFileExistsDeleteIt")]
        public IActionResult IfFileExistsDeleteIt([FromQuery] string fullFilePath)
        {
            bool bRet = false;
            try
            {
                // A false result returns 400, just as a thrown exception would; only the body text
                // tells the two cases apart.
                bRet = _cWWUtil.IfFileExistsDeleteIt(fullFilePath);

                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                     ex is ArgumentException ||
                                     ex is ArgumentNullException ||
                                     ex is InvalidOperationException ||
                                     ex is NullReferenceException ||
                                     ex is ArgumentOutOfRangeException ||
                                     ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// see also FileInfo Class
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.fileinfo?view=net-8.0
        /// see also FileAttributes Enum
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.fileattributes?view=net-8.0
        /// </summary>
        [HttpGet("MarkFileReadOnlyAttribute")]
        public IActionResult MarkFileReadOnlyAttribute([FromQuery] string fullFilePath)
        {
            bool bRet = false;
            try
            {
                // Same mapping as IfFileExistsDeleteIt: true gives 200 with true, and false gives
                // 400.
                bRet = _cWWUtil.MarkFileReadOnlyAttribute(fullFilePath);

                if (bRet)
                    return Ok(bRet);
                else
                    return BadRequest($"Cannot parse {bRet} as integer.");
            }
            catch (Exception ex) when (ex is SqlException ||
                                    ex is ArgumentException ||
                                    ex is ArgumentNullException ||
                                    ex is InvalidOperationException ||
                                    ex is NullReferenceException ||
                                    ex is ArgumentOutOfRangeException ||
                                    ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }

        /// <summary>
        /// http://localhost:44315/CWWUtil/TestFileAccess
        /// see also FileStream class, such as the OpenWrite method
        /// https://learn.microsoft.com/en-us/dotnet/api/system.io.filestream?view=net-8.0
        /// </summary>
        [HttpPost("TestFileAccess")]
        public IActionResult TestFileAccess([FromBody] string location)
        {
            // bRet starts true and is never changed, so reaching Ok means success; this action
            // learns of a failure from the helper only by an exception.
            bool bRet = true;
            try
            {
                // With the usual JSON input formatter, the [FromBody] string must arrive as a JSON
                // string literal, in quotes and with backslashes escaped, rather than as bare
                // text.
                _cWWUtil.TestFileAccess(location);

                return Ok(bRet);
            }
            catch (Exception ex) when (ex is SqlException ||
                                   ex is ArgumentException ||
                                   ex is ArgumentNullException ||
                                   ex is InvalidOperationException ||
                                   ex is NullReferenceException ||
                                   ex is ArgumentOutOfRangeException ||
                                   ex is Exception)
            {
                string strException = ex.ToString();
                return BadRequest(strException);
            }
        }
    }
}
