/*
 * Passes each request and its cancellation token straight to the inner handler and returns the
 * response it gets, without caching anything.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

namespace MelnoRia.Services.DllCode.MobileServices.Handler
{
	public class CachingDelegatingHandler : DelegatingHandler
	{
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			return await base.SendAsync(request, cancellationToken);
		}
	}
}
