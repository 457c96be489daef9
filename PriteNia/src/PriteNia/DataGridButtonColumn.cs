using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace PriteNia
{
    /// <summary>
    /// Grid column that draws a button image in every cell and raises Click when the left button is
    /// pressed and released on the same cell; no real control is hosted.
    /// </summary>
    public class DataGridButtonColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Raised on every paint of a cell; handlers set EnableButtonClick to false to draw that
        /// row's button pressed, which marks it disabled.
        /// </summary>
        public event DataGridDisableButtonHandler DataGridDisableButton;

        public DataGridButtonColumn(string buttonName)
        {
            _buttonName = buttonName;
        }

        protected override void Abort(int rowNum)
        {
            Helper.Trace("Abort()");
            endEdit();
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            if (_editing)
            {
                endEdit();
            }
            return true;
        }

        /// <summary>
        /// Only records the edit state; no editing control is shown, so a cell is never changed
        /// through this column.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // Save the rowNum for later.
            _editingRowNum = rowNum;

            _editing = true;
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        /// <summary>
        /// Draws into an off-screen bitmap and copies it in one step, so the cell background and
        /// button appear together.
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
            {
                Graphics buffer = Graphics.FromImage(bmp);
                Rectangle rect = new Rectangle(0, 0, bounds.Width, bounds.Height);
                Brush backBrush = null;
                try
                {
                    // Even rows take BackColor and odd rows AlternatingBackColor, e.g. row 3 is
                    // alternating.
                    if ((rowNum % 2) == 0)
                    {
                        backBrush = new SolidBrush(DataGridTableStyle.BackColor);
                    }
                    else
                    {
                        backBrush = new SolidBrush(DataGridTableStyle.AlternatingBackColor);
                    }

                    // Fill the cell with the appropriate brush.
                    buffer.FillRectangle(backBrush, rect);
                }
                finally
                {
                    if (backBrush != null)
                    {
                        backBrush.Dispose();
                    }
                }

                // Button is inset by the margins, e.g. a 100x20 cell with margins 2 and 1 gives a
                // 96x18 button at (2,1).
                Rectangle buttonRect = rect;
                buttonRect.Offset(_xMargin, _yMargin);
                buttonRect.Width = buttonRect.Width - (_xMargin * 2);
                buttonRect.Height = buttonRect.Height - (_yMargin * 2);

                // Row and true enablement are the defaults; column is always 0 here, not the real
                // column index.
                DataGridButtonEventArgs e = new DataGridButtonEventArgs(rowNum, 0, true);
                if (DataGridDisableButton != null)
                    DataGridDisableButton(this, e);

                using (Brush foreBrush = new SolidBrush(DataGridTableStyle.ForeColor))
                {
                    // A disabled row is drawn with the same pressed look as a held-down button.
                    if (e.EnableButtonClick == false)
                    {
                        DrawDown(buffer, buttonRect);
                        PaintText(buffer, rect, _buttonName, foreBrush, alignToRight);
                    }
                    else if (_isMouseDown && rowNum == _mouseRow && _mousePos != null && _mousePos.Row == _mouseRow && _mousePos.Column == _mouseCol) //mouse is down and yet to be released
                    {
                        DrawDown(buffer, buttonRect);
                        PaintText(buffer,rect, _buttonName, foreBrush, alignToRight);
                    }
                    else
                    {
                        DrawUp(buffer, buttonRect);
                        PaintText(buffer, rect, _buttonName, foreBrush, alignToRight);
                    }
                }

		// Unscaled copy keeps the bitmap's pixels one-to-one with the cell bounds.
		g.DrawImageUnscaled(bmp, bounds);
            }
        }


        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
        }

        /// <summary>
        /// Zero sizes leave the row height and column width to the grid's own settings.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return 0;
        }

        protected override int GetPreferredHeight(Graphics g, Object value)
        {
            return 0;
        }

        protected override System.Drawing.Size GetPreferredSize(Graphics g, Object value)
        {
            return new Size(0, 0);
        }

        /// <summary>
        /// Removing before adding keeps one set of handlers when the column is assigned to the same
        /// grid again.
        /// </summary>
        protected override void SetDataGridInColumn(DataGrid value)
        {
            base.SetDataGridInColumn(value);
            RemoveMouseHandlers(value);
            AddMouseHandlers(value);
        }

        public void RemoveMouseHandlers(DataGrid dg)
        {
            dg.MouseDown -= new MouseEventHandler(this.DataGridMouseDown);
            dg.MouseUp -= new MouseEventHandler(this.DataGridMouseUp);
            dg.MouseMove -= new MouseEventHandler(this.DataGridMouseMove);
        }

        private void AddMouseHandlers(DataGrid dg)
        {
            dg.MouseDown += new MouseEventHandler(this.DataGridMouseDown);
            dg.MouseUp += new MouseEventHandler(this.DataGridMouseUp);
            dg.MouseMove += new MouseEventHandler(this.DataGridMouseMove);
        }

        private void endEdit()
        {
            _editing = false;
            Invalidate();
        }

        private void PaintText(Graphics g, Rectangle TextBounds, string Text, Brush ForeBrush, bool AlignToRight)
        {
            Rectangle textRect = TextBounds;

            // Text is drawn over the whole cell; the margin changes to textRect below do not reach
            // this rectangle.
            RectangleF rect = textRect;

            using (StringFormat format = new StringFormat())
            {
                if (AlignToRight)
                {
                    format.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                }

                switch (this.Alignment)
                {
                        case HorizontalAlignment.Left:
                            format.Alignment = StringAlignment.Near;
                            break;
                        case HorizontalAlignment.Right:
                            format.Alignment = StringAlignment.Far;
                            break;
                        case HorizontalAlignment.Center:
                            format.Alignment = StringAlignment.Center;
                            break;
                }

                // NoWrap keeps the caption on one line so it is clipped rather than wrapped within
                // the cell.
                format.FormatFlags = format.FormatFlags | StringFormatFlags.NoWrap;

                textRect.Offset(0, _yMargin);

                textRect.Height -= _yMargin;

                g.DrawString(Text, DataGridTableStyle.DataGrid.Font, ForeBrush, rect, format);
            }
        }

        /// <summary>
        /// Raised look: white top-left edge, dark bottom-right edge with an inner darker shade.
        /// </summary>
        private void DrawUp(Graphics g, Rectangle bounds)
        {
            using (SolidBrush backColorBrush = new SolidBrush(SystemColors.ControlLight))
            {
                g.FillRectangle(backColorBrush, bounds);
            }
            {
                Point[] lines = new Point[3];
                lines[0] = new Point(bounds.Left, bounds.Bottom);
                lines[1] = new Point(bounds.Left, bounds.Top);
                lines[2] = new Point(bounds.Right, bounds.Top);
                g.DrawLines(Pens.White, lines);
                using (Pen pen = new Pen(SystemColors.ControlDarkDark))
                {
                    lines[0] = new Point(bounds.Right, bounds.Top);
                    lines[1] = new Point(bounds.Right, bounds.Bottom);
                    lines[2] = new Point(bounds.Left, bounds.Bottom);
                    g.DrawLines(pen, lines);
                }
                using (Pen pen2 = new Pen(SystemColors.ControlDark))
                {
                    lines[0] = new Point(bounds.Right - 1, bounds.Top + 1);
                    lines[1] = new Point(bounds.Right - 1, bounds.Bottom - 1);
                    lines[2] = new Point(bounds.Left + 1, bounds.Bottom - 1);
                    g.DrawLines(pen2, lines);
                }
            }

        }

        /// <summary>
        /// Pressed look: light top-left edges and a single dark bottom-right edge, no inner shadow.
        /// </summary>
        private void DrawDown(Graphics g, Rectangle bounds)
        {
            using (SolidBrush backColorBrush = new SolidBrush(SystemColors.ControlLight))
            {
                g.FillRectangle(backColorBrush, bounds);
            }
            {
                Point[] lines = new Point[3];
                lines[0] = new Point(bounds.Left, bounds.Bottom);
                lines[1] = new Point(bounds.Left, bounds.Top);
                lines[2] = new Point(bounds.Right, bounds.Top);
                g.DrawLines(Pens.White, lines);
                using (Pen pen = new Pen(SystemColors.ControlLightLight))
                {
                    lines[0] = new Point(bounds.Left + 1, bounds.Bottom - 1);
                    lines[1] = new Point(bounds.Left + 1, bounds.Top + 1);
                    lines[2] = new Point(bounds.Right - 1, bounds.Top + 1);
                    g.DrawLines(pen, lines);
                }
                using (Pen pen2 = new Pen(SystemColors.ControlDark))
                {
                    lines[0] = new Point(bounds.Right, bounds.Top);
                    lines[1] = new Point(bounds.Right, bounds.Bottom);
                    lines[2] = new Point(bounds.Left, bounds.Bottom);
                    g.DrawLines(pen2, lines);
                }
            }
        }

        /// <summary>
        /// Returns -1 when the column is not in its table style, so a down on any cell then starts
        /// no press.
        /// </summary>
        private int getColumnNumber()
        {
            for (int i = 0; i < this.DataGridTableStyle.GridColumnStyles.Count; i++)
            {
                if (this == this.DataGridTableStyle.GridColumnStyles[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private void DataGridMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a press; other buttons leave the state as it is.
            if (e.Button!=MouseButtons.Left) return;

            DataGrid grid = this.DataGridTableStyle.DataGrid;

            DataGrid.HitTestInfo hit = grid.HitTest(new Point(e.X, e.Y));

            _mouseRow = hit.Row;
            _mouseCol = hit.Column;

            Helper.Trace("Down: "+hit.ToString());

            // The press is armed only for a down inside this column, but row and column are stored
            // for any down.
            if (_mouseCol == getColumnNumber())
            {
                _isMouseDown = true;
                _mousePos = hit;
            }

            this.Invalidate();
        }

        private void DataGridMouseUp(object sender, MouseEventArgs e)
        {
            DataGrid grid = this.DataGridTableStyle.DataGrid;

            DataGrid.HitTestInfo hit = grid.HitTest(new Point(e.X, e.Y));

            Helper.Trace("Up: " + hit.ToString());

            // Hits outside cells (negative row or column) never raise Click but still reset the
            // press below.
            if ((hit.Row >= 0) && (hit.Column >= 0))
            {
                if (_isMouseDown)
                {
                    // Click fires only when the release is on the same cell as the press.
                    if ((hit.Row == _mouseRow) && (hit.Column == _mouseCol))
                    {
                        Helper.Trace("Clicked " + hit.ToString());

                        if (Click != null)
                            Click(this, new DataGridButtonEventArgs(_mouseRow, _mouseCol, true));
                    }
                }
            }
            // Reset on every up so a drag that ends elsewhere leaves no button drawn pressed.
            _isMouseDown = false;
            _mousePos = null;
            this.Invalidate();
        }

        private void DataGridMouseMove(object sender, MouseEventArgs e)
        {
            if(this._isMouseDown)
            {
                DataGrid grid = this.DataGridTableStyle.DataGrid;

                DataGrid.HitTestInfo hit = grid.HitTest(new Point(e.X, e.Y));

                // Compares references; each HitTest call returns a new object, so any move while
                // held triggers a repaint.
                if( hit!=_mousePos )
                {
                    //mouse is down and the pointer has moved
                    _mousePos = hit;
                    Invalidate();
                }
            }
        }

        public delegate void ClickEventHandler(object sender, DataGridButtonEventArgs e);



        public event ClickEventHandler Click;

        #region local variables

        private int _xMargin = 2;
        private int _yMargin = 1;

        private string _buttonName = "";

        private int _mouseRow = -1;
        private int _mouseCol = -1;

        private bool _editing=false;
        private int _editingRowNum = -1;

        private bool _isMouseDown=false;
        private DataGrid.HitTestInfo _mousePos;
        #endregion
    }

    public class DataGridButtonEventArgs : EventArgs
    {
        #region Properties

        private int _column;
        private int _row;
        private bool _enableButtonClick;
        
        public DataGridButtonEventArgs(int row, int col, bool buttonClickEnabled)
        {
            _row = row;
            _column = col;
            _enableButtonClick = buttonClickEnabled;
        }

        public bool EnableButtonClick
        {
            get { return _enableButtonClick; }
            set { _enableButtonClick = value; }
        }

        public int Column
        {
            get { return _column; }
        }

        public int Row
        {
            get { return _row; }
        }

        #endregion
    }
}
