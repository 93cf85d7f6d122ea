/*
 * Tests license numbers: text in the wrong form throws, a bad checksum is reported by IsCorrect,
 * and a number round-trips through its TypeDescriptor converter.
 */
using System.ComponentModel;
using Zendetor.License;
using Xunit;

namespace Zendetor.Tests.Libraries
{
    public class LicenseNumberTests
    {
        [Fact]
        public void AMalformedNumberThrows()
        {
            // Two groups instead of the six used elsewhere is malformed.
            Assert.Throws<LicenseIncorrectException>(() => new LicenseNumber("ABCDE-12345"));
        }

        [Fact]
        public void AWellFormedNumberWithAWrongSumIsNotCorrect()
        {
            var number = new LicenseNumber("AAAAA-AAAAA-AAAAA-AAAAA-AAAAA-AAAAA");

            Assert.False(number.IsCorrect());
            // Empty is not correct either.
            Assert.False(LicenseNumber.Empty.IsCorrect());
        }

        [Fact]
        public void ANumberSurvivesItsTextConverter()
        {
            var converter = TypeDescriptor.GetConverter(typeof(LicenseNumber));
            var number = new LicenseNumber("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234");

            var text = (string)converter.ConvertTo(number, typeof(string));

            Assert.Equal("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234", text);
            // The round trip is checked with ==, so value equality of the operator is tested too.
            Assert.True(number == (LicenseNumber)converter.ConvertFrom(text));
        }
    }
}
