/*
 * Looks through the top-level properties of a response for "priceSummary", deserializes it into a
 * PriceSummary, stores it on the BookingManager singleton and returns true. When the key is absent
 * it returns false and leaves the previous summary untouched.
 */
using Newtonsoft.Json.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class BaseHelper
    {
        public BaseHelper()
        {
        }

        public bool ParsePriceSummary(JObject content)
        {
            foreach (var prop in content)
            {
                if (prop.Key == "priceSummary")
                {
                    var priceItemsObj = prop.Value;
                    var priceSummaryObj = priceItemsObj.ToObject<PriceSummary>();
                    BookingManager.Instance.PriceSummary = priceSummaryObj;
                    return true;
                }
            }
            return false;
        }
    }
}
