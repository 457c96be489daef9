using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using PriteNia;

/// <summary>
/// Button column whose cells can draw themselves greyed out, based on a per-row event.
/// </summary>
public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
{
    public DataGridViewDisableButtonColumn()
    {
        this.CellTemplate = new DataGridViewDisableButtonCell();
    }
}

/// <summary>
/// Each paint raises DataGridViewDisableButton so the handler can decide whether this row's button
/// is enabled.
/// </summary>
public class DataGridViewDisableButtonCell : DataGridViewButtonCell
{
    public event DataGridDisableButtonHandler DataGridViewDisableButton;

    /// <summary>
    /// Override the Clone method so that the Enabled property is copied.
    /// </summary>
    public override object Clone()
    {
        // The grid creates cells by cloning the template, so the handler has to be copied across
        // or cloned cells would have no subscriber.
        DataGridViewDisableButtonCell cell =
            (DataGridViewDisableButtonCell)base.Clone();
        cell.DataGridViewDisableButton = DataGridViewDisableButton;
        return cell;
    }

    /// <summary>
    /// By default, enable the button cell.
    /// </summary>
    public DataGridViewDisableButtonCell()
        : base()
    {
    }

    protected override void Paint(Graphics graphics,
        Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
        DataGridViewElementStates elementState, object value,
        object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {
        bool versionCountResult = false;

        // The event args start with the button disabled. The handler must set EnableButtonClick to
        // true to get a normal button.
        DataGridButtonEventArgs e = new DataGridButtonEventArgs(rowIndex, 0, false);

        try
        {
            // With no subscriber this call throws, the catch swallows it, and the button is drawn
            // disabled.
            DataGridViewDisableButton(this, e);
        }
        catch
        {
            //Since this event is indirectly handled by application process 
            //we shouldn't crash because of fault in external process.
        }

        // If the handler failed, this is still the default false and the cell paints disabled.
        versionCountResult = e.EnableButtonClick;


        // The button cell is disabled, so paint the border,  
        // background, and disabled button for the cell. 
        if (!versionCountResult)
        {
            // Draw the cell background, if specified. 
            if ((paintParts & DataGridViewPaintParts.Background) ==
                DataGridViewPaintParts.Background)
            {
                using (SolidBrush cellBackground =
                    new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(cellBackground, cellBounds);
                }
            }

            // Draw the cell borders, if specified. 
            if ((paintParts & DataGridViewPaintParts.Border) ==
                DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle,
                            advancedBorderStyle);
            }

            // Calculate the area in which to draw the button. 
            Rectangle buttonArea = cellBounds;
            // The border widths are taken off so the button sits inside the borders already
            // painted.
            Rectangle buttonAdjustment = this.BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;


            // Draw the disabled button. 
            ButtonRenderer.DrawButton(graphics, buttonArea,
                PushButtonState.Disabled);

            // Draw the disabled button text. 
            if (formattedValue is String)
            {
                // Uses the formattedValue argument and draws
                // the text in the system grey text colour.
                TextRenderer.DrawText(graphics,
                                      (string)formattedValue,
                                      this.DataGridView.Font,
                                      buttonArea, SystemColors.GrayText);
            }
        }
        else
        {
            // The button cell is enabled, so let the base class  
            // handle the painting. 
            base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                       elementState, value, formattedValue, errorText,
                       cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
