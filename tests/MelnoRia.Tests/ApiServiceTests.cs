/*
 * Checks the reservation API client against a listener that answers exactly one request. Each test
 * starts a Listener with a set status and body and points ApiService at its address. It then makes
 * one call and compares the method, path and body the listener recorded with what the operation
 * should send. The parsed result, or the exception thrown, is compared with the answer that was
 * served.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Handler;
using Microsoft.Rest;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// The reservation API client against a local listener: the request an operation describes, and the
    /// {"data": ...} envelope read back.
    /// </summary>
    public class ApiServiceTests
    {
        /// <summary>
        /// Its Method, Path and Body fields are written by the background task before the response
        /// is closed. The client's call finishes only after that close, so the test reads them once
        /// they are set.
        /// </summary>
        sealed class Listener : IDisposable
        {
            readonly HttpListener http = new HttpListener();
            public string Address { get; }
            public string Method, Path, Body;

            public Listener(int status, string answer)
            {
                // An HttpListener prefix needs a concrete port, so a TcpListener bound to port 0
                // is given a free port by the system and then stopped, leaving that port for the
                // prefix.
                var probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
                probe.Start();
                Address = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                http.Prefixes.Add(Address);
                http.Start();
                // GetContextAsync is awaited only once, so each Listener serves a single request.
                Task.Run(async () =>
                {
                    var context = await http.GetContextAsync();
                    Method = context.Request.HttpMethod;
                    Path = context.Request.Url.PathAndQuery;
                    Body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.StatusCode = status;
                    context.Response.ContentType = "application/json";
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
            }

            /// <summary>
            /// Closing the listener also ends the background task's wait if no request ever came.
            /// </summary>
            public void Dispose() => http.Close();
        }

        [Fact]
        public async Task TokenPostSendsTheCredentialsAndReadsTheTokenOutOfTheEnvelope()
        {
            using (var server = new Listener(201, "{\"data\":{\"token\":\"abc123\",\"idleTimeoutInMinutes\":20}}"))
            {
                var api = new ApiService(new Uri(server.Address));
                var request = new TokenRequest(new Credentials(username: "ann@example.org", password: "secret"));

                var token = await api.ApiV1TokenPostAsync(request);

                Assert.Equal("POST", server.Method);
                Assert.Equal("/api/v1/token", server.Path);
                Assert.Contains("\"username\":\"ann@example.org\"", server.Body);
                Assert.Equal("abc123", token.Token);
                Assert.Equal(20, token.IdleTimeoutInMinutes);
            }
        }

        [Fact]
        public async Task PathParametersAndQueryFollowTheOperationName()
        {
            using (var server = new Listener(200, "{\"data\":{\"dccKey\":\"k1\",\"currencyCode\":\"USD\",\"rate\":0.012}}"))
            {
                var api = new ApiService(new Uri(server.Address));

                // Shows how the operation builds its address: "M C" is escaped to M%20C in the
                // path, the amount 100 is written as 100.0, and the null parameter is left out of
                // the query. The cast is needed to read the fields of the conversion answer.
                var dcc = (DirectCurrencyConversionAvailability)await api.ApiNskV1BookingPaymentsByPaymentMethodDccGetAsync("M C", 100, null, "USD");

                Assert.Equal("GET", server.Method);
                Assert.Equal("/api/nsk/v1/booking/payments/M%20C/dcc?amount=100.0&quotedCurrencyCode=USD", server.Path);
                Assert.Equal("k1", dcc.DccKey);
                Assert.Equal(0.012, dcc.Rate);
            }
        }

        // A successful answer with no JSON object in it, as the server stand-in gives them: the log post's empty
        // body, the stored payments' bare array.
        [Theory]
        [InlineData("POST", "inputs/t/tag/http", "")]
        [InlineData("GET", "api/nsk/v1/Test/storedPayments", "[{\"personStoredPaymentKey\":\"k1\"}]")]
        public async Task TheErrorHandlerPassesASuccessfulAnswerWithoutAnObjectThroughUntouched(string method, string path, string answer)
        {
            using (var server = new Listener(200, answer))
            {
                // The SwaggerErrorHandler is passed in, and the request goes out raw through
                // api.HttpClient so that handler sees it. The body must come back unchanged,
                // including the empty one.
                var api = new ApiService(new Uri(server.Address), new SwaggerErrorHandler());

                var response = await api.HttpClient.SendAsync(new HttpRequestMessage(new HttpMethod(method), server.Address + path));

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal(answer, await response.Content.ReadAsStringAsync());
            }
        }

        [Fact]
        public async Task AnErrorStatusThrowsWithTheServersAnswer()
        {
            using (var server = new Listener(404, "{\"errors\":[{\"code\":\"nsk:Booking:NotFound\"}]}"))
            {
                var api = new ApiService(new Uri(server.Address));

                // A 404 ends in an HttpOperationException that keeps the response's status and its
                // body text for the caller.
                var error = await Assert.ThrowsAsync<HttpOperationException>(() => api.ApiNskV1BookingPaymentsByPaymentMethodDccGetAsync("MC"));

                Assert.Equal(HttpStatusCode.NotFound, error.Response.StatusCode);
                Assert.Contains("nsk:Booking:NotFound", error.Response.Content);
            }
        }
    }
}
