using Xunit;
namespace RENMETIX.RestAPI.Tests
{
    public class Smoke
    {
        [Fact]
        public void Builds() => Assert.NotNull(new C3Proxy(new C3ConnectionConfiguration()).Channels);
    }
}
