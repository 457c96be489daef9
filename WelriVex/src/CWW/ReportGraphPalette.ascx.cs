using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;

namespace Obrefen.CWW
{
    /// <summary>
    /// This User Control is responsible to handle the PaletteIndex, for a GraphReport 
    /// </summary>
    public partial class reportGraphPalette : CWWBaseControl
    {
        #region Fields
        /// <summary>
        /// Holds the value to select on first load only; the getter reads the list, not this field.
        /// </summary>
        private int _paletteIndex = 0;
        #endregion Fields

        #region Overrides
        /// <summary>
        /// On Page Load, create the controls if its not PostBack
        /// </summary>
        /// <param name="sender"> An object reference to the page</param>
        /// <param name="e">A event arguments reference for the Page event</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetUpDropDownList();

                // The value is checked as a list value but then used as a position, which agrees
                // only while the enum values are 0, 1 and 2 in this order.
                if (dllPalette.Items.FindByValue(_paletteIndex.ToString()) != null)
                    dllPalette.SelectedIndex = _paletteIndex;
            }
        }
        #endregion Overrides

        #region Private Methods

        /// <summary>
        /// This method load the DropDownList options
        /// </summary>
        private void SetUpDropDownList()
        {
            // The order of these items sets the index that PaletteIndex returns, so reordering
            // changes saved palettes.
            dllPalette.Items.Add(new ListItem(
                LangObject.getStringByEnumName(LangID, "SDE_SATURATED_COLORS"), Convert.ToString((int)PaletteType.Saturated)));

            dllPalette.Items.Add(new ListItem(
                LangObject.getStringByEnumName(LangID, "SDE_PASTEL_COLORS"), Convert.ToString((int)PaletteType.Pastel)));

            dllPalette.Items.Add(new ListItem(
                LangObject.getStringByEnumName(LangID, "SDE_GRAYSCALE"), Convert.ToString((int)PaletteType.Grayscale)));
        }
        #endregion Private Methods

        #region Properties
        /// <summary>
        /// Public property to set or get the PaleteIndex value.
        /// </summary>
        public int PaletteIndex
        {
            set {  _paletteIndex = value;  }
            get
            { 
                // Returns the selected position, or -1 if the list is empty, rather than the value
                // assigned to the setter.
                return dllPalette.SelectedIndex;
            }
        }
        #endregion Properties
    }
}
