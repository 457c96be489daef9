using System;
using System.Windows.Data;
using Obrefen.Cloud.JobSubmission.Task;
using System.Windows;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// With ConverterParameter "processing", visible only while printing is processing. Without it,
    /// visible for every status except the enum's default value.
    /// </summary>
    [ValueConversion(typeof(VPOfflinePrintingStatus), typeof(Visibility))]
    public class PrintingStatusToVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Print Status Converter
        /// Convert basing a parameter
        /// if light -> Visible
        /// else Hidden
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Stays UnsetValue when the value is null or not a VPOfflinePrintingStatus. The cast
            // throws, and the exception is swallowed.
            object result = System.Windows.DependencyProperty.UnsetValue;
            try
            {

                VPOfflinePrintingStatus stat = (VPOfflinePrintingStatus)value;
                bool lighting = false;
                string strparam = parameter as string;
                if (!string.IsNullOrEmpty(strparam))
                {
                    // Matched case-insensitively, so "Processing" also works. Any other or missing
                    // parameter takes the second branch.
                    lighting = strparam.Equals("processing", StringComparison.InvariantCultureIgnoreCase);
                }

                if (lighting)
                {
                    result = stat == VPOfflinePrintingStatus.PrintingProcessing ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                }
                else {
                    // The enum's default value, zero, collapses the element. Every other status
                    // shows it.
                    result = stat != default(VPOfflinePrintingStatus) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                }
                
                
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
