using Xunit;

namespace CyUSB.Tests
{
    public class CyHX3DeviceTests
    {
        [Fact]
        public void NoArgumentBindsToCyGuid()
        {
            Assert.Equal(CyConst.CyGuid, new CyHX3Device().DriverGuid);
        }
    }
}
