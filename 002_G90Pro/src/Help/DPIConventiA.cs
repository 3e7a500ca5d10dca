/*
 * Turns a bound step value into the DPI text to show for it, by parsing the value as an integer
 * and using it as an index into DPIControl.DPIArray; converting back is not supported.
 */
using G90Pro.Control;
using System;
using System.Windows;
using System.Windows.Data;

namespace G90Pro.Help
{
    /// <summary>
    /// DPI转换器
    /// </summary>
    public class DPIConventiA : IValueConverter
    {
        /// <summary>
        /// DPI转换器
        /// </summary>
        public object Convert(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
        {
            string dpiText = string.Empty;

            // A null value gives null, not an empty string.
            if (value == null)
                return null;

            int step = 0;
            // Text that is not an integer, such as "abc", leaves dpiText empty, so "" is returned.
            if (int.TryParse(value.ToString(), out step))
            {
                dpiText = DPIControl.DPIArray[step].ToString();
            }


            return dpiText;

        }

        public object ConvertBack(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
        {
            // UnsetValue makes the binding produce no value, so the source is never written.
            return DependencyProperty.UnsetValue;
        }
    }
}
