/*
 * Deserializes JSON service responses into the shared AncillaryManager singleton. ParseAndLoad
 * stores the "data" property as the SSR availability. The sell and delete variants store
 * "passengerSsrs" as the purchased SSRs and then parse the price summary. Afterwards they reset
 * the selected or deselected bag list. Each parser stops at the first matching key and returns
 * true. It returns false when the key is absent or deserialization throws, and it reports the
 * exception.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers {
	public class SSRServiceHelper : BaseHelper {
		public SSRServiceHelper() : base() {
		}

		public Boolean ParseAndLoad(JObject content) {
			return ParseSsrs(content);
		}

		public Boolean ParseAndLoadDeleteResponse(JObject content) {
			// The && short-circuits, so the price summary is not parsed when the passenger SSRs
			// fail. The bag list below is reset whatever the result.
			var result = ParsePassengerSSRS(content) && ParsePriceSummary(content);
			AncillaryManager.Instance.DeselectedBags = new List<List<PassengerSsrAvailability>>();
			return result;
		}

		public Boolean ParseAndLoadSellResponse(JObject content) {
			var result = ParsePassengerSSRS(content) && ParsePriceSummary(content);
			AncillaryManager.Instance.SelectedBags = new List<List<PassengerSsrAvailability>>();
			return result;
		}

		public Boolean ParseSsrs(JObject content) {
			try {
				// Iterating a JObject yields its top-level properties, so only a root-level "data"
				// key is found.
				foreach (var item in content) {
					switch (item.Key) {
					case "data":
						AncillaryManager.Instance.SsrAvailability = item.Value.ToObject<SsrAvailability>();
						return true;
					}
				}
			} catch (Exception ex) {
				Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				return false;
			}

			return false;
		}

		Boolean ParsePassengerSSRS(JObject content) {
			try {
				foreach (var item in content) {
					switch (item.Key) {
					case "passengerSsrs":
						var model = item.Value.ToObject<PassengerSSRsModel>();
						AncillaryManager.Instance.PurchasedSSRS = model.PassengerSSRs;
						return true;
					}
				}
			} catch (Exception ex) {
				Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				return false;
			}

			return false;
		}
	}
}
