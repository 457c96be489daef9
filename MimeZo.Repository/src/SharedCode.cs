using System;
using CWWLibSql = Obrefen.CWW.CWWLib.Sql;
using System.Data.SqlClient;
using MimeZo.Models;

namespace MimeZo.Repository
{
    public static class SharedCode
    {
        public static double ConvertToSecondsFromMilliseconds(int milliseconds, int decimals)
        {
            // Divides as a double so the fraction is kept, for example 1234 ms with 2 decimals
            // gives 1.23 seconds.
            return Math.Round(milliseconds / 1000d, decimals);
        }
    }
}
