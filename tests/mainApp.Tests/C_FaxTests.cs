using renvofen.micaps3;
using Xunit;

namespace mainApp.Tests
{
    public class C_FaxTests
    {
        [Fact]
        public void OnlyTheDiscreteXmlFlagIsTakenAsThisFormat()
        {
            C_Fax fax = new C_Fax();
            Assert.Equal("yes", fax.TestFormatByXmlFlag("RENVOFEN_MICAPS_DISCRETE"));
            Assert.Equal("no", fax.TestFormatByXmlFlag("RENVOFEN_MICAPS3_FAX"));
            Assert.Equal("no", fax.TestFormatByFileName("j0057.bin"));
            Assert.Equal("no", fax.TestFormatByHeader("diamond 3"));
        }
    }
}
