using System;

namespace PriteNia
{
    /// <summary>
    /// Raised while a button column paints a row, so the handler can enable or disable that row's button.
    /// </summary>
    public delegate void DataGridDisableButtonHandler(object sender, DataGridButtonEventArgs e);

    /// <summary>
    /// Raised when the rounded button is clicked.
    /// </summary>
    public delegate void RndButton_ClickEventHandler(object sender, EventArgs e);
}
