/*
 * Payload that pairs a credentials object with the new password string.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Account
{
	public class AccountChangePasswordPayload
	{
		public CredentialsModel Credentials { get; set; }
		public string NewPassword { get; set; }
	}
}
