/*
 * ParseAndLoad accepts any content and returns true without reading it. ParseSeatAssignmentKeys
 * copies a root "seatAssignmentKeys" property into BookingManager.SeatAssignmentKeys, and it fails
 * only when deserialization throws.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using System;
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers {
	public class TripServiceHelper : BaseHelper {
		public Boolean ParseAndLoad(JObject content) {
			return true;
		}

		Boolean ParseSeatAssignmentKeys(JObject content) {
			try {
				foreach (var item in content) {
					switch (item.Key) {
					case "seatAssignmentKeys":
						BookingManager.Instance.SeatAssignmentKeys = item.Value.ToObject<SeatAssignmentKeys>();
						return true;
					}
				}
			} catch (Exception ex) {
				Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				return false;
			}

			// A response without "seatAssignmentKeys" still counts as success, and the existing
			// keys are left untouched.
			return true;
		}

	}
}
