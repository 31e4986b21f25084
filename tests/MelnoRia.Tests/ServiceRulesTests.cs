using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using Newtonsoft.Json;
using TokenResponse = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TokenResponse;
using Quabevik.MelnoRia.Services.Helpers;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Rules of the services library that the payment and API jobs rest on.
    /// </summary>
    public class ServiceRulesTests
    {
        [Theory]
        [InlineData("4111111111111111", true)]
        [InlineData("4111111111111112", false)]
        [InlineData("4111 1111 1111 1111", false)]
        [InlineData("", false)]
        public void StoredCardsPassTheLuhnCheckOnlyWhenTheirDigitsSumRight(string number, bool valid)
        {
            Assert.Equal(valid, CreditCardHelper.Mod10Check(number));
        }

        [Fact]
        public void AnAnswerWithoutTheDataEnvelopeReadsAsNothing()
        {
            var settings = new JsonSerializerSettings();

            Assert.Null(DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"errors\":[]}", settings));
            Assert.Equal("t1", DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"data\":{\"token\":\"t1\"}}", settings).Token);
        }
    }
}
