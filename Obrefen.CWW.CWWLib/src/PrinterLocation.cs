using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This class is basically a collection of seven strings to represent the location of 
    /// a particular printer. The first two components of this are no longer used but are 
    /// still present as legacy. The last five are the main components.
    /// </summary>
    public class PrinterLocation
    {
        #region Constants

        public enum LocationField
        {
            UNDEFINED_FIELD = -1,
            COUNTRY,            //Don't use,Obsolete,Legacy field.
            STATE,              //Don't use,Obsolete,Legacy field
            CITY,
            BUILDING,
            FLOOR,
            WORK_AREA,
            CAMPUS,
            NUM_FIELDS,
            // the names the print-control unit tester page uses
            Country = COUNTRY, State = STATE, City = CITY, Building = BUILDING,
            Floor = FLOOR, WorkArea = WORK_AREA, Campus = CAMPUS
        }
        

        #endregion

        #region Data Members

        /// <summary>
        /// Sized by NUM_FIELDS, so GetField and SetField throw IndexOutOfRangeException for
        /// UNDEFINED_FIELD or NUM_FIELDS.
        /// </summary>
        private string[] m_Location = new string[(int)LocationField.NUM_FIELDS];

        #endregion

        #region Contructor / Destructor
        public PrinterLocation()
        {
            InitializeFields();
        }
        #endregion


        #region Private Methods
        private void InitializeFields()
        {
            for (int i = 0; i < (int)LocationField.NUM_FIELDS; i++)
            {
                m_Location[i] = "";
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the value of the field
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string GetField(LocationField field)
        {
            return m_Location[(int)field];
        }


        /// <summary>
        /// Sets the value of the field
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void SetField(LocationField field, string value)
        {
            // null is stored as given; only InitializeFields guarantees empty strings.
            m_Location[(int)field] = value;
        }
        

        /// <summary>
        /// Parse and set the location string
        /// </summary>
        /// <param name="location_string"></param>
        public void SetFieldsFromLocationString(string location_string)
        {
            // Clears old values first, so a string with no backslash leaves every field empty. A
            // null argument throws on Contains.
            InitializeFields();

            if (location_string.Contains("\\"))
            {   //While we don't really care about the two *legacy* fields... this check now makes 
                // sure at least we get SOME fieldsdone... and in the proper positions

                // The last symbol is delimiter
                int pos = location_string.LastIndexOf('\\');
                // Everything after the final backslash is discarded, so the string is expected to
                // end with the delimiter.
                location_string = location_string.Substring(0, pos);

                // Segments are read from the right and assigned from COUNTRY upward. For example,
                // "A\\B\\C\\" gives COUNTRY=C, STATE=B, CITY=A. Segments beyond seven are dropped.
                for (int i = 0; i < (int)LocationField.NUM_FIELDS && location_string.Length > 0; ++i)
                {
                    if (location_string.Contains("\\"))
                    {
                        pos = location_string.LastIndexOf('\\');
                        string locationField = location_string.Substring(pos + 1);
                        SetField((LocationField)i, locationField);
                        location_string = location_string.Substring(0, pos);
                    }
                    else
                    {
                        SetField((LocationField)i, location_string);

                        location_string = "";
                    }
                }
            }
        }
        
        
        /// <summary>
        /// OBSOLETE(?) - This field is no longer used; always defined as an empty string.
        /// </summary>
        public string Country
        {
            get { return m_Location[(int)LocationField.COUNTRY]; }
            set { m_Location[(int)LocationField.COUNTRY] = value; }
        }


        /// <summary>
        /// OBSOLETE(?) - This field is no longer used; always defined as an empty string.
        /// </summary>
        public string State
        {
            get { return m_Location[(int)LocationField.STATE]; }
            set { m_Location[(int)LocationField.STATE] = value; }
        }
        
        public string City
        {
            get { return m_Location[(int)LocationField.CITY]; }
            set { m_Location[(int)LocationField.CITY] = value; }
        }

        public string Campus
        {
            get { return m_Location[(int)LocationField.CAMPUS]; }
            set { m_Location[(int)LocationField.CAMPUS] = value; }
        }


        public string Building
        {
            get { return m_Location[(int)LocationField.BUILDING]; }
            set { m_Location[(int)LocationField.BUILDING] = value; }
        }
        
        public string Floor
        {
            get { return m_Location[(int)LocationField.FLOOR]; }
            set { m_Location[(int)LocationField.FLOOR] = value; }
        }

        public string WorkArea
        {
            get { return m_Location[(int)LocationField.WORK_AREA]; }
            set { m_Location[(int)LocationField.WORK_AREA] = value; }
        }


        #endregion


    }

   
}
