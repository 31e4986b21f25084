/*
 * Checks that DotRezSafeJsonConvert reads an answer only through its data envelope: a body holding
 * just errors gives null, and one with data yields the TokenResponse inside it.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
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
            // Plain default settings, so only the converter's own unwrapping is under test.
            var settings = new JsonSerializerSettings();

            Assert.Null(DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"errors\":[]}", settings));
            Assert.Equal("t1", DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"data\":{\"token\":\"t1\"}}", settings).Token);
        }
    }
}
