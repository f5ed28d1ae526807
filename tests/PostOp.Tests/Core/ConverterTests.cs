/*
 * Calls each value converter's Convert directly with a value, a target type and a parameter. Each
 * test checks both the shown result and the fallback for null, unparsable or out-of-range input.
 */
using System;
using System.Collections.Generic;
using PostOp.Core.Converters;
using PostOp.Shared.Models;
using Xunit;

namespace PostOp.Tests.Core
{
    public class ConverterTests
    {
        [Fact]
        public void AgeShowsWithItsSuffixAndNothingWhenUnknown()
        {
            var converter = new AgeConverter();
            // An age of 42 shows with its suffix. A null age gives an empty string, not null.
            Assert.Equal("42岁", converter.Convert(42, typeof(string), null, null));
            Assert.Equal(string.Empty, converter.Convert(null, typeof(string), null, null));
        }

        /// <summary>
        /// With 3 days run, icon parameters "2" and "3" give their own images. "5", beyond the days
        /// run, gives the round image, and a non-numeric parameter gives null.
        /// </summary>
        [Theory]
        [InlineData(3, "2", "icon_2.png")]
        [InlineData(3, "3", "icon_3.png")]
        [InlineData(3, "5", "icon_round.png")]
        [InlineData(3, "x", null)]
        public void RunningDaysLightsTheIconsUpToTheDaysRun(int days, string icon, string image)
        {
            Assert.Equal(image, new RunningDaysConverter().Convert(days, typeof(string), icon, null));
        }

        [Fact]
        public void GreaterThanParameterIsStrictAndFalseWhenUnparsable()
        {
            // The value and the parameter may each be a string or an int. "5" > 4 is true. 4 > "4"
            // is false because the comparison is strict. An unparsable value gives false.
            var integer = new IntegerGtParameterConverter();
            Assert.Equal(true, integer.Convert("5", typeof(bool), 4, null));
            Assert.Equal(false, integer.Convert(4, typeof(bool), "4", null));
            Assert.Equal(false, integer.Convert("five", typeof(bool), "4", null));

            var count = new ListCountGtParameterConverter();
            // The list count is compared with the parameter string. 4 > 3 is true and 3 > 3 is
            // false. A null parameter gives false instead of throwing.
            Assert.Equal(true, count.Convert(new List<int> { 1, 2, 3, 4 }, typeof(bool), "3", null));
            Assert.Equal(false, count.Convert(new List<int> { 1, 2, 3 }, typeof(bool), "3", null));
            Assert.Equal(false, count.Convert(new List<int> { 1, 2, 3 }, typeof(bool), null, null));
        }

        [Fact]
        public void NumToSignMarksOnlyPositiveNumbers()
        {
            var converter = new NumToSignConverter();
            // Only values above zero gain a "+". Zero and negative values come back as their plain
            // text, including the string input "-2".
            Assert.Equal("+5", converter.Convert(5, typeof(string), null, null));
            Assert.Equal("0", converter.Convert(0, typeof(string), null, null));
            Assert.Equal("-2", converter.Convert("-2", typeof(string), null, null));
        }

        [Fact]
        public void StringEqualToVisibleMatchesWholeCommaSeparatedItems()
        {
            var converter = new StringEqualToVisibleConverter();
            // The parameter is split on commas without trimming. "A, B" yields " B", which does
            // not equal "B".
            Assert.Equal(true, converter.Convert("B", typeof(bool), "A,B", null));
            Assert.Equal(false, converter.Convert("B", typeof(bool), "A, B", null));
        }

        [Fact]
        public void LastMonthCanBeOpenedOnlyFromThisMonthsPeriod()
        {
            var converter = new CanGotoLastMonthConverter();
            // The first of the current month is written as yyyy-MM-dd. AddDays(-1) from it gives
            // the last day of the previous month, so the two PreUrls fall on either side of the
            // month boundary.
            var firstOfMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            var thisMonth = new PatientFollowupTask { PreUrl = "/task?caseId=1&period=" + firstOfMonth.ToString("yyyy-MM-dd") };
            var lastMonth = new PatientFollowupTask { PreUrl = "/task?caseId=1&period=" + firstOfMonth.AddDays(-1).ToString("yyyy-MM-dd") };

            Assert.Equal(true, converter.Convert(thisMonth, typeof(bool), null, null));
            Assert.Equal(false, converter.Convert(lastMonth, typeof(bool), null, null));
            Assert.Equal(false, converter.Convert(null, typeof(bool), null, null));
        }
    }
}
