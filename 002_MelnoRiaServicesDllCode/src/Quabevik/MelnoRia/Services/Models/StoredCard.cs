namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A card the member stored on the profile, as the stored payments list shows it.
    /// </summary>
    public class StoredCard : global::MelnoRia.Services.DllCode.MobileServices.Models.PersonFOP
    {
        /// <summary>
        /// The card number as stored (the account number of the form of payment).
        /// </summary>
        public string CardNumber => AccountNumber;
    }
}
