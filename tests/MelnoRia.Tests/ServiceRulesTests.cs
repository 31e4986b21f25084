/*
 * Checks rules of the services library and its reservation services. One test feeds raw JSON to
 * the dotREZ converter and expects null without a "data" object but the token from inside one.
 * Another expects a locator whose purpose is "QUOTE" to pass a divide request's validation. The
 * guard tests build a service for a named call, start that call twice on the main thread, read
 * IsRunning, then wait for the first call's task and read IsRunning again.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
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
            // Default settings, so the result rests on the converter alone.
            var settings = new JsonSerializerSettings();

            Assert.Null(DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"errors\":[]}", settings));
            Assert.Equal("t1", DotRezSafeJsonConvert.Instance.DeserializeObject<TokenResponse>("{\"data\":{\"token\":\"t1\"}}", settings).Token);
        }

        [Fact]
        public void ALocatorWithTheDocumentedQuotePurposeValidates()
        {
            var locator = new RecordLocator(owningSystemCode: "YY", recordCode: "0001k7l3", interactionPurpose: "QUOTE");

            // Record.Exception returns null when Validate throws nothing.
            Assert.Null(Record.Exception(() => new DivideRequest(crsRecordLocators: new[] { locator }).Validate()));
        }
    }

    /// <summary>
    /// The guard a reservation service holds while one of its calls waits on the server.
    /// </summary>
    [Collection("app")]
    public class ServiceGuardTests
    {
        readonly InProcessApp app;

        public ServiceGuardTests(InProcessApp app) => this.app = app;

        /// <summary>
        /// Returns the service with its starter so IsRunning is read on the very instance that made
        /// the calls; any name but the two listed starts TripService.Post.
        /// </summary>
        static (NetworkService, Func<Task>) Service(string call)
        {
            switch (call)
            {
                case "payment methods": { var service = new PaymentService(); return (service, service.RetrievePaymentMethods); }
                case "fee details": { var service = new ResourceService(); return (service, () => service.GetFeeDetails("CONV")); }
                default: { var service = new TripService(); return (service, service.Post); }
            }
        }

        [Theory]
        [InlineData("payment methods")]
        [InlineData("fee details")]
        [InlineData("sell")]
        public void ACallTurnedAwayWhileAnotherWaitsOnTheServerLeavesTheGuardToThatCallUntilItsAnswer(string call)
        {
            // both calls start on the main thread before the first one's answer can come back
            var (service, first, held) = app.Run(() =>
            {
                var (service, start) = Service(call);
                var first = start();
                // This second call's task is dropped, since it is the one turned away.
                start();
                // Read before returning, while the first call still waits on its answer.
                return (service, first, service.IsRunning);
            });
            app.WaitFor(() => first.IsCompleted, "the first call's answer");

            Assert.True(held);
            // Read only after the first task completed, so the guard's release follows that
            // answer.
            Assert.False(app.Run(() => service.IsRunning));
        }
    }
}
