using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace PriteNia
{
    /// <summary>
    /// Grid column that hosts one real Button over the cell being edited and paints plain text in
    /// the other cells.
    /// </summary>
    public class DataGridControlButtonColumn : DataGridColumnStyle
    {
        // The grid that's hosting this column.
        private DataGrid grid;
        public Button Button;

        // Remember the rowNum.
        private int rowNum = -1;

        public DataGridControlButtonColumn()
        {
            Helper.Trace("Constructor()");

            Button = new Button();
            Button.BackColor = Color.Silver;
            Button.Click +=new EventHandler(Button_Click);

        }

        /// <summary>
        /// Hides the button and clears the row so Paint draws that cell's text again.
        /// </summary>
        protected override void Abort(int rowNum)
        {
            Helper.Trace("Abort()",rowNum);
            Button.Visible = false;
            this.rowNum = -1;
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            Helper.Trace("Commit()",rowNum);
            this.rowNum = -1;
            return true;
        }

        /// <summary>
        /// Moves the single shared button onto the edited cell and shows the cell value as its
        /// caption, or NullText when null.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            Helper.Trace("Edit()",rowNum, instantText);

            object o = GetColumnValueAtRow(source, rowNum);
            if (o != null)
            {
                Button.Text = o.ToString();
            }
            else
            {
                Button.Text = this.NullText;
            }

            Button.Bounds = bounds;
            Button.Visible = true;

            Button.Focus();

            this.rowNum = rowNum;
        }

        protected override void ConcedeFocus()
        {
            Helper.Trace("ConcedeFocus()");
            Button.Visible = false;
        }

        protected override int GetMinimumHeight()
        {
            return 10;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            Helper.Trace("GetPreferredHeight()",value);
            return 10;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            Helper.Trace("GetPreferredSize()",value);
            return new Size(10, 20);
        }


        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            // Don't paint if the button is in that location.
            if (this.rowNum == rowNum && Button.Visible)
                return;

            object o = GetColumnValueAtRow(source, rowNum);
            string s;
            if (o == null || o == DBNull.Value)
                s = this.NullText;
            else
                s = o.ToString();

            using (Brush backBrush = new SolidBrush(this.DataGridTableStyle.BackColor))
            using (Brush foreBrush = new SolidBrush(this.DataGridTableStyle.ForeColor))
            {
                g.FillRectangle(backBrush, bounds);
                g.DrawString(s, this.DataGridTableStyle.DataGrid.Font, foreBrush, bounds);
            }
        }

        protected override void SetDataGrid(DataGrid value)
        {
            Helper.Trace("SetDataGrid()",value);
            this.grid = value;
        }

        /// <summary>
        /// Moves the button to the new grid's controls so it is only ever a child of one grid at a
        /// time.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid grid)
        {
            Helper.Trace("SetDataGridInColumn()", grid);
            // Set/Reset Button's parent
            if (Button.Parent != grid)
            {
                if (Button.Parent != null)
                {
                    // Remove Button from previous parent
                    Button.Parent.Controls.Remove(Button);
                }
                if (grid != null)
                {
                    // Add Button to new parent
                    grid.Controls.Add(Button);
                }
            }

            this.grid = grid;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Shows the row being edited, or -1 after Commit or Abort.
            MessageBox.Show(this.rowNum.ToString());
        }
    }
}
