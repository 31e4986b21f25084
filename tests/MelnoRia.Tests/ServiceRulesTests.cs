using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using Newtonsoft.Json;
using TokenResponse = MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.TokenResponse;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Rules of the services library that the API jobs rest on.
    /// </summary>
    public class ServiceRulesTests
    {
        [Fact]
        public void AnAnswerWithoutTheDataEnvelopeReadsAsNothing()
        {
            var settings = new JsonSerializerSettings();

            Assert.Null(DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"errors\":[]}", settings));
            Assert.Equal("t1", DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"data\":{\"token\":\"t1\"}}", settings).Token);
        }

        [Fact]
        public void ALocatorWithTheDocumentedQuotePurposeValidates()
        {
            var locator = new RecordLocator(owningSystemCode: "YY", recordCode: "0001k7l3", interactionPurpose: "QUOTE");

            Assert.Null(Record.Exception(() => new DivideRequest(crsRecordLocators: new[] { locator }).Validate()));
        }
    }
}
