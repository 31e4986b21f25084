/*
 * Obtains a session token from the booking API and loads it through TokenHelper, sending stored
 * member credentials when offline credentials exist and empty credentials otherwise. IsRunning
 * keeps calls from overlapping: a call made while one is in flight returns success at once, and
 * the finally block clears the flag on every exit.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
	public class TokenService : NetworkService, ITokenService
	{
		private static ITokenService _instance;

		public static ITokenService Instance => _instance ?? (_instance = DependencyService.Get<ITokenService>());

		public virtual async Task<Result> Create()
		{
			if (IsRunning)
			{
				return new Result { DidSucceed = true };
			}

			IsRunning = true;

			try
			{
				LoginCredentials creds;
				if (UserManager.Instance.IsOfflineCredentialsAvailable())
				{
					var account = UserManager.Instance.RetrieveSecureCredentials();
					// The offline user is restored on a background task that is not awaited, so
					// the token request does not wait for it.
					Task.Run(() => UserManager.Instance.RestoreOfflineUser(account)).Forget();

					creds = new LoginCredentials
					{
						Credentials = new CredentialsModel
						{
							Username = account.UserName,
							Password = account.Password,
							Domain = "WWW"
						}
					};
				}
				else
				{
					creds = new LoginCredentials();
				}

				var response = await PostRequest(Urls.Token, false, creds);

				if (response.IsNetworkProblem)
				{
					return response.ToResult();
				}

				if (response != null && response.ResponseObject != null && response.ResponseObject.IsSuccessStatusCode)
				{
					try
					{
						var content = await response.ResponseObject.Content.ReadAsStringAsync();
						// The returned success is whatever TokenHelper.ParseAndLoad reports;
						// malformed JSON goes to the catch, is reported, and becomes the
						// response's first error.
						var result = TokenHelper.ParseAndLoad(JObject.Parse(content));

						return new Result { DidSucceed = result };
					}
					catch (Exception e)
					{
						GoAppCenter.Instance.SendException(e);

						return await GetFirstError(response.ResponseObject);
					}
				}

				return await GetFirstError(response.ResponseObject);
			}
			finally
			{
				IsRunning = false;
			}
		}
	}
}
