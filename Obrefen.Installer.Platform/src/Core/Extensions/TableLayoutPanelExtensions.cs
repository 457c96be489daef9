using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.Extensions

{
    public static class TableLayoutPanelExtensions
    {
        /// <summary>
        /// Scans every child and returns the first whose cell matches, or null when the cell is
        /// empty. The cost grows with the number of controls.
        /// </summary>
        public static Control GetControlAt(this TableLayoutPanel tableLayoutPanel, int column, int row)
        {
            foreach (Control control in tableLayoutPanel.Controls)
            {
                var position = tableLayoutPanel.GetCellPosition(control);
                if (position.Column == column && position.Row == row)
                {
                    return control;
                }
            }

            return null;
        }
    }
}
