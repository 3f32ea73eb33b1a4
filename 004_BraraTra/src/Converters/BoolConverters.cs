using System;
using System.Collections;
using System.Globalization;
using ApiServerCommon.Models.API;
using BraraTra.Models;
using Xamarin.Forms;

namespace BraraTra.Converters
{
    /// <summary>True for a null or empty string.</summary>
    public class IsNullOrEmptyBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }

    /// <summary>True for a number above zero; null gives false.</summary>
    public class IsGreaterThanZeroBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value != null && System.Convert.ToDouble(value, CultureInfo.InvariantCulture) > 0;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }

    /// <summary>True for a null or empty collection.</summary>
    public class EmptyListBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            !((value as IEnumerable)?.GetEnumerator().MoveNext() ?? false);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }

    /// <summary>True when the value (a rate) is at least the parameter (a star's number).</summary>
    public class IsBiggerOrEqualBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            System.Convert.ToDouble(value, CultureInfo.InvariantCulture) >= System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }

    /// <summary>An item's shown name: "Sku.Name", or Name when it has no Sku.</summary>
    public class ItemToNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is AppMenuItem item ? (item.Sku != null ? item.Sku + "." + item.Name : item.Name) : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }

    /// <summary>A section option's text: "Name CurrPr" when it has a price above zero, else Name.</summary>
    public class MenuSectionItemToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is MenuSectionItem item
                ? (item.Pr > 0 ? $"{item.Name} {App.SettingsService.CurrentBiz?.Curr}{item.Pr}" : item.Name)
                : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => null;
    }
}
