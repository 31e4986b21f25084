/*
 * Requests an access token by posting login credentials to the token endpoint and loading the
 * parsed reply through TokenHelper. When offline credentials are stored, they are sent with fixed
 * domain and channel values while the offline user is restored in the background; otherwise an
 * empty credentials object is posted. The inherited IsRunning flag keeps calls from overlapping,
 * so a call made while one is in progress returns success at once without waiting for a token.
 */
using Acr.UserDialogs;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.Helpers;
using MelnoRia.Services.Models;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoTokenService : TokenService
    {
        public override async Task<Result> Create()
        {
            if (IsRunning) return new Result { DidSucceed = true };

            try
            {
                IsRunning = true;

                GoLoginCredentials Credentials = null;
                if (UserManager.Instance.IsOfflineCredentialsAvailable())
                {
                    var account = UserManager.Instance.RetrieveSecureCredentials();
                    // The restore task is not awaited, so the token request goes ahead without
                    // waiting for it.
                    Task.Run(() => UserManager.Instance.RestoreOfflineUser(account)).Forget();

                    Credentials = new GoLoginCredentials()
                    {
                        Credentials = new GoCredentialsModel
                        {
                            Username = account.UserName,
                            Password = account.Password,
                            Domain = "WWW",
                            channelType = "Web"
                        }
                    };
                }
                else
                    Credentials = new GoLoginCredentials();

                // Network problems return early as converted results, while other failed responses
                // go through GetFirstError.
                var Response = await PostRequest(Urls.Token, false, Credentials, false, false);
                if (Response.IsNetworkProblem)
                    return Response.ToResult();

                if (Response.ResponseObject != null && Response.ResponseObject.IsSuccessStatusCode)
                {
                    try
                    {
                        // If reading, parsing or loading the body throws, the exception is
                        // reported and an error is taken from the same response.
                        var json = JObject.Parse(await Response.ResponseObject.Content.ReadAsStringAsync());
                        var DidSucceed = TokenHelper.ParseAndLoad(json);
                        return new Result { DidSucceed = DidSucceed };

                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                        return await GetFirstError(Response.ResponseObject);
                    }
                }
                else
                    return await GetFirstError(Response.ResponseObject);
            }
            finally
            {
                // Cleared in finally so that an exception or early return does not leave later
                // calls returning early.
                IsRunning = false;
            }
        }
    }
}
