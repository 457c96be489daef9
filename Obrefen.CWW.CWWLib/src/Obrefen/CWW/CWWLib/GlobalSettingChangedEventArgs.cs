using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Carries the name, the new value and the old value of a global setting that changed.
	/// </summary>
	public class GlobalSettingChangedEventArgs : EventArgs
	{
		private object _currentValue;
		private object _previousValue;
		private string _propertyName = "";

		public GlobalSettingChangedEventArgs(string propertyName, object currentValue, object previousValue)
		{
			_propertyName = propertyName;
			_currentValue=currentValue;
			_previousValue=previousValue;
		}

		public string PropertyName {
			get {
				return _propertyName;
			}
			set {
				_propertyName=value;
			}
		}
		public object CurrentValue {
			get {
				return _currentValue;
			}
			set {
				_currentValue=value;
			}
		}
        public object PreviousValue
        {
            get
            {
                return _previousValue;
            }
            set
            {
                _previousValue = value;
            }
        }
	}
}
