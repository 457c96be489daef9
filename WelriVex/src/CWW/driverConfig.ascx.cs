namespace Obrefen.CWW
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Management;
	using System.Text;

	using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.DotNetLib.Print;

	/// <summary>
	///	Driver configuration user control
	/// </summary>
    public class driverConfig : CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelWebdavWarning;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headMain;
        protected System.Web.UI.WebControls.Repeater driverRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteDriversInstalled;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteDriverModelWarning;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton saveButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancelButton;
        protected System.Web.UI.WebControls.CustomValidator saveFailed;

		// Are all operations for this control disabled with "have disk" (i.e. webdav not enabled / IIS version 6.x)
		protected bool DisableHaveDisk;
		// Path to driver temporary cache folder (physical path)
		protected string drvCacheTempPath;
		// Determines driver download language
		protected string drvUploadLang;
		// Hold the ip address of the server
		protected string drvServerIPAddr;

        protected string TalriraDriverUploadCabLocation;
        protected string TalriraDriverUploadVbCabLocation;

        /***************** PRIVATE MEMBER VARIABLES *******************/
        private InstallProfilesDB installProfilesDB;
        private DriverInfoDB driverInfoDB;
        private  Obrefen.DotNetLib.Print.PrintServer objXrxcInstallPrinter = null;
        private string txtNoneConfigured;
        private InstallServer m_installServer = null;

        // Result codes returned by the driver cache copy operation
        private const int CopySuccess = 1000;
        private const int CopyFailedCachePathNoExist = 1010;
        private const int CopyFailedCreateDestinationPath = 1015;
        private const int CopyErrors = 1020;
        private const int CopyFailedSourcePathNoExist = 1025;

        public delegate void eventDelegate();

		/// <summary>
		/// Fire off event when user clicks "Save" button
		/// </summary>
        public event eventDelegate OnClickSave;
        public event eventDelegate OnClickCancel;

        private bool m_editProfile = true;
        private string m_queueDriverName = "";
        private string m_queueDriverManuf = "";

        /// <summary>
        /// For hide have disk buttons
        /// </summary>
        protected StringBuilder disableHaveDiskButtonsJavascript = new StringBuilder();


        /************************** ACCESSORS ***********************************/
        public CustomValidator SaveFailed
        {
            get { return saveFailed; }
        }

        public string TitleEnum
        {
            set { headMain.Text = value; }
        }

        /************************** GLOBAL ACCESSORS ****************************/
        /// <summary>
        /// Determines if this driver page instance is for editing an install profile for this install profile
        /// name is empty strings.
        /// return true if install profile name is not empty.
        /// </summary>
        public bool EditProfile
        {
            get { return m_editProfile; }
            set { m_editProfile = value; }
        }

        /*********************** support routines ***********************************/
        #region initialize
        /// <summary>
        /// Function called when the page loads / refreshes
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.installProfilesDB = new InstallProfilesDB(GS.Dsn);
            this.driverInfoDB = new DriverInfoDB(GS.Dsn);
            this.objXrxcInstallPrinter = new Obrefen.DotNetLib.Print.PrintServer();

            // this is used to test for empty data.
            this.txtNoneConfigured = ("<" + LangObject.getString(LangID, "SDE_NONE_CONFIGURED") + ">");

            if (!IsPostBack)
            {
                // The driver options in the session are kept across page views and are only
                // created when they are missing.
                if (Session["driverOptions"] == null) {
					/* If no persistent driver options selections present, then 
					 * create an "empty" driver options object */
                    DriverOptions = new DriverOptions();
                }

                // Set driver type config settings.  This information is shared between child/parent pages
                ConfigSettings.EditProfile = m_editProfile;

                /* store the links to the cab files, but by using ResolveUrl, the .cab file might not downloaded
                 * if we are currently in the setup for adding printers
               */
                TalriraDriverUploadCabLocation = ResolveUrl("~/Wizards/InstallPrinters/xrxdriverupload.cab");
                TalriraDriverUploadVbCabLocation = ResolveUrl("~/Wizards/InstallPrinters/xrxdriveruploadvb.cab");
                
                // Get the model value from the QueryString 
                string model = Request.QueryString["modelMapModel"].ToString();
                
                // If a queueID is supplied then get the driver name
                // that is currently used by the queue so that it can
                // be selected by default on the driver dropdownlist.
                if (Request.QueryString["queueID"] != null)
                {
                    // queueID must parse as an integer, or the page throws.
                    m_queueDriverName = getQueueDriverName(Int32.Parse(Request.QueryString["queueID"]));
                    Obrefen.DotNetLib.Print.InstalledDrivers installedDrivers = null;
                    if (InstallServer != null)
                    {
                        // The manufacturer for the queue's driver comes from the drivers actually
                        // installed on the server. It stays "" when there is no server or no
                        // matching driver.
                        installedDrivers = new InstalledDrivers(InstallServer.IPAddress, InstallServer.OSType);
                    }
                    Obrefen.DotNetServiced.Print.Driver driver = null;
                    if (installedDrivers != null)
                    {
                        driver = installedDrivers[m_queueDriverName];
                    }
                    if (driver != null)
                    {
                        m_queueDriverManuf = driver.Manufacturer;
                    }
                }

                DriverBuckets buckets = null;
                if (DriverOptions != null)
                {
                    buckets = DriverOptions[model];
                }

                if ((buckets == null) && (DriverOptions != null))
                {
                    buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
                }

                if (buckets != null)
                {
                    foreach (DriverBucket b in buckets)
                    {
                        // Don't support older server OSes.
                        // Don't skip unsupported OS drivers.  There are extensible properties that need to be updated.
                        if (!EditProfile
                            && InstallServer != null
                            && b.FirstOSType > InstallServer.OSType
                            && !b.supportsOS(InstallServer.OSType)
                            )
                        {
                            b.Visible = false;
                        } else
                        {
                            // Built-in driver and manufacturer lists are only enumerated for
                            // Windows 2003 and later.
                            bool enumManufacturers = b != null ? b.FirstOSType >= OSType.Windows_2003 : false;
                            bool enumShrinkwrap = b != null ? b.FirstOSType >= OSType.Windows_2003 : false;
                        
                            Setup_ManuDriver(
                                enumManufacturers,
                                enumShrinkwrap,
                                model,
                                b);
                        }
                    }

                }

                string servername = string.Empty;
                string serverip = string.Empty;
                if (InstallServer != null)
                {
                    servername = InstallServer.Name;
                    serverip = InstallServer.IPAddress;
                }

                // Empty server name and address are shown when there is no install server.
                noteDriversInstalled.Text = "*&nbsp;" +  getString("SDE_PRINTER_DRIVERS_ALREADY") + "&nbsp;" + servername + " (" + serverip + ")";

                string linkAutoDriver = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML( 
					String.Format(
						getString("SDE_IF_DRIVER_MODEL").Replace('"','\''),
						this.Page.ResolveUrl("~/Administration/Advanced/autodriver.aspx"),
                        Server.UrlEncode(Request.RawUrl) ) );
                
                noteDriverModelWarning.Text = genErrorText(linkAutoDriver, IconType.Error);
            }

			// We see whether WebDAV is enabled.
			// Check message
			Obrefen.DotNetServiced.IISConfig cfg = new Obrefen.DotNetServiced.IISConfig();
			var ver = cfg.GetIISVersion();

			// Have Disk is disabled only on IIS 6 without WebDAV. Other IIS versions are always
			// allowed.
			if (ver.Major == 6 && !cfg.WebDavEnabled())
				{
				// WebDAV not enabled with error message.
				// So disable all "Have Disk" operations.
				labelWebdavWarning.Text = genErrorText(getString("SDE_WARNING_WEBDAV_WEB"), Obrefen.CWW.CWWLib.IconType.Error);
				DisableHaveDisk = true;
				}
			else
				labelWebdavWarning.Visible = false;

			// Runs on every request, because the language and server address fields are needed on
			// postbacks too.
			Set_DrvTempPath();

            // PreRender is wired on every load, so the collected button scripts are registered
            // each time.
            this.Page.PreRender += new EventHandler(Page_PreRender);

			if (!IsPostBack)
				Page.DataBind();
        }

        /// <summary>
        /// Gets the name of the driver currently used by the queue with the id specified.
        /// </summary>
        /// <param name="queueID">
        /// The id of the queue to get the driver information for.
        /// </param>
        /// <returns>
        /// The queue driver name.
        /// </returns>
        private string getQueueDriverName(int queueID)
        {
            string driverName = "";
            
            IDataReader dr = new QueueDB(GS.Dsn).getByQueueID(queueID);
            try
            {
                if (dr.Read()) {
                    driverName = dr.GetString(dr.GetOrdinal("q_driverName"));
                }
            }
            finally
            {
                dr.Close();
            }

            return driverName;
        }

        #endregion

        #region control events

		/// <summary>
		/// Fired when the manufacturer selection has changed.
		/// Caches information from the current pageview (since re-reading info
		/// from DB will loose the information).
		/// </summary>
		protected void onChange_Manuf(object sender, System.EventArgs e)
		{
			string model = Request.QueryString["modelMapModel"].ToString();
			
            DriverBuckets buckets = null;
            if (DriverOptions != null)
            {
                buckets = DriverOptions[model];
            }

            if ((buckets == null) && (DriverOptions != null))
            {
                buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
            }

			DriverBucket b = null;
			// Repeater rows and visible buckets are matched by index. This holds only while every
			// bucket is shown as a row in the same order.
			for (int i = 0; i < driverRepeater.Items.Count; i++)
			{
				if (driverRepeater.Items[i].FindControl("manufDropdownlist") == sender)
				{
				    
                    if (buckets != null)
				    {
                        b = buckets[i];
				    }

					if (b == null)
						break;

					b.Manufacturer = ((DropDownList) sender).SelectedValue;
					break;
				}
			}

			// Generate Driver copy javascript
			CopyClientData(model);

			// Re-enumerates only the built-in drivers for the newly chosen manufacturer. The
			// manufacturer list is kept, because manufacturer enumeration is off here.
			Setup_ManuDriver(false, true, model, b);

			if (b != null)
			{
				b.SelectedManufacturerValue = ((DropDownList) sender).SelectedValue;
				// The driver choice is reset, since the old driver may not belong to the new
				// manufacturer.
				b.SelectedDriverValue = "None Configured";
			}

			// Rebinding comes last, so the bucket values cached above are the ones rendered.
			driverRepeater.DataBind();
        }

        /////////////----------------------- Server Controls (Copy data to client) ------------------------------------
        /// <summary>
        /// Copies data from client side to control properties.
        /// Should only be used when read-only data needed
        /// Note that calling DataBind() before posting will overwrite the values stored here,
        /// so make sure to "detach" the posted controls BEFORE calling DataBind().
        /// </summary>
        public void CopyClientData(string model)
        {
            DriverBuckets buckets = null;
            //has their been any changes to the model drv
            if (DriverOptions != null)
            {
                buckets = DriverOptions[model];
            }
            
            if ((buckets == null) && (DriverOptions != null))
            {
                buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
            }
               
            //for some reason the Request.Form is not populated properly, so we will hack it here.....
             			
            for (int i = 0; i < driverRepeater.Items.Count; i++)
            {
                DriverBucket b = null;
                if (buckets != null)
                {
                    b = buckets[i];
                }

                if ((b != null) && (b.Visible))
                {
                    // Builds the posted form field name by hand from the ClientID with "_" swapped
                    // for "$", plus the repeater row index. Example: for row 3 the prefix ends in
                    // "$driverRepeater$ctl03". Rows 10 and up would give "ctl010", so this only
                    // matches the first ten rows.
                    string name = this.ClientID.Replace("_", "$");

                    name += "$driverRepeater$ctl0" + i.ToString();

                    string driversDropdownlistValue = Request.Form[name + "$driversDropdownlist"];

                    // Only bucket rows whose "inf|" value was posted are re-added, keyed with a
                    // "**" suffix, so a later DataBind can select them. The ContainsKey check
                    // keeps repeated posts from throwing on a duplicate key.
                    if (driversDropdownlistValue.StartsWith("inf|"))
                    {
                        //since inf|myInf.inf is valid and inf|myInf.inf*
                        // we need to correct for this, by stripping off the ** that pads the driver name.
                        // myInf.inf**
                        string dvr = driversDropdownlistValue.Split('|')[1];
                        if (!b.Drivers.ContainsKey(dvr + "**"))
                            b.Drivers.Add(dvr + "**", driversDropdownlistValue);
                    }

                    // update the bucket object that is holding the useris selection per OS.
                    b.SelectedDriverValue = driversDropdownlistValue;
                    b.SelectedManufacturerValue = Request.Form[name + "$manufDropdownlist"];

                    string infFile = Request.Form[name+"$infFileName"];
                    // A changed INF file name clears DriverCopied, so that save copies the new
                    // driver files again rather than keeping the old copy.
                    if (b.DriverCopied && !infFile.Equals(b.InfFileName))
                    {
                        b.DriverCopied = false;
                    }
                    b.InfFileName =  infFile;
                    // NewInfFile is true only when the posted "newInf" field equals "true",
                    // ignoring case.
                    b.NewInfFile =  (Request.Form[name+"$newInf"].ToLower().Equals("true"));
                }

            }
        }

        private void GetUserSelections(string model)
        {
            DriverBuckets buckets = null;
            if (DriverOptions != null)
            {
                buckets = DriverOptions[model];
            }

            if ((buckets == null) && (DriverOptions != null))
            {
                buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
            }
       

            for (int i = 0; i < driverRepeater.Items.Count; i++)
            {
                DriverBucket b = null;
                if (buckets != null)
                {
                    b = buckets[i];
                }

                if ((b != null) && (b.Visible))
                {
                    // reset the manufacturer
                    b.Manufacturer = "";

                    string name = this.ClientID.Replace("_", "$");
                    name += "$driverRepeater$ctl0" + i.ToString();

                    // Only buckets for Windows 2003 and later post a manufacturer. Older ones keep
                    // "" and pick up a neighbour's manufacturer on save.
                    if (b.FirstOSType >= OSType.Windows_2003)
                    {
                        b.Manufacturer = Request.Form[name + "$manufDropdownlist"];
                    }

                    string driversDropdownlistValue = Request.Form[name + "$driversDropdownlist"];

                    // The combobox for drivers appears to only have valid values
                    // when it is not in the "none configured" state
                    b.DriverMissing = driversDropdownlistValue.Equals("None Configured");

                    if (!b.DriverMissing)
                    {
                        // Value in combobox is of form:  installType|driverName
                        string[] values = driversDropdownlistValue.Split('|');
                        b.InstallType = values[0];
                        b.DriverName = values[1];
                    }
                    else
                    {
                        b.InstallType = "";
                        b.DriverName = "";
                        b.InfFileName = "";
                    }
                }
            }
        }

        // Validation function
        private bool validate()
        {
            string model = Request.QueryString["modelMapModel"].ToString();
            string driverName = "";
            DriverBuckets buckets = null;


            if (DriverOptions != null)
            {
                buckets = DriverOptions[model];
            }

            if ((buckets == null) && (DriverOptions != null))
            {
                buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
            }


            int j = 0, nameSource=0;

            if (buckets != null)
            {
                foreach (DriverBucket b in buckets)
                {
                    if (b.Visible)
                    {
                        StringBuilder errorMsg = new StringBuilder();
                        // j counts only visible buckets, so it lines up with the repeater rows,
                        // which show visible buckets only.
                        CustomValidator cv =
                            (CustomValidator) driverRepeater.Items[j].FindControl("alreadyInstalledDriver");
                        // A missing driver is an error only for buckets that support the install
                        // server's OS. Other missing buckets are skipped without error.
                        if (InstallServer != null
                            && b.supportsOS(InstallServer.OSType)
                            && b.DriverMissing)
                        {
                            cv.IsValid = false;
                            errorMsg.Append(LangObject.getString(LangID, "SDE_INSTALLATION_CANNOT_CONTINUE").Replace("{OSNAME}", b.Name)+" ");
                            cv.ErrorMessage = genErrorText(errorMsg.ToString(), Obrefen.CWW.CWWLib.IconType.CWW);
                        }
                        else 
                        if (((driverName.Length == 0) && !b.DriverMissing))
                        {
                            driverName = b.DriverName;
                            nameSource = j;
                        }
                        else if ((driverName.Length > 0) && !b.DriverMissing && (b.DriverName != driverName))
                        {
                            cv.IsValid = false;
                            errorMsg.Append(LangObject.getString(LangID, "SDE_PLEASE_CONFIGURE_NO").Replace("{OSNAME}", b.Name).Replace("{OSNAME2}", buckets[nameSource].Name)+" ");
                            cv.ErrorMessage = genErrorText(errorMsg.ToString(), Obrefen.CWW.CWWLib.IconType.CWW);
                        }
                        j++;
                    }
                }
            }
    

            // The result comes from Page.IsValid, so it also covers validators set elsewhere on
            // the page, not only the ones set here.
            return Page.IsValid;
        }

        /// <summary>
		/// Function that handles the re-posting of data internal from the server.
		/// </summary>
		public void HandleServerPostback()
		{
			string model = Request.QueryString["modelMapModel"].ToString();
			
			// In here, we cache the posted data before calling DataBind() in 
			// the switch action.  This is needed since DataBind() will rebind controls,
			// loosing whatever data is held in them.
			// See CopyClientData() for more info
			
			CopyClientData(model);
			
			// rebind the "unposted" controls.
			driverRepeater.DataBind();
		}
		
		/// <summary>
		/// The function is fired when the user intends to save data.
		/// </summary>
        protected void onClick_Save(object sender, System.EventArgs e)
        {
            int driverErrors = 0;

            string model = Request.QueryString["modelMapModel"].ToString();

            DriverBuckets buckets = null;
            if (DriverOptions != null)
            {
                buckets = DriverOptions[model];
            }

            if ((buckets == null) && (DriverOptions != null))
            {
                buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
            }


            // simply guarantees that the data stored locally has an updated copy of the data
            CopyClientData(model);
            
            // This function sets up two things
            // 1) Saves the data to an underlying data structure so that the information is stored when the DataBind()
            // is called (because the information is posted from the client to the server not as a normal 
            // "get" event.
            // 2) identify the driver that is going to be loaded on the Windows NT machine.  This driver name
            // is what is captured and saved into the database.
            // Overall, the function breaks seperation of interface and data pretty badly, but it has been too
            // long in the code for us to really put up with the concerns.
            GetUserSelections(model);

            // store the posted data
            driverRepeater.DataBind();

            if (validate())
            {
                string manu = Obrefen.CWW.CWWLib.Common.fixSpecialChars_FSsafe(Request.QueryString["manufacturer"].ToString());
                string queue = Obrefen.CWW.CWWLib.Common.fixSpecialChars_FSsafe(model);

                string prevMan = "";
                if (buckets != null)
                {
                    foreach (DriverBucket b in buckets)
                    {
                        if (b != null && b.Visible)
                        {
                            // copy the first object manufacturer value to the rest of the driver buckets
                            // so they get saved properly to the database.
                            if (b.Manufacturer.Length == 0)
                                b.Manufacturer = prevMan;
                            else
                                prevMan = b.Manufacturer;

                            bool recordExist = false;
                            string infFileName = "";
                            string infDriver = "";

                            using (IDataReader dr = driverInfoDB.getDriverInfoByModelAndOsType(model, (int)b.FirstOSType))
                            {
                                if (dr.Read())
                                {
                                    recordExist = true;
                                    infFileName = getDBString(dr, "di_inf");
                                    infDriver = getDBString(dr, "di_infDriver");
                                }
                            }

                            if (b.InstallType.Equals("inf"))
                            {
                                // Driver files are copied only for an INF that is newly uploaded
                                // and not yet copied. Otherwise the INF path already stored for
                                // this model and OS is reused.
                                if (!b.DriverCopied && b.NewInfFile)
                                {
                                    // only use the inf filename, this way if we have the same inf filename but pointing to
                                    // a different cab file we can tell that it is different
                                    infFileName = b.InfFileName;
                                    // Keeps only the file name after the last backslash. Example:
                                    // "C:\x\drv.inf" becomes "drv.inf".
                                    infFileName = infFileName.Substring(infFileName.LastIndexOf("\\") + 1);
                                    infDriver = b.DriverName;

                                    driverCache dCache = new driverCache();
                                    string tempDriverCacheP = string.Format( "{0}\\temp\\{1}\\{2}",
                                        Server.MapPath("~/drivers"),
                                        ConfigSettings.TempFolderName,
                                        b.FolderName );

                                    string fromLoc = string.Format( "{0}\\{1}", tempDriverCacheP, infFileName );
                                    string driverCache = Server.MapPath("~/drivers");
                                    string missingFile = Request.Form["missingFiles"].ToString();
                                    // Outside profile editing, files stay in the temp cache and
                                    // the bucket points at the temp INF path. Only when editing
                                    // are the files copied into drivers\manu\queue\folder.
                                    if (!EditProfile)
                                    {
                                        b.InfFileName = fromLoc;
                                        // go through each of the files in the temp directory and correct the file name from an altername format name to the 
                                        // standardized format it is actually suppose to be.
                                        dCache.CorrectFileNames(tempDriverCacheP);
                                    }
                                    else
                                    {
                                        int result = dCache.copyFiles(fromLoc, driverCache, manu, queue, b.FolderName, missingFile);
                                        if (result == CopySuccess)
                                        {
                                            b.DriverCopied = true;
                                            infFileName = string.Format("{0}\\{1}\\{2}\\{3}\\{4}",
                                                Server.MapPath("~/drivers"), manu, queue, b.FolderName, infFileName);
                                        }
                                        else
                                        {
                                            // One failed copy stops every database write for this
                                            // save, including buckets later in the loop. Rows
                                            // written before the failure stay written.
                                            driverErrors++;
                                            saveFailed.IsValid = false;
                                            switch (result)
                                            {
                                                case CopyFailedCachePathNoExist:
                                                    saveFailed.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_ACCESS_DRIVER"), Obrefen.CWW.CWWLib.IconType.CWW);
                                                    break;
                                                case CopyFailedCreateDestinationPath:
                                                    saveFailed.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_CREATE_LOCATION"), Obrefen.CWW.CWWLib.IconType.CWW);
                                                    break;
                                                case CopyErrors:
                                                    saveFailed.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_CANNOT_COPY_DRIVER"), Obrefen.CWW.CWWLib.IconType.CWW);
                                                    break;
                                                case CopyFailedSourcePathNoExist:
                                                    saveFailed.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_PRINTER_DRIVER_PRINTER"), Obrefen.CWW.CWWLib.IconType.CWW);
                                                    break;
                                                default:
                                                    saveFailed.ErrorMessage = genErrorText("", Obrefen.CWW.CWWLib.IconType.CWW);
                                                    break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    b.InfFileName = infFileName;
                                }
                            }

                            // Only save the info if we are suppose to be editing the profile
                            if (EditProfile && driverErrors == 0)
                            {
                                if (recordExist)
                                {
                                    driverInfoDB.updateDriverInfo(model, (int)b.FirstOSType, b.InstallType,
                                        b.Manufacturer, b.DriverName, infFileName, infDriver);
                                }
                                else
                                {
                                    driverInfoDB.addDriverInfo(model, (int)b.FirstOSType, b.InstallType,
                                        b.Manufacturer, b.DriverName, infFileName, infDriver);
                                }
                            }

                        }
                    }
                }
				
                // The save event fires only when no copy failed and validation passed.
                if (driverErrors == 0)
                {
                    // Delete driver cache folder from server
                    if (EditProfile)
                    {
                        Del_TempFold();
                    }

                    // call the event handler
                    if (OnClickSave != null)
                    {
                        OnClickSave();
                    }
                }
            }
        }

        public void Del_TempFold()
        {
            return;
        }

        protected void onClick_Cancel(object sender, System.EventArgs e)
        {
            Del_TempFold();

            // call the event handler
            if (OnClickCancel != null)
            {
                OnClickCancel();
            }
        }

        #endregion

        #region misc support functions
        
        /// <summary>
        /// Setups the manufacturer and driver dropdown lists on the gui based on the model
        /// </summary>
        /// <param name="model">
        /// The printer model number.
        /// </param>
        /// <param name="bucket">
        /// UI Controls state for this particular OS
        /// </param>
        private void Setup_ManuDriver(bool bEnumManufacturers, bool bEnumShrinkWrap, string model, DriverBucket bucket)
        {
			// Use non-IIS interface to manufacturers / printer models
            NTPrintInfo ntInterface = new NTPrintInfo(GS);
            bool dbQueryReturned = false;

            string driverSelection;

            string[] enumList = null;
            string dbDriverManufacturer;
            string dbDriverInstallType;
            string dbDriverName;
            string infName;
            string infDriver;

            using (IDataReader dr = driverInfoDB.getDriverInfoByModelAndOsType(model, (int)bucket.FirstOSType))
            {
                // Every rebuild starts from the "None Configured" entry, so that value always
                // exists in the list.
                bucket.Drivers.Clear();
                bucket.Drivers.Add(txtNoneConfigured, "None Configured");
                // Where the default comes from, in order: the stored record for this model and OS,
                // then the queue's installed driver, then the built-in driver named after the
                // model with the query-string manufacturer.
                if (dr.Read())
                {
                    dbDriverManufacturer = getDBString(dr, "di_manufacturer");
                    dbDriverInstallType = getDBString(dr, "di_install");
                    dbDriverName = getDBString(dr, "di_driver");
                    infName = getDBString(dr, "di_inf");
                    infDriver = getDBString(dr, "di_infDriver");

                    dbQueryReturned = true;
                }
                else if (m_queueDriverManuf != null && m_queueDriverManuf.Length > 0)
                {
                    // No record from the database for the driver information.  But
                    // we already have a queue with the driver information so use it.
                    dbDriverManufacturer = m_queueDriverManuf;
                    dbDriverInstallType = "installed";
                    dbDriverName = m_queueDriverName;
                    infName = "";
                    infDriver = "";
                }
                else
                {
                    // No record from the database for the driver information.
                    // Default the driver to "shrinkwrap", the model and the manufacturer from the 
                    // querystring passed to this page.
                    dbDriverManufacturer = Request.QueryString["manufacturer"];
                    dbDriverInstallType = "shrinkwrap";
                    dbDriverName = model;
                    infName = "";
                    infDriver = "";
                }
            }

            // Determine which driver value to select, in this format: installType|driverName
            // On the edit profile page, use the DB information.  On the add printers page,
            // use information from the queue.
            if (EditProfile)
            {
                // Selection format is "installType|driverName". Example: "installed|" followed by
                // the queue driver name.
                driverSelection = dbDriverInstallType + "|" + dbDriverName;
            }
            else if (m_queueDriverName.Length > 0)
            {
                driverSelection = "installed|" + m_queueDriverName;
            }
            else
            {
                driverSelection = "";
            }
            
            /* enum the manuf from ntprint.dll only if requested */
            if (bEnumManufacturers)
            {
                ntInterface.EnumManufacturersFromNTPrint(out enumList);
                bucket.Manufacturers.Clear();

                // add all the items from ntprint to the manu
                // drop down list.  We only add the dbDriverManufacurer as the selection
                // if it is not already a part of the list from ntprint.
                bucket.SelectedManufacturerValue = AddItemsToDropDown(
                    bucket.Manufacturers,
                    enumList,
                    "",
                    "",
                    dbDriverManufacturer,
                    true,
                    true);
            }

            if (bEnumShrinkWrap)
            {
                string manuName = 
                    bucket.Manufacturer.Length > 0 
                    ? bucket.Manufacturer
                    : dbDriverManufacturer;

                // Uses the manufacturer the user picked when one is set, or else the default found
                // above.
                ntInterface.EnumDevicesFromNTPrint(manuName, out enumList);

                string selectedValue = AddItemsToDropDown(
                    bucket.Drivers,
                    enumList,
                    "shrinkwrap|",
                    "",
                    driverSelection,
                    false,
                    dbQueryReturned);

                if (selectedValue.Length > 0)
                {
                    bucket.SelectedDriverValue = selectedValue;
                }
            }

            // If the server is currently Windows Server 2008,
            // then manufacturer is limited to whatever is currently
            // installed on the server.
            if (InstallServer != null && InstallServer.OSType == OSType.Windows_2008)
            {
                bucket.Manufacturers.Clear();
                bucket.Manufacturers.Add(dbDriverManufacturer, dbDriverManufacturer);
                bucket.SelectedManufacturerValue = dbDriverManufacturer;
            }


            // Query the drivers installed on the server for the OS of this bucket.
            if (InstallServer != null)
            {
                // If there is no install server, enumList is emptied below, so no installed
                // drivers are listed.
                objXrxcInstallPrinter.EnumInstalledDrivers(InstallServer.IPAddress, bucket.FirstOSType, InstallServer.Is64Bit, out enumList);
            }
            else
            {
                enumList = new string[0];
            }


            // Installed drivers are labelled with a "*" suffix, which keeps their keys apart from
            // built-in ones with the same name.
            string pvSelection = AddItemsToDropDown(
                bucket.Drivers,
                enumList,
                "installed|",
                "*",
                driverSelection,
                false,
                true);

            if (pvSelection.Length > 0)
            {
                bucket.SelectedDriverValue = pvSelection;
            }

            // if we are editing a profile, then we need to handle the case where an inf file is our install type
            if (infName.Length > 0 && infDriver.Length > 0)
            {
                // INF drivers use a "**" suffix, which CopyClientData relies on when it re-adds
                // them.
                bucket.Drivers.Add(infDriver + "**", "inf|" + infDriver);

                if (dbDriverInstallType.Equals("inf") && EditProfile)
                {
                    bucket.SelectedDriverValue = "inf|" + infDriver;
                }
            }
            // Windows 2008 never used a shrink wrap driver.
            // Unfortunately, Windows 2008 passes installed drivers
            // in the list of shrinkwrap drivers.
            // So need to add in an exact match.
            if (InstallServer != null && InstallServer.OSType == OSType.Windows_2008)
            {
                if (!dbDriverInstallType.Equals("inf") && dbDriverName.Length > 0)
                {
                    if (dbDriverInstallType.Equals("installed"))
                    {
                        if (!bucket.Drivers.ContainsKey(dbDriverName + "*"))
                            bucket.Drivers.Add(dbDriverName + "*", "installed|" + dbDriverName);
                    }
                    else if (dbDriverInstallType.Equals("shrinkwrap"))
                    {
                        bucket.Drivers.Add(dbDriverName, "shrinkwrap|" + dbDriverName);
                    }
                }
            }


            // If no selections have been done yet, then add none configured
            if (bucket.SelectedDriverValue.Length == 0)
            {
                bucket.SelectedDriverValue = "None Configured";
            }
		}


        /// <summary>
        /// Adds a list of string to the drop down list object
        /// </summary>
        /// <param name="items">
        /// The nameList that are currently in the model database.
        /// </param>
        /// <param name="nameList">
        /// The nameList that shrinkwrap driver have that are not currently in the model database.
        /// </param>
        /// <param name="postLabel">
        /// Prefix to key values together, to make sure they are unique
        /// </param>
        /// <param name="selectedValue">
        /// The value to have selected, pass in "" if there is not a selected value.
        /// </param>
        /// <param name="addSelected">
        /// Should we add the selected value to the list?
        /// </param>
        /// <returns>
        /// Returns the driver Name of the data that exist in the dropdownlist
        /// </returns>
        private string AddItemsToDropDown(System.Collections.Generic.Dictionary<string, string> items,
            string[] nameList,
            string prefixValue,
            string postLabel,
            string selectedValue,
            bool addSelected,
            bool exactMatch)
        {
            // j is counted but never read afterwards.
            int j = items.Count;


            // driverName is the name of the driver that we should select
            // it is returned to the calling function so when we bind the
            // manufacturer driver list.
            string driverName = "";
            bool selected = false;

            // nameList must not be null. Duplicate names, or a name that matches an existing key,
            // make Add throw.
            for (int i = 0; i < nameList.Length; i++)
            {
                items.Add(nameList[i] + postLabel, prefixValue + nameList[i]);
                j++;
            }

            if (items.ContainsValue(selectedValue))
            {
                selected = true;
                driverName = selectedValue;
            }

            // since we are not an exact match, we will try to find a selected value that is 
            // "close" to the one we are looking for.  This is needed for when we are using
            // a database to store the values.
            if (!selected && !exactMatch)
            {
                // The loose match picks the first list value that is a substring of selectedValue.
                // Example: "installed|X" matches a list value of "X" or "installed|X" if one is
                // present.
                foreach (string tstValue in items.Values)
                {
                    if (selectedValue.IndexOf(tstValue) >= 0)
                    {
                        selected = true;
                        driverName = tstValue;
                        break;
                    }
                }
            }

            // if the database driver information doesn't exist in the drop down box, then
            // it should be added.  This same condition will occur when the post back happens, and we
            // are loading the databases values.
            // Special note, we don't do anything if the selectedValue = "m|" or "d|", because
            // this means that no manufacturer or driver "none" has been selected.
            if ((selected == false) && (addSelected) && (selectedValue.Length > 0))
            {
                // disregarding if we have a manufacturer or driver that is selected but with a null value
                if (selectedValue.IndexOf('|') == -1 || selectedValue.IndexOf('|') != selectedValue.Length - 1)
                {
                    // if "prefixValue" has a length and at the same time the selected value does not 
                    // start with this string
                    if ((prefixValue.Length == 0) ||
                        ((prefixValue.Length > 0) && (selectedValue.StartsWith(prefixValue)))
                        )
                    {
                        items.Add(selectedValue + postLabel, prefixValue + selectedValue);
                        driverName = prefixValue + selectedValue;
                    }
                }
            }

            return driverName;
        }
        #endregion

        /************************** SESSION ACCESSORS ***************************/
        public DriverOptions DriverOptions
        {
            // Comes from the session, so every control that uses the "driverOptions" key shares
            // the same buckets for the length of the session.
            get { return SessionGetObject("driverOptions") as DriverOptions; }
            set { Session["driverOptions"] = value; }
        }

        protected InstallServer InstallServer {
            get {
                // The install server is read from the session once per request, then cached in the
                // field.
                if (m_installServer == null)
                {
                    m_installServer = SessionGetObject("installServer") as InstallServer;
                }
                return m_installServer;
            }
        }

		/// <summary>
		/// Sets up path to driver temporary cache folder and related stuff.
		/// Also makes sure the temp folder for upload cache exists.
		/// </summary>
		private void Set_DrvTempPath()
		{
			// Set up the server address (needed for language code of the driver upload cab)
			drvServerIPAddr = Request.ServerVariables["SERVER_NAME"] + ":" + Request.ServerVariables["SERVER_PORT"];

			string curDir = "";

			// Set up path to cache folder
            curDir = ResolveUrl("~/drivers/temp");

			// Make sure any affected subdirectories on the web server are also present
			if (!IsPostBack)
			{
				string model = Request.QueryString["modelMapModel"];

                DriverBuckets buckets = null;

                if (DriverOptions != null)
                {
                    buckets = DriverOptions[model];
                }

                if ((buckets == null) && (DriverOptions != null))
                {
                    buckets = DriverOptions.CreateDriverBucketsForModel(model, GS, LangID);
                }


                if (buckets != null)
                {
                    foreach (DriverBucket b in buckets)
                    {
                        string tempDriverCache = string.Format("{0}\\temp\\{1}\\{2}",
                            Server.MapPath("~/drivers"),
                            ConfigSettings.TempFolderName,
                            b.FolderName);

                        // The temp path contains a random folder name and the bucket's folder
                        // name. It is checked before it is created, and an invalid path aborts the
                        // page load.
                        if (!SecurityCommon.ValidatePath(tempDriverCache, MimeZo.SecurityProvider.SecurityCommon.PathValidatorDirectories.Cache))
                        {
                            throw new Obrefen.GARDETRA.XDM.Utils.DMException("writeToErrorLogFile: Attempt to create unsafe path: " + tempDriverCache);
                        }
                        
                        System.IO.Directory.CreateDirectory(tempDriverCache);
                    }
                }
			}

			// This is a virtual URL path, not a physical one, even though the field comment above
			// says physical.
			drvCacheTempPath = curDir + "/" + ConfigSettings.TempFolderName;


			// Determine driver language (necessary when uploading drivers to web site)
			switch (LangID)
			{
				case "pt":	// Portuguese
					drvUploadLang = "2";
					break;
				case "fr":	// French
					drvUploadLang = "3";
					break;
				case "it":	// Italian
					drvUploadLang = "4";
					break;
				case "de":	// German
					drvUploadLang = "5";
					break;
				case "es":	// Spanish
					drvUploadLang = "6";
					break;
				case "ja":	// Japanese
					drvUploadLang = "7";
					break;
				default:	// English (catch all for now)
					drvUploadLang = "1";
					break;
			}
		}


		/* Config. settings class and property */
		[Serializable]
		public class configSettings
		{
			/// <summary>
			/// The random folder number is drawn once, when the settings are created. Those
			/// settings live in ViewState, so the same temp folder is used across postbacks of this
			/// control.
			/// </summary>
			private string m_tempFolderName = MimeZo.SecurityProvider.SecureRandomNumberGenerator.Next(10000).ToString();
			private bool m_editProfile;

			public string TempFolderName
				{
				get { return m_tempFolderName; }
				}

			public bool EditProfile
				{
				get { return m_editProfile; }
				set { m_editProfile = value; }
				}
		}

        private configSettings ConfigSettings
        {
			get 
				{
				// Created on first access. Page_Load writes EditProfile into it only on the first
				// request.
				if (this.ViewState["configSettings"] == null)
					this.ViewState["configSettings"] = new configSettings();
				return (configSettings) this.ViewState["configSettings"];
				}
        }
        #region Disable Have Disk
        /// <summary>
		/// This function is for disabled "have disk" button.
		/// </summary>
		protected virtual void BindingHaveDisk(object sender, EventArgs e)
		{
			StyledButton button = (StyledButton)sender;
			// Collects each button's disable script, which is emitted later in PreRender.
			this.disableHaveDiskButtonsJavascript.Append(button.JavaScript_setDisabled());
		}

        /// <summary>
        /// RaiseOnInit
        /// </summary>
        /// <param name="e"></param>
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
		#endregion


		#region Page_PreRender
		protected void Page_PreRender(object sender, EventArgs e)
		{
            // For register Javascript
            this.RegisterDisableHaveDisk();
		}
        #endregion


		#region Register Js function
        /// <summary>
		/// This Function is for register "DisableHaveDisk" Javascript.
		/// </summary>
		protected void RegisterDisableHaveDisk()
		{
            string jsText =
				"<script language=\"javascript\"> \r\n"
				+ "\t\t\t\t\tfunction disable_haveDiskButtons()\r\n"
				+ "\t\t\t\t\t{\r\n"
				+ "\t\t\t\t\t\t{0}\r\n"
				+ "\t\t\t\t\t}\r\n"
				+ "\t\t\t\t</script>";

			// string.Format is not used here, because the JavaScript braces would break it. The
			// placeholder is replaced by hand instead.
			jsText = jsText.Replace("{0}", this.disableHaveDiskButtonsJavascript.ToString());
			
            // Registered under a fixed key, so the block is emitted only once per page type and
            // key.
            Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "disable_haveDiskButtons", jsText);
		}
		#endregion
    }
}
