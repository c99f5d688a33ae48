/*
 * Checks that the numeric and pattern-checked parameters throw on a refused value and keep the
 * value they had.
 */
using System;
using TelbeRen.ValiFrame.Base;
using Xunit;

namespace TelbeRen.Tests.WpfUtilities
{
    /// <summary>
    /// The parameter rules the value, integer and validated text controls rest on.
    /// </summary>
    public class ParameterRuleTests
    {
        [Fact]
        public void VFValueRefusesAValueOutsideItsLimits()
        {
            // Value 1.5 within the limits -2 and 2, so 2.5 lies above the maximum.
            var value = new VFValue("Level", 1.5, -2, 2);

            Assert.Throws<ArgumentOutOfRangeException>(() => value.Value = 2.5);
            Assert.Equal(1.5, value.Value);
        }

        [Fact]
        public void VFIntegerRefusesATextOutsideItsLimits()
        {
            var integer = new VFInteger("Count", 3, 1, 10);

            // Text goes through the same limit check as a number, and 11 lies above 10.
            Assert.Throws<ArgumentOutOfRangeException>(() => integer.StringValue = "11");
            Assert.Equal(3, integer.Value);
        }

        [Fact]
        public void VFValidatedStringRefusesANonMatchingTextWithItsErrorText()
        {
            var address = new VFValidatedString("Address", "192.168.0.1", @"\d+(\.\d+){3}", "Enter four numbers separated by dots.");

            var refused = Assert.Throws<ArgumentException>(() => address.StringValue = "192.168.0");
            // The exception's message is exactly the error text given to the constructor.
            Assert.Equal("Enter four numbers separated by dots.", refused.Message);
            Assert.Equal("192.168.0.1", address.Value);
        }
    }
}
