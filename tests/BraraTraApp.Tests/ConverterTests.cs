using System.Collections.Generic;
using System.Globalization;
using ApiServerCommon.Models.API;
using BraraTra.Converters;
using BraraTra.Models;
using Xamarin.Forms;
using Xunit;

namespace BraraTraApp.Tests
{
    public class ConverterTests
    {
        static object Convert(IValueConverter converter, object value, object parameter = null) =>
            converter.Convert(value, typeof(object), parameter, CultureInfo.InvariantCulture);

        [Fact]
        public void ConvertersThePagesUse()
        {
            Assert.Equal(true, Convert(new IsNullOrEmptyBoolConverter(), null));
            Assert.Equal(false, Convert(new IsNullOrEmptyBoolConverter(), "x"));

            Assert.Equal(false, Convert(new IsGreaterThanZeroBoolConverter(), null));
            Assert.Equal(false, Convert(new IsGreaterThanZeroBoolConverter(), (double?)0));
            Assert.Equal(true, Convert(new IsGreaterThanZeroBoolConverter(), (double?)2.5));

            Assert.Equal(true, Convert(new EmptyListBoolConverter(), null));
            Assert.Equal(true, Convert(new EmptyListBoolConverter(), new List<AppBadge>()));
            Assert.Equal(false, Convert(new EmptyListBoolConverter(), new List<AppBadge> { new AppBadge() }));

            Assert.Equal(true, Convert(new IsBiggerOrEqualBoolConverter(), (byte)3, (byte)3));
            Assert.Equal(false, Convert(new IsBiggerOrEqualBoolConverter(), (byte)3, (byte)4));

            Assert.Equal("12.Soup", Convert(new ItemToNameConverter(), new AppMenuItem { Sku = "12", Name = "Soup" }));
            Assert.Equal("Soup", Convert(new ItemToNameConverter(), new AppMenuItem { Name = "Soup" }));

            Assert.Equal("Large 5", Convert(new MenuSectionItemToTextConverter(), new MenuSectionItem { Name = "Large", Pr = 5 }));
            Assert.Equal("Small", Convert(new MenuSectionItemToTextConverter(), new MenuSectionItem { Name = "Small", Pr = 0 }));
        }
    }
}
