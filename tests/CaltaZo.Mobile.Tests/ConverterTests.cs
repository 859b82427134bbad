using System;
using System.Globalization;
using CaltaZo.Mobile.Converters;
using Xunit;

namespace CaltaZo.Mobile.Tests
{
    // The conversions pages show: amounts as currency, dates in the page's pattern, and what is
    // shown or hidden.
    public class ConverterTests
    {
        private static readonly CultureInfo Culture = CultureInfo.InvariantCulture;

        [Fact]
        public void AmountsShowAsRandsWithThousandsAndNoAmountShowsNothing()
        {
            Assert.Equal("R 1,234.50", new DecimalToCurrencyStringConverter().Convert(1234.5m, typeof(string), null, Culture));
            Assert.Equal("R 5,000", new IntToCurrencyStringConverter().Convert(5000, typeof(string), null, Culture));
            Assert.Equal(string.Empty, new DecimalToCurrencyStringConverter().Convert(null, typeof(string), null, Culture));
        }

        [Fact]
        public void DatesShowInThePatternThePageGives()
        {
            var date = new DateTime(2024, 3, 5, 14, 30, 0);
            Assert.Equal("5 Mar 2024", new DateFormatConverter().Convert(date, typeof(string), "d MMM yyyy", Culture));
            Assert.Equal("5 Mar 2024 14:30", new DeviceLinkedLastSyncDateConverter().Convert(date, typeof(string), null, Culture));
            Assert.Equal("Never", new DeviceLinkedLastSyncDateConverter().Convert(null, typeof(string), null, Culture));
        }

        [Fact]
        public void VisibilityFollowsTheBoundValue()
        {
            Assert.Equal(false, new InverseBooleanConverter().Convert(true, typeof(bool), null, Culture));
            Assert.Equal(true, new IsNotNullConverter().Convert(new object(), typeof(bool), null, Culture));
            Assert.Equal(true, new IsEmptyStringConverter().Convert("", typeof(bool), null, Culture));
            Assert.Equal(true, new GreaterOrEqualConverter().Convert(1, typeof(bool), "1", Culture));
            Assert.Equal(false, new GreaterOrEqualConverter().Convert(0, typeof(bool), "1", Culture));
            Assert.Equal(false, new HideElementForStringValueConverter().Convert("Nominated", typeof(bool), "Nominated", Culture));
        }
    }
}
