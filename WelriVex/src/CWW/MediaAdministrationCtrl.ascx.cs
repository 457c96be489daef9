namespace Obrefen.CWW
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Obrefen.CWW.Controls;
	using Obrefen.CWW.Discovery.ConfigSet;
	using MimeZo.SecurityProvider;

    /// <summary>
	///		Edits the tray media size and media type defaults of the HP defaults configlet.
	/// </summary>
	public class Devices_ConfigSets_Other_HPDefaults_MediaAdministrationCtrl : CWWConfigSetBaseCtrl
	{
		#region Data Declaration

		public Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMediaAdministration;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
		protected Table mediaAdministrationSizeTable;
		protected ConfigSetItemCtrl _DdTray1MediaSize;
		protected Table mediaAdministrationTypeTable;
		protected ConfigSetItemCtrl _DdTray1MediaType;
		protected ConfigSetItemCtrl _DdTray2MediaType;
		protected ConfigSetItemCtrl _DdTray3MediaType;
		protected ConfigSetItemCtrl _DdTray4MediaType;
		protected ConfigSetItemCtrl _DdTray5MediaType;
		protected ConfigSetItemCtrl _DdTray6MediaType;

		#endregion

		#region Methods

		/// <summary>
		/// SetDisplay runs in both OnInit and OnPreRender. The first call fills the lists early in
		/// the page life cycle. The second fills any list that is still empty by render time. The
		/// Items.Count guards prevent duplicate entries.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			SetDisplay();
		}

		protected override void OnPreRender(System.EventArgs e)
		{
			SetDisplay();			
			base.OnPreRender(e);
		}


		/// <summary>
		/// This method will set the dropdowns and labels according to the visibility.
		/// </summary>
		public void SetDisplay()
		{			
				
			if (SmartConfigSet.SmartOther.IsHPDefaultsLoaded )
			{
				// Outside config set editing, each tray's type list comes from that tray's own
				// TrayMediaTypesList, and item text and value are the same string. In edit mode,
				// every tray gets the same fixed list whose values are the codes "1" to "12".
				if (ModeType != ModeType.ConfigSetEdit)
				{
					//Fill Media size only once
					if (_DdTray1MediaSize.DdValue.Items.Count == 0)
					{
						foreach (ListItem li in CreateHPSupportedMediaSizesCollection())
						{
							_DdTray1MediaSize.AddItem(li, true);
						}
					}

					//Fill media types

					foreach (Obrefen.CWW.CWWLib.ConfigurationSet.Other.HPDefaults.TrayMediaTypes tMedia in SmartConfigSet.SmartOther.HPDefaults.TrayMediaTypesList)
					{
						int trayIndex = tMedia.TrayIndex;
						// Only tray indexes 1 to 6 have a dropdown. Entries with any other index
						// are ignored. If two entries share an index, only the first fills the
						// list, because the count guard skips the second.
						switch (trayIndex)
						{
							case 1:
								if (_DdTray1MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray1MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
							case 2:
								if (_DdTray2MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray2MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
							case 3:
								if (_DdTray3MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray3MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
							case 4:
								if (_DdTray4MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray4MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
							case 5:
								if (_DdTray5MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray5MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
							case 6:
								if (_DdTray6MediaType.DdValue.Items.Count == 0)
								{
									foreach (string str in tMedia.MediaTypesList)
									{
										_DdTray6MediaType.AddItem(new ListItem(str, str), true);
									}
								}
								break;
						}
					}
				}
				else
				{
					//Fill Media size only once
					if (_DdTray1MediaSize.DdValue.Items.Count == 0)
					{
						foreach (ListItem li in CreateHPSupportedMediaSizesCollection())
						{
							_DdTray1MediaSize.AddItem(li, true);
						}
					}
					// The order and values here must match GetNumericMediaType. SetValues converts
					// the stored text to these codes, and the dropdown can only select a value
					// that appears in this list.
					ListItemCollection globalMediaTypesCollection = new ListItemCollection();
					
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_PLAIN"),"1"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_PREPRINTED"),"2"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_LETTERHEAD"),"3"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_TRANSPARENCY2"),"4"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_PREPUNCHED"),"5"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_LABELS"),"6"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_BOND"),"7"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_RECYCLED"),"8"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_COLOR"),"9"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_ROUGH_90105_GM2"),"10"));
					globalMediaTypesCollection.Add(new ListItem(SecurityCommon.DecodeHTML(getString("SDE_CARDSTOCK_163")),"11"));
					globalMediaTypesCollection.Add(new ListItem(getString("SDE_ENVELOPE"),"12"));

					// Only tray 1's count is checked, but all six lists are filled in the same
					// loop. The six lists therefore stay in step only while they are filled
					// together.
					if (_DdTray1MediaType.DdValue.Items.Count == 0)
					{
							foreach (ListItem li in globalMediaTypesCollection)
							{
								// Each tray gets its own ListItem instance, so selecting an item
								// in one dropdown does not affect the same entry in another.
								_DdTray1MediaType.AddItem(new ListItem(li.Text,li.Value), true);
								_DdTray2MediaType.AddItem(new ListItem(li.Text,li.Value), true);
								_DdTray3MediaType.AddItem(new ListItem(li.Text,li.Value), true);
								_DdTray4MediaType.AddItem(new ListItem(li.Text,li.Value), true);
								_DdTray5MediaType.AddItem(new ListItem(li.Text,li.Value), true);
								_DdTray6MediaType.AddItem(new ListItem(li.Text,li.Value), true);
							}
					}
				}
			}
		}

		/// <summary>
		/// This method will set the value for the various controls on this control while in View Mode and ModeQueue Mode
		/// </summary>
		public override void SetValues()
		{
			_DdTray1MediaSize.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeEnabled;

			//Fill Media size only once
			SetDisplay();
			if (ModeType == ModeType.ConfigSetEdit)
			{
				//Set Media Size
				_DdTray1MediaSize.DdValue.SelectedIndex =TrayMediaSizeStringToINT((HPSupportedMediaSizes)SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeValue);
				_DdTray1MediaSize.Value = TrayMediaSizeStringToStringID((HPSupportedMediaSizes)SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeValue);			
			}
			else
			{
				//Set Media Size
				_DdTray1MediaSize.Value = TrayMediaSizeStringToStringID((HPSupportedMediaSizes)SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeValue);
			}

			_DdTray1MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray1MediaTypeEnabled;
			// Outside edit mode the stored text is shown as is. In edit mode it is converted to
			// the numeric code that the fixed type list uses as its value. Text that matches no
			// entry becomes "-1".
			_DdTray1MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray1MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray1MediaTypeValue);

			_DdTray2MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray2MediaTypeEnabled;
			_DdTray2MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray2MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray2MediaTypeValue);

			_DdTray3MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray3MediaTypeEnabled;
			_DdTray3MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray3MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray3MediaTypeValue);

			_DdTray4MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray4MediaTypeEnabled;
			_DdTray4MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray4MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray4MediaTypeValue);

			_DdTray5MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray5MediaTypeEnabled;
			_DdTray5MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray5MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray5MediaTypeValue);

			_DdTray6MediaType.IsEnabled = SmartConfigSet.SmartOther.HPDefaults.Tray6MediaTypeEnabled;
			_DdTray6MediaType.Value = (ModeType != ModeType.ConfigSetEdit) ? SmartConfigSet.SmartOther.HPDefaults.Tray6MediaTypeValue:GetNumericMediaType(SmartConfigSet.SmartOther.HPDefaults.Tray6MediaTypeValue);

			// The second argument is true here and false in GetValues. The same summary entries
			// are recorded once when values are loaded and once when they are read back.
			AddToSummaryCollection(this._DdTray1MediaSize, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray1MediaType, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray2MediaType, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray3MediaType, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray4MediaType, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray5MediaType, true, "", null, "", false);
			AddToSummaryCollection(this._DdTray6MediaType, true, "", null, "", false);
			
			base.SetValues();
		}

		/// <summary>
		/// This method gets numeric media type code
		/// </summary>
		private string GetNumericMediaType(string paperType)
		{
			string retVal = "-1";

			if (string.Compare(paperType, getString("SDE_PLAIN")) == 0)
			{
				retVal = "1";
			}
			else if (string.Compare(paperType, getString("SDE_PREPRINTED")) == 0)
			{
				retVal = "2";
			}
			else if (string.Compare(paperType, getString("SDE_LETTERHEAD")) == 0)
			{
				retVal = "3";
			}
			else if (string.Compare(paperType, getString("SDE_TRANSPARENCY2")) == 0)
			{
				retVal = "4";
			}
			else if (string.Compare(paperType, getString("SDE_PREPUNCHED")) == 0)
			{
				retVal = "5";
			}
			else if (string.Compare(paperType, getString("SDE_LABELS")) == 0)
			{
				retVal = "6";
			}
			else if (string.Compare(paperType, getString("SDE_BOND")) == 0)
			{
				retVal = "7";
			}
			else if (string.Compare(paperType, getString("SDE_RECYCLED")) == 0)
			{
				retVal = "8";
			}
			else if (string.Compare(paperType, getString("SDE_COLOR")) == 0)
			{
				retVal = "9";
			}
			else if (string.Compare(paperType, getString("SDE_ROUGH_90105_GM2")) == 0)
			{
				retVal = "10";
			}
			else if (string.Compare(paperType, SecurityCommon.DecodeHTML(getString("SDE_CARDSTOCK_163"))) == 0)
			{
				retVal = "11";
			}
			else if (string.Compare(paperType, getString("SDE_ENVELOPE")) == 0)
			{
				retVal = "12";
			}

			return retVal;

		}

		/// <summary>
		/// This method will execute at the time of Apply/Queue and gets values from all the controls on this control 
		/// </summary>
		public override void GetValues()
		{
			// Summary entries are recorded before the config set is updated, so they are captured
			// before the model changes.
			AddToSummaryCollection(this._DdTray1MediaSize, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray1MediaType, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray2MediaType, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray3MediaType, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray4MediaType, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray5MediaType, false, "", null, "", false);
			AddToSummaryCollection(this._DdTray6MediaType, false, "", null, "", false);
			this.DataBind();

			//Set Media Size
			SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeEnabled = _DdTray1MediaSize.IsEnabled;
			
			// A disabled setting keeps its previously stored value, and only the enabled flag is
			// updated. The same rule applies to each tray type below.
			if(_DdTray1MediaSize.IsEnabled)
			{
				// The dropdown value is the enum member name, as built in
				// CreateHPSupportedMediaSizesCollection. For example, "esizeA4" is stored as the
				// integer value of esizeA4. A name that is not listed is stored as -1.
				SmartConfigSet.SmartOther.HPDefaults.Tray1MediaSizeValue = (int)(TrayMediaSizeStringToEnum(_DdTray1MediaSize.Value));
			}
			//Set Media Type
			SmartConfigSet.SmartOther.HPDefaults.Tray1MediaTypeEnabled = _DdTray1MediaType.IsEnabled;

			if(_DdTray1MediaType.IsEnabled)
			{
				// Tray type values are stored as the dropdown value. In edit mode that is the
				// numeric code, for example "3". Otherwise it is the media type text itself.
				SmartConfigSet.SmartOther.HPDefaults.Tray1MediaTypeValue = _DdTray1MediaType.Value;
			}
			SmartConfigSet.SmartOther.HPDefaults.Tray2MediaTypeEnabled = _DdTray2MediaType.IsEnabled;

			if(_DdTray2MediaType.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.Tray2MediaTypeValue = _DdTray2MediaType.Value;
			}

			SmartConfigSet.SmartOther.HPDefaults.Tray3MediaTypeEnabled = _DdTray3MediaType.IsEnabled;

			if(_DdTray3MediaType.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.Tray3MediaTypeValue = _DdTray3MediaType.Value;
			}

			SmartConfigSet.SmartOther.HPDefaults.Tray4MediaTypeEnabled = _DdTray4MediaType.IsEnabled;

			if(_DdTray4MediaType.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.Tray4MediaTypeValue = _DdTray4MediaType.Value;
			}

			SmartConfigSet.SmartOther.HPDefaults.Tray5MediaTypeEnabled = _DdTray5MediaType.IsEnabled;

			if(_DdTray5MediaType.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.Tray5MediaTypeValue = _DdTray5MediaType.Value;
			}

			SmartConfigSet.SmartOther.HPDefaults.Tray6MediaTypeEnabled = _DdTray6MediaType.IsEnabled;

			if(_DdTray6MediaType.IsEnabled)
			{
				SmartConfigSet.SmartOther.HPDefaults.Tray6MediaTypeValue = _DdTray6MediaType.Value;
			}

			base.GetValues();
		}

		/// <summary>
		/// Creates the collection of Sizes supported by HP Configlet and returns.
		/// </summary>
		/// <returns>ListItemCollection</returns>
		public ListItemCollection CreateHPSupportedMediaSizesCollection()
		{
			ListItemCollection globalMediaSizeTypeCollection = new ListItemCollection();
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeUnknown)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeUnknown.ToString())));//32765
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeExecutive)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeExecutive.ToString())));//1
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeLetter)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeLetter.ToString())));//2
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeLegal)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeLegal.ToString())));//3
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeA5)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeA5.ToString())));//35
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeA4)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeA4.ToString())));//26
			globalMediaSizeTypeCollection.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(TrayMediaSizeStringToStringID(HPSupportedMediaSizes.esizeJISB5)), SanitizerCenter.GetSafeHtmlFragment(HPSupportedMediaSizes.esizeJISB5.ToString())));//45

			return globalMediaSizeTypeCollection;
		}


		/// <summary>
		/// Returns the dropdown index of the given media size.
		/// </summary>
		/// <param name="mediaSize">The media size.</param>
		/// <returns>The dropdown index, 0 if the size is not listed.</returns>
		public int TrayMediaSizeStringToINT(HPSupportedMediaSizes mediaSize)
		{
			// A4 returns 5 and A5 returns 4 because A5 comes before A4 in the list. Unknown and
			// unlisted sizes both return 0, which selects the Unknown entry.
			switch (mediaSize)
			{
				case HPSupportedMediaSizes.esizeExecutive:
					return 1;
				case HPSupportedMediaSizes.esizeLetter:
					return 2;
				case HPSupportedMediaSizes.esizeLegal:
					return 3;
				case HPSupportedMediaSizes.esizeA4:
					return 5;
				case HPSupportedMediaSizes.esizeA5:
					return 4;
				case HPSupportedMediaSizes.esizeJISB5:
					return 6;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the localized display text of the given media size.
		/// </summary>
		/// <param name="mediaSize">The media size.</param>
		/// <returns>The display text, empty if the size is not listed.</returns>
		public string TrayMediaSizeStringToStringID(HPSupportedMediaSizes mediaSize)
		{
			switch (mediaSize)
			{
				case HPSupportedMediaSizes.esizeExecutive:
					return getString("SDE_EXECUTIVE1");
				case HPSupportedMediaSizes.esizeLetter:
					return getString("SDE_LETTER");
				case HPSupportedMediaSizes.esizeLegal:
					return getString("SDE_LEGAL");
				case HPSupportedMediaSizes.esizeA4:
					return getString("SDE_A4");
				case HPSupportedMediaSizes.esizeA5:
					return getString("SDE_A5");
				case HPSupportedMediaSizes.esizeJISB5:
					return getString("SDE_JIS_B5");
				case HPSupportedMediaSizes.esizeUnknown:
					return getString("SDE_ANY");
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Converts the name of a media size back to the media size.
		/// </summary>
		/// <param name="mediaSize">The media size name.</param>
		/// <returns>The media size, -1 if the name is not listed.</returns>
		public HPSupportedMediaSizes TrayMediaSizeStringToEnum(string mediaSize)
		{
			// Matching is exact and case-sensitive against the enum member names, because those
			// names are the dropdown values.
			if(mediaSize == HPSupportedMediaSizes.esizeUnknown.ToString())
			{
				return HPSupportedMediaSizes.esizeUnknown;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeExecutive.ToString())
			{
				return HPSupportedMediaSizes.esizeExecutive;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeLetter.ToString())
			{
				return HPSupportedMediaSizes.esizeLetter;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeLegal.ToString())
			{
				return HPSupportedMediaSizes.esizeLegal;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeA5.ToString())
			{
				return HPSupportedMediaSizes.esizeA5;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeA4.ToString())
			{
				return HPSupportedMediaSizes.esizeA4;
			}
			else if(mediaSize == HPSupportedMediaSizes.esizeJISB5.ToString())
			{
				return HPSupportedMediaSizes.esizeJISB5;
			}
			else
			{
				return (HPSupportedMediaSizes)(-1);
			}
		}

		/// <summary>
		/// This method will check if the control has any errors. This method will be called while applying the configlet.
		/// </summary>
		/// <returns></returns>
		public override bool HasErrors()
		{
			// The apply result is attached before the base check, so errors reported by the apply
			// are included in the outcome.
			SetResults(SmartConfigSet.SmartOther.HPDefaults.ConfigSetApplyResult);
			return base.HasErrors();
		}

		#endregion

	}

}
