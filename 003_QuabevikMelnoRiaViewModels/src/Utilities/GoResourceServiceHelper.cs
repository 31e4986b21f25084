/*
 * Reads passenger limit settings that arrive as XML inside a JSON response and stores them as
 * key/value limits through DatabaseManager. ParsePassengerLimits deserializes the XML with the
 * resolved IXmlSerializationService. It builds three fixed entries plus one per passenger type,
 * then writes each one in turn.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.ViewModels.Utilities
{
    public class GoResourceServiceHelper : ResourceServiceHelper, IResourceServiceHelper
    {
        /// <summary>
        /// A non-positive maximum falls back to the default: maxCount 0 with defaultCount 9 gives
        /// 9, while maxCount 4 gives 4.
        /// </summary>
        private int getPassengerMaxOrDefaultCount(int maxCount, int defaultCount)
            => maxCount > 0 ? maxCount : defaultCount;

        public override bool ParsePassengerLimits(JObject content)
        {
            // Missing data counts as success with nothing stored. Settings lacking the per-type
            // list return false before any write.
            var limitTypeDetailsContent = content?["data"]?["data"];

            if (limitTypeDetailsContent == null)
            {
                return true;
            }

            var limitSettings =
                IOCHelper.Instance.Resolve<IXmlSerializationService>().DeserializeXml<PassengerLimitSettings>(
                    limitTypeDetailsContent.ToString());

            if (limitSettings?.PassengerCountPerTypeList?.PassengerCountPerType == null)
            {
                return false;
            }
            var maxCountStr = "MaxCount";
            var defaultCount = limitSettings.DefaultMaxPassengerCount;
            // Keys are a prefix followed by "MaxCount", such as passengerMaxCount, INFTMaxCount or
            // <Type>MaxCount. Values are stored as strings.
            var passengerLimitList = new List<global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit>
            {
                new global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit {Key = "adultMustAccompanyChild", Value = "true"},
                new global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit {Key = $"passenger{maxCountStr}", Value = getPassengerMaxOrDefaultCount(limitSettings.MaxPassengerCount, defaultCount).ToString()},
                new global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit {Key = $"INFT{maxCountStr}", Value = getPassengerMaxOrDefaultCount(limitSettings.MaxInfantInLapCount, defaultCount).ToString()}
            };
            
            foreach (var passengerLimit in limitSettings.PassengerCountPerTypeList.PassengerCountPerType)
            {
                passengerLimitList.Add(new global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit
                    {Key = $"{passengerLimit.Type}{maxCountStr}", Value = getPassengerMaxOrDefaultCount(passengerLimit.MaxCount, defaultCount).ToString()});
            }

            // Limits are written in list order, so a per-type entry whose key equals a fixed one
            // is written after it.
            foreach (global::MelnoRia.Services.DllCode.MobileServices.Models.PassengerLimit limits in passengerLimitList)
            {
                DatabaseManager.Instance.SetPassengerLimit(limits);
            }

            return true;
        }
    }
}
