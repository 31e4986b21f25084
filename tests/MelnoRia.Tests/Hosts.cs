using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Xunit;

namespace MelnoRia.Tests
{
    /// <summary>
    /// Runs the programs as the README starts them: the server stand-in on a free local port, and the phone host
    /// with typed commands on its input, pointed at that server.
    /// </summary>
    public sealed class Hosts : IDisposable
    {
        static readonly string Root = FindRoot();
        static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
        readonly Process server;

        public string ServerAddress { get; }

        public Hosts()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ServerAddress = $"http://127.0.0.1:{port}/";
            server = Start(Program("AirlineServer"), "--urls " + ServerAddress.TrimEnd('/'));
            // What the server prints (the routes it does not serve) is read and dropped: a full pipe would stop it.
            server.BeginOutputReadLine();
            for (var i = 0; i < 200; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the server stand-in did not start");
        }

        /// <summary>
        /// Starts the phone host, types each command, quits, and returns all that its screen printed.
        /// </summary>
        public string Phone(params string[] commands) => Launched(null, commands);

        /// <summary>
        /// The same, the app launched with a launch option or link (the phone host's --launch).
        /// </summary>
        public string Launched(string launch, params string[] commands) => Run(launch, null, 300000, null, commands);

        /// <summary>
        /// The same, the installed app of another build (the phone host's MELNORIA_APP_BUILD).
        /// </summary>
        public string Installed(string build, params string[] commands) => Run(null, null, 180000, build, commands);

        /// <summary>
        /// Runs the phone host typing the parts one after another; before each part after the first it reads the
        /// one-time code the server stand-in last sent to <paramref name="to"/> (as the user reads it off their phone)
        /// and types it where a command says {code}.
        /// </summary>
        public string PhoneReadingCodes(string to, params string[][] parts) => Run(null, to, 300000, null, parts);

        string Run(string launch, string to, int wait, string build, params string[][] parts)
        {
            var data = Path.Combine(Path.GetTempPath(), "melnoria-test-" + Guid.NewGuid().ToString("N"));
            using (var http = new HttpClient { BaseAddress = new Uri(ServerAddress) })
            using (var phone = Start(Program("PhoneHost"), "--server " + ServerAddress + " --data " + data + (launch == null ? "" : $" --launch \"{launch}\""), build))
            {
                var output = phone.StandardOutput.ReadToEndAsync();
                string code = null;
                foreach (var (part, index) in parts.Select((p, i) => (p, i)))
                {
                    if (index > 0)
                        code = SentCode(http, to, code);
                    foreach (var command in part)
                        phone.StandardInput.WriteLine(command.Replace("{code}", code));
                    phone.StandardInput.Flush();
                }
                phone.StandardInput.WriteLine("quit");
                phone.StandardInput.Close();
                if (!phone.WaitForExit(wait))
                    phone.Kill(true);
                return output.Result;
            }
        }

        /// <summary>
        /// Books one adult (two with <paramref name="companion"/>, the first name of a second adult of the same title and
        /// last name) on the first Delhi-Mumbai flight leaving <paramref name="fromHours"/> to <paramref name="toHours"/>
        /// hours from now (3 to 46 is the check-in window; a window before now books a flight that has flown, a member's past
        /// trip; with <paramref name="backHours"/>, and the first Mumbai-Delhi flight from toHours to backHours as its return)
        /// through the server stand-in's booking routes, in the order the app's booking flow calls them (token,
        /// availability, sell, passenger, contact, commit); with
        /// <paramref name="paid"/> the gateway's test call approves its payment; with <paramref name="bag"/> the first passenger
        /// holds a 5 kg bag (XBAG5) on the first flight, sold before the payment. Answers the record locator.
        /// </summary>
        public string Book(string title, string first, string last, string email, bool paid = false, int fromHours = 3, int toHours = 46, string companion = null, int backHours = 0, bool bag = false)
        {
            using (var http = new HttpClient { BaseAddress = new Uri(ServerAddress) })
            {
                var adults = companion == null ? 1 : 2;
                JsonNode post(string method, string path, string body, bool mayFail = false)
                {
                    var request = new HttpRequestMessage(new HttpMethod(method), path) { Content = new StringContent(body ?? "{}", Encoding.UTF8, "application/json") };
                    var answer = http.SendAsync(request).Result;
                    var text = answer.Content.ReadAsStringAsync().Result;
                    Assert.True(answer.IsSuccessStatusCode || mayFail, path + ": " + text);
                    return JsonNode.Parse(text)["data"];
                }

                var token = (string)post("POST", "api/nsk/v1/token", null)["token"];
                http.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
                // The first flight from one station to another leaving in the window (a day whose flights have all left answers none).
                JsonNode find(string from, string to, int after, int before)
                {
                    JsonNode found = null;
                    for (var day = DateTime.UtcNow.AddHours(after).Date; found == null && day <= DateTime.UtcNow.AddHours(before).Date; day = day.AddDays(1))
                    {
                        var trips = post("POST", "api/nsk/v4/availability/search", "{\"criteria\":[{\"stations\":{\"originStationCodes\":[\"" + from + "\"],\"destinationStationCodes\":[\"" + to + "\"]},\"dates\":{\"beginDate\":\"" + day.ToString("yyyy-MM-dd") + "\"}}],\"passengers\":{\"types\":[{\"type\":\"ADT\",\"count\":" + adults + "}]}}", true)?["trips"];
                        found = trips?[0]["journeysAvailable"].AsArray().FirstOrDefault(j =>
                        {
                            var leaves = DateTime.Parse((string)j["segments"][0]["legs"][0]["legInfo"]["departureTimeUtc"]) - DateTime.UtcNow;
                            return leaves > TimeSpan.FromHours(after) && leaves < TimeSpan.FromHours(before);
                        });
                    }
                    return found;
                }
                // A flight that has left is offered for sale no more: with a window in the past, the first flight of its
                // first day is taken from the day's trip information, by its leg key (a flight key).
                var flown = toHours < 0 ? (string)post("POST", "api/nsk/v1/trip/info", "{\"origin\":\"DEL\",\"destination\":\"BOM\",\"beginDate\":\"" + DateTime.UtcNow.AddHours(fromHours).ToString("yyyy-MM-dd") + "\"}")[0]["journeys"][0]["segments"][0]["legs"][0]["key"] : null;
                var journey = flown == null ? find("DEL", "BOM", fromHours, toHours) : null;
                Assert.True(journey != null || flown != null);
                var fareKey = journey?["fares"].AsObject().First().Key;
                var keys = "{\"journeyKey\":\"" + (flown ?? (string)journey["journeyKey"]) + "\",\"fareAvailabilityKey\":\"" + fareKey + "\"}";
                // With backHours, the first Mumbai-Delhi flight leaving after toHours and before backHours is the return.
                var back = backHours > 0 ? find("BOM", "DEL", toHours, backHours) : null;
                Assert.True(back != null || backHours == 0);
                if (back != null)
                    keys += ",{\"journeyKey\":\"" + (string)back["journeyKey"] + "\",\"fareAvailabilityKey\":\"" + back["fares"].AsObject().First().Key + "\"}";
                var booking = post("POST", "api/nsk/v4/trip/sell", "{\"keys\":[" + keys + "],\"passengers\":{\"types\":[{\"type\":\"ADT\",\"count\":" + adults + "}]},\"currencyCode\":\"INR\"}");
                var gender = title == "MR" ? "Male" : "Female";
                foreach (var (passengerKey, name) in booking["passengers"].AsObject().Select(p => p.Key).Zip(new[] { first, companion }))
                    post("PUT", "api/nsk/v1/booking/passengers/" + passengerKey, $"{{\"name\":{{\"first\":\"{name}\",\"last\":\"{last}\",\"title\":\"{title}\"}},\"info\":{{\"gender\":\"{gender}\",\"nationality\":\"IN\",\"dateOfBirth\":\"1990-01-01\"}}}}");
                post("POST", "api/nsk/v1/booking/contacts", $"{{\"contactTypeCode\":\"P\",\"emailAddress\":\"{email}\",\"name\":{{\"first\":\"{first}\",\"last\":\"{last}\"}},\"phoneNumbers\":[{{\"type\":\"Home\",\"number\":\"+919812345678\"}}]}}");
                if (bag)
                    post("POST", "api/nsk/v1/booking/ssrs", "{\"keys\":[{\"ssrKey\":\"XBAG5|" + booking["passengers"].AsObject().First().Key + "|" + (string)booking["journeys"][0]["segments"][0]["segmentKey"] + "\"}]}");
                if (paid)
                {
                    var payment = (string)post("POST", "api/nsk/v1/booking/payments", "{\"paymentMethodCode\":\"MC\"}")["paymentKey"];
                    post("POST", "test/gateway/" + payment + "?status=Approved", null);
                }
                return (string)post("POST", "api/nsk/v3/booking", null)["recordLocator"];
            }
        }

        /// <summary>The booking as the server stand-in holds it, retrieved by its record locator and last name.</summary>
        public JsonNode Retrieved(string rl, string lastName)
        {
            using var http = new HttpClient { BaseAddress = new Uri(ServerAddress) };
            return JsonNode.Parse(http.GetStringAsync($"api/nsk/v1/bookings/{rl}?LastName={lastName}").Result)["data"];
        }

        /// <summary>Waits for a code other than the last one typed (which the phone may not have sent back yet).</summary>
        static string SentCode(HttpClient http, string to, string last)
        {
            var end = DateTime.UtcNow.AddMinutes(3);
            while (DateTime.UtcNow < end)
            {
                using (var answer = http.GetAsync("test/otp?to=" + to).Result)
                    if (answer.StatusCode == HttpStatusCode.OK
                        && JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.GetProperty("data").GetProperty("code").GetString() is var code
                        && code != last)
                        return code;
                Thread.Sleep(200);
            }
            throw new TimeoutException("no one-time code was sent to " + to);
        }

        /// <summary>The screens from a typed command up to the first later one (or the end).</summary>
        public static string Between(string screen, string from, string to)
        {
            var start = screen.IndexOf("> " + from + "\n", StringComparison.Ordinal);
            Assert.True(start >= 0, "no " + from + " in:\n" + screen);
            var end = screen.IndexOf("> " + to + "\n", start + 1, StringComparison.Ordinal);
            return end < 0 ? screen.Substring(start) : screen.Substring(start, end - start);
        }

        public void Dispose()
        {
            if (!server.HasExited)
                server.Kill(true);
            server.Dispose();
        }

        static string Program(string name) =>
            Path.Combine(Root, "stubs", name, "bin", Configuration, "net10.0", name + ".dll");

        static Process Start(string dll, string arguments, string build = null)
        {
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" {arguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dll),
            };
            if (build != null)
                info.Environment["MELNORIA_APP_BUILD"] = build;
            return Process.Start(info);
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "MelnoRia.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    [CollectionDefinition("hosts")]
    public class HostsCollection : ICollectionFixture<Hosts> { }
}
