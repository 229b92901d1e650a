/*
 * Checks the string ToInt extension: numeric text parses, and text such as "x" yields the supplied
 * fallback.
 */
using Xunit;

namespace xwDateTimePicker.Tests
{
    public class ExtensionTests
    {
        [Fact]
        public void ToInt_ParsesNumbersAndGivesTheDefaultForOtherText()
        {
            Assert.Equal(12, "12".ToInt());
            Assert.Equal(7, "x".ToInt(7));
        }
    }
}
