/*
 * Renders an HTML select that lists the skins available to the page: those embedded as assembly
 * resources and those found in skin_* folders under the application's physical path. It also
 * stores the user's choice. On each render, SetSkin reads the value posted under this control's
 * ClientID. If that value differs from the stored one, it writes it either to a per-application
 * cookie or to a current-user registry key, then redirects so the next request sees it. Render
 * then reads the stored choice back through CookieSkin or RegistrySkin, which cache it in
 * ViewState, and writes one option per skin. Each option is labelled from its settings.xml
 * SkinNames entries, in a language taken from the thread culture or the browser's language list.
 */
namespace Obrefen.Gardetra.WidgetsServerControls {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.IO;
	using System.Configuration;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Reflection;
	using System.Threading;
	using System.Xml;
	using System.Resources;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Microsoft.Win32;

    /// <summary>Skin Selector allows a web page user to select a skin.</summary>
	[DefaultProperty("Skin"), 
    ParseChildren(false),
    ToolboxData("<{0}:SkinSelector runat=server></{0}:SkinSelector>"),
    ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.SkinSelector.bmp")]
    public class SkinSelector : WidgetWithSkin {

        /// <summary>
        /// Stored skin for the current request, filled in by Render before any option is written;
        /// each option value is compared against it to decide which one gets the selected
        /// attribute.
        /// </summary>
        private string skinSelected;

        // ======================================
        // PUBLIC PROPERTIES
        // ======================================

		[Bindable(true), Category("Behavior"), DefaultValue(SkinApplicabilityType.User), Description("Applicability of Skin Setting {Application, User}")]
		public virtual SkinApplicabilityType SkinApplicability {
			get {
				// Falls back to User when ViewState holds nothing. User keeps the choice in a
				// cookie; any other value uses the registry, but only while
				// Internal_AllowRegistryAccess is true.
				object o = ViewState["SkinApplicability"];
				return (o == null) ? SkinApplicabilityType.User : (SkinApplicabilityType)o;
			}

			set {
				ViewState["SkinApplicability"] = value;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(LanguageSourceType.Browser), Description("Source of the Language {Browser, Thread}")]
		public virtual LanguageSourceType LanguageSource {
			get {
				// Thread takes the two-letter code of the thread's current culture as it is.
				// Browser walks Request.UserLanguages and keeps the first code that settings.xml
				// also lists.
				object o = ViewState["LanguageSource"];
				return (o == null) ? LanguageSourceType.Browser : (LanguageSourceType)o;
			}

			set {
				ViewState["LanguageSource"] = value;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(true), Description("Automatically postback to the server when selection is changed.")]
		public virtual bool AutoPostBack {
			get {
				object o = ViewState["AutoPostBack"];
				// When true, Render adds an onchange handler that submits the first form on the
				// page, so the new value reaches SetSkin on the postback.
				return (o == null) ? true : (bool)o;
			}

			set {
				ViewState["AutoPostBack"] = value;
			}
		}

		[Bindable(true), Category("Appearance"), DefaultValue(""), Description("Width of the Control.")]
		public virtual Unit Width {
			get {
                object o = ViewState["Width"];
                // Kept in ViewState as a string and reparsed on every read; an empty Unit makes
                // Render omit the style attribute.
                return (o == null) ? Unit.Empty : Unit.Parse((String)o);
			}

			set {
				ViewState["Width"] = value.ToString();
			}
		}

        // ======================================
        // PRIVATE PROPERTIES
        // ======================================

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private String CookieSkin {
			get {
				String localSkin = null; // don't pull from skin class - avoid circular props

				// cached per request
				localSkin = (String)this.ViewState["CookieSkin"];
				// Only a non-empty cached value short-circuits, so a missing or empty cookie is
				// looked up again on each read.
				if (localSkin != null && localSkin.Length > 0) {
					return localSkin;
				}

                HttpCookieCollection cookies = HttpContext.Current.Request.Cookies;
                // The cookie name is prefixed with the application path so applications on one
                // host keep separate choices; SetSkin writes under the same name.
                HttpCookie skincookie = cookies[PathUtils.ApplicationPath() + "_GardetraSkin"];

                if (skincookie != null) localSkin = skincookie.Value;

                // cached per request
                ViewState["CookieSkin"] = localSkin;

				return localSkin;
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		private String RegistrySkin {
			get {
				String localSkin = null; // don't pull from Skin class, avoid circular props

				// cached per request
				localSkin = (String)ViewState["RegistrySkin"];
				if (localSkin != null && localSkin.Length > 0) {
					return localSkin;
				}

				// When registry access is off, null is cached and returned, and Render then treats
				// the selection as empty.
				if (Internal_AllowRegistryAccess) {
					RegistryKey HKCU = Registry.CurrentUser;
					// Substring(1) drops the first character of the lowercased application path,
					// so "/Shop" yields a subkey ending in "shop". CreateSubKey opens the key,
					// creating it if absent, and GetValue returns null when no Skin value exists.
					String keyname = @"Software\Obrefen\" + PathUtils.ApplicationPath().ToLower().Substring(1);
					HKCU = HKCU.CreateSubKey(keyname);

					localSkin = (String)HKCU.GetValue("Skin", localSkin);
					HKCU.Close();
				}

				// cached per request
				ViewState["RegistrySkin"] = localSkin;

				return localSkin;
			}
		}

        // ======================================
        // PRIVATE METHODS
        // ======================================

        //
        // render child controls
        //
        protected override ControlCollection CreateControlCollection() {
            // Child controls are refused because all markup is written directly in Render;
            // ParseChildren(false) goes with this.
            return new EmptyControlCollection(this);
        }

        //
        // Set skin into cookie, if current form contains Value
        // This will redirect to main page which must be behind the Skin Selector
        // 
        private void SetSkin() {

            // The select is named with ClientID, so the posted field carries the same key. A
            // missing or empty value leaves every store untouched.
            string newSkin = DesignerUtils.CurrentRequestFormGet(ClientID);

            if (newSkin == null || newSkin.Length < 1)
                return;

            // This condition must stay the same as the one in Render that chooses which store to
            // read back, or the saved choice would not be the one displayed.
            if (SkinApplicability == SkinApplicabilityType.User || !WidgetWithSkin.Internal_AllowRegistryAccess) {

                if (newSkin != CookieSkin) {
                    HttpCookie skincookie = new HttpCookie(PathUtils.ApplicationPath() + "_GardetraSkin");
                    // Lifetime 1 year: 365 days: 24hs * 60mins * 60secs * 365dias = 
                    // 31'536.000 seconds
                    skincookie.Expires = DateTime.Now.AddDays(365);
                    // The cookie is marked Secure only when the request itself came over HTTPS.
                    if (HttpContext.Current.Request.IsSecureConnection) {
                        skincookie.Secure = true;
                        skincookie.HttpOnly = false;
                    }
                    else {
                        skincookie.Secure = false;
                        skincookie.HttpOnly = false;
                    }
                    // Path "/" makes the cookie visible to every path on the host, not only this
                    // page's folder.
                    skincookie.Path = "/";
                    skincookie.Value = newSkin;
                    HttpContext.Current.Response.Cookies.Add(skincookie);

                    // Redirecting to the same path, without the query string, ends this response.
                    // The following GET then reads the new cookie, and Render's remaining steps
                    // never run for this request.
                    HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.AbsolutePath);
                }
            }
            else {
                // Application-wide branch: the value goes to the same registry key that
                // RegistrySkin reads.
                if (newSkin != RegistrySkin) {
                    RegistryKey HKCU = Registry.CurrentUser;
                    String keyname = @"Software\Obrefen\" + PathUtils.ApplicationPath().ToLower().Substring(1);
                    HKCU = HKCU.CreateSubKey(keyname);
                    HKCU.SetValue("Skin", newSkin);
                    HKCU.Close();
                    // The new value is also copied into WidgetWithSkin.varRegistrySkin so that
                    // code outside this class can see it without reading the registry.
                    WidgetWithSkin.varRegistrySkin = newSkin;

                    // Cookie to update list of files for Language Locate
                    HttpCookie skincookie = new HttpCookie(PathUtils.ApplicationPath() + "_GardetraSkin");
                    // Expiry set to now with an empty value deletes any per-user cookie, so the
                    // registry value governs from the next request on.
                    skincookie.Expires = DateTime.Now;
                    if (HttpContext.Current.Request.IsSecureConnection) {
                        skincookie.Secure = true;
                        skincookie.HttpOnly = false;
                    }
                    else {
                        skincookie.Secure = false;
                        skincookie.HttpOnly = false;
                    }
                    skincookie.Path = "/";
                    skincookie.Value = "";
                    HttpContext.Current.Response.Cookies.Add(skincookie);

                    HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.AbsolutePath);
                }
            }

        }

        //
        // Populate a dropdown with embedded resources of Skin Directories
		// The skins names come from de settings.xml files embedded as
		// resources in this assembly.
        //
        private void RenderSkinDirectoryResource(HtmlTextWriter writer, string name, string[] res, bool SelectedOnly) {
			// Resources are matched by substring. For example, name "blue" picks any resource
			// whose name contains ".skin_blue.configuration.settings.xml".
			String settingsxml = ".skin_" + name + ".configuration.settings.xml";
			Assembly asm;
			Stream s;
			XmlDocument doc;
			XmlElement root;
			int k;
			String[] theNames;
			String lang;
			
			//
			// Look for a settings.xml
			//
			for (int i = 0; i < res.Length; i++) {
				if (res[i].IndexOf(settingsxml) == -1)
					continue;
				
				asm = Assembly.GetExecutingAssembly();
				s = asm.GetManifestResourceStream(res[i]);
				doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(s);
				root = doc.DocumentElement;

				// In SelectedOnly mode only the skin equal to Skin produces output; every other
				// embedded skin returns without writing anything.
				if (SelectedOnly) {
					if (name != Skin)
						return;
				}

				if (SelectedOnly) {
					// The placeholder has an empty value, and SetSkin ignores empty posts, so
					// leaving it selected changes nothing.
					writer.Write("\r\n\t\t\t\t<option value=\"\" selected>--");
				}
				else {
					writer.Write("\r\n\t\t\t\t<option value=\"");
					writer.Write(name);
					writer.Write("\"");
					if (name == skinSelected)
						writer.Write(" selected");
					writer.Write(">");
				}
				//
				// Get the listed languages (names)
				//
				theNames = new String[100];
				// k ends as the number of SkinNames/Name entries, which bounds the language search
				// below.
				k = 0;
				foreach (XmlNode n1 in root.ChildNodes) {
					if (n1.NodeType == XmlNodeType.Element && n1.Name == "SkinNames") {
						foreach (XmlNode n2 in n1.ChildNodes) {
							if (n2.NodeType == XmlNodeType.Element && n2.Name == "Name") {
								theNames[k++] = n2.Attributes["Language"].Value;
							}
						}
					}
				}

				//
				// guess and set the preferred option
				//
				lang = "??";
				if (LanguageSource == LanguageSourceType.Thread) {
					lang = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToLower();
				} else {
					String[] userlanguages = HttpContext.Current.Request.UserLanguages;
					bool foundLanguage = false;
						if (userlanguages != null) {
							int ul = userlanguages.Length;
							if (ul > 0) {
								// The browser's order decides the language. For example,
								// ["fr-FR","en-US"] against listed ["en","es"] skips "fr" and
								// settles on "en".
								for (int x = 0; x < ul && !foundLanguage; x++) {
									for (int j = 0; j < k && !foundLanguage; j++) {
										if (userlanguages[x].Substring(0, 2).ToLower() == theNames[j]) {
											lang = userlanguages[x].Substring(0, 2).ToLower();
											foundLanguage = true;
										}
									}
								}
							}
						}
				}

				//
				// Get the selected name
				//
				foreach (XmlNode n1 in root.ChildNodes) {
					if (n1.NodeType == XmlNodeType.Element && n1.Name == "SkinNames") {
						foreach (XmlNode n2 in n1.ChildNodes) {
							if (n2.NodeType == XmlNodeType.Element && n2.Name == "Name") {
								if (lang == n2.Attributes["Language"].Value) {
									// Every Name whose Language equals lang is written, as raw
									// inner XML, so markup inside it passes into the option text.
									writer.Write(n2.InnerXml);
								}
							}
						}
					}
				}

				if(SelectedOnly)
					writer.Write("--</option>");
				else
					writer.Write("</option>");
			}
        }

        //
        // Populate a dropdown with a List of Skin Directories
		// The skins names come from de settings.xml files contained in the
		// applicaiton skin project.
        //
        private void RenderSkinDirectoryExternal(HtmlTextWriter writer, DirectoryInfo dir, bool SelectedOnly) {

            // Substring(5) strips the "skin_" prefix, for example "skin_dark" becomes "dark",
            // which is both the option value and the fallback label.
            string skinname = dir.Name.Substring(5);
            if (SelectedOnly) {
                if (skinname != Skin)
                    return;
            }

            if (SelectedOnly) {
                writer.Write("\r\n\t\t\t\t<option value=\"\" selected>--");
            }
            else {
                writer.Write("\r\n\t\t\t\t<option value=\"" + skinname + "\"");
                if (skinname == skinSelected)
                    writer.Write(" selected");
                writer.Write(">");
            }

			//
			// get config directories
			//
            DirectoryInfo[] dn = dir.GetDirectories("config*");
            if (dn.Length > 0) {
				//
				// look in the config directory for settings.xml
				//
                FileInfo[] fa = dn[0].GetFiles("settings.xml");
                if (fa.Length > 0) {
                    string settingsxml = fa[0].FullName;
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(settingsxml);
                    XmlElement root = doc.DocumentElement;

					//
					// iterate Language nodes
					//
					int k = 0;
					String[] theNames = new String[100];
					foreach (XmlNode n1 in root.ChildNodes) {
						if (n1.NodeType == XmlNodeType.Element && n1.Name == "SkinNames") {
							foreach (XmlNode n2 in n1.ChildNodes) {
								if (n2.NodeType == XmlNodeType.Element && n2.Name == "Name") {
									theNames[k++] = n2.Attributes["Language"].Value;
								}
							}
						}
					}

					//
					// guess and set the preferred option
					//
					String lang = "??";
					if (LanguageSource == LanguageSourceType.Thread) {
						lang = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.ToLower();
					} else {
						String[] userlanguages = HttpContext.Current.Request.UserLanguages;
						bool foundLanguage = false;
							if (userlanguages != null) {
								int ul = userlanguages.Length;
								if (ul > 0) {
									for (int x = 0; x < ul && !foundLanguage; x++) {
										for (int j = 0; j < k && !foundLanguage; j++) {
											if (userlanguages[x].Substring(0, 2).ToLower() == theNames[j]) {
												lang = userlanguages[x].Substring(0, 2).ToLower();
												foundLanguage = true;
											}
										}
									}
								}
							}
					}

					//
					// Get the selected name
					//
					foreach (XmlNode n1 in root.ChildNodes) {
						if (n1.NodeType == XmlNodeType.Element && n1.Name == "SkinNames") {
							foreach (XmlNode n2 in n1.ChildNodes) {
								if (n2.NodeType == XmlNodeType.Element && n2.Name == "Name") {
									if (lang == n2.Attributes["Language"].Value) {
										writer.Write(n2.InnerXml);
									}
								}
							}
						}
					}
				} else {
					// Without a settings.xml, or without a config folder, the label falls back to
					// the directory-derived name.
					writer.Write(skinname);
				}
			} else {
				writer.Write(skinname);
			}

            // Folder skins get a trailing " *" so they can be told apart from embedded skins
            // carrying the same label.
            if (SelectedOnly)
                writer.Write("--</option>");
            else
                writer.Write(" *</option>");
        }

        //
        // Render function:
        // Creates the dropdown element with the embedded skins and the skin directories
        // of the application as options
        //
        protected override void Render(HtmlTextWriter expandedwriter) {

            // An invisible control writes nothing at all, not even the HTML comments.
            if (!Visible) return;

            // An existing CustomCompressionWriter is reused rather than wrapped a second time.
            CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);

            // Excluded skins
            string el = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.ExcludedSkins"];
            string[] excludedSkins = null;
            // Entries are compared lowercased but untrimmed, so each name must appear in the
            // setting exactly as it would be split on commas.
            if (el != null && el.Length > 0)
                excludedSkins = el.Split(',');

            if (HtmlComments) {
                writer.Write("\r\n\r\n<!-- Skin Selector Start :  " + ClientID + "\r\n\t =================== -->\r\n\t\t");
            }

            // In the designer only an empty select is drawn, with no skin lookup and no stores
            // touched.
            if (DesignerUtils.InDesignMode) {
                writer.Write("\r\n\t\t\t<select name=\"" + ClientID + "\"");
                RenderUtils.RenderId(writer, this);
                writer.Write(" size=\"1\"></select>");
                if (HtmlComments) {
                    writer.Write("\r\n<!-- Skin Selector End\r\n\t ================= -->\r\n\r\n");
                }
                return;
            }

            // SetSkin must run before the stored value is read. When it redirects, nothing below
            // executes.
            SetSkin();
            if (SkinApplicability == SkinApplicabilityType.User || !WidgetWithSkin.Internal_AllowRegistryAccess) {
                skinSelected = CookieSkin;
            } else {
                skinSelected = RegistrySkin;
            }

            writer.Write("\r\n\t\t\t<select name=\"" + ClientID + "\"");
            RenderUtils.RenderId(writer, this);
            writer.Write(" size=\"1\"");
            if (AutoPostBack) {
                writer.Write(" onchange=\"document.forms[0].submit();\"");
            }

            if(!this.Width.IsEmpty) {
                writer.Write(" style=\"width:" + this.Width + ";\"");
            }

            writer.Write(">");

			//
			// Embedded resource data
			//
			Assembly a = Assembly.GetExecutingAssembly();
			String[] embedded = a.GetManifestResourceNames();

			//
			// embedded skin names
			//
			int numSkins = 0;
			// First pass counts the settings.xml resources so the name array can be sized exactly.
			for (int i = 0; i < embedded.Length; i++) {
				if (embedded[i].IndexOf("settings.xml") == -1)
					continue;
				numSkins++;
			}

			//
			// embedded skin names
			//
			String[] embeddedSkins = new String[numSkins];
			int j = 0;
			for (int i = 0; i < embedded.Length; i++) {
				if (embedded[i].IndexOf("settings.xml") == -1)
					continue;

				// The 6 skips past ".skin_", and the next dot ends the name. For example,
				// "...skin_blue.configuration.settings.xml" gives "blue".
				int l = embedded[i].IndexOf(".skin_") + 6;
				int l2 = embedded[i].IndexOf(".", l);
				String skin = embedded[i].Substring(l, l2 - l);
				embeddedSkins[j++] = skin;
			}

			//
			// alphabetical order
			//
			bool sorted;
			// Bubble sort that repeats until a pass makes no swap. It uses String.Compare's
			// default culture-sensitive comparison, unlike the case-insensitive invariant sort of
			// folders below.
			do {
				sorted = false;
				for (int i = 0; i < numSkins - 1; i++) {
					if (String.Compare(embeddedSkins[i], embeddedSkins[i + 1]) > 0) {
						String tmp2 = embeddedSkins[i];
						embeddedSkins[i] = embeddedSkins[i + 1];
						embeddedSkins[i + 1] = tmp2;
						sorted = true;
					}
				}
			} while (sorted);


			//
			// Selected option first
			//
			if (skinSelected == null || skinSelected.Length == 0) {
				for (int i = 0; i < numSkins; i++) {
					RenderSkinDirectoryResource(writer, embeddedSkins[i], embedded, true);
				}
			}
			//
			// Skin Directories
			//
			for (int i = 0; i < numSkins; i++) {
				
				bool bExclude = false;
				if (excludedSkins != null) {
					for (int k = 0; k < excludedSkins.Length; k++) {
						String excluded = excludedSkins[k].ToLower();
						String currentSkin = embeddedSkins[i].ToLower();
						// A listed skin is still shown when it is the stored choice, so the
						// current selection never disappears from the list.
						if (excluded == currentSkin && ( skinSelected == null || currentSkin != skinSelected.ToLower() )) {
							bExclude = true;
						break;
						}
					}
				}

				if(!bExclude)
					RenderSkinDirectoryResource(writer, embeddedSkins[i], embedded, false);
			}

			//
			// External Skins
			//
			DirectoryInfo root = new DirectoryInfo(PathUtils.ApplicationPhysicalPath());
			// Folder skins are appended after all embedded ones, each group sorted on its own.
			if (root.Exists) {
				DirectoryInfo[] dirs = root.GetDirectories("skin_*");
                if (dirs.Length > 0) {

					//
					// alphabetical order
					//
					do {
						sorted = false;
						// jj holds the last index so a pass compares each adjacent pair once,
						// case-insensitively under the invariant culture.
						for (int i = 0, jj = dirs.Length - 1; i < jj; i++) {
							if (String.Compare(dirs[i].Name, dirs[i + 1].Name, true, System.Globalization.CultureInfo.InvariantCulture) > 0) {
		                        DirectoryInfo tmp = dirs[i];
								dirs[i] = dirs[i + 1];
								dirs[i + 1] = tmp;
								sorted = true;
							}
						}
					} while (sorted);

					//
					// Selected first
					//
					if (skinSelected == null || skinSelected.Length == 0) {
						// Same placeholder rule as for embedded skins, so at most one matching
						// folder adds another "--" option when nothing is stored.
						for (int i = 0; i < dirs.Length; i++) {
							RenderSkinDirectoryExternal(writer, dirs[i], true);
						}
					}

					//
					// The rest
					//
                    for (int i = 0; i < dirs.Length; i++) {

						bool bExclude = false;
						if (excludedSkins != null) {
							for (int k = 0; k < excludedSkins.Length; k++) {
								String excluded = excludedSkins[k].ToLower();
								// The folder name minus "skin_" is compared, which matches the
								// option value that RenderSkinDirectoryExternal writes.
								String currentSkin = dirs[i].Name.Substring(5).ToLower();
								if (excluded == currentSkin && ( skinSelected == null || currentSkin != skinSelected.ToLower() )) {
									bExclude = true;
									break;
								}
							}
						}

						if (!bExclude)
							RenderSkinDirectoryExternal(writer, dirs[i], false);
                    }
                }
			}

			// The select is closed here whatever the two groups produced, so an application with
			// no skins still renders an empty list.
			writer.Write("\r\n\t\t\t</select>\r\n");


			if (HtmlComments) {
				writer.Write("\r\n<!-- Skin Selector End\r\n\t ================= -->\r\n\r\n");
			}
		}

	}
}
