using System;
using System.Threading;
using EvroLio;
using System.Diagnostics;
using System.Resources;

namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Language Processing Class
	/// </summary>
	internal class Language
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used. That constructor and GetString
		/// then skip their logging.
		/// </summary>
		private EvroLio.Log m_log = null;
		private string m_currentLanguage = "en";

		/// <summary>
		/// This constructor leaves the language at "en" and does not read the current UI culture.
		/// </summary>
		public Language(EvroLio.Log log)
		{
			m_log = log;
		}		

		public Language()
		{
			try
			{
				// Only the two-letter language is kept, so regional cultures such as fr-CA match
				// the "fr" case below.
				m_currentLanguage = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			} 
			catch(Exception ex)
			{
			
				if(m_log != null)
					m_log.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
			} 
		}

		public string GetString(string enumName)
		{
			string str = ""; 
			try
			{
				// Only this single key has translations. Every other key logs a warning and
				// returns an empty string.
				if(enumName == "SDE_IP_EASY_DISCOVERY")
				{
					switch(m_currentLanguage)
					{
					case "de":
						str = "IP Easy Discovery (Schnellsuche)";
						break;
					case "es":
						str = "Descubrimiento fácil IP";
						break;
					case "fr":
						str = "Découverte Facile IP";
						break;
					case "it":
						str = "Identificazione IP facile";
						break;
					case "pt":
						str = "Localização IP facilitada";
						break;
					case "ja":
						str = "簡易ディスカバリー";
						break;
					// Any language without its own case gets the English text.
					default:
						str = "IP Easy Discovery";
						break;
					}					
				}
				else
				{
					if(m_log != null)
						m_log.WriteEntry("unable to translate enumName=" + enumName, EventLogEntryType.Warning);
				}
			}
			catch(Exception ex)
			{
				if(m_log != null)
					m_log.WriteEntry(ex.ToString(), EventLogEntryType.Warning);
			}
			return str;
		}
	}
}
