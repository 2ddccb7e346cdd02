/*
 * Tests for the URL-encoding and address-opening helpers.
 */
using Solredex.CC.DigitalHelper;
using Solredex.CC.WindowHelper;
using Xunit;

namespace Solredex.CC.Mini.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ToUrlEncode_EncodesChineseSpaceAndReservedCharacters()
        {
            // Non-ASCII text becomes UTF-8 byte escapes, and the space, &, = and # are escaped as
            // well.
            Assert.Equal("%E8%BF%B7%E4%BD%A0%20a%26b%3Dc%23d", DigitalConvert.ToUrlEncode("迷你 a&b=c#d"));
        }

        [Fact]
        public void openUrl_EmptyAddressOpensNothingAndDoesNotThrow()
        {
            // Passes if no exception escapes.
            WindowEffectHelper.openUrl("");
        }
    }
}
