namespace Obrefen.Gardetra.WidgetsServerControls {
	using System.Collections;
	using System.Web;
	using System.Web.UI;

	/// <summary>
	/// Startup scripts and preload images of the widgets, registered once per page and key.
	/// Inside an UpdatePanel's asynchronous postback they go through the ScriptManager.
	/// </summary>
	internal class ScriptRegistration {
		public static void RegisterStartupScript(Control ctl, string key, string script) {
			RegisterStartupScript(ctl, key, script, true, true);
		}
		/// <param name="addScriptTags">Wrap the text in a script block (false: it is HTML).</param>
		/// <param name="useScriptManager">Go through the page's ScriptManager where there is one.</param>
		public static void RegisterStartupScript(Control ctl, string key, string script, bool addScriptTags, bool useScriptManager) {
			Page page = ctl.Page;
			if (page == null) return;
			if (useScriptManager && ScriptManager.GetCurrent(page) != null) {
				ScriptManager.RegisterStartupScript(ctl, typeof(ScriptRegistration), key, script, addScriptTags);
			}
			else {
				page.ClientScript.RegisterStartupScript(typeof(ScriptRegistration), key, script, addScriptTags);
			}
		}
		/// <summary>
		/// True the first time a key is asked for in the current request, so a set of preload
		/// images is written once per page.
		/// </summary>
		public static bool IncludePreloadImages(Control ctl, string key) {
			HttpContext context = HttpContext.Current;
			if (context == null) return true;
			string itemKey = "Gardetra.PreloadImages." + key;
			if (context.Items.Contains(itemKey)) return false;
			context.Items[itemKey] = true;
			return true;
		}
	}
}
