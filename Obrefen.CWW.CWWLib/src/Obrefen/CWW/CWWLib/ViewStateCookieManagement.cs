using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Collections;

namespace Obrefen.CWW.CWWLib {
	/// <summary>
	/// Stores page values either in view state only or in a single "UserInfo" cookie, falling back
	/// to view state when a cookie value is absent.
	/// </summary>
	public class ViewStateCookieManagement {
		private bool m_isViewStateOn = false;
		private Page m_page = null;
		private StateBag m_stateBag = null;
		private bool m_viewStateExclusive = false;

		private string VIEWSTATE_ERROR_MESSAGE = "Attempting to save an Item to view state when ViewState is disabled. " +
			"Please Enable Viewstate on the page or control attempting to save this item";
		private string COOKIE_NAME = "UserInfo";

		public ViewStateCookieManagement(bool isViewStateOn, Page pg, StateBag stb) {
			this.isViewStateOn = isViewStateOn;
			this.m_page = pg;
			this.m_stateBag = stb;
		}

		public ViewStateCookieManagement(Page pg, StateBag stb, bool useViewStateOnly) {
			this.viewStateExclusive = useViewStateOnly;
			this.m_page = pg;
			this.m_stateBag = stb;
		}
		public bool viewStateExclusive {
			get {
				return this.m_viewStateExclusive;
			}
			set {
				this.m_viewStateExclusive = value;
				// Exclusive mode also turns view state on, so setting this after construction
				// overrides any earlier isViewStateOn value.
				this.isViewStateOn = this.m_viewStateExclusive;
			}
		}
		public bool isViewStateOn {
			get {
				return this.m_isViewStateOn;
			}
			set {
				this.m_isViewStateOn = value;
			}
		}
		public object getValue(String nameOfItem) {
			// In exclusive mode cookies are never read, even when one holds the item.
			if( this.m_viewStateExclusive ) {
				return this.m_stateBag[ nameOfItem ];
			} else {
				if( this.m_page.Request.Cookies.Get( COOKIE_NAME ) != null ) {
					HttpCookie hc = this.m_page.Request.Cookies.Get( COOKIE_NAME );
                    // These flags are set on the request cookie copy and only affect the response
                    // if this cookie object is appended later.
                    hc.Secure = HttpContext.Current.Request.IsSecureConnection;
                    hc.HttpOnly = true;

					String text = hc.Values[ nameOfItem ];

					// A value in the cookie takes precedence over the same name in view state.
					if( text != null )
						return hc.Values[ nameOfItem ];
					else {
						if( this.m_isViewStateOn )
							return this.m_stateBag[ nameOfItem ];
						else
							return null;
					}
				}
				else {
					if( this.m_isViewStateOn )
						return this.m_stateBag[ nameOfItem ];
					else
						return null;
				}
			}
		}
		public void setValue(String nameOfItem, bool valueOfObject) {
			setValue( nameOfItem, valueOfObject.ToString() );
		}
		public void setValue( String nameOfItem, Hashtable valueOfObject ) {
			setValue( nameOfItem, valueOfObject as object );
		}
		public void setValue( String nameOfItem, DataSet valueOfObject ) {
			setValue( nameOfItem, valueOfObject as object );
		}
		public void setValue( String nameOfItem, DateTime valueOfObject ) {
			setValue( nameOfItem, valueOfObject as object );
		}
		public void setValue( String nameOfItem, int valueOfObject ) {
			setValue( nameOfItem, valueOfObject.ToString() );
		}
		public void setValue(String NameofItem, String valueOfObject) {
			if( this.m_viewStateExclusive ) {
				this.m_stateBag[ NameofItem ] = valueOfObject;
				return;
			}
			if( this.m_page.Request.Cookies.Get( COOKIE_NAME ) == null ) {
				HttpCookie hc = new HttpCookie( COOKIE_NAME );
				hc.Values.Add( NameofItem, valueOfObject );
				// Unless the session flag is true the cookie persists for one day; with the flag
				// true it stays a session cookie.
				if( !MimeZo.SecurityProvider.SecurityCommon.GetFromSessionContainer<bool>( System.Web.HttpContext.Current.Session[ "HttpCookieSSL" ] ) )
					hc.Expires = DateTime.Now.AddDays( 1 );
                hc.Secure = HttpContext.Current.Request.IsSecureConnection;
                hc.HttpOnly = true;
				this.m_page.Response.AppendCookie( hc );
			} else {
				HttpCookie hc = this.m_page.Request.Cookies.Get( COOKIE_NAME );
				// The expiry is only extended when a new name is added; updating an existing name
				// leaves the expiry as it was.
				if( hc.Values.Get( NameofItem ) == null ) {
					hc.Values.Add( NameofItem, valueOfObject );
					if( !MimeZo.SecurityProvider.SecurityCommon.GetFromSessionContainer<bool>( System.Web.HttpContext.Current.Session[ "HttpCookieSSL" ] ) )
						hc.Expires = DateTime.Now.AddDays( 1 );
				} else {
					hc.Values[ NameofItem ] = valueOfObject;
				}
                hc.Secure = HttpContext.Current.Request.IsSecureConnection;
                hc.HttpOnly = true;
				this.m_page.Response.AppendCookie( hc );
			}
		}
		/// <summary>
		/// Object values go to view state only and are never written to the cookie; this throws
		/// when view state is off.
		/// </summary>
		public void setValue( String nameOfItem, Object valueOfObject ) {
			if( this.m_isViewStateOn )
				this.m_stateBag[ nameOfItem ] = valueOfObject;
			else
				throw new Exception( VIEWSTATE_ERROR_MESSAGE );
		}
	}
}
