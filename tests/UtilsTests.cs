using System.Resources;
using Xunit;

[assembly: SatelliteContractVersion("1.2.3.4")]

namespace NetLibrary.Tests
{
    public class UtilsTests
    {

        [Fact]
        public void ReturnsTheSatelliteContractVersion()
        {
            Assert.Equal("1.2.3.4", new Utils().GetSatelliteContractVersion(typeof(UtilsTests).Assembly.Location));
        }

        [Fact]
        public void ReturnsEmptyWithoutTheAttributeOrTheFile()
        {
            Assert.Equal("", new Utils().GetSatelliteContractVersion(typeof(Utils).Assembly.Location));
            // The test passes only if a nonexistent path gives an empty string instead of
            // throwing.
            Assert.Equal("", new Utils().GetSatelliteContractVersion("no-such-file.dll"));
        }

    }
}
