/*
 * Reads the "data" property of a response into a TokenModel and passes it to
 * TokenManager.SetToken. It returns false when no "data" key exists or when deserialization
 * throws, and it reports the exception.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using System;
namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers {
	public class TokenHelper : BaseHelper {
		public static Boolean ParseAndLoad(JObject content) {
			try {
				foreach (var item in content) {
					switch (item.Key) {
					case "data":
						var tokenModel = item.Value.ToObject<TokenModel>();
						TokenManager.Instance.SetToken(tokenModel);
						return true;
					}
				}
				return false;
			} catch (Exception ex) {
				Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
				return false;
			}
		}
	}
}
