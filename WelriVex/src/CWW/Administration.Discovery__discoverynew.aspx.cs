using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ComputerDiscovery;
using System.Data.SqlClient;
using System.Collections.Generic;
namespace Obrefen.CWW
{
/// <summary>
/// Summary description for discovery.
/// </summary>
public class discoveryNew  : CWWBasePage
{
    protected MasterPageAdmin MasterPage;
	#region Controls
	protected System.Web.UI.HtmlControls.HtmlInputHidden hidName;
    protected System.Web.UI.WebControls.TextBox txtName;
    protected System.Web.UI.WebControls.CustomValidator validName;
    protected System.Web.UI.WebControls.Repeater methodRepeater;
    protected System.Web.UI.WebControls.RadioButton radioBlank;
    protected System.Web.UI.WebControls.TableRow rowCopy;
    protected System.Web.UI.WebControls.RadioButton radioCopy;
    protected System.Web.UI.WebControls.DropDownList ddCopyMethods;
    #endregion
    #region Page Variables

#region MethodRow Class
/// <summary>
/// A row of the method-type picker; Serializable because the whole list is kept in ViewState across
/// postbacks.
/// </summary>
[Serializable]
	public class MethodRow
	{
		private E_DiscoveryType m_methodType;
		private string m_name;
		private string m_desc;
		private bool m_selected = false;
		private bool m_enabled = false;
        private int m_available = 0;
        private int m_maximum = 0;

		/// <summary>
		/// Name and description are looked up once, in the page language at construction, and then
		/// travel in ViewState, so a language change mid-session does not relabel them.
		/// </summary>
		public MethodRow(E_DiscoveryType methodType, string nameEnum, string descEnum, LanguageDictionary LangObject, string LangID)
		{
			m_methodType = methodType;
			m_name = LangObject.getString(LangID, nameEnum);
			m_desc = LangObject.getString(LangID, descEnum);		
		}

		public E_DiscoveryType MethodType
		{
			get {return m_methodType;}
			set {m_methodType = value;}
		}

		public string Name
		{
			get {return m_name;}
			set {m_name = value;}
		}

		public string Description
		{
			get {return m_desc;}
			set {m_desc = value;}
		}

		public bool Enabled
		{
			get {return m_enabled;}
			set {m_enabled = value;}
		}

		public bool Selected
		{
			get {return m_selected;}
			set {m_selected = value;}
		}

		public int Available
		{
			get {return m_available;}
			set {m_available = value;}
		}
        public int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }
	}
#endregion

#region Methods Class
/// <summary>
/// Fixed list of every method type in display order; the repeater row index equals the list index,
/// which GetSelectedMethodType relies on.
/// </summary>
[Serializable]
	public class Methods : CollectionBase
	{
		public Methods(LanguageDictionary LangObject, string LangID, bool cwwpro)
		{
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_EASY_DISCOVERY, "SDE_IP_EASY_DISCOVERY", "SDE_IP_SUBNET_SCAN8", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_BROADCAST, "SDE_IP_BROADCAST", "SDE_BROADCASTS_DONE_SPECIFIED", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_SWEEP, "SDE_IP_SWEEP", "SDE_IP_ADDRESS_RANGES", LangObject, LangID));
            this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_SNMP_V3_SWEEP, "SDE_SNMP_V3_IP", "SDE_IP_ADDRESS_RANGES1", LangObject,LangID));
            this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_ARP_CACHE, "SDE_IP_ARP_CACHE", "SDE_ARP_CACHE_ROUTERS", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IP_SUBNET_CACHE, "SDE_IP_SUBNET_SCAN", "SDE_LIST_SUBNETS_OBTAINED", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IPX_SERVERS, "SDE_IPX_SERVERS", "SDE_LIST_PRINTERS_QUERY", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IPX_ADDRESSES, "SDE_IPX_ADDRESSES", "SDE_LIST_PRINTERS_QUERY1", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.IPX_NETWORK_SCAN, "SDE_IPX_NETWORK_SCAN", "SDE_LIST_IPX_NETWORKS", LangObject, LangID));
			this.InnerList.Add(new MethodRow(E_DiscoveryType.RE_DISCOVERY, "SDE_RE_DISCOVERY", "SDE_LIST_KNOWN_ADDRESSES", LangObject, LangID));
            // The domain scan row exists only when cwwpro is set, so lookups by type for
            // DOMAIN_SCAN return null otherwise.
            if (cwwpro)
            this.InnerList.Add(new MethodRow(E_DiscoveryType.DOMAIN_SCAN, "SDE_IP_DOMAIN_SCAN", "SDE_DOMAIN_CONTROLLERS_QUERIED", LangObject, LangID));
        }

		public MethodRow this[int index]
		{
			get
			{
				return (MethodRow) List[index];
			}
		}

		/// <summary>
		/// Linear search by type; returns null when the type is not in the list, so callers must
		/// check before touching the row.
		/// </summary>
		public MethodRow this[E_DiscoveryType methodType]
		{
			get
			{
				for (int i=0; i < List.Count; i++)
					if (((MethodRow) List[i]).MethodType == methodType)
						return (MethodRow) List[i];
				return null;
			}
		}
	
		public int IndexOf(MethodRow row)
		{
			return List.IndexOf(row);
		}
	}
#endregion



/// <summary>
/// Built lazily and cached in ViewState, so Enabled and Selected flags set on the first load
/// survive postbacks without rebuilding.
/// </summary>
public Methods MethodTypes
{
    get
    {
        if (this.ViewState["methodTypes"] == null)
            this.ViewState["methodTypes"] = new Methods(this.LangObject, this.LangID, this.CWWPro);
        return (Methods) this.ViewState["methodTypes"];
    }
}

    #endregion

    public DataTable dsTest = new DataTable();
    private bool newDiscovery = true;
    private string copyMethod;

    #region Event Handlers 

    protected void Page_Load(object sender, System.EventArgs e)
    {
        this.MasterPage.SaveClick +=new EventHandler(MasterPage_SaveClick);
        // Any copyMethod query value, even an empty one, switches the save path to copying
        // settings from that named method.
        copyMethod = Request.QueryString["copyMethod"];

        // Hooked on every load, not only the first, because event handlers are not kept across
        // postbacks.
        if (MasterPage?.SaveValidator != null)
        {
            this.MasterPage.SaveValidator.ServerValidate += new ServerValidateEventHandler(this.SaveValidator_ServerValidate);
        }

        if (copyMethod != null)
        {
            newDiscovery = false;
        }

        if (!Page.IsPostBack)
            Setup_Page();
    }


    /// <summary>
    /// Overwrites the name only on first load or while the user has not edited it, detected by the
    /// text still matching the hidden copy; a typed name is kept when the type changes.
    /// </summary>
    private void Setup_Name(E_DiscoveryType discType)
    {
        if (!this.Page.IsPostBack || hidName.Value == txtName.Text)
        {
            txtName.Text = this.MethodTypes[discType].Name;
            hidName.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(txtName.Text);
        }
    }

    private void Setup_Page()
    {
        ArrayList availableMethods = CWWLib.Common.getDiscovery().DiscoveryTypesAvailableForCreation();
        foreach (E_DiscoveryType discType in availableMethods)
        {
            // IPX types are skipped unless the local server has IPX enabled, so they stay disabled
            // even when the service offers them.
            if ((discType == E_DiscoveryType.IPX_ADDRESSES || discType == E_DiscoveryType.IPX_NETWORK_SCAN || discType == E_DiscoveryType.IPX_SERVERS) && !GS.gs_localServerIPXEnabled)
                continue;
            if (this.MethodTypes[discType] != null)
                this.MethodTypes[discType].Enabled = true;
            }
            // Preselects the first enabled row in list order, which also fills the copy list and
            // default name for it.
            foreach (MethodRow mr in this.MethodTypes)
                if (mr.Enabled)
                {
                    this.SelectRow(mr);
                    this.Setup_Name(mr.MethodType);
                    break;
                }
             this.methodRepeater.DataSource = this.MethodTypes;
                this.methodRepeater.DataBind();
    }

    /// <summary>
    /// Clears every row and marks only the given one, keeping at most one selection; reference
    /// equality is used, so the row must come from MethodTypes.
    /// </summary>
    private void SelectRow(MethodRow selectRow)
    {
        foreach (MethodRow mr in this.MethodTypes)
        {
            mr.Selected = false;
            if (mr == selectRow)
            {
                mr.Selected = true;
                BindMethodsForType(mr.MethodType);
            }
        }
    }

    private void BindMethodsForType(E_DiscoveryType discType)
    {
        StringCollection existingDiscMethodCol = CWWLib.Common.getDiscovery().GetAllVisibleDiscoveryMethodNames(discType);
        this.ddCopyMethods.DataSource = existingDiscMethodCol;
        this.ddCopyMethods.DataBind();
        // With no existing method of this type, copying is forced off and the blank option
        // selected, so saving cannot read an empty dropdown.
        if (existingDiscMethodCol.Count == 0)
        {
            this.radioCopy.Checked = false;
            this.radioBlank.Checked = true;
            this.rowCopy.Enabled = false;
            this.ddCopyMethods.Enabled = false;
        }
        else
        {
            this.ddCopyMethods.Enabled = true;
            this.rowCopy.Enabled = true;
        }
    }

    /// <summary>
    /// Matches the posted radio group value against each repeater button's UniqueID; the matching
    /// row index maps straight to MethodTypes. Returns UNKNOWN when nothing matches.
    /// </summary>
    private E_DiscoveryType GetSelectedMethodType()
    {
        try
        {
                string postName = Request.Form["discType"];
            for (System.Int32 mtCount = 0; mtCount < this.methodRepeater.Items.Count; mtCount++)
            {
                if (((GlobalRadioButton)this.methodRepeater.Items[mtCount].FindControl("radioButton")).UniqueID == postName)
                {
                    return this.MethodTypes[mtCount].MethodType;
                }
            }
        }
        catch (InvalidOperationException e)
        {
            ErrorLog.getInstance().logInfo(e.Message);
        }
        catch (System.ArgumentException e)
        {
            ErrorLog.getInstance().logInfo(e.Message);
        }

        return E_DiscoveryType.UNKNOWN;
    }
    /// <summary>
    /// Throws when the dropdown has no selected item; BindMethodsForType disables copying in that
    /// case.
    /// </summary>
    private string GetSelectedCopyMethod()
    {
        return this.ddCopyMethods.SelectedItem.Text;
    }
    private void MasterPage_SaveClick(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            IDiscovery discovery = CWWLib.Common.getDiscovery();
            E_DiscoveryType discType = this.GetSelectedMethodType();
            // The method is created before any settings are copied, because the copy steps address
            // the new method by its name.
            int methodPK = discovery.CreateMethod(this.txtName.Text, discType);
            if (radioCopy.Checked)
            {
                // Choosing copy on the form overrides the query string source with the dropdown
                // choice.
                newDiscovery = false;
                this.copyMethod = this.GetSelectedCopyMethod();
            }

            if (!newDiscovery)
            {
                CopySettings(discovery, discType);
                int retry, timeout;
                discovery.GetTimeOutRetry(copyMethod, out timeout, out retry);
                discovery.SetTimeOutRetry(txtName.Text, timeout, retry);

                // Applicability and detailed computer properties are copied only for types other
                // than the IPX ones and subnet cache.
                if (discType != E_DiscoveryType.IPX_ADDRESSES && discType != E_DiscoveryType.IPX_SERVERS && discType != E_DiscoveryType.IPX_NETWORK_SCAN && discType != E_DiscoveryType.IP_SUBNET_CACHE)
                {
                    E_DISCOVERY_APPLICABILITY eApplicability;
                    discovery.GetApplicability(copyMethod, out eApplicability);
                    discovery.SetApplicability(txtName.Text, eApplicability);

                    bool bDetailedProperties = false;
                    if (eApplicability == E_DISCOVERY_APPLICABILITY.PRINTERS_AND_COMPUTERS || eApplicability == E_DISCOVERY_APPLICABILITY.COMPUTERS_ONLY)
                        bDetailedProperties = discovery.GetDetailedComputerProperties(copyMethod);
                    discovery.SetDetailedComputerProperties(txtName.Text, bDetailedProperties);
                }

                // Broadcast is also excluded here, so ICMP, SNMP, auto import and import path are
                // copied for sweep-style types only.
                if (discType != E_DiscoveryType.IPX_ADDRESSES && discType != E_DiscoveryType.IPX_SERVERS && discType != E_DiscoveryType.IPX_NETWORK_SCAN && discType != E_DiscoveryType.IP_SUBNET_CACHE && discType != E_DiscoveryType.IP_BROADCAST)
                {
                    discovery.SetIcmpDependency(txtName.Text, discovery.GetIcmpDependency(copyMethod));
                    discovery.SetSnmpDependency(txtName.Text, discovery.GetSnmpDependency(copyMethod));
                    bool bAutoImport = false;
                    bAutoImport = discovery.GetAutoImportBit(copyMethod);
                    discovery.SetAutoImportBit(txtName.Text, bAutoImport);
                    string strImportUNC = "";
                    strImportUNC = discovery.GetImportUNC(copyMethod);
                    discovery.SetImportUNC(txtName.Text, strImportUNC);
                }


                // Schedules are keyed by method name plus the "-Discovery" suffix; this is one
                // reason names may not contain "-".
                SchedulerEvent se = new SchedulerEvent(this.GS, copyMethod + "-Discovery");
                if (se.Exists)
                    se.CopySettingsTo(txtName.Text + "-Discovery", txtName.Text);

            }

            string url = GetPageForDiscoveryType(discType);
            // newMethod=1 tells the type-specific page the method was just created.
            url = Page.ResolveUrl(string.Format("{0}?methodID={1}&newMethod=1", url, methodPK));
            Response.Redirect(url);
        }
        
        
    }

    /// <summary>
    /// Copies the type-specific address settings from copyMethod to the new method; any type not
    /// listed throws, so a new type must be added here.
    /// </summary>
    private void CopySettings(IDiscovery discovery, E_DiscoveryType discType)
    {
        ArrayList broadList;
        ArrayList excludeList;
        switch (discType)
        {
            case (E_DiscoveryType.IP_SNMP_V3_SWEEP):
                ArrayList snmpHops;
                ArrayList snmpRanges;
                ArrayList snmpExclusions;
                discovery.GetSweepProperties(copyMethod, out snmpHops, out snmpRanges, out snmpExclusions);
                discovery.SetSweepProperties(txtName.Text, snmpHops, snmpRanges);
                ImportDiscoveryMethod r = new ImportDiscoveryMethod();
                discovery.GetMethodPk(txtName.Text);

                Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext db = new Obrefen.DeviceManagement.Data.SQL.XDMObjectsDataContext();
       
                // SNMP v3 security settings are copied by primary key, so both methods must
                // already exist.
                r.CopyMethodSettingsSecurity(discovery.GetMethodPk(this.copyMethod), discovery.GetMethodPk(this.txtName.Text), db);

                break;
            case (E_DiscoveryType.IP_BROADCAST):
                Obrefen.Net.Address.IAddressList broadAddresses;
                ArrayList exclusions;
                discovery.GetBroadcastProperties(copyMethod, out broadAddresses, out exclusions);
                discovery.SetBroadcastProperties(txtName.Text, broadAddresses);
                break;
            case (E_DiscoveryType.IP_SWEEP):             

                ArrayList sweepRanges;
                ArrayList sweepExclusions;
                ArrayList sweepHops;
                ArrayList sweepAddresses;

                discovery.GetSweepProperties(copyMethod, out sweepHops,out sweepRanges, out sweepExclusions, out sweepAddresses);
                discovery.SetSweepProperties(txtName.Text, sweepHops, sweepRanges, sweepAddresses);

                break;
            case (E_DiscoveryType.IPX_SERVERS):
                discovery.GetIPXServerProperties(copyMethod, out broadList, out excludeList);
                discovery.SetIPXServerProperties(txtName.Text, excludeList);
                break;
            case (E_DiscoveryType.IPX_ADDRESSES):
                discovery.GetIPXAddressProperties(copyMethod, out broadList, out excludeList);
                discovery.SetIPXAddressProperties(txtName.Text, excludeList);
                break;
            case (E_DiscoveryType.IPX_NETWORK_SCAN):
            case (E_DiscoveryType.IP_ARP_CACHE):
            case (E_DiscoveryType.IP_SUBNET_CACHE):
            case (E_DiscoveryType.IP_EASY_DISCOVERY):
                int tempHop;
                tempHop = discovery.GetHopCount(copyMethod);
                discovery.SetHopCount(txtName.Text, tempHop);
                break;

            case (E_DiscoveryType.DOMAIN_SCAN):
                CompDomainsCollection cdc;
                bool bPrintersToo = false;
                discovery.GetCompDiscProperties(out cdc, out bPrintersToo);
                discovery.SetCompDiscProperties(txtName.Text, cdc);
                break;
            case (E_DiscoveryType.RE_DISCOVERY):
                break;
            default:
                throw new ApplicationException("Invalid Discovery type not supported: " + discType.ToString());

        }
    }



    /// <summary>
    /// Checks run in order, and each failing branch replaces the message, so the special character
    /// check at the end wins over earlier ones. Any exception marks the name invalid.
    /// </summary>
    public void ValidName (object source, ServerValidateEventArgs args)
    {
        try
        {
            string sValue = txtName.Text.Trim();


            StringCollection methodNames = CWWLib.Common.getDiscovery().GetAllVisibleDiscoveryMethodNames();
            if (sValue.Length == 0)
            {
                validName.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_FIELD_MUST_BE"), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (methodNames.Contains(txtName.Text))
            {
                validName.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_ANOTHER_DISCOVERY_NAME"), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (txtName.Text.IndexOf('\t') >= 0)
            {
                validName.ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_TAB_NOT_ALLOWED"), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (txtName.Text.Contains("-"))
            {
                validName.ErrorMessage = genErrorText(String.Format(this.LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "-"), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (txtName.Text.Contains("\'"))
            {
                validName.ErrorMessage = genErrorText(String.Format(this.LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "\'"), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            else if (txtName.Text.Contains("\""))
            {
                validName.ErrorMessage = genErrorText(String.Format(this.LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), "\""), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
            var hasSpecialChar = HasSpecialChar(txtName.Text);
            if (hasSpecialChar.Item1)
            {
                validName.ErrorMessage = genErrorText(String.Format(this.LangObject.getString(LangID, "SDE_DISCOVERY_NAME_INVALID"), hasSpecialChar.Item2), IconType.Warning);
                validName.IsValid = false;
                args.IsValid = false;
            }
        }
        catch (Exception)
        {
            args.IsValid = false;
        }

    }
     private static (bool hasSpecial, string specialChar) HasSpecialChar(string input)
    {
        // The first listed character found in the name is the one reported; e.g. "a.b-c" reports
        // "." since it comes before "-" in this list.
        var delimiter = "\\|!#$%&/()=?»«@£§€{}.-;\'<>,";
        for (int i = 0; i < delimiter.Length; i++)
        {
            var val = delimiter[i];
            if (input.Contains(val.ToString()))
            {
                return (true, val.ToString());
            }
        }
        return (false, null);
    }


    public void radioButton_Click (object sender, EventArgs e)
    {
        // find the selected item
        E_DiscoveryType discType = this.GetSelectedMethodType();

        // Ignores clicks when the posted value matches no row.
        if (discType == E_DiscoveryType.UNKNOWN)
            return;

        this.Setup_Name(discType);
        this.BindMethodsForType(discType);
    }
	#endregion

	#region Web Form Designer generated code
	protected override void OnInit(EventArgs e)
	{
		//
		// CODEGEN: This call is required by the ASP.NET Web Form Designer.
		//
		InitializeComponent();
		base.OnInit(e);

	}
		
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{    
	}
    /// <summary>
    /// Rejects a save whose type is not currently creatable, e.g. when the per-type method limit is
    /// reached, so a stale or forged post cannot bypass it.
    /// </summary>
    private void SaveValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
        ArrayList methodTypes = CWWLib.Common.getDiscovery().DiscoveryTypesAvailableForCreation();
        E_DiscoveryType selectedType = this.GetSelectedMethodType();
        bool found = false;
        foreach (object o in methodTypes)
        {
            if ((E_DiscoveryType)o == selectedType)
            {
                found = true;
                break;
            }
        }

        if (!found)
        {
            // Smart navigation is turned off so the error message is shown on a full page render.
            this.MasterPage.DisableSmartNav = true;
            if (source is CustomValidator)
            {
                ((CustomValidator) source).ErrorMessage = genErrorText(this.LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_METHODS"), IconType.Warning);
                ((CustomValidator) source).IsValid = false;
            }
            args.IsValid = false;
        }


    }
    #endregion

	
}
}
