/*
 * Keeps one set of scan-image options in memory as 67 column-backed fields and moves them between
 * memory and the NewCSScanServiceImageSetting table. A constructor either leaves the defaults or
 * calls LoadFromDB. LoadFromDB picks a row by ImageSettingID or, when the inherited PolicyID is
 * above zero, through a per-scan-type stored procedure, and copies the first row into the fields
 * without touching the dirty flag. Callers then change values through the virtual properties,
 * whose setters raise _Changed on the first real difference. Save reads that flag and the
 * inherited IsPrinter, then hands the whole record to SaveToDB, which upserts every column by
 * ImageSettingID, or to SaveToDevice.
 */
namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System.Data.SqlClient;
    using System;
	using System.Text;
	using System.Xml.Serialization;
    using MimeZo.SecurityProvider;

    /// <summary>
    /// This class holds one row of NewCSScanServiceImageSetting, with each setting stored as an
    /// Enabled flag plus a value and, for sizes, a unit. It can be loaded by row id or by policy
    /// and scan type, and saved either to the database or, for printers, through SaveToDevice.
    /// </summary>
    public class ImageSettingBase : ConfigSetBase
    {
		#region data members
		/// <summary>
		/// This is the dirty flag read by Save. It is set only through property setters, never by
		/// loading.
		/// </summary>
		protected bool _Changed;
		/// <summary>
		/// The row key. It is the only value the id query binds, and it is the key of both the
		/// existence test and the UPDATE in SaveToDB, so whatever it holds at Save time decides
		/// which row is inserted or overwritten.
		/// </summary>
		protected Guid _ImageSettingID;
		/// <summary>
		/// Carried between the EntityID column and its property as a UniqueIdentifier; no query in
		/// this class filters or routes on it.
		/// </summary>
		protected Guid _EntityID;
		/// <summary>
		/// Each option is an Enabled flag plus a Value, and the two are independent in code: a
		/// Value is loaded and saved even while its Enabled flag is false, and no flag is checked
		/// before writing.
		/// </summary>
		protected bool _ScanSettingOriginalTypeEnabled = false;
		/// <summary>
		/// Numeric settings start at -1 and flags start at false. These are the values left in
		/// place when no row is loaded or a column is NULL.
		/// </summary>
		protected int _ScanSettingOriginalTypeValue = -1;
		protected bool _ScanSettingOriginalTypeProducedFromEnabled = false;
		protected int _ScanSettingOriginalTypeProducedFromValue = -1;
		protected bool _ScanSettingAutoExposureEnabled = false;
		/// <summary>
		/// This Value is a bool, unlike the int values around it, so its default is false rather
		/// than -1; it is read with a bool cast and bound as Bit.
		/// </summary>
		protected bool _ScanSettingAutoExposureValue = false;
		protected bool _ScanSettingSidesImagedEnabled = false;
		protected int _ScanSettingSidesImagedValue = -1;
		protected bool _ScanSettingOutputColorEnabled = false;
		protected int _ScanSettingOutputColorValue = -1;
		protected bool _ScanSettingScanPresetsEnabled = false;
		protected int _ScanSettingScanPresetsValue = -1;
		protected bool _ImageAdjustLightenDarkenEnabled = false;
		protected int _ImageAdjustLightenDarkenValue = -1;
		protected bool _ImageAdjustContrastEnabled = false;
		protected int _ImageAdjustContrastValue = -1;
		protected bool _ImageAdjustSharpenSoftenEnabled = false;
		protected int _ImageAdjustSharpenSoftenValue = -1;
		protected bool _ImageAdjustBackgroundSuppressEnabled = false;
		protected int _ImageAdjustBackgroundSuppressValue = -1;
		protected bool _ImageAdjustScanResolutionEnabled = false;
		protected int _ImageAdjustScanResolutionValue = -1;
		protected bool _ImageAdjustQualityFileSizeEnabled = false;
		protected int _ImageAdjustQualityFileSizeValue = -1;
		protected bool _ImageAdjustSaturationEnabled = false;
		protected int _ImageAdjustSaturationValue = -1;
		protected bool _FilingFormatEnabled = false;
		protected int _FilingFormatValue = -1;
		protected bool _FilingPageOptionEnabled = false;
		protected int _FilingPageOptionValue = -1;
		protected bool _FilingRotationMethodEnabled = false;
		protected int _FilingRotationMethodValue = -1;
		protected bool _FilingSearchableEnabled = false;
		protected int _FilingSearchableValue = -1;
		protected bool _LayoutAdjustOrigOrientationEnabled = false;
		protected int _LayoutAdjustOrigOrientationValue = -1;
		protected bool _LayoutAdjustOrigSizeEnabled = false;
		protected int _LayoutAdjustOrigSizeValue = -1;
		protected bool _LayoutAdjustCustOrigSizeEnabled = false;
		protected int _LayoutAdjustCustOrigSizeValue = -1;
		protected bool _LayoutAdjustCustomOrigSizeXEnabled = false;
		/// <summary>
		/// Custom sizes and edge-erase widths are decimal, and each has its own Uom int stored
		/// beside it. The value and its unit are loaded and saved as a pair of columns.
		/// </summary>
		protected decimal _LayoutAdjustCustomOrigSizeXValue = -1.0M;
		/// <summary>
		/// The unit is a separate int beside its size, and no code here converts between units, so
		/// changing the unit without the value, or the value without the unit, stores each exactly
		/// as given.
		/// </summary>
		protected int _LayoutAdjustCustomOrigSizeXUom = -1;
		protected bool _LayoutAdjustCustomOrigSizeYEnabled = false;
		protected decimal _LayoutAdjustCustomOrigSizeYValue = -1.0M;
		protected int _LayoutAdjustCustomOrigSizeYUom = -1;
		protected bool _LayoutAdjustEdgeEraseEnabled = false;
		/// <summary>
		/// Unlike the per-edge widths and AllEdges, which are decimal and each paired with a Uom,
		/// this EdgeErase value is a plain int with no unit field.
		/// </summary>
		protected int _LayoutAdjustEdgeEraseValue = -1;
		protected bool _LayoutAdjustAllEdgesEnabled = false;
		protected decimal _LayoutAdjustAllEdgesValue = -1.0M;
		protected int _LayoutAdjustAllEdgesUom = -1;
		/// <summary>
		/// Top, Right, Bottom and Left each carry their own Enabled flag, decimal width and Uom, so
		/// four edges mean twelve fields and twelve columns.
		/// </summary>
		protected bool _LayoutAdjustEdgeEraseTopEnabled = false;
		protected decimal _LayoutAdjustEdgeEraseTopValue = -1.0M;
		protected int _LayoutAdjustEdgeEraseTopUom = -1;
		protected bool _LayoutAdjustEdgeEraseRightEnabled = false;
		protected decimal _LayoutAdjustEdgeEraseRightValue = -1.0M;
		protected int _LayoutAdjustEdgeEraseRightUom = -1;
		protected bool _LayoutAdjustEdgeEraseBottomEnabled = false;
		protected decimal _LayoutAdjustEdgeEraseBottomValue = -1.0M;
		protected int _LayoutAdjustEdgeEraseBottomUom = -1;
		protected bool _LayoutAdjustEdgeEraseLeftEnabled = false;
		protected decimal _LayoutAdjustEdgeEraseLeftValue = -1.0M;
		protected int _LayoutAdjustEdgeEraseLeftUom = -1;
		protected bool _LayoutAdjustBlankPageManagementEnabled = false;
		/// <summary>
		/// Last field of the record. Its column is the final entry in the INSERT column list, the
		/// VALUES list, the UPDATE SET list and the parameter list, and it is the only entry in
		/// each SQL list written without a trailing comma.
		/// </summary>
		protected int _LayoutAdjustBlankPageManagementValue = -1;

		/// <summary>
		/// NotSet matches no case in LoadFromDB's switch.
		/// </summary>
		protected ImageSettingType _ImageSettingType = ImageSettingType.NotSet;
		#endregion

        /// <summary>
        /// No load happens here, so every field keeps its declared default. XmlSerializer needs
        /// this public parameterless constructor.
        /// </summary>
        public ImageSettingBase()
        {
        }

        /// <summary>
        /// Loads one stored row by its key. If the row exists, every non-NULL column overwrites its
        /// field. If no row has that id, the object keeps the id and the defaults, and a Save after
        /// a setter change inserts a new row under that id.
        /// </summary>
        public ImageSettingBase(Guid id)
        {
			// The id must be set before LoadFromDB, because the id query binds _ImageSettingID as
			// its only parameter.
			this._ImageSettingID = id;
			// The id query is used only while the inherited PolicyID is zero or below at this
			// point, because this constructor does not assign PolicyID.
			LoadFromDB();
        }

        /// <summary>
        /// Loads the first row that the procedure chosen for imageSettingType returns for the
        /// policy. With a policyID of zero or below, LoadFromDB falls back to the id query, binding
        /// an ImageSettingID this constructor never set.
        /// </summary>
        public ImageSettingBase(int policyID, ImageSettingType imageSettingType)
        {
            // The type and PolicyID must both be set before LoadFromDB. Load picks the stored
            // procedure from the type and only takes the policy path when PolicyID is above zero.
            this._ImageSettingType = imageSettingType;
            // Assigned through the inherited PolicyID member. LoadFromDB reads it twice, once to
            // choose the SQL text and once to choose the command type and parameter.
            this.PolicyID = policyID;
            LoadFromDB();
        }

		/// <summary>
		/// XmlSerializer, which the parameterless constructor serves, fills public read-write
		/// properties through their setters. During deserialization, each value that differs from a
		/// field default therefore raises _Changed, so a deserialized record with non-default
		/// values writes on Save, while a record just loaded from the database does not.
		/// </summary>
		public virtual Guid ImageSettingID
		{
			// Getters return fields with no load or check, so reading a property never reaches the
			// database; the value is whatever the last LoadFromDB or setter left.
			get { return _ImageSettingID; }
			set 
			{ 
                // Once _Changed is true it stays true, and while false it only turns true when the
                // new value differs from the stored one. Setting 5 over 5 leaves it false; 5 then
                // 7 sets it true, and going back to 5 keeps it true. The same rule is used in
                // every property setter below.
                _Changed = !_Changed ? !value.Equals(_ImageSettingID) : _Changed;
				// The field is assigned after the comparison because the comparison must see the
				// old value; with the two lines swapped, the value would be compared with itself
				// and _Changed would never rise.
				_ImageSettingID = value;
			}
		}

		/// <summary>
		/// EntityID is written on Save but is not a lookup key, so changing it on a loaded record
		/// rewrites that column in the row keyed by ImageSettingID.
		/// </summary>
		public virtual Guid EntityID
		{
			get { return _EntityID; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_EntityID) : _Changed;
				_EntityID = value;
			}
		}

		/// <summary>
		/// Start of the ScanSetting group: six Enabled/Value pairs, each mapped by name to a column
		/// of the same name in the select, the INSERT, the UPDATE and the parameter list.
		/// </summary>
		public virtual bool ScanSettingOriginalTypeEnabled
		{
			get { return _ScanSettingOriginalTypeEnabled; }
			set 
			{ 
                // For a bool, value.Equals compares true and false directly: setting true over a
                // loaded false raises _Changed, and setting false over false leaves it as it was.
                _Changed = !_Changed ? !value.Equals(_ScanSettingOriginalTypeEnabled) : _Changed;
				_ScanSettingOriginalTypeEnabled = value;
			}
		}

		/// <summary>
		/// The -1 default is a real value, not an absence. SaveToDB binds it as Int, so a record
		/// saved without this property ever being set or loaded writes -1 to the column, not NULL.
		/// </summary>
		public virtual int ScanSettingOriginalTypeValue
		{
			get { return _ScanSettingOriginalTypeValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingOriginalTypeValue) : _Changed;
				_ScanSettingOriginalTypeValue = value;
			}
		}

		/// <summary>
		/// ProducedFrom is its own pair, with its own column and dirty check; setting OriginalType
		/// does not touch it, and the reverse is also true.
		/// </summary>
		public virtual bool ScanSettingOriginalTypeProducedFromEnabled
		{
			get { return _ScanSettingOriginalTypeProducedFromEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingOriginalTypeProducedFromEnabled) : _Changed;
				_ScanSettingOriginalTypeProducedFromEnabled = value;
			}
		}

		public virtual int ScanSettingOriginalTypeProducedFromValue
		{
			get { return _ScanSettingOriginalTypeProducedFromValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingOriginalTypeProducedFromValue) : _Changed;
				_ScanSettingOriginalTypeProducedFromValue = value;
			}
		}

		public virtual bool ScanSettingAutoExposureEnabled
		{
			get { return _ScanSettingAutoExposureEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingAutoExposureEnabled) : _Changed;
				_ScanSettingAutoExposureEnabled = value;
			}
		}

		/// <summary>
		/// Because this Value is a bool, it has no -1 state: a false left from the default and a
		/// false loaded from the database look the same to callers.
		/// </summary>
		public virtual bool ScanSettingAutoExposureValue
		{
			get { return _ScanSettingAutoExposureValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingAutoExposureValue) : _Changed;
				_ScanSettingAutoExposureValue = value;
			}
		}

		public virtual bool ScanSettingSidesImagedEnabled
		{
			get { return _ScanSettingSidesImagedEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingSidesImagedEnabled) : _Changed;
				_ScanSettingSidesImagedEnabled = value;
			}
		}

		public virtual int ScanSettingSidesImagedValue
		{
			get { return _ScanSettingSidesImagedValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingSidesImagedValue) : _Changed;
				_ScanSettingSidesImagedValue = value;
			}
		}

		public virtual bool ScanSettingOutputColorEnabled
		{
			get { return _ScanSettingOutputColorEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingOutputColorEnabled) : _Changed;
				_ScanSettingOutputColorEnabled = value;
			}
		}

		public virtual int ScanSettingOutputColorValue
		{
			get { return _ScanSettingOutputColorValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingOutputColorValue) : _Changed;
				_ScanSettingOutputColorValue = value;
			}
		}

		public virtual bool ScanSettingScanPresetsEnabled
		{
			get { return _ScanSettingScanPresetsEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingScanPresetsEnabled) : _Changed;
				_ScanSettingScanPresetsEnabled = value;
			}
		}

		public virtual int ScanSettingScanPresetsValue
		{
			get { return _ScanSettingScanPresetsValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ScanSettingScanPresetsValue) : _Changed;
				_ScanSettingScanPresetsValue = value;
			}
		}

		/// <summary>
		/// Start of the ImageAdjust group: seven Enabled/Value pairs, all with int values, loaded
		/// with int casts and bound as Int in SaveToDB.
		/// </summary>
		public virtual bool ImageAdjustLightenDarkenEnabled
		{
			get { return _ImageAdjustLightenDarkenEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustLightenDarkenEnabled) : _Changed;
				_ImageAdjustLightenDarkenEnabled = value;
			}
		}

		public virtual int ImageAdjustLightenDarkenValue
		{
			get { return _ImageAdjustLightenDarkenValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustLightenDarkenValue) : _Changed;
				_ImageAdjustLightenDarkenValue = value;
			}
		}

		public virtual bool ImageAdjustContrastEnabled
		{
			get { return _ImageAdjustContrastEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustContrastEnabled) : _Changed;
				_ImageAdjustContrastEnabled = value;
			}
		}

		public virtual int ImageAdjustContrastValue
		{
			get { return _ImageAdjustContrastValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustContrastValue) : _Changed;
				_ImageAdjustContrastValue = value;
			}
		}

		public virtual bool ImageAdjustSharpenSoftenEnabled
		{
			get { return _ImageAdjustSharpenSoftenEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustSharpenSoftenEnabled) : _Changed;
				_ImageAdjustSharpenSoftenEnabled = value;
			}
		}

		public virtual int ImageAdjustSharpenSoftenValue
		{
			get { return _ImageAdjustSharpenSoftenValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustSharpenSoftenValue) : _Changed;
				_ImageAdjustSharpenSoftenValue = value;
			}
		}

		public virtual bool ImageAdjustBackgroundSuppressEnabled
		{
			get { return _ImageAdjustBackgroundSuppressEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustBackgroundSuppressEnabled) : _Changed;
				_ImageAdjustBackgroundSuppressEnabled = value;
			}
		}

		public virtual int ImageAdjustBackgroundSuppressValue
		{
			get { return _ImageAdjustBackgroundSuppressValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustBackgroundSuppressValue) : _Changed;
				_ImageAdjustBackgroundSuppressValue = value;
			}
		}

		public virtual bool ImageAdjustScanResolutionEnabled
		{
			get { return _ImageAdjustScanResolutionEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustScanResolutionEnabled) : _Changed;
				_ImageAdjustScanResolutionEnabled = value;
			}
		}

		public virtual int ImageAdjustScanResolutionValue
		{
			get { return _ImageAdjustScanResolutionValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustScanResolutionValue) : _Changed;
				_ImageAdjustScanResolutionValue = value;
			}
		}

		public virtual bool ImageAdjustQualityFileSizeEnabled
		{
			get { return _ImageAdjustQualityFileSizeEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustQualityFileSizeEnabled) : _Changed;
				_ImageAdjustQualityFileSizeEnabled = value;
			}
		}

		public virtual int ImageAdjustQualityFileSizeValue
		{
			get { return _ImageAdjustQualityFileSizeValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustQualityFileSizeValue) : _Changed;
				_ImageAdjustQualityFileSizeValue = value;
			}
		}

		public virtual bool ImageAdjustSaturationEnabled
		{
			get { return _ImageAdjustSaturationEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustSaturationEnabled) : _Changed;
				_ImageAdjustSaturationEnabled = value;
			}
		}

		public virtual int ImageAdjustSaturationValue
		{
			get { return _ImageAdjustSaturationValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_ImageAdjustSaturationValue) : _Changed;
				_ImageAdjustSaturationValue = value;
			}
		}

		/// <summary>
		/// Start of the Filing group: four Enabled/Value pairs with int values, handled in every
		/// query exactly like the ImageAdjust pairs.
		/// </summary>
		public virtual bool FilingFormatEnabled
		{
			get { return _FilingFormatEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingFormatEnabled) : _Changed;
				_FilingFormatEnabled = value;
			}
		}

		public virtual int FilingFormatValue
		{
			get { return _FilingFormatValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingFormatValue) : _Changed;
				_FilingFormatValue = value;
			}
		}

		public virtual bool FilingPageOptionEnabled
		{
			get { return _FilingPageOptionEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingPageOptionEnabled) : _Changed;
				_FilingPageOptionEnabled = value;
			}
		}

		public virtual int FilingPageOptionValue
		{
			get { return _FilingPageOptionValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingPageOptionValue) : _Changed;
				_FilingPageOptionValue = value;
			}
		}

		public virtual bool FilingRotationMethodEnabled
		{
			get { return _FilingRotationMethodEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingRotationMethodEnabled) : _Changed;
				_FilingRotationMethodEnabled = value;
			}
		}

		public virtual int FilingRotationMethodValue
		{
			get { return _FilingRotationMethodValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingRotationMethodValue) : _Changed;
				_FilingRotationMethodValue = value;
			}
		}

		public virtual bool FilingSearchableEnabled
		{
			get { return _FilingSearchableEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingSearchableEnabled) : _Changed;
				_FilingSearchableEnabled = value;
			}
		}

		public virtual int FilingSearchableValue
		{
			get { return _FilingSearchableValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_FilingSearchableValue) : _Changed;
				_FilingSearchableValue = value;
			}
		}

		/// <summary>
		/// Start of the LayoutAdjust group, the only group that mixes int values with decimal sizes
		/// and their Uom fields.
		/// </summary>
		public virtual bool LayoutAdjustOrigOrientationEnabled
		{
			get { return _LayoutAdjustOrigOrientationEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustOrigOrientationEnabled) : _Changed;
				_LayoutAdjustOrigOrientationEnabled = value;
			}
		}

		public virtual int LayoutAdjustOrigOrientationValue
		{
			get { return _LayoutAdjustOrigOrientationValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustOrigOrientationValue) : _Changed;
				_LayoutAdjustOrigOrientationValue = value;
			}
		}

		public virtual bool LayoutAdjustOrigSizeEnabled
		{
			get { return _LayoutAdjustOrigSizeEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustOrigSizeEnabled) : _Changed;
				_LayoutAdjustOrigSizeEnabled = value;
			}
		}

		public virtual int LayoutAdjustOrigSizeValue
		{
			get { return _LayoutAdjustOrigSizeValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustOrigSizeValue) : _Changed;
				_LayoutAdjustOrigSizeValue = value;
			}
		}

		/// <summary>
		/// CustOrigSize holds an int value, while the CustomOrigSizeX and CustomOrigSizeY
		/// properties that follow hold decimal sizes with units; the code ties none of them
		/// together.
		/// </summary>
		public virtual bool LayoutAdjustCustOrigSizeEnabled
		{
			get { return _LayoutAdjustCustOrigSizeEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustOrigSizeEnabled) : _Changed;
				_LayoutAdjustCustOrigSizeEnabled = value;
			}
		}

		public virtual int LayoutAdjustCustOrigSizeValue
		{
			get { return _LayoutAdjustCustOrigSizeValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustOrigSizeValue) : _Changed;
				_LayoutAdjustCustOrigSizeValue = value;
			}
		}

		public virtual bool LayoutAdjustCustomOrigSizeXEnabled
		{
			get { return _LayoutAdjustCustomOrigSizeXEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeXEnabled) : _Changed;
				_LayoutAdjustCustomOrigSizeXEnabled = value;
			}
		}

		/// <summary>
		/// Decimal sizes follow the same dirty rule as the int and bool properties, using decimal
		/// equality.
		/// </summary>
		public virtual decimal LayoutAdjustCustomOrigSizeXValue
		{
			get { return _LayoutAdjustCustomOrigSizeXValue; }
			set 
			{ 
                // decimal.Equals compares numeric value, not scale: with 8.5M stored, setting
                // 8.50M leaves _Changed false, while setting 8.6M raises it.
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeXValue) : _Changed;
				_LayoutAdjustCustomOrigSizeXValue = value;
			}
		}

		/// <summary>
		/// A unit change alone raises _Changed, because the Uom has its own setter and comparison;
		/// switching from one Uom code to another with the size left at 8.5 still makes Save write.
		/// </summary>
		public virtual int LayoutAdjustCustomOrigSizeXUom
		{
			get { return _LayoutAdjustCustomOrigSizeXUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeXUom) : _Changed;
				_LayoutAdjustCustomOrigSizeXUom = value;
			}
		}

		public virtual bool LayoutAdjustCustomOrigSizeYEnabled
		{
			get { return _LayoutAdjustCustomOrigSizeYEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeYEnabled) : _Changed;
				_LayoutAdjustCustomOrigSizeYEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustCustomOrigSizeYValue
		{
			get { return _LayoutAdjustCustomOrigSizeYValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeYValue) : _Changed;
				_LayoutAdjustCustomOrigSizeYValue = value;
			}
		}

		public virtual int LayoutAdjustCustomOrigSizeYUom
		{
			get { return _LayoutAdjustCustomOrigSizeYUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustCustomOrigSizeYUom) : _Changed;
				_LayoutAdjustCustomOrigSizeYUom = value;
			}
		}

		/// <summary>
		/// EdgeErase is an int pair with no unit, separate from AllEdges and from the four per-edge
		/// widths below it.
		/// </summary>
		public virtual bool LayoutAdjustEdgeEraseEnabled
		{
			get { return _LayoutAdjustEdgeEraseEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseEnabled) : _Changed;
				_LayoutAdjustEdgeEraseEnabled = value;
			}
		}

		public virtual int LayoutAdjustEdgeEraseValue
		{
			get { return _LayoutAdjustEdgeEraseValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseValue) : _Changed;
				_LayoutAdjustEdgeEraseValue = value;
			}
		}

		/// <summary>
		/// AllEdges and the four per-edge widths are separate fields. Setting AllEdges does not
		/// copy into Top, Right, Bottom or Left, and each of the five is saved exactly as held.
		/// </summary>
		public virtual bool LayoutAdjustAllEdgesEnabled
		{
			get { return _LayoutAdjustAllEdgesEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustAllEdgesEnabled) : _Changed;
				_LayoutAdjustAllEdgesEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustAllEdgesValue
		{
			get { return _LayoutAdjustAllEdgesValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustAllEdgesValue) : _Changed;
				_LayoutAdjustAllEdgesValue = value;
			}
		}

		public virtual int LayoutAdjustAllEdgesUom
		{
			get { return _LayoutAdjustAllEdgesUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustAllEdgesUom) : _Changed;
				_LayoutAdjustAllEdgesUom = value;
			}
		}

		/// <summary>
		/// Each edge follows the Enabled, decimal Value, Uom pattern, and the three are loaded and
		/// bound in that order.
		/// </summary>
		public virtual bool LayoutAdjustEdgeEraseTopEnabled
		{
			get { return _LayoutAdjustEdgeEraseTopEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseTopEnabled) : _Changed;
				_LayoutAdjustEdgeEraseTopEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustEdgeEraseTopValue
		{
			get { return _LayoutAdjustEdgeEraseTopValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseTopValue) : _Changed;
				_LayoutAdjustEdgeEraseTopValue = value;
			}
		}

		public virtual int LayoutAdjustEdgeEraseTopUom
		{
			get { return _LayoutAdjustEdgeEraseTopUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseTopUom) : _Changed;
				_LayoutAdjustEdgeEraseTopUom = value;
			}
		}

		public virtual bool LayoutAdjustEdgeEraseRightEnabled
		{
			get { return _LayoutAdjustEdgeEraseRightEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseRightEnabled) : _Changed;
				_LayoutAdjustEdgeEraseRightEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustEdgeEraseRightValue
		{
			get { return _LayoutAdjustEdgeEraseRightValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseRightValue) : _Changed;
				_LayoutAdjustEdgeEraseRightValue = value;
			}
		}

		public virtual int LayoutAdjustEdgeEraseRightUom
		{
			get { return _LayoutAdjustEdgeEraseRightUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseRightUom) : _Changed;
				_LayoutAdjustEdgeEraseRightUom = value;
			}
		}

		public virtual bool LayoutAdjustEdgeEraseBottomEnabled
		{
			get { return _LayoutAdjustEdgeEraseBottomEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseBottomEnabled) : _Changed;
				_LayoutAdjustEdgeEraseBottomEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustEdgeEraseBottomValue
		{
			get { return _LayoutAdjustEdgeEraseBottomValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseBottomValue) : _Changed;
				_LayoutAdjustEdgeEraseBottomValue = value;
			}
		}

		public virtual int LayoutAdjustEdgeEraseBottomUom
		{
			get { return _LayoutAdjustEdgeEraseBottomUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseBottomUom) : _Changed;
				_LayoutAdjustEdgeEraseBottomUom = value;
			}
		}

		public virtual bool LayoutAdjustEdgeEraseLeftEnabled
		{
			get { return _LayoutAdjustEdgeEraseLeftEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseLeftEnabled) : _Changed;
				_LayoutAdjustEdgeEraseLeftEnabled = value;
			}
		}

		public virtual decimal LayoutAdjustEdgeEraseLeftValue
		{
			get { return _LayoutAdjustEdgeEraseLeftValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseLeftValue) : _Changed;
				_LayoutAdjustEdgeEraseLeftValue = value;
			}
		}

		public virtual int LayoutAdjustEdgeEraseLeftUom
		{
			get { return _LayoutAdjustEdgeEraseLeftUom; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustEdgeEraseLeftUom) : _Changed;
				_LayoutAdjustEdgeEraseLeftUom = value;
			}
		}

		/// <summary>
		/// Final pair of the record, stored as a bit flag and an int value like the earlier int
		/// pairs.
		/// </summary>
		public virtual bool LayoutAdjustBlankPageManagementEnabled
		{
			get { return _LayoutAdjustBlankPageManagementEnabled; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustBlankPageManagementEnabled) : _Changed;
				_LayoutAdjustBlankPageManagementEnabled = value;
			}
		}

		public virtual int LayoutAdjustBlankPageManagementValue
		{
			get { return _LayoutAdjustBlankPageManagementValue; }
			set 
			{ 
                _Changed = !_Changed ? !value.Equals(_LayoutAdjustBlankPageManagementValue) : _Changed;
				_LayoutAdjustBlankPageManagementValue = value;
			}
		}

        /// <summary>
        /// The scan type is left out of XML serialization. It only chooses the policy lookup and is
        /// not a stored column.
        /// </summary>
        [XmlIgnore]
        public virtual ImageSettingType ImageSettingType
        {
            get { return _ImageSettingType; }
            // Unlike the other setters, changing the type does not mark the record changed,
            // because the type is not saved.
            set { _ImageSettingType = value; }
        }

        /// <summary>
        /// Save routes by IsPrinter and only acts when _Changed is true.
        /// </summary>
        public virtual void Save()
		{
            // Nothing is written unless a property setter saw a real change. Loading from the
            // database writes the fields directly and never sets _Changed, so a freshly loaded
            // record saves nothing until a setter changes a value.
            if (_Changed == true)
			{
				// Printer-bound settings go to SaveToDevice and never reach SaveToDB. A printer
				// record therefore never touches the NewCSScanServiceImageSetting table through
				// Save.
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}		

		#region Load and Saving
		/// <summary>
		/// Load fills fields straight from the reader, bypassing the setters, so change tracking is
		/// not affected.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// The default query, used when PolicyID is zero or below. It selects by the key with
			// select *, and the reader looks columns up by name, so the column order in the table
			// does not matter.
			string sql = "select * from NewCSScanServiceImageSetting where ImageSettingID = @ImageSettingID";
			// A PolicyID above zero switches lookup from the single-row id query to a stored
			// procedure chosen by ImageSettingType. A PolicyID of zero or below keeps the id query
			// and ignores the type.
			if (PolicyID > 0)
			{
				// Cleared before the switch, so after it sql holds either a procedure name from a
				// matching case or an empty string, never the id query.
				sql = "";
                // Each scan type has its own stored procedure. The procedure name must match
                // ImageSettingType exactly, because the command is run by name.
                switch (ImageSettingType)
				{
					// Example: PolicyID 12 with InternetFax sets sql to the InternetFax procedure
					// name, and the command below then runs that procedure with @PolicyID bound to
					// 12.
					case ImageSettingType.InternetFax:
						sql = "Policy_Get_NewCSScanServiceImageSettingByPolicyID_InternetFax";
						break;
					case ImageSettingType.ScanTemplate:
						sql = "Policy_Get_NewCSScanServiceImageSettingByPolicyID_ScanTemplate";
						break;
					case ImageSettingType.ScanToEmail:
						sql = "Policy_Get_NewCSScanServiceImageSettingByPolicyID_ScanToEmail";
						break;
					case ImageSettingType.ScanToFax:
						sql = "Policy_Get_NewCSScanServiceImageSettingByPolicyID_ScanToFax";
						break;
				}
			}
			// Each load makes its own connection and command; the command is disposed when this
			// block ends.
			using (var cmd = new SqlCommand(sql, new SqlConnection(CWWLib.Common.getDSN()))) 
			{
				// This repeats the PolicyID test used to choose the SQL, so a procedure name
				// always gets CommandType.StoredProcedure with @PolicyID. Plain text always gets
				// @ImageSettingID. If the two tests drift apart, the command runs with the wrong
				// parameter.
				if (PolicyID > 0)
				{
					// StoredProcedure makes ADO.NET treat the command text as a procedure name and
					// send parameters by name, so @PolicyID must match the procedure's own
					// parameter name.
					cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// Bound as Int exactly as held; this branch is reached only when PolicyID is
					// above zero.
					cmd.Parameters.Add("@PolicyID", System.Data.SqlDbType.Int).Value = PolicyID;

				}
				else 
				{
					// Text mode runs the select as a parameterised query, so the id travels as a
					// parameter and is never placed into the SQL string.
					cmd.CommandType = System.Data.CommandType.Text;
					// Bound from the field as UniqueIdentifier, so the lookup uses whatever
					// _ImageSettingID holds at call time, normally the value the id constructor
					// stored.
					cmd.Parameters.Add("@ImageSettingID", System.Data.SqlDbType.UniqueIdentifier).Value = _ImageSettingID; 
				}
				// Connection and query errors surface as SqlException here or at ExecuteReader,
				// and they propagate out of LoadFromDB and out of the constructor that called it,
				// so the caller gets no object.
				cmd.Connection.Open();
				// The reader is disposed at the end of its using block, before the connection is
				// closed below.
				using (var reader = cmd.ExecuteReader())
				{
					// Only the first row returned is read. If no row comes back, every field keeps
					// its current value: the constructor-given id, or the -1 and false defaults.
					if (reader.Read())
					{
						// Each column is copied only when it is not DBNull, so a NULL column
						// leaves the field default in place (-1, -1.0M or false) instead of
						// throwing on the cast. In the policy path ImageSettingID is also taken
						// from the row, so a later Save targets the row that was found.
						if (reader["ImageSettingID"] != DBNull.Value) _ImageSettingID = (Guid)reader["ImageSettingID"];
						// Every lookup such as this one is by column name, and a name absent from
						// the result set throws IndexOutOfRangeException, so any stored procedure
						// used in the policy path must return all of these column names.
						if (reader["EntityID"] != DBNull.Value) _EntityID = (Guid)reader["EntityID"];
						if (reader["ScanSettingOriginalTypeEnabled"] != DBNull.Value) _ScanSettingOriginalTypeEnabled = (bool)reader["ScanSettingOriginalTypeEnabled"];
						if (reader["ScanSettingOriginalTypeValue"] != DBNull.Value) _ScanSettingOriginalTypeValue = (int)reader["ScanSettingOriginalTypeValue"];
						if (reader["ScanSettingOriginalTypeProducedFromEnabled"] != DBNull.Value) _ScanSettingOriginalTypeProducedFromEnabled = (bool)reader["ScanSettingOriginalTypeProducedFromEnabled"];
						if (reader["ScanSettingOriginalTypeProducedFromValue"] != DBNull.Value) _ScanSettingOriginalTypeProducedFromValue = (int)reader["ScanSettingOriginalTypeProducedFromValue"];
						if (reader["ScanSettingAutoExposureEnabled"] != DBNull.Value) _ScanSettingAutoExposureEnabled = (bool)reader["ScanSettingAutoExposureEnabled"];
						// This Value column is read as a bit like the Enabled flags, into the one
						// bool Value field, instead of with the int cast the other Values use.
						if (reader["ScanSettingAutoExposureValue"] != DBNull.Value) _ScanSettingAutoExposureValue = (bool)reader["ScanSettingAutoExposureValue"];
						if (reader["ScanSettingSidesImagedEnabled"] != DBNull.Value) _ScanSettingSidesImagedEnabled = (bool)reader["ScanSettingSidesImagedEnabled"];
						if (reader["ScanSettingSidesImagedValue"] != DBNull.Value) _ScanSettingSidesImagedValue = (int)reader["ScanSettingSidesImagedValue"];
						if (reader["ScanSettingOutputColorEnabled"] != DBNull.Value) _ScanSettingOutputColorEnabled = (bool)reader["ScanSettingOutputColorEnabled"];
						if (reader["ScanSettingOutputColorValue"] != DBNull.Value) _ScanSettingOutputColorValue = (int)reader["ScanSettingOutputColorValue"];
						if (reader["ScanSettingScanPresetsEnabled"] != DBNull.Value) _ScanSettingScanPresetsEnabled = (bool)reader["ScanSettingScanPresetsEnabled"];
						if (reader["ScanSettingScanPresetsValue"] != DBNull.Value) _ScanSettingScanPresetsValue = (int)reader["ScanSettingScanPresetsValue"];
						if (reader["ImageAdjustLightenDarkenEnabled"] != DBNull.Value) _ImageAdjustLightenDarkenEnabled = (bool)reader["ImageAdjustLightenDarkenEnabled"];
						if (reader["ImageAdjustLightenDarkenValue"] != DBNull.Value) _ImageAdjustLightenDarkenValue = (int)reader["ImageAdjustLightenDarkenValue"];
						if (reader["ImageAdjustContrastEnabled"] != DBNull.Value) _ImageAdjustContrastEnabled = (bool)reader["ImageAdjustContrastEnabled"];
						if (reader["ImageAdjustContrastValue"] != DBNull.Value) _ImageAdjustContrastValue = (int)reader["ImageAdjustContrastValue"];
						if (reader["ImageAdjustSharpenSoftenEnabled"] != DBNull.Value) _ImageAdjustSharpenSoftenEnabled = (bool)reader["ImageAdjustSharpenSoftenEnabled"];
						if (reader["ImageAdjustSharpenSoftenValue"] != DBNull.Value) _ImageAdjustSharpenSoftenValue = (int)reader["ImageAdjustSharpenSoftenValue"];
						if (reader["ImageAdjustBackgroundSuppressEnabled"] != DBNull.Value) _ImageAdjustBackgroundSuppressEnabled = (bool)reader["ImageAdjustBackgroundSuppressEnabled"];
						if (reader["ImageAdjustBackgroundSuppressValue"] != DBNull.Value) _ImageAdjustBackgroundSuppressValue = (int)reader["ImageAdjustBackgroundSuppressValue"];
						if (reader["ImageAdjustScanResolutionEnabled"] != DBNull.Value) _ImageAdjustScanResolutionEnabled = (bool)reader["ImageAdjustScanResolutionEnabled"];
						if (reader["ImageAdjustScanResolutionValue"] != DBNull.Value) _ImageAdjustScanResolutionValue = (int)reader["ImageAdjustScanResolutionValue"];
						if (reader["ImageAdjustQualityFileSizeEnabled"] != DBNull.Value) _ImageAdjustQualityFileSizeEnabled = (bool)reader["ImageAdjustQualityFileSizeEnabled"];
						if (reader["ImageAdjustQualityFileSizeValue"] != DBNull.Value) _ImageAdjustQualityFileSizeValue = (int)reader["ImageAdjustQualityFileSizeValue"];
						if (reader["ImageAdjustSaturationEnabled"] != DBNull.Value) _ImageAdjustSaturationEnabled = (bool)reader["ImageAdjustSaturationEnabled"];
						if (reader["ImageAdjustSaturationValue"] != DBNull.Value) _ImageAdjustSaturationValue = (int)reader["ImageAdjustSaturationValue"];
						if (reader["FilingFormatEnabled"] != DBNull.Value) _FilingFormatEnabled = (bool)reader["FilingFormatEnabled"];
						if (reader["FilingFormatValue"] != DBNull.Value) _FilingFormatValue = (int)reader["FilingFormatValue"];
						if (reader["FilingPageOptionEnabled"] != DBNull.Value) _FilingPageOptionEnabled = (bool)reader["FilingPageOptionEnabled"];
						if (reader["FilingPageOptionValue"] != DBNull.Value) _FilingPageOptionValue = (int)reader["FilingPageOptionValue"];
						if (reader["FilingRotationMethodEnabled"] != DBNull.Value) _FilingRotationMethodEnabled = (bool)reader["FilingRotationMethodEnabled"];
						if (reader["FilingRotationMethodValue"] != DBNull.Value) _FilingRotationMethodValue = (int)reader["FilingRotationMethodValue"];
						if (reader["FilingSearchableEnabled"] != DBNull.Value) _FilingSearchableEnabled = (bool)reader["FilingSearchableEnabled"];
						if (reader["FilingSearchableValue"] != DBNull.Value) _FilingSearchableValue = (int)reader["FilingSearchableValue"];
						if (reader["LayoutAdjustOrigOrientationEnabled"] != DBNull.Value) _LayoutAdjustOrigOrientationEnabled = (bool)reader["LayoutAdjustOrigOrientationEnabled"];
						if (reader["LayoutAdjustOrigOrientationValue"] != DBNull.Value) _LayoutAdjustOrigOrientationValue = (int)reader["LayoutAdjustOrigOrientationValue"];
						if (reader["LayoutAdjustOrigSizeEnabled"] != DBNull.Value) _LayoutAdjustOrigSizeEnabled = (bool)reader["LayoutAdjustOrigSizeEnabled"];
						if (reader["LayoutAdjustOrigSizeValue"] != DBNull.Value) _LayoutAdjustOrigSizeValue = (int)reader["LayoutAdjustOrigSizeValue"];
						if (reader["LayoutAdjustCustOrigSizeEnabled"] != DBNull.Value) _LayoutAdjustCustOrigSizeEnabled = (bool)reader["LayoutAdjustCustOrigSizeEnabled"];
						if (reader["LayoutAdjustCustOrigSizeValue"] != DBNull.Value) _LayoutAdjustCustOrigSizeValue = (int)reader["LayoutAdjustCustOrigSizeValue"];
						if (reader["LayoutAdjustCustomOrigSizeXEnabled"] != DBNull.Value) _LayoutAdjustCustomOrigSizeXEnabled = (bool)reader["LayoutAdjustCustomOrigSizeXEnabled"];
						// The unboxing casts need the exact column CLR type: bit to bool, int to
						// int, decimal to decimal. If a column type changes, for example decimal
						// to float, this line throws InvalidCastException.
						if (reader["LayoutAdjustCustomOrigSizeXValue"] != DBNull.Value) _LayoutAdjustCustomOrigSizeXValue = (decimal)reader["LayoutAdjustCustomOrigSizeXValue"];
						// Each Uom is read right after its decimal value and tested for NULL on
						// its own, so a row with a size but a NULL unit loads the size and leaves
						// the unit at -1.
						if (reader["LayoutAdjustCustomOrigSizeXUom"] != DBNull.Value) _LayoutAdjustCustomOrigSizeXUom = (int)reader["LayoutAdjustCustomOrigSizeXUom"];
						if (reader["LayoutAdjustCustomOrigSizeYEnabled"] != DBNull.Value) _LayoutAdjustCustomOrigSizeYEnabled = (bool)reader["LayoutAdjustCustomOrigSizeYEnabled"];
						if (reader["LayoutAdjustCustomOrigSizeYValue"] != DBNull.Value) _LayoutAdjustCustomOrigSizeYValue = (decimal)reader["LayoutAdjustCustomOrigSizeYValue"];
						if (reader["LayoutAdjustCustomOrigSizeYUom"] != DBNull.Value) _LayoutAdjustCustomOrigSizeYUom = (int)reader["LayoutAdjustCustomOrigSizeYUom"];
						if (reader["LayoutAdjustEdgeEraseEnabled"] != DBNull.Value) _LayoutAdjustEdgeEraseEnabled = (bool)reader["LayoutAdjustEdgeEraseEnabled"];
						if (reader["LayoutAdjustEdgeEraseValue"] != DBNull.Value) _LayoutAdjustEdgeEraseValue = (int)reader["LayoutAdjustEdgeEraseValue"];
						if (reader["LayoutAdjustAllEdgesEnabled"] != DBNull.Value) _LayoutAdjustAllEdgesEnabled = (bool)reader["LayoutAdjustAllEdgesEnabled"];
						if (reader["LayoutAdjustAllEdgesValue"] != DBNull.Value) _LayoutAdjustAllEdgesValue = (decimal)reader["LayoutAdjustAllEdgesValue"];
						if (reader["LayoutAdjustAllEdgesUom"] != DBNull.Value) _LayoutAdjustAllEdgesUom = (int)reader["LayoutAdjustAllEdgesUom"];
						if (reader["LayoutAdjustEdgeEraseTopEnabled"] != DBNull.Value) _LayoutAdjustEdgeEraseTopEnabled = (bool)reader["LayoutAdjustEdgeEraseTopEnabled"];
						if (reader["LayoutAdjustEdgeEraseTopValue"] != DBNull.Value) _LayoutAdjustEdgeEraseTopValue = (decimal)reader["LayoutAdjustEdgeEraseTopValue"];
						if (reader["LayoutAdjustEdgeEraseTopUom"] != DBNull.Value) _LayoutAdjustEdgeEraseTopUom = (int)reader["LayoutAdjustEdgeEraseTopUom"];
						if (reader["LayoutAdjustEdgeEraseRightEnabled"] != DBNull.Value) _LayoutAdjustEdgeEraseRightEnabled = (bool)reader["LayoutAdjustEdgeEraseRightEnabled"];
						if (reader["LayoutAdjustEdgeEraseRightValue"] != DBNull.Value) _LayoutAdjustEdgeEraseRightValue = (decimal)reader["LayoutAdjustEdgeEraseRightValue"];
						if (reader["LayoutAdjustEdgeEraseRightUom"] != DBNull.Value) _LayoutAdjustEdgeEraseRightUom = (int)reader["LayoutAdjustEdgeEraseRightUom"];
						if (reader["LayoutAdjustEdgeEraseBottomEnabled"] != DBNull.Value) _LayoutAdjustEdgeEraseBottomEnabled = (bool)reader["LayoutAdjustEdgeEraseBottomEnabled"];
						if (reader["LayoutAdjustEdgeEraseBottomValue"] != DBNull.Value) _LayoutAdjustEdgeEraseBottomValue = (decimal)reader["LayoutAdjustEdgeEraseBottomValue"];
						if (reader["LayoutAdjustEdgeEraseBottomUom"] != DBNull.Value) _LayoutAdjustEdgeEraseBottomUom = (int)reader["LayoutAdjustEdgeEraseBottomUom"];
						if (reader["LayoutAdjustEdgeEraseLeftEnabled"] != DBNull.Value) _LayoutAdjustEdgeEraseLeftEnabled = (bool)reader["LayoutAdjustEdgeEraseLeftEnabled"];
						if (reader["LayoutAdjustEdgeEraseLeftValue"] != DBNull.Value) _LayoutAdjustEdgeEraseLeftValue = (decimal)reader["LayoutAdjustEdgeEraseLeftValue"];
						if (reader["LayoutAdjustEdgeEraseLeftUom"] != DBNull.Value) _LayoutAdjustEdgeEraseLeftUom = (int)reader["LayoutAdjustEdgeEraseLeftUom"];
						if (reader["LayoutAdjustBlankPageManagementEnabled"] != DBNull.Value) _LayoutAdjustBlankPageManagementEnabled = (bool)reader["LayoutAdjustBlankPageManagementEnabled"];
						// Fields are assigned one by one as the row is read. If this cast or any
						// earlier one throws, the fields already copied keep their new values and
						// the rest keep their old ones.
						if (reader["LayoutAdjustBlankPageManagementValue"] != DBNull.Value) _LayoutAdjustBlankPageManagementValue = (int)reader["LayoutAdjustBlankPageManagementValue"];
					}
				}
				// Reached only when the load succeeds, after the reader has been disposed.
				cmd.Connection.Close();
			}
		}

		/// <summary>
		/// Builds one T-SQL batch that inserts or updates the row keyed by _ImageSettingID, binds
		/// all 67 fields as typed parameters, and runs it as text on a new connection. It reads the
		/// fields directly, so it writes whatever the record holds whether or not _Changed is set;
		/// only Save checks that flag.
		/// </summary>
		protected virtual void SaveToDB()
		{
			// The batch is built with AppendLine, so each column and each parameter name sits on
			// its own line of SQL; a missing comma on any line but the last of a list breaks the
			// statement.
			StringBuilder sql = new StringBuilder();
			// The batch is an upsert keyed on ImageSettingID. With no matching row it inserts all
			// columns; otherwise it overwrites every column of that row. Every field is always
			// written, not only the changed ones.
			sql.AppendLine("if not exists(select ImageSettingID from dbo.NewCSScanServiceImageSetting where ImageSettingID = @ImageSettingID)");
			// BEGIN marks the INSERT branch of the IF; its matching END follows the VALUES list.
			sql.AppendLine("BEGIN");
			// The table is named with the dbo schema here, in the existence test and in the
			// UPDATE, while the select in LoadFromDB uses the bare table name.
			sql.AppendLine("  INSERT INTO dbo.NewCSScanServiceImageSetting (");
			// The insert column list, the values list and the parameter list further down must
			// name the same columns in the same order. A column added to one and not the others
			// makes the insert fail.
			sql.AppendLine("ImageSettingID,");
			sql.AppendLine("EntityID,");
			sql.AppendLine("ScanSettingOriginalTypeEnabled,");
			sql.AppendLine("ScanSettingOriginalTypeValue,");
			sql.AppendLine("ScanSettingOriginalTypeProducedFromEnabled,");
			sql.AppendLine("ScanSettingOriginalTypeProducedFromValue,");
			sql.AppendLine("ScanSettingAutoExposureEnabled,");
			sql.AppendLine("ScanSettingAutoExposureValue,");
			sql.AppendLine("ScanSettingSidesImagedEnabled,");
			sql.AppendLine("ScanSettingSidesImagedValue,");
			sql.AppendLine("ScanSettingOutputColorEnabled,");
			sql.AppendLine("ScanSettingOutputColorValue,");
			sql.AppendLine("ScanSettingScanPresetsEnabled,");
			sql.AppendLine("ScanSettingScanPresetsValue,");
			sql.AppendLine("ImageAdjustLightenDarkenEnabled,");
			sql.AppendLine("ImageAdjustLightenDarkenValue,");
			sql.AppendLine("ImageAdjustContrastEnabled,");
			sql.AppendLine("ImageAdjustContrastValue,");
			sql.AppendLine("ImageAdjustSharpenSoftenEnabled,");
			sql.AppendLine("ImageAdjustSharpenSoftenValue,");
			sql.AppendLine("ImageAdjustBackgroundSuppressEnabled,");
			sql.AppendLine("ImageAdjustBackgroundSuppressValue,");
			sql.AppendLine("ImageAdjustScanResolutionEnabled,");
			sql.AppendLine("ImageAdjustScanResolutionValue,");
			sql.AppendLine("ImageAdjustQualityFileSizeEnabled,");
			sql.AppendLine("ImageAdjustQualityFileSizeValue,");
			sql.AppendLine("ImageAdjustSaturationEnabled,");
			sql.AppendLine("ImageAdjustSaturationValue,");
			sql.AppendLine("FilingFormatEnabled,");
			sql.AppendLine("FilingFormatValue,");
			sql.AppendLine("FilingPageOptionEnabled,");
			sql.AppendLine("FilingPageOptionValue,");
			sql.AppendLine("FilingRotationMethodEnabled,");
			sql.AppendLine("FilingRotationMethodValue,");
			sql.AppendLine("FilingSearchableEnabled,");
			sql.AppendLine("FilingSearchableValue,");
			sql.AppendLine("LayoutAdjustOrigOrientationEnabled,");
			sql.AppendLine("LayoutAdjustOrigOrientationValue,");
			sql.AppendLine("LayoutAdjustOrigSizeEnabled,");
			sql.AppendLine("LayoutAdjustOrigSizeValue,");
			sql.AppendLine("LayoutAdjustCustOrigSizeEnabled,");
			sql.AppendLine("LayoutAdjustCustOrigSizeValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXEnabled,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXUom,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYEnabled,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseValue,");
			sql.AppendLine("LayoutAdjustAllEdgesEnabled,");
			sql.AppendLine("LayoutAdjustAllEdgesValue,");
			sql.AppendLine("LayoutAdjustAllEdgesUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftUom,");
			sql.AppendLine("LayoutAdjustBlankPageManagementEnabled,");
			sql.AppendLine("LayoutAdjustBlankPageManagementValue");
			// Closes the column list. The VALUES list that follows repeats the same names with an
			// @ prefix, one per line.
			sql.AppendLine(") values (");
			// INSERT values are matched to columns by position, not by name: the third value,
			// @ScanSettingOriginalTypeEnabled, fills the third column,
			// ScanSettingOriginalTypeEnabled, and a reordered line would store a value in the
			// wrong column.
			sql.AppendLine("@ImageSettingID,");
			sql.AppendLine("@EntityID,");
			sql.AppendLine("@ScanSettingOriginalTypeEnabled,");
			sql.AppendLine("@ScanSettingOriginalTypeValue,");
			sql.AppendLine("@ScanSettingOriginalTypeProducedFromEnabled,");
			sql.AppendLine("@ScanSettingOriginalTypeProducedFromValue,");
			sql.AppendLine("@ScanSettingAutoExposureEnabled,");
			sql.AppendLine("@ScanSettingAutoExposureValue,");
			sql.AppendLine("@ScanSettingSidesImagedEnabled,");
			sql.AppendLine("@ScanSettingSidesImagedValue,");
			sql.AppendLine("@ScanSettingOutputColorEnabled,");
			sql.AppendLine("@ScanSettingOutputColorValue,");
			sql.AppendLine("@ScanSettingScanPresetsEnabled,");
			sql.AppendLine("@ScanSettingScanPresetsValue,");
			sql.AppendLine("@ImageAdjustLightenDarkenEnabled,");
			sql.AppendLine("@ImageAdjustLightenDarkenValue,");
			sql.AppendLine("@ImageAdjustContrastEnabled,");
			sql.AppendLine("@ImageAdjustContrastValue,");
			sql.AppendLine("@ImageAdjustSharpenSoftenEnabled,");
			sql.AppendLine("@ImageAdjustSharpenSoftenValue,");
			sql.AppendLine("@ImageAdjustBackgroundSuppressEnabled,");
			sql.AppendLine("@ImageAdjustBackgroundSuppressValue,");
			sql.AppendLine("@ImageAdjustScanResolutionEnabled,");
			sql.AppendLine("@ImageAdjustScanResolutionValue,");
			sql.AppendLine("@ImageAdjustQualityFileSizeEnabled,");
			sql.AppendLine("@ImageAdjustQualityFileSizeValue,");
			sql.AppendLine("@ImageAdjustSaturationEnabled,");
			sql.AppendLine("@ImageAdjustSaturationValue,");
			sql.AppendLine("@FilingFormatEnabled,");
			sql.AppendLine("@FilingFormatValue,");
			sql.AppendLine("@FilingPageOptionEnabled,");
			sql.AppendLine("@FilingPageOptionValue,");
			sql.AppendLine("@FilingRotationMethodEnabled,");
			sql.AppendLine("@FilingRotationMethodValue,");
			sql.AppendLine("@FilingSearchableEnabled,");
			sql.AppendLine("@FilingSearchableValue,");
			sql.AppendLine("@LayoutAdjustOrigOrientationEnabled,");
			sql.AppendLine("@LayoutAdjustOrigOrientationValue,");
			sql.AppendLine("@LayoutAdjustOrigSizeEnabled,");
			sql.AppendLine("@LayoutAdjustOrigSizeValue,");
			sql.AppendLine("@LayoutAdjustCustOrigSizeEnabled,");
			sql.AppendLine("@LayoutAdjustCustOrigSizeValue,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeXEnabled,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeXValue,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeXUom,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeYEnabled,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeYValue,");
			sql.AppendLine("@LayoutAdjustCustomOrigSizeYUom,");
			sql.AppendLine("@LayoutAdjustEdgeEraseEnabled,");
			sql.AppendLine("@LayoutAdjustEdgeEraseValue,");
			sql.AppendLine("@LayoutAdjustAllEdgesEnabled,");
			sql.AppendLine("@LayoutAdjustAllEdgesValue,");
			sql.AppendLine("@LayoutAdjustAllEdgesUom,");
			sql.AppendLine("@LayoutAdjustEdgeEraseTopEnabled,");
			sql.AppendLine("@LayoutAdjustEdgeEraseTopValue,");
			sql.AppendLine("@LayoutAdjustEdgeEraseTopUom,");
			sql.AppendLine("@LayoutAdjustEdgeEraseRightEnabled,");
			sql.AppendLine("@LayoutAdjustEdgeEraseRightValue,");
			sql.AppendLine("@LayoutAdjustEdgeEraseRightUom,");
			sql.AppendLine("@LayoutAdjustEdgeEraseBottomEnabled,");
			sql.AppendLine("@LayoutAdjustEdgeEraseBottomValue,");
			sql.AppendLine("@LayoutAdjustEdgeEraseBottomUom,");
			sql.AppendLine("@LayoutAdjustEdgeEraseLeftEnabled,");
			sql.AppendLine("@LayoutAdjustEdgeEraseLeftValue,");
			sql.AppendLine("@LayoutAdjustEdgeEraseLeftUom,");
			sql.AppendLine("@LayoutAdjustBlankPageManagementEnabled,");
			sql.AppendLine("@LayoutAdjustBlankPageManagementValue");
			// Ends the VALUES list and the only statement of the INSERT branch.
			sql.AppendLine(")");
			sql.AppendLine("END");
			// ELSE runs only when the existence test found a row with this ImageSettingID, so each
			// Save executes either the INSERT or the UPDATE, never both.
			sql.AppendLine("ELSE");
			sql.AppendLine("BEGIN");
			// The UPDATE sets every column from the same parameters the INSERT uses, so both
			// branches store identical values. Its SET list pairs each column with a parameter by
			// name, so line order matters less here than in the INSERT.
			sql.AppendLine("UPDATE dbo.NewCSScanServiceImageSetting SET ");
			// The key is assigned its own value, so the row found by the WHERE clause keeps its
			// ImageSettingID.
			sql.AppendLine("ImageSettingID = @ImageSettingID,");
			sql.AppendLine("EntityID = @EntityID,");
			sql.AppendLine("ScanSettingOriginalTypeEnabled = @ScanSettingOriginalTypeEnabled,");
			sql.AppendLine("ScanSettingOriginalTypeValue = @ScanSettingOriginalTypeValue,");
			sql.AppendLine("ScanSettingOriginalTypeProducedFromEnabled = @ScanSettingOriginalTypeProducedFromEnabled,");
			sql.AppendLine("ScanSettingOriginalTypeProducedFromValue = @ScanSettingOriginalTypeProducedFromValue,");
			sql.AppendLine("ScanSettingAutoExposureEnabled = @ScanSettingAutoExposureEnabled,");
			sql.AppendLine("ScanSettingAutoExposureValue = @ScanSettingAutoExposureValue,");
			sql.AppendLine("ScanSettingSidesImagedEnabled = @ScanSettingSidesImagedEnabled,");
			sql.AppendLine("ScanSettingSidesImagedValue = @ScanSettingSidesImagedValue,");
			sql.AppendLine("ScanSettingOutputColorEnabled = @ScanSettingOutputColorEnabled,");
			sql.AppendLine("ScanSettingOutputColorValue = @ScanSettingOutputColorValue,");
			sql.AppendLine("ScanSettingScanPresetsEnabled = @ScanSettingScanPresetsEnabled,");
			sql.AppendLine("ScanSettingScanPresetsValue = @ScanSettingScanPresetsValue,");
			sql.AppendLine("ImageAdjustLightenDarkenEnabled = @ImageAdjustLightenDarkenEnabled,");
			sql.AppendLine("ImageAdjustLightenDarkenValue = @ImageAdjustLightenDarkenValue,");
			sql.AppendLine("ImageAdjustContrastEnabled = @ImageAdjustContrastEnabled,");
			sql.AppendLine("ImageAdjustContrastValue = @ImageAdjustContrastValue,");
			sql.AppendLine("ImageAdjustSharpenSoftenEnabled = @ImageAdjustSharpenSoftenEnabled,");
			sql.AppendLine("ImageAdjustSharpenSoftenValue = @ImageAdjustSharpenSoftenValue,");
			sql.AppendLine("ImageAdjustBackgroundSuppressEnabled = @ImageAdjustBackgroundSuppressEnabled,");
			sql.AppendLine("ImageAdjustBackgroundSuppressValue = @ImageAdjustBackgroundSuppressValue,");
			sql.AppendLine("ImageAdjustScanResolutionEnabled = @ImageAdjustScanResolutionEnabled,");
			sql.AppendLine("ImageAdjustScanResolutionValue = @ImageAdjustScanResolutionValue,");
			sql.AppendLine("ImageAdjustQualityFileSizeEnabled = @ImageAdjustQualityFileSizeEnabled,");
			sql.AppendLine("ImageAdjustQualityFileSizeValue = @ImageAdjustQualityFileSizeValue,");
			sql.AppendLine("ImageAdjustSaturationEnabled = @ImageAdjustSaturationEnabled,");
			sql.AppendLine("ImageAdjustSaturationValue = @ImageAdjustSaturationValue,");
			sql.AppendLine("FilingFormatEnabled = @FilingFormatEnabled,");
			sql.AppendLine("FilingFormatValue = @FilingFormatValue,");
			sql.AppendLine("FilingPageOptionEnabled = @FilingPageOptionEnabled,");
			sql.AppendLine("FilingPageOptionValue = @FilingPageOptionValue,");
			sql.AppendLine("FilingRotationMethodEnabled = @FilingRotationMethodEnabled,");
			sql.AppendLine("FilingRotationMethodValue = @FilingRotationMethodValue,");
			sql.AppendLine("FilingSearchableEnabled = @FilingSearchableEnabled,");
			sql.AppendLine("FilingSearchableValue = @FilingSearchableValue,");
			sql.AppendLine("LayoutAdjustOrigOrientationEnabled = @LayoutAdjustOrigOrientationEnabled,");
			sql.AppendLine("LayoutAdjustOrigOrientationValue = @LayoutAdjustOrigOrientationValue,");
			sql.AppendLine("LayoutAdjustOrigSizeEnabled = @LayoutAdjustOrigSizeEnabled,");
			sql.AppendLine("LayoutAdjustOrigSizeValue = @LayoutAdjustOrigSizeValue,");
			sql.AppendLine("LayoutAdjustCustOrigSizeEnabled = @LayoutAdjustCustOrigSizeEnabled,");
			sql.AppendLine("LayoutAdjustCustOrigSizeValue = @LayoutAdjustCustOrigSizeValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXEnabled = @LayoutAdjustCustomOrigSizeXEnabled,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXValue = @LayoutAdjustCustomOrigSizeXValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeXUom = @LayoutAdjustCustomOrigSizeXUom,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYEnabled = @LayoutAdjustCustomOrigSizeYEnabled,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYValue = @LayoutAdjustCustomOrigSizeYValue,");
			sql.AppendLine("LayoutAdjustCustomOrigSizeYUom = @LayoutAdjustCustomOrigSizeYUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseEnabled = @LayoutAdjustEdgeEraseEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseValue = @LayoutAdjustEdgeEraseValue,");
			sql.AppendLine("LayoutAdjustAllEdgesEnabled = @LayoutAdjustAllEdgesEnabled,");
			sql.AppendLine("LayoutAdjustAllEdgesValue = @LayoutAdjustAllEdgesValue,");
			sql.AppendLine("LayoutAdjustAllEdgesUom = @LayoutAdjustAllEdgesUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopEnabled = @LayoutAdjustEdgeEraseTopEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopValue = @LayoutAdjustEdgeEraseTopValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseTopUom = @LayoutAdjustEdgeEraseTopUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightEnabled = @LayoutAdjustEdgeEraseRightEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightValue = @LayoutAdjustEdgeEraseRightValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseRightUom = @LayoutAdjustEdgeEraseRightUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomEnabled = @LayoutAdjustEdgeEraseBottomEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomValue = @LayoutAdjustEdgeEraseBottomValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseBottomUom = @LayoutAdjustEdgeEraseBottomUom,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftEnabled = @LayoutAdjustEdgeEraseLeftEnabled,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftValue = @LayoutAdjustEdgeEraseLeftValue,");
			sql.AppendLine("LayoutAdjustEdgeEraseLeftUom = @LayoutAdjustEdgeEraseLeftUom,");
			sql.AppendLine("LayoutAdjustBlankPageManagementEnabled = @LayoutAdjustBlankPageManagementEnabled,");
			sql.AppendLine("LayoutAdjustBlankPageManagementValue = @LayoutAdjustBlankPageManagementValue");
			// The WHERE uses the same @ImageSettingID as the existence test, so the row the test
			// found is the one overwritten.
			sql.AppendLine("WHERE");
			sql.AppendLine("	ImageSettingID = @ImageSettingID");
			// END closes the UPDATE branch; the line after it runs on both paths.
			sql.AppendLine("END");
			sql.AppendLine("Select @@Identity");
			// The command text used below is the output s, not the builder text itself.
			SecurityCommonDb.FormatString(out string s, sql.ToString(), true, new string[] { });

			// A fresh SqlCommand runs the formatted text; the builder is not used after this
			// point.
			using (var cmd = new SqlCommand(s, new SqlConnection(CWWLib.Common.getDSN()))) 
			{
				// Text, not StoredProcedure, because the command is the IF/INSERT/UPDATE batch
				// built above and not a procedure name.
				cmd.CommandType = System.Data.CommandType.Text;
				// The SqlDbType of each parameter matches the cast used when loading:
				// UniqueIdentifier for Guid, Bit for bool, Int for int and Decimal for decimal.
				cmd.Parameters.Add("@ImageSettingID", System.Data.SqlDbType.UniqueIdentifier).Value = _ImageSettingID; 
				cmd.Parameters.Add("@EntityID", System.Data.SqlDbType.UniqueIdentifier).Value = _EntityID; 
				// Bit parameters take the bool fields directly, and the bit column stores true as
				// 1 and false as 0.
				cmd.Parameters.Add("@ScanSettingOriginalTypeEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingOriginalTypeEnabled; 
				cmd.Parameters.Add("@ScanSettingOriginalTypeValue", System.Data.SqlDbType.Int).Value = _ScanSettingOriginalTypeValue; 
				cmd.Parameters.Add("@ScanSettingOriginalTypeProducedFromEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingOriginalTypeProducedFromEnabled; 
				cmd.Parameters.Add("@ScanSettingOriginalTypeProducedFromValue", System.Data.SqlDbType.Int).Value = _ScanSettingOriginalTypeProducedFromValue; 
				cmd.Parameters.Add("@ScanSettingAutoExposureEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingAutoExposureEnabled; 
				// This Value is bound as Bit, matching its bool field and the bool cast LoadFromDB
				// uses for the same column.
				cmd.Parameters.Add("@ScanSettingAutoExposureValue", System.Data.SqlDbType.Bit).Value = _ScanSettingAutoExposureValue; 
				cmd.Parameters.Add("@ScanSettingSidesImagedEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingSidesImagedEnabled; 
				cmd.Parameters.Add("@ScanSettingSidesImagedValue", System.Data.SqlDbType.Int).Value = _ScanSettingSidesImagedValue; 
				cmd.Parameters.Add("@ScanSettingOutputColorEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingOutputColorEnabled; 
				cmd.Parameters.Add("@ScanSettingOutputColorValue", System.Data.SqlDbType.Int).Value = _ScanSettingOutputColorValue; 
				cmd.Parameters.Add("@ScanSettingScanPresetsEnabled", System.Data.SqlDbType.Bit).Value = _ScanSettingScanPresetsEnabled; 
				cmd.Parameters.Add("@ScanSettingScanPresetsValue", System.Data.SqlDbType.Int).Value = _ScanSettingScanPresetsValue; 
				cmd.Parameters.Add("@ImageAdjustLightenDarkenEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustLightenDarkenEnabled; 
				cmd.Parameters.Add("@ImageAdjustLightenDarkenValue", System.Data.SqlDbType.Int).Value = _ImageAdjustLightenDarkenValue; 
				cmd.Parameters.Add("@ImageAdjustContrastEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustContrastEnabled; 
				cmd.Parameters.Add("@ImageAdjustContrastValue", System.Data.SqlDbType.Int).Value = _ImageAdjustContrastValue; 
				cmd.Parameters.Add("@ImageAdjustSharpenSoftenEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustSharpenSoftenEnabled; 
				cmd.Parameters.Add("@ImageAdjustSharpenSoftenValue", System.Data.SqlDbType.Int).Value = _ImageAdjustSharpenSoftenValue; 
				cmd.Parameters.Add("@ImageAdjustBackgroundSuppressEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustBackgroundSuppressEnabled; 
				cmd.Parameters.Add("@ImageAdjustBackgroundSuppressValue", System.Data.SqlDbType.Int).Value = _ImageAdjustBackgroundSuppressValue; 
				cmd.Parameters.Add("@ImageAdjustScanResolutionEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustScanResolutionEnabled; 
				cmd.Parameters.Add("@ImageAdjustScanResolutionValue", System.Data.SqlDbType.Int).Value = _ImageAdjustScanResolutionValue; 
				cmd.Parameters.Add("@ImageAdjustQualityFileSizeEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustQualityFileSizeEnabled; 
				cmd.Parameters.Add("@ImageAdjustQualityFileSizeValue", System.Data.SqlDbType.Int).Value = _ImageAdjustQualityFileSizeValue; 
				cmd.Parameters.Add("@ImageAdjustSaturationEnabled", System.Data.SqlDbType.Bit).Value = _ImageAdjustSaturationEnabled; 
				cmd.Parameters.Add("@ImageAdjustSaturationValue", System.Data.SqlDbType.Int).Value = _ImageAdjustSaturationValue; 
				cmd.Parameters.Add("@FilingFormatEnabled", System.Data.SqlDbType.Bit).Value = _FilingFormatEnabled; 
				cmd.Parameters.Add("@FilingFormatValue", System.Data.SqlDbType.Int).Value = _FilingFormatValue; 
				cmd.Parameters.Add("@FilingPageOptionEnabled", System.Data.SqlDbType.Bit).Value = _FilingPageOptionEnabled; 
				cmd.Parameters.Add("@FilingPageOptionValue", System.Data.SqlDbType.Int).Value = _FilingPageOptionValue; 
				cmd.Parameters.Add("@FilingRotationMethodEnabled", System.Data.SqlDbType.Bit).Value = _FilingRotationMethodEnabled; 
				cmd.Parameters.Add("@FilingRotationMethodValue", System.Data.SqlDbType.Int).Value = _FilingRotationMethodValue; 
				cmd.Parameters.Add("@FilingSearchableEnabled", System.Data.SqlDbType.Bit).Value = _FilingSearchableEnabled; 
				cmd.Parameters.Add("@FilingSearchableValue", System.Data.SqlDbType.Int).Value = _FilingSearchableValue; 
				cmd.Parameters.Add("@LayoutAdjustOrigOrientationEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustOrigOrientationEnabled; 
				cmd.Parameters.Add("@LayoutAdjustOrigOrientationValue", System.Data.SqlDbType.Int).Value = _LayoutAdjustOrigOrientationValue; 
				cmd.Parameters.Add("@LayoutAdjustOrigSizeEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustOrigSizeEnabled; 
				cmd.Parameters.Add("@LayoutAdjustOrigSizeValue", System.Data.SqlDbType.Int).Value = _LayoutAdjustOrigSizeValue; 
				cmd.Parameters.Add("@LayoutAdjustCustOrigSizeEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustCustOrigSizeEnabled; 
				cmd.Parameters.Add("@LayoutAdjustCustOrigSizeValue", System.Data.SqlDbType.Int).Value = _LayoutAdjustCustOrigSizeValue; 
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeXEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustCustomOrigSizeXEnabled; 
				// The decimal sizes are bound with the Decimal type, so -1.0M is stored as a real
				// -1 value rather than as NULL.
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeXValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustCustomOrigSizeXValue; 
				// The unit is bound as Int next to its size, so the pair is written in the same
				// statement whichever branch runs.
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeXUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustCustomOrigSizeXUom; 
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeYEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustCustomOrigSizeYEnabled; 
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeYValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustCustomOrigSizeYValue; 
				cmd.Parameters.Add("@LayoutAdjustCustomOrigSizeYUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustCustomOrigSizeYUom; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustEdgeEraseEnabled; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseValue", System.Data.SqlDbType.Int).Value = _LayoutAdjustEdgeEraseValue; 
				cmd.Parameters.Add("@LayoutAdjustAllEdgesEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustAllEdgesEnabled; 
				// AllEdges is bound as Decimal like the other sizes, and its Uom follows it as
				// Int.
				cmd.Parameters.Add("@LayoutAdjustAllEdgesValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustAllEdgesValue; 
				cmd.Parameters.Add("@LayoutAdjustAllEdgesUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustAllEdgesUom; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseTopEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustEdgeEraseTopEnabled; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseTopValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustEdgeEraseTopValue; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseTopUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustEdgeEraseTopUom; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseRightEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustEdgeEraseRightEnabled; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseRightValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustEdgeEraseRightValue; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseRightUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustEdgeEraseRightUom; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseBottomEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustEdgeEraseBottomEnabled; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseBottomValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustEdgeEraseBottomValue; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseBottomUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustEdgeEraseBottomUom; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseLeftEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustEdgeEraseLeftEnabled; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseLeftValue", System.Data.SqlDbType.Decimal).Value = _LayoutAdjustEdgeEraseLeftValue; 
				cmd.Parameters.Add("@LayoutAdjustEdgeEraseLeftUom", System.Data.SqlDbType.Int).Value = _LayoutAdjustEdgeEraseLeftUom; 
				cmd.Parameters.Add("@LayoutAdjustBlankPageManagementEnabled", System.Data.SqlDbType.Bit).Value = _LayoutAdjustBlankPageManagementEnabled; 
				// Every @name used in the batch has a parameter by this point. A name added to the
				// SQL without a matching Add here makes SQL Server reject the batch for an
				// undeclared scalar variable.
				cmd.Parameters.Add("@LayoutAdjustBlankPageManagementValue", System.Data.SqlDbType.Int).Value = _LayoutAdjustBlankPageManagementValue; 
				// The connection opens only after every parameter is bound, so an error while
				// building the command never opens it.
				cmd.Connection.Open();
				// Runs the existence test and the chosen INSERT or UPDATE in one round trip. SQL
				// errors such as a constraint violation throw SqlException out of SaveToDB and on
				// to the caller of Save.
				cmd.ExecuteNonQuery();
				cmd.Connection.Close();
			}
		}

		/// <summary>
		/// This is empty in this class and is not called from the code shown here.
		/// </summary>
		protected virtual void LoadFromDevice()
		{
		}

		/// <summary>
		/// This is the printer target for Save and is empty in this class.
		/// </summary>
		protected virtual void SaveToDevice()
		{
		}
		#endregion
    }
}
