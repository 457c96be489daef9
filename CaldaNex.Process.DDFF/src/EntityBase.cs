using System;
using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.Security;
using System.IO;

namespace CaldaNex.Process.DDFF
{
	public class EntityBase<T>
	{
		private static XmlSerializer serializer;
		
		private static XmlSerializer Serializer {
			get {
				// Because the field is static in a generic class, each closed type T builds and
				// keeps its own serializer on first use.
				if(serializer==null) {
					serializer = new XmlSerializer(typeof(T));
				}
				return serializer;
			}
		}

		#region Object Serialization
		public virtual string Serialize(Encoding encoding) {
			StreamReader reader=null;
			MemoryStream stream=null;
			try {
				stream = new MemoryStream();
				XmlWriterSettings settings=new XmlWriterSettings();
				settings.Encoding=encoding;
				XmlWriter writer = XmlWriter.Create(stream, settings);
				Serializer.Serialize(writer, this);
				// The stream must be rewound to the start, or the reader would begin at the end of
				// the written XML.
				stream.Seek(0, SeekOrigin.Begin);
				reader = new StreamReader(stream, encoding);
				return GetFileContent(reader);
			} finally {
				if(reader!=null) {
					reader.Dispose();
				}
				if(stream!=null) {
					stream.Dispose();
				}
			}
		}

		private static string GetFileContent(TextReader reader) {
			StringBuilder sb=new StringBuilder();
			char[] charsToRead=null;
			// Peek returns -1 once the reader is exhausted, which ends the loop. Empty input
			// yields an empty string.
			while(reader.Peek() >=0) {
				charsToRead=new char[1000];
				int k=reader.Read(charsToRead, 0, charsToRead.Length);
				// Read may return fewer than 1000 characters. Trimming the buffer keeps unused
				// slots from being appended; 2500 characters arrive as 1000, 1000 and 500.
				if(k<1000) {
					Array.Resize(ref charsToRead, k);
				}
				sb.Append(charsToRead);
			}
			
			return sb.ToString();
		}

		public virtual string Serialize() {
			return Serialize(Encoding.UTF8);
		}

		/// <summary>
		/// Only ArgumentException and InvalidOperationException become a false return.
		/// XmlSerializer reports malformed XML as InvalidOperationException, and a null string
		/// fails as an ArgumentException. Any other exception propagates.
		/// </summary>
		public static bool Deserialize(string xml, out T obj, out Exception exception) {
			exception = null;
			// On failure obj stays default(T), which is null for these classes.
			obj = default(T);
			try {
				obj = Deserialize(xml);
				return true;
			} catch(ArgumentException ex) {
				exception = ex;
				return false;
			} catch(InvalidOperationException ex) {
				exception = ex;
				return false;
			}
		}

		public static bool Deserialize(string xml, out T obj) {
			Exception exception = null;
			return Deserialize(xml, out obj, out exception);
		}

		public static T Deserialize(string xml) {
			StringReader stringReader=null;
			try {
				stringReader = new StringReader(xml);
				return ((T) Serializer.Deserialize(XmlReader.Create(stringReader)));
			} finally {
				if(stringReader !=null) {
					stringReader.Dispose();
				}
			}
		}

		/// <summary>
		/// Only the exception types listed below are turned into a false return with the exception
		/// handed back. Others still propagate.
		/// </summary>
		public virtual bool SaveToFile(string fileName, Encoding encoding, out Exception exception) {
			exception = null;
			try {
				SaveToFile(fileName, encoding);
				return true;
			} catch(InvalidOperationException ex) {
				exception = ex;
				return false;
			} catch(ArgumentException ex) {
				exception = ex;
				return false;
			} catch(IOException ex) {
				exception = ex;
				return false;
			} catch (OutOfMemoryException ex) {
				exception = ex;
				return false;
			} catch (UnauthorizedAccessException ex) {
				exception = ex;
				return false;
			} catch(SecurityException ex) {
				exception = ex;
				return false;
			}
		}

		public virtual bool SaveToFile(string fileName, out Exception exception) {
			return SaveToFile(fileName, Encoding.UTF8, out exception);
		}

		public virtual void SaveToFile(string fileName) {
			SaveToFile(fileName, Encoding.UTF8);
		}

		public virtual void SaveToFile(string fileName, Encoding encoding) {
			StreamWriter streamWriter = null;
			try {
				string xmlString = Serialize(encoding);
				// Passing false for append overwrites any existing file of that name.
				streamWriter = new StreamWriter(fileName, false, encoding);
				streamWriter.WriteLine(xmlString);
				streamWriter.Close();
			} finally {
				if(streamWriter !=null) {
					streamWriter.Dispose();
				}
			}
		}

		/// <summary>
		/// NotSupportedException is also caught here, alongside the I/O, access and parse failures.
		/// </summary>
		public static bool LoadFromFile(string fileName, Encoding encoding, out T obj, out Exception exception) {
			exception = null;
			obj = default(T);
			try {
				obj = LoadFromFile(fileName, encoding);
				return true;
			} catch(InvalidOperationException ex) {
				exception = ex;
				return false;
			} catch(ArgumentException ex) {
				exception = ex;
				return false;
			} catch (IOException ex) {
				exception = ex;
				return false;
			} catch (OutOfMemoryException ex) {
				exception = ex;
				return false;
			} catch (UnauthorizedAccessException ex) {
				exception = ex;
				return false;
			} catch (SecurityException ex) {
				exception = ex;
				return false;
			} catch (NotSupportedException ex) {
				exception = ex;
				return false;
			}
		}

		public static bool LoadFromFile(string fileName, out T obj, out Exception exception) {
			return LoadFromFile(fileName, Encoding.UTF8, out obj, out exception);
		}

		public static bool LoadFromFile(string fileName, out T obj) {
			Exception exception = null;
			return LoadFromFile(fileName, out obj, out exception);
		}

		public static T LoadFromFile(string fileName) {
			return LoadFromFile(fileName, Encoding.UTF8);
		}

		/// <summary>
		/// The encoding decides how the file bytes are decoded into the XML string.
		/// </summary>
		public static T LoadFromFile(string fileName, Encoding encoding) {
			FileStream file=null;
			StreamReader sr=null;
			try {
				file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				sr=new StreamReader(file, encoding);
				string xmlString =GetFileContent(sr);
				// The file is closed before parsing, so a slow or failing Deserialize does not
				// hold it open. The later Dispose calls are harmless repeats.
				sr.Close();
				file.Close();
				return Deserialize(xmlString);
			} finally {
				if(file !=null) {
					file.Dispose();
				}
				if(sr !=null) {
					sr.Dispose();
				}
			}
		}
		#endregion
	}
}
