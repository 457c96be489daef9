using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Emits no markup of its own, only a startup script that calls KeepAlive.Start.
	/// </summary>
	[DefaultProperty("Width"), ToolboxData("<{0}:SessionKeepAlive runat=server></{0}:SessionKeepAlive>"), ParseChildren(false), ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.SessionKeepAlive.bmp") ]	
	public class SessionKeepAlive : WidgetWithSkin
	{
		/// <summary>
		/// This number must be 0 or more
		/// 
		/// 0 = no refresh
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(10)]
		[Description("The frequency that the non-cached image is fetched to keep the session alive. The default is 10 minutes. Zero means a single fetch with no refresh.")]
		public virtual int RefreshIntervalInMinutes
		{
			get
			{
				object i = ViewState["RefreshIntervalInMinutes"];
				if(i == null)
					return 10;
				else if ((int)i < 0)
					return 0;
				else
					return (int)i;
			}
			set
			{
				ViewState["RefreshIntervalInMinutes"] = value;
			}
		}

		/// <summary>
		/// This number must be 0 or more
		/// 
		/// 0 = infinite
		/// </summary>
		[Bindable(true), Category("Behavior"), DefaultValue(20)]
		[Description("The Length of time in minutes until the refresh stops, thus allowing the session to timeout. The default is 20 minutes. Zero means infinite.")]
		public virtual int MaxSessionIntervalInMinutes
		{
			get
			{
				object i = ViewState["MaxSessionIntervalInMinutes"];
				if(i == null)
					return 20;
				else if ((int)i < 0)
					return 0;
				else
					return (int)i;
			}
			set
			{
				ViewState["MaxSessionIntervalInMinutes"] = value;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue("")]
		[Description("The optional path to ld.aspx file so that refreshing sessions on other servers is supported. The default is the path to this file for the current application.")]
		public virtual string PathForWidgetLdAspxFile
		{
			get
			{
				string s = (string)ViewState["PathForWidgetLdAspxFile"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["PathForWidgetLdAspxFile"] = value;
			}
		}

		protected override ControlCollection CreateControlCollection()
		{
			return new EmptyControlCollection(this);
		}

		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if(!Visible)
				return;

			CustomCompressionWriter compressedwriter = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);

			if(SessionKeepAlive.HtmlComments)
			{
				compressedwriter.Write("\r\n\r\n<!-- SessionKeepAlive :  ");
				compressedwriter.Write(ClientID);
				compressedwriter.Write("\r\n\t ================ -->");
			}
			
			RenderSessionKeepAlive(compressedwriter);
		}

		private void RenderSessionKeepAlive(HtmlTextWriter writer)
		{
			// With the defaults and no path this emits "KeepAlive.Start(10,20);". A path adds a
			// quoted third argument.
			if(PathForWidgetLdAspxFile.Length > 0)
			{
				// The key includes ClientID, so several instances on one page each register their
				// own call.
				ScriptRegistration.RegisterStartupScript(this,"KeepSessionAlive" + ClientID,
					"KeepAlive.Start("+RefreshIntervalInMinutes+","+MaxSessionIntervalInMinutes+",'"+PathForWidgetLdAspxFile+"');");
			}
			else
			{
				ScriptRegistration.RegisterStartupScript(this,"KeepSessionAlive" + ClientID,
					"KeepAlive.Start("+RefreshIntervalInMinutes+","+MaxSessionIntervalInMinutes+");");
			}
		}
	}
}
