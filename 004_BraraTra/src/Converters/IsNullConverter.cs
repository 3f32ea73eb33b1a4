/*
 * Value converter that turns any bound value into a boolean: true for null, false for everything
 * else.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BraraTra.Converters
{
    public class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null: a single boolean cannot rebuild the original value, so this converter only
        /// works one way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;

        }
    }
}
