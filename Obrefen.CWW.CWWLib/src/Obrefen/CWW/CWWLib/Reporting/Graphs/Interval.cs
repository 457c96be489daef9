using System;
using System.Globalization;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
	/// <summary>
	/// Do not overlay the Interval types with DataSource.Interval types.  Reporting.Graphs
	/// is compartmentalized and generic in order to be used by the
	/// Charting Web Control without any DataSource dependencies.
	/// </summary>
	public class Interval
	{
		#region Fields
		private DateUnit _unit;
		private int _size;
		private IFormatProvider _provider;
		private CultureInfo _cultureInfo;
		private string _format = "";
		#endregion

		#region Constructors
		/// <summary>
		/// Create a new Interval object.
		/// </summary>
		/// <param name="cultureInfo">A CultureInfo object.</param>
		public Interval(CultureInfo cultureInfo)
		{
			// A null culture falls back to the thread's current culture, so later format lookups
			// never see null.
			if(cultureInfo != null)
				_cultureInfo = cultureInfo;
			else
				_cultureInfo = CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Create a new Interval object, passing a culture info setting and the interval type.
		/// </summary>
		/// <param name="cultureInfo">A CultureInfo object.</param>
		/// <param name="dateUnit">A DateUnit representing the interval type.</param>
		public Interval(CultureInfo cultureInfo, DateUnit dateUnit)
			: this (cultureInfo)
		{
			// Only this constructor fills in Format and FormatProvider; with the culture-only
			// constructor they stay as an empty string and null until DateUnit is set.
			_unit = dateUnit;
			ChangeUnit();
		}
		#endregion


		#region Properties

		/// <summary>
		/// Gets or sets the default formatting value for this interval type.
		/// </summary>
		public string Format
		{
			get { return _format; }
            set { _format = value; }
		}

		/// <summary>
		/// Gets a formatting provider that represents CultureInfo regional settings.
		/// </summary>
		public IFormatProvider FormatProvider
		{
			get { return _provider; }
		}

		/// <summary>
		/// Get or set the number of units in an interval.
		/// If the DateUnit is Hourly, and this value
		/// is 5, the interval represents 5 hours.
		/// </summary>
		public int IntervalSize
		{
			get{return _size;}
			set{_size = value;}
		}

		/// <summary>
		/// Get or set the type of units in the interval.
		/// Changing the value of this property will reformat the interval.
		/// </summary>
		public DateUnit DateUnit
		{
			get{return _unit;}
			set
			{
				_unit = value;
				ChangeUnit();
			}
		}

		/// <summary>
		/// Gets or sets regional settings.
		/// </summary>
		public CultureInfo CultureInfo
		{
			get{return _cultureInfo;}
			// Setting the culture does not rebuild Format or FormatProvider; set DateUnit again to
			// apply it.
			set{_cultureInfo = value;}
		}
		#endregion


		#region Private Methods
		private void ChangeUnit()
		{
			// A unit not listed here keeps the previous format, but the provider is still
			// refreshed.
			switch(_unit)
			{
				case DateUnit.Yearly:
					_format = _cultureInfo.DateTimeFormat.YearMonthPattern;
					break;
				case DateUnit.Monthly:
				case DateUnit.Weekly:
					_format = _cultureInfo.DateTimeFormat.ShortDatePattern;
					break;
				case DateUnit.Daily:
					_format = _cultureInfo.DateTimeFormat.ShortDatePattern + " " + _cultureInfo.DateTimeFormat.ShortTimePattern;
					break;
				case DateUnit.Hourly:
				case DateUnit.Minutes:
					_format = _cultureInfo.DateTimeFormat.ShortDatePattern + " " + _cultureInfo.DateTimeFormat.LongTimePattern;
					break;
			}

			_provider = _cultureInfo.DateTimeFormat;
		}
		#endregion
		#region Public Methods/Properties and embeded classes

		/// <summary>
		/// Gets the SQL value that represents the interval.
		/// </summary>
		public string SqlValue
		{
			get
			{
				switch(_unit)
				{
					case DateUnit.Hourly:
					case DateUnit.Daily:
					case DateUnit.Minutes:
						return "hour";

					case DateUnit.Weekly:
						// A weekly interval counts in weeks only when the size is exactly 7; any
						// other size counts in days.
						if(_size == 7)
							return "week";
						return "day";

					case DateUnit.Monthly:
						return "month";

					case DateUnit.Yearly:
						return "year";

					//DATEDIFF requires a datepart.  Assume the interval represents days.
					default:
						return "day";
				}
			}
		}

		#endregion
	}
}
