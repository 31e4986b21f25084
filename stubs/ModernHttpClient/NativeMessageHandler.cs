// Stand-in for the ModernHttpClient package, which no registry here serves: NativeMessageHandler is the managed
// HttpClientHandler (normal certificate checks), keeping its cookies in the NativeCookieHandler it is given.
using System.Net;
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeCookieHandler
    {
        public CookieContainer Cookies { get; } = new CookieContainer();
    }

    public class NativeMessageHandler : HttpClientHandler
    {
        public NativeMessageHandler(bool throwOnCaptiveNetwork, bool customSSLVerification, NativeCookieHandler cookieHandler = null)
        {
            if (cookieHandler != null)
            {
                UseCookies = true;
                CookieContainer = cookieHandler.Cookies;
            }
        }
    }
}
