namespace Obrefen.VELVELIN
{
    using System;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;

    public class Label : CWW.CWWBaseControl
    {
        protected StyledLabel lbl_label;
        private int tickCount;
        #region Page Load

        protected void Page_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Each call adds one to the counter and shows the new count. The object parameter matches
        /// the shape of a timer callback.
        /// </summary>
        public void Tick(object stateInfo)
        {
            tickCount++;
            lbl_label.Text = tickCount.ToString();
        }

        #endregion

    }
}
