using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public static class TableLayoutPanelExtensions
    {
        /// <summary>
        /// Returns the first control whose cell position matches, in the order of the Controls
        /// collection, or null when the cell is empty. Every child is scanned, so the cost grows
        /// with the number of controls.
        /// </summary>
        public static Control GetControlAt(this TableLayoutPanel tableLayoutPanel, int column, int row)
        {
            foreach (Control control in tableLayoutPanel.Controls)
            {
                var controlPosition = tableLayoutPanel.GetCellPosition(control);
                if(controlPosition.Column == column && controlPosition.Row == row)
                {
                    return control;
                }
            }

            return null;
        }
    }
}
