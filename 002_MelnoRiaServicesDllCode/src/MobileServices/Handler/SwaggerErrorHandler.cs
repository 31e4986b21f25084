using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Quabevik.MelnoRia.Services.Helpers;
using Newtonsoft.Json.Linq;

namespace MelnoRia.Services.DllCode.MobileServices.Handler
{
	public class SwaggerErrorHandler : DelegatingHandler
	{
		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            try
			{
				// Code that processes request before passing it along... if required
				var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false); 

                // Code that processes response before returning it to calling procedure
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The whole body is read and parsed as JSON; an empty body or one that is not a JSON
                // object (an array, say) is passed on as it came.
                var newContent = parseData(content);

                // The body is replaced with the unwrapped JSON, while the original status code and
                // headers are kept.
                response.Content = new StringContent(newContent, Encoding.UTF8, "application/json");
                return response;
			}
			catch (Exception ex)
            {
                // The failure is reported first and then rethrown, so callers still see the
                // original exception.
                GoAppCenter.Instance.SendException(ex);
                throw;
            }
        }

        /// <summary>
        /// If the response is nested in a data object on it's own, remove it
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private string parseData(string content)
        {
            // Only a top-level "data" key is unwrapped; anything at a deeper level is left as it
            // is.
            var jObject = string.IsNullOrWhiteSpace(content) ? null : JToken.Parse(content) as JObject;
            if (jObject == null)
            {
                return content;
            }
            foreach (var child in jObject)
            {
                if (child.Key == "data")
                {
                    // Every sibling key next to "data" is dropped.
                    return child.Value.ToString();
                }
            }

            return content;
        }
	}
}
