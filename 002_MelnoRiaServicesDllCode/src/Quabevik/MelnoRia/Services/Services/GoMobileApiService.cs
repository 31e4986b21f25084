/*
 * Keeps one shared REST client for the airline, created on first use.
 */
using System;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// The airline's instance of the REST client.
    /// </summary>
    public class GoMobileApiService : MobileApiService
    {
        private static GoMobileApiService _goInstance;

        /// <summary>
        /// Hides the base Instance. Every read first calls ShareSessionToken, then points the
        /// shared client at Urls.ServerAddress again, so a changed address applies from the next
        /// read on.
        /// </summary>
        public static new GoMobileApiService Instance
        {
            get
            {
                ShareSessionToken();
                _goInstance = _goInstance ?? new GoMobileApiService();
                _goInstance.BaseUri = new Uri(Urls.ServerAddress);
                return _goInstance;
            }
        }
    }
}
