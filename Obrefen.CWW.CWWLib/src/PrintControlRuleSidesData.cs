using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlRuleSidesData 
    {
        /// <summary>
        /// Mutable static default used when initialising the field; changing it affects every
        /// instance created afterwards.
        /// </summary>
        public static bool ONE_SIDE_SELECTED_DEFAULT = true;

        #region Methods for accessing data

        private bool m_OneSidedSelected = ONE_SIDE_SELECTED_DEFAULT; 
        public bool OneSidedSelected
        {          
          	get { return m_OneSidedSelected; }
            set { m_OneSidedSelected = value; }
        }

        #endregion
    }
}
