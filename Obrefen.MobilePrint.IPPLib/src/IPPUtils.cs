/*
 * Byte helpers for the hand-built request. ConstructHttpHeader renders the POST header as ASCII
 * ending in a blank line. InttoBytes gives a 4-byte big-endian integer, and GetShort gives a
 * 2-byte big-endian value.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace Obrefen.MobilePrint.IPPLib
{
    public class IPPUtils
    {
        public static byte[] ConstructHttpHeader(string requestPage, int ContentLength, string printerIP, int port)
        {
            string httpHeader = string.Format("POST {0} HTTP/1.1\r\nContent-Length: {1}\r\nContent-Type: application/ipp\r\nHost: {2}:{3}\r\nExcept: 100-continue\r\n\r\n", requestPage, ContentLength, printerIP, port);
            return Encoding.ASCII.GetBytes(httpHeader);
        }
        
        public static byte[] InttoBytes(int value)
        {
            byte[] result = new byte[4];
            // Most significant byte first: 1 gives 00 00 00 01, and 0x01020304 gives 01 02 03 04.
            result[0] = (byte)((value >> 24) & 0xFF);
            result[1] = (byte)((value >> 16) & 0xFF);
            result[2] = (byte)((value >> 8) & 0xFF);
            result[3] = (byte)((value >> 0) & 0xFF);
            return result;
        }

        public static byte[] GetShort(int value)
        {
            byte[] bytes = new byte[2];
            // Convert.ToInt16 throws OverflowException above 32767 or below -32768, so such values
            // fail instead of wrapping.
            Int16 number = Convert.ToInt16(value);
            bytes[0] = (byte)((number & 0xff00) >> 8);
            bytes[1] = (byte)((number & 0x00ff));
            return bytes;
        }
    }
}
