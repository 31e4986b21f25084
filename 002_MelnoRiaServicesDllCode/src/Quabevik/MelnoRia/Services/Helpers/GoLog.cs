/*
 * Formats one log line from the caller's file name, member name and line number, then posts it as
 * JSON to a remote log endpoint. Print pads or cuts the file name and the member-with-line part to
 * fixed widths so columns line up. It hands the formatted text to logToServer without awaiting it.
 * Each message carries a process-wide random LogID, so entries from one run can be grouped.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Net.Http;
using Newtonsoft.Json;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;

namespace Quabevik.MelnoRia.Services.Helpers
{
    public class GoLog
    {
        static int _maxFileNameLength = 30;
        static int _maxMethodAndLineNumberLength = 40;
        /// <summary>
        /// Made once on first read of LogID and reused for every later message.
        /// </summary>
        static string _logID;
        static HttpClient _client;

        public static string LogID
        {
            get
            {
                if (string.IsNullOrEmpty(_logID))
                {
                    Random a = new Random();
                    // The upper bound of Next is exclusive, so the ID is six digits from 100000 to
                    // 999998.
                    _logID = a.Next(100000, 999999).ToString();
                }
                return _logID;
            }
        }

        public static void Print(string text, [CallerFilePath]string filePath = "", [CallerMemberName]string memberName = "", [CallerLineNumber]int sourceLineNumber = 0)
        {
            // A path ending ".../Helpers/GoLog.cs" yields "GoLog.cs", which is padded to 30
            // characters.
            var fileName = filePath.Split(new char[] { '/' });
            var fileName2 = fileName[fileName.Length - 1];
            fileName2 = fileName2.Length <= _maxFileNameLength ? fileName2.PadRight(_maxFileNameLength) : fileName2.Substring(0, _maxFileNameLength);

            var memberName2 = memberName + " (" + sourceLineNumber.ToString() + ") : ";
            memberName2 = memberName2.Length <= _maxMethodAndLineNumberLength ? memberName2.PadRight(_maxMethodAndLineNumberLength) : memberName2.Substring(0, _maxMethodAndLineNumberLength);

            logToServer(fileName2 + ":" + Tabs(1) + memberName2 + Tabs(1) + text);
        }

        static string Tabs(int n)
        {
            return new String('\t', n);
        }

        static async Task logToServer(string message)
        {
            try
            {
                var token = "YOUR_LOGGLY_TOKEN";
                var client = _client ?? new HttpClient();
                if (client == null)
                {
                    return;
                }
                var httpRequest = new HttpRequestMessage(HttpMethod.Post, Urls.ServerAddress + "inputs/" + token + "/tag/http/");
                // JsonConvert.ToString quotes and escapes the message, so tabs and quotes in the
                // text stay valid JSON.
                httpRequest.Content = new StringContent("{\"message\": " + JsonConvert.ToString(message) + ", \"id\":\"" + LogID + "\"}");
                await client.SendAsync(httpRequest);
            }
            catch (Exception ex)
            {
                // Send failures go to GoAppCenter instead of reaching the caller.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
