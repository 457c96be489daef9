using System;
using System.IO;
using System.Threading;
using System.Resources;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// ResourceManager whose cached string sets are rewritten by a replacement delegate. With the
	/// default, "%PRODUCTNAME%" becomes the product name and "&lt;br&gt;" a newline.
	/// </summary>
	public class Resources : ResourceManager {
		/// <summary>
		/// Static, so the most recently constructed instance's delegate is used by all instances.
		/// </summary>
		static ReplaceParametersDelegate m_replaceParametersDelegate;
		
		/// <summary>
		/// Extension to standard .Net resource manager to dynamically adjust text for branding, etc.
		/// </summary>
		/// <param name="resourceName">name of the root resource</param>
		public Resources(Assembly assembly, string resourceName) : base(resourceName, assembly) {
			m_replaceParametersDelegate = new ReplaceParametersDelegate(ReplaceParametersDefault);
			Init();
		}
		public Resources(Assembly assembly, string resourceName, ReplaceParametersDelegate replaceParametersDelegate) : base(resourceName, assembly) {
			m_replaceParametersDelegate = replaceParametersDelegate;
			Init();
		}

		private void Init() {
			// Loads the current culture's set into ResourceSets so the thread has something to
			// rewrite. Until a set is swapped, lookups return the unreplaced text.
			GetString("SDE_OK");
			Thread t = new Thread(new ThreadStart(ReplaceAllStrings));
			t.CurrentUICulture = CultureInfo.CurrentCulture;
			t.Start();
		}

		private void ReplaceAllStrings() {
			try {
				// Keys are copied first, because assigning ResourceSets[key] while enumerating
				// Keys would invalidate the enumerator.
				Object[] keys = new Object[ResourceSets.Keys.Count];
				ResourceSets.Keys.CopyTo(keys, 0);
				
				foreach(Object key in keys) {
					ResourceSets[key] = ReplaceStringsForSet(GetResourceSet((CultureInfo)key, false, false));
				}
			} catch (Exception ex) {
				BaseAppContext.HandleException(ex, false);
			}
		}

		private ResourceSet ReplaceStringsForSet(ResourceSet originalSet) {
			// 300000 is only the initial capacity; the stream grows as needed.
			MemoryStream resourceStream = new MemoryStream(300000);
			ResourceWriter resourceWriter = new ResourceWriter(resourceStream);
			
			IDictionaryEnumerator enumerator;
			
			// On runtime 1.0, entries are read through the set's private Reader field via
			// reflection instead of the set's own enumerator.
			if (RuntimeEnvironment.GetSystemVersion().StartsWith("v1.0")) {
				FieldInfo ri = originalSet.GetType().GetField("Reader", BindingFlags.NonPublic | BindingFlags.Instance);
				
				System.Resources.IResourceReader IReader = (System.Resources.IResourceReader)(ri.GetValue(originalSet));
				enumerator = IReader.GetEnumerator();
			} else {
				enumerator = originalSet.GetEnumerator();
			}
					
			while (enumerator.MoveNext()) {
				// Every value goes through ToString, so non-string resources come back as strings.
				string replacedString = m_replaceParametersDelegate(enumerator.Value.ToString());
				resourceWriter.AddResource(enumerator.Key.ToString(),replacedString);
				
			}

			resourceWriter.Generate();
			
			// Generate leaves the position at the end; the reader must start at 0.
			resourceStream.Seek(0, SeekOrigin.Begin);

			ResourceReader resourceReader = new ResourceReader(resourceStream);
			return new ResourceSet(resourceReader);
			
		}
		public string ReplaceParametersDefault(string strInput) {
			
			strInput = strInput.Replace("%PRODUCTNAME%", BaseAppContext.ProductName);
			strInput = strInput.Replace("<br>", "\n");

			return strInput;
		}

		public delegate string ReplaceParametersDelegate(string strInput);
	}
}
