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
        public object Convert(object value, Type targettype, object obj, System.Globalization.CultureInfo culture)
        {
            string kk = string.Empty;

            // A null value yields null, while text that does not parse as an integer yields an
            // empty string.
            if (value == null)
                return null;

            int keys = 0;
            if (int.TryParse(value.ToString(), out keys))
            {
                kk = DPIControl.DPIArray[keys].ToString();
            }


            return kk;

        }

        public object ConvertBack(object value, Type targettype, object obj, System.Globalization.CultureInfo culture)
        {
            // UnsetValue makes WPF leave the bound source unchanged.
            return DependencyProperty.UnsetValue;
        }
    }
}
