// Stand-in for the ModernHttpClient package, which no registry here serves: NativeMessageHandler is the managed
// HttpClientHandler (normal certificate checks), keeping its cookies in the NativeCookieHandler it is given. It counts
// the requests under way, so the phone host's screen can wait for their answers before it shows the page.
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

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

        static int pending;

        public static bool Pending => Volatile.Read(ref pending) > 0;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Interlocked.Increment(ref pending);
            try
            {
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                Interlocked.Decrement(ref pending);
            }
        }
    }
}
