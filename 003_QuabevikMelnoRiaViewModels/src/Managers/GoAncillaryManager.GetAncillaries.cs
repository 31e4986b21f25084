/*
 * Loads the baggage SSR codes for the current trip and gives each one a display name. The first
 * service call fills BagSsrList with the international or the domestic code list. A second
 * resource call then supplies named items, and their names go into SsrDisplayNames. Both results
 * are stored on the manager rather than returned.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Quabevik.MelnoRia.ViewModels.Managers
{
    public partial class GoAncillaryManager : BaseManager
    {

        public async Task GetAncillaries()
        {
            try
            {
                var services = await _goResourceService.GetBaggageSSRCodes();
                //Baggage
                if (services?.DidSucceed == true)
                {
                    // The route type picks which code list applies. An empty or missing list
                    // leaves BagSsrList with its earlier value.
                    if(CheckIsInternational())
                    {
                        if (services.ResponseObject?.InternationalSsrs?.SsrCode?.Any()==true)
                        {
                            BagSsrList = services.ResponseObject?.InternationalSsrs?.SsrCode?.ToList();
                        }
                    }
                    else
                    {
                        if (services.ResponseObject?.Ssrs?.SsrCode?.Any()==true)
                        {
                            BagSsrList = services.ResponseObject?.Ssrs?.SsrCode?.ToList();
                        }
                    }
                    var mealResponse = await _goResourceService.GetALlSSRFromResources();
                    if (mealResponse?.DidSucceed == true && mealResponse?.ResponseObject != null)
                    {
                        // The as cast gives null when the payload is not a List<GoMealsSSRitem>,
                        // and then no names are added.
                        var mealItems = mealResponse.ResponseObject as List<GoMealsSSRitem>;
                        if (mealItems?.Count> 0)
                        {
                            foreach (var bagssr in BagSsrList)
                            {
                                // A code gets a name only when it is not already a key and at
                                // least one resource item matches it. The first matching item's
                                // name is used.
                                if (!SsrDisplayNames.Any(x => x.Key == bagssr)&&mealItems.Any(x=>x.ssrCode==bagssr))
                                {
                                    SsrDisplayNames.Add(bagssr,mealItems.FirstOrDefault(x=>x.ssrCode==bagssr).name);
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported and swallowed, so whatever state was set before the
                // failure stays in place.
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
