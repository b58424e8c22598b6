/*
 * Checks lookup of Enumeration members by display name and the signed text produced for a calorie
 * difference.
 */
using System;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Domain.Utils;
using Xunit;

namespace WelneRo.Tests.Core
{
    public class DomainTests
    {
        [Fact]
        public void EnumerationIsFoundByItsDisplayNameOnly()
        {
            // Lookup is case-sensitive: advance matches, Advance does not, and an unknown name
            // throws rather than returning null.
            Assert.Same(TimeMode.Advance, Enumeration.FromDisplayName<TimeMode>("advance"));
            Assert.False(Enumeration.TryGetFromDisplayName<TimeMode>("Advance", out _));
            Assert.Throws<InvalidOperationException>(() => Enumeration.FromDisplayName<TimeMode>("later"));
        }

        [Theory]
        [InlineData(120d, null, "+120 Cal")]
        [InlineData(-30d, null, "-30 Cal")]
        [InlineData(0d, "{0}", "0")]
        [InlineData(null, null, "")]
        public void CaloriesDifferenceCarriesItsSign(double? calories, string format, string expected)
        {
            Assert.Equal(expected, CaloriesFormatter.FormatCaloriesDifference(calories, format));
        }
    }
}
