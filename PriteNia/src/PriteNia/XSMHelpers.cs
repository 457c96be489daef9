/*
 * WinForms DataGrid column styles: one text column whose cells never open an editor, and one that
 * paints the same ImageList icon, centered, in every cell and never edits.
 */
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;
using System.Windows.Forms;

/*
 * Collection of helper classes that will assist in the use of the C# DataGrid 
 * DataGridColumnStyle and associated features.
 * 
 * Because each DataGridColumnStyle has to be added to a DataGridTableStyle
 * (and cannot by itself be put into the Columns collection), the Paint method
 * will be used to simulate something that would otherwise be NoSelect, ReadOnly, etc.
 * 
 */
namespace PriteNia
{
  /// <summary>
  /// Duplicates what TextBoxColumn would have been if it were avilable.
  /// </summary>
  public class DataGridTextBoxColumnNoSelect : DataGridTextBoxColumn
  {
    /// <summary>
    /// ONLY behavior added is what it does at Edit time - nothing.
    /// </summary>
    public DataGridTextBoxColumnNoSelect()
    {
    }

    /// <summary>
    /// The empty override means clicking a cell never shows the text box, so the column behaves as
    /// read-only without setting ReadOnly.
    /// </summary>
    protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
    {
    }
  }

  /// <summary>
  /// Internal copy of how it draws the editor at normal times BUT only the icon (no button)
  /// </summary>
  public class DataGridIconOnlyColumn : DataGridTextBoxColumn
  {
    /// <summary>
    /// Internally what state do you have - so you can turn it on/off.
    /// </summary>
    private struct data
    {
      public data(int index,bool showIt)
      {
        this.index = index;
        this.showIt = showIt;
      }
      public int index;
      public bool showIt;
    }
    private ImageList _icons;
    private int _imageIndex;
    /// <summary>
    /// Load appends one bool per call, so entry i belongs to the i-th Load. Unload(rowNum) removes
    /// that index and shifts later entries down, throwing ArgumentOutOfRangeException when rowNum
    /// is out of range.
    /// </summary>
    private ArrayList stateIt = new ArrayList();
    /// <summary>
    /// Setup the icon.
    /// </summary>
    /// <param name="Icons">ImageList that holds the icons.</param>
    /// <param name="ImageIndex">Imdex into the ImageList that holds the icon.</param>
    public DataGridIconOnlyColumn(ImageList Icons, int ImageIndex)
    {
      _icons = Icons;
      _imageIndex = ImageIndex;
    }
    /// <summary>
    /// Well? Should we draw it - or not?
    /// </summary>
    /// <param name="showIt">Just draw a border with no bitmap.</param>
    public void Load(bool showIt)
    {
      stateIt.Add(showIt);
    }
    /// <summary>
    /// No longer need this information.
    /// </summary>
    /// <param name="rowNum">Which row should we remove.</param>
    public void Unload(int rowNum)
    {
      stateIt.RemoveAt(rowNum);
    }

    protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
    {
    }
    protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
    {
      // The background is filled first, so a cell whose icon cannot be drawn is still cleared.
      g.FillRectangle(backBrush, bounds);
      // Any exception, such as a null ImageList or an out-of-range _imageIndex, is swallowed,
      // leaving only the background.
      try
      {
        // Centers the icon horizontally using integer division: a 101-pixel cell and a 16-pixel
        // icon give 50 - 8 = 42, so the icon starts 42 pixels in. An icon wider than the cell
        // gives a negative offset. The icon keeps its own size and sits at the top of the cell.
        int iAdj = (bounds.Width / 2) - (_icons.Images[_imageIndex].Width / 2);
        Rectangle r = new Rectangle(
          bounds.X + iAdj,
          bounds.Y,
          _icons.Images[_imageIndex].Width,
          _icons.Images[_imageIndex].Height);
        g.DrawImage(_icons.Images[_imageIndex], r);
      }
      catch
      {
      }
    }
  }
}
