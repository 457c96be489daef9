using System;
using System.Windows.Data;
using Obrefen.Cloud.JobSubmission.Task;
using System.Windows;


namespace Obrefen.Cloud.JobSubmission.Notification
{
    [ValueConversion(typeof(VPOfflinePrintingStatus), typeof(Visibility))]
    public class PrintingProgressConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Print Status Converter 
        /// Collapsed while printing is processing,
        /// else Visible
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = System.Windows.DependencyProperty.UnsetValue;
            try
            {
                // A null or non-status value throws here and leaves UnsetValue.
                VPOfflinePrintingStatus stat = (VPOfflinePrintingStatus)value;

                // This is the inverse of the "processing" case of
                // PrintingStatusToVisibilityConverter. The Close button is hidden exactly while
                // the progress bar shows.
                result = stat == VPOfflinePrintingStatus.PrintingProcessing ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible ;
            }
            catch (Exception)
            { }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion is one-way only.
            return System.Windows.DependencyProperty.UnsetValue;
        }

        #endregion
    }
}
