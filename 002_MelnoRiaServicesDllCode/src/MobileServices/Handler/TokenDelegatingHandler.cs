using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileViewModels;
using CancellationToken = System.Threading.CancellationToken;

namespace MelnoRia.Services.DllCode.MobileServices.Handler
{
	public class TokenDelegatingHandler : DelegatingHandler
	{
		/// <summary>
		/// Shared by all instances because Token is static, so every handler uses one token.
		/// </summary>
		private static readonly object TokenLock = new object();
		public static string Token { get; set; }

		/// <summary>
		/// Subscribers renew the session when a login request is rejected.
		/// </summary>
		public EventHandler TokenExpired;

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// When we send a post/put without a content, we get an error from server (415 Unsupported Media Type) 
			// We are setting empty JSON content when it is empty
			if (request.Method != HttpMethod.Get && request.Content == null)
			{
				// DELETE gets an empty body, while other verbs get "{}".
				request.Content = new StringContent(request.Method == HttpMethod.Delete ? string.Empty : "{}", Encoding.UTF8, "application/json");
			}

			var response = await sendRequest(request, cancellationToken);

            // 440 is treated the same as 401. The method returns the result of the retry when
            // one is made.
            if (response.StatusCode == (HttpStatusCode)440 || response.StatusCode == HttpStatusCode.Unauthorized) //We need to renew the token
            {
                response = await processTokenError(request, cancellationToken);
            }

			return response;
		}

		async Task<HttpResponseMessage> processTokenError(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			bool isLogin = false;
			// Patterns are matched against the end of the full request URI string.
			var loginRoutes = new List<string>()
			{
				@"/token/?(\?.*)?$" //If this is the login route, we need to dettach from the session and try again.
			};

			foreach (var loginRoute in loginRoutes)
			{
				var match = Regex.Match(request.RequestUri.ToString(), loginRoute);

				if (match.Success && request.Method == HttpMethod.Put)
				{
					isLogin = true;
					break;
				}
			}

			if (isLogin)
			{
				// Subscribers are raised before the resend so they can replace Token first.
				TokenExpired?.Invoke(this, new EventArgs()); // This will trigger to token renew
				return await sendRequest(request, cancellationToken); //send request
			}
			else
			{
				// For any route other than login, an expired session becomes
				// TokenExpiredException.
				throw new TokenExpiredException();
			}
		}

		async Task<HttpResponseMessage> sendRequest(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Do not send authorization when request a new token
			if (request.RequestUri.Segments.Last() != "token" || request.Method != HttpMethod.Post)
			{
				//If it doesn't have authorization, we set up it, else it uses the custom authorization
				if (request.Headers.Authorization == null)
				{
					// checkToken must run before the header is added, or an empty Token would be
					// sent.
					await checkToken(request);
					request.Headers.Add("Authorization", Token);
				}
			}

			return await base.SendAsync(request, cancellationToken);
		}

		static async Task checkToken(HttpRequestMessage request)
		{
			if (string.IsNullOrEmpty(Token))
			{
				// The fetch happens outside the lock, so concurrent callers may each request a
				// token; the first one to store it wins.
				var response = await MobileApiService.Instance.ApiV1TokenPostWithHttpMessagesAsync().ConfigureAwait(false); //Get a new token
				lock(TokenLock)
				{
					// Double lock to avoid concurrency
					if (string.IsNullOrEmpty(Token))
					{
						lock (TokenLock)
						{
							// Body is read without a null check, so a response with a null Body
							// throws here.
							Token = response?.Body.Token;
						}
					}
				}
			}
		}
	}
}
