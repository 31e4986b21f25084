/*
 * Builds the fixed list of four wheelchair choices for a passenger. "NO" comes first, followed by
 * three codes read from application resources. Titles and subtitles come from the localised
 * IResources strings.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class WheelChairOptionsViewModel : IWheelChairOptionsViewModel
    {
        private readonly IResources _goResource;

        /// <summary>
        /// IResources is resolved once at construction and reused on each call.
        /// </summary>
        public WheelChairOptionsViewModel()
        {
            _goResource = DependencyService.Get<IResources>();
        }

        /// <summary>
        /// Returns a new list on every call. The casts need the three code resources to exist as
        /// strings.
        /// </summary>
        public IList<Option> GetWheelChairOptions()
        {
            return new List<Option>
            {
                new Option {Value = "NO", Title = _goResource.GetString("NoWheelChairTitle"), SubTitle = _goResource.GetString("NoWheelChairSubTitle")},
                new Option {Value = (string)Application.Current.Resources["WheelChairCode"], Title = _goResource.GetString("WheelChairTitle"), SubTitle = _goResource.GetString("WheelChairSubTitle")},
                new Option {Value = (string)Application.Current.Resources["WheelChairCabinCode"], Title = _goResource.GetString("WheelChairCabinTitle"), SubTitle = _goResource.GetString("WheelChairCabinSubTitle")},
                new Option {Value = (string)Application.Current.Resources["WheelChairRampCode"], Title = _goResource.GetString("WheelChairRampTitle"), SubTitle = _goResource.GetString("WheelChairRampSubTitle")}
            };
        }
    }
}
