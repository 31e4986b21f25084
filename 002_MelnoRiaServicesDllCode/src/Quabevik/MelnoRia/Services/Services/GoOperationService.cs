/*
 * Posts check-in requests to the backend through the inherited PostRequest helper and turns each
 * HTTP reply into a Result whose DidSucceed reflects the status code. Both methods catch any
 * exception, report it to GoAppCenter and return a failed Result rather than throwing.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoOperationService : NetworkService, IGoOperationService
    {
        public async Task<Result> SendBoardingPass(Quabevik.MelnoRia.Services.Models.MelnoRiaBoardingPassRequest PayloadRequest)
        {
            try
            {
                // The boarding pass request object is sent as the body of the POST.
                var response = await PostRequest(string.Format(GoUrls.SendEmailBordingPassUsingPNRMulticity), true, PayloadRequest, false, false);
                var content = await response.ResponseObject.Content.ReadAsStringAsync();
                // A non-success status falls through to the failed Result returned at the end of
                // the method.
                if (response != null && response.ResponseObject.IsSuccessStatusCode)
                {
                    return new Result { DidSucceed = true };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }

            return new Result { DidSucceed = false };
        }

        /// <summary>
        /// Asks the backend to e-mail the BP05 record of the check-in.
        /// </summary>
        public async Task<Result> BP05EmailService(long pnrCheckInId)
        {
            try
            {
                // The check-in id and the current environment are formatted into the URL template
                // in that order, and no body is sent.
                var response = await PostRequest(string.Format(GoUrls.BP05EmailService, pnrCheckInId, GoHelper.GetEnvironment()), true, null, false, false);
                // The null-conditional chain makes a null response or response object count as
                // failure instead of throwing.
                return new Result { DidSucceed = response?.ResponseObject?.IsSuccessStatusCode == true };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false };
            }
        }
    }
}
