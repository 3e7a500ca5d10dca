/*
 * Two one-way value converters for bindings; ConvertBack in both returns
 * DependencyProperty.UnsetValue, so no value flows back to the source.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Windows.Controls;


namespace G90Pro.Help
{
    public class DPIConventi : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Parses the value's text as an integer n and returns (n + 1) * 100 as a string, so 5
        /// gives "600"; null gives an empty string, and non-numeric text makes int.Parse throw.
        /// </summary>
        public object Convert(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
        {
            string result = string.Empty;
            if (value == null)
                return "";

            result = ((int.Parse(value.ToString()) + 1) * 100).ToString();
            return result;
        }

        public object ConvertBack(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    public class IconConventi : System.Windows.Data.IValueConverter
    { 
       /// <summary>
       /// Treats the value as raw image bytes and decodes them into a BitmapImage; null gives null,
       /// and a value that is not a byte array fails the cast.
       /// </summary>
       public object Convert(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return null;
            System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])value);
            ms.Seek(0, System.IO.SeekOrigin.Begin);
            System.Windows.Media.Imaging.BitmapImage bi = new System.Windows.Media.Imaging.BitmapImage();
            bi.BeginInit();
            bi.StreamSource = ms;
            bi.EndInit();
            return bi;
        }

       public object ConvertBack(object value, Type targettype, object parameter, System.Globalization.CultureInfo culture)
       {
           return DependencyProperty.UnsetValue;
       }
    }
}
