using MelnoRia.Services.DllCode.MobileServices;

namespace Quabevik.MelnoRia.Services.Services
{
    /// <summary>
    /// The airline's instance of the REST client.
    /// </summary>
    public class GoMobileApiService : MobileApiService
    {
        private static GoMobileApiService _goInstance;

        public static new GoMobileApiService Instance
        {
            get
            {
                ShareSessionToken();
                return _goInstance ?? (_goInstance = new GoMobileApiService());
            }
        }
    }
}
