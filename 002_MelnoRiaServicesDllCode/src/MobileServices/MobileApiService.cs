using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi;
using MelnoRia.Services.DllCode.MobileServices.Handler;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace MelnoRia.Services.DllCode.MobileServices
{
    /// <summary>
    /// The app's client of the reservation system's REST operations, on the server that Urls points
    /// at, with the token handler in its pipeline.
    /// </summary>
    public class MobileApiService : ApiService
    {
        private static MobileApiService _instance;

        public static MobileApiService Instance
        {
            get
            {
                ShareSessionToken();
                _instance = _instance ?? new MobileApiService();
                _instance.BaseUri = new Uri(Urls.ServerAddress);
                return _instance;
            }
        }

        public MobileApiService() : base(new Uri(Urls.ServerAddress), new TokenDelegatingHandler())
        {
        }

        /// <summary>
        /// The operations run in the app's session: the token handler gets the session token.
        /// </summary>
        protected static void ShareSessionToken()
        {
            var token = TokenManager.Instance.Token?.Token;
            if (!string.IsNullOrEmpty(token))
            {
                TokenDelegatingHandler.Token = token;
            }
        }
    }
}
