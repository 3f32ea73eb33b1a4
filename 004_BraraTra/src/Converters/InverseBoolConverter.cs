/*
 * Value converter that returns the opposite of a bound boolean; ConvertBack always returns null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BraraTra.Converters
{
    class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {


            // A direct cast, so a null or non-boolean value throws.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {

            return null;

        }
    }
}
