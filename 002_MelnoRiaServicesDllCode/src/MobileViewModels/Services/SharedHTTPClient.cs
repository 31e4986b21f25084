/*
 * Keeps one shared HttpClient built on ModernHttpClient's NativeMessageHandler, passing the same
 * NativeCookieHandler to every client it creates, including those made by ForceNewHttpClient. Each
 * client asks for JSON responses and accepts gzip or deflate encoding.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using ModernHttpClient;
using System.Net.Http;
using System.Net.Http.Headers;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services
{
	public class SharedHTTPClient
    {
        static SharedHTTPClient _instance;
        /// <summary>
        /// Field initializers run before the constructor body, so CookieHandler already exists when
        /// the constructor calls CreateNewHttpClient.
        /// </summary>
        public NativeCookieHandler CookieHandler = new NativeCookieHandler();
        public static SharedHTTPClient Instance
        {
            get
            {
                return _instance
                    ?? (_instance = new SharedHTTPClient());
            }
        }
        
        public HttpClient HttpClient { get; private set; }

        public SharedHTTPClient()
        {
            HttpClient = CreateNewHttpClient();
        }

        /// <summary>
        /// Replaces the client that later reads of HttpClient return; code that kept the earlier
        /// reference goes on using the old client.
        /// </summary>
        public void ForceNewHttpClient()
        {
            HttpClient = null;
            HttpClient = CreateNewHttpClient();
        }

        private HttpClient CreateNewHttpClient()
        {
            var nativeHandler = new NativeMessageHandler(false, false, CookieHandler);
            var client = new HttpClient(nativeHandler);

            // Setting default headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));
            client.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("deflate"));
            return client;
        }
    }
}
