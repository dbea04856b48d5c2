using System;
using System.Globalization;
using Xamarin.Forms;

namespace StringConverter.Converters
{
    /// <summary>
    /// Chooses between two texts set in markup: true gives Text1, false gives Text2.
    /// </summary>
    public class BooleanToStringConverter : IValueConverter
    {
        public string Text1 { get; set; }
        public string Text2 { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? Text1 : Text2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
