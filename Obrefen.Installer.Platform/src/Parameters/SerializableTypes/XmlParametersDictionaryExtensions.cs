using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Parameters.SerializableTypes
{
    public static class XmlParametersDictionaryExtensions
    {
        /// <summary>
        /// Writes every parameter as "name = value"; values of names containing "pass" are hidden.
        /// </summary>
        public static void ToLog(this XmlParametersDictionary parameters, ILogger log)
        {
            foreach (string key in parameters.Keys)
            {
                object value = parameters.GetParameter(key);
                log.Output(key + " = " + (key.ToLowerInvariant().Contains("pass") ? "HIDDEN VALUE" : (value == null ? "null" : value.ToString())));
            }
        }
    }
}
