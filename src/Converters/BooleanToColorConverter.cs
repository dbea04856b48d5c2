using System;
using System.Globalization;
using Xamarin.Forms;

namespace StringConverter.Converters
{
    /// <summary>
    /// Gives a text box's border colour from an error flag: red while true, the normal border otherwise.
    /// </summary>
    public class BooleanToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is true ? Color.Red : Color.LightGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
