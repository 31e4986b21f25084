/*
 * Keeps promo-tracking state in one lazily created shared instance, so every caller reads and
 * writes the same flags, gateways and payload. updateTrackPromo fills or tags TrackPromo and sends
 * it through the IBinPromoService resolved from the Xamarin.Forms DependencyService. Clear resets
 * that shared state for the next promo flow.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.Services.Services{
    public class GoBinPromoManager{

        private string _trackPromoId;

        private TrackPromoPayload _trackPromo;

        /// <summary>
        /// Created on the first read of Instance and then reused, so state set by one caller is
        /// seen by all others.
        /// </summary>
        private static GoBinPromoManager _instance;

        public static GoBinPromoManager Instance => _instance ?? (_instance = new GoBinPromoManager());

        /// <summary>
        /// Starts null until assigned or until Clear runs, and updateTrackPromo dereferences it
        /// without a check.
        /// </summary>
        public TrackPromoPayload TrackPromo { get => _trackPromo; set => _trackPromo = value; }    

        public string TrackPromoId { get => _trackPromoId; set => _trackPromoId = value; }


        private List<string> _allowedGateways;

        public List<string> AllowedGateways
        {
            get { return _allowedGateways; }
            set { _allowedGateways = value; }
        }

        private bool _isApplyPromoAllowed;
        
        public bool IsApplyPromoAllowed
        {
            get { return _isApplyPromoAllowed; }
            set { _isApplyPromoAllowed = value; }
        }

        private bool _isExitPromoAllowed;

        public bool IsExitPromoAllowed
        {
            get { return _isExitPromoAllowed; }
            set { _isExitPromoAllowed = value; }
        }

        private bool _isCardRestrictedPromo;

        public bool IsCardRestrictedPromo
        {
            get { return _isCardRestrictedPromo; }
            set { _isCardRestrictedPromo = value; }
        }

        private string _cardRestrictionMessage;

        public string CardRestrictionMessage
        {
            get { return _cardRestrictionMessage; }
            set { _cardRestrictionMessage = value; }
        }

        //Payment specific

        private bool _isPaymentAllowed;

        public bool IsPaymentAllowed
        {
            get { return _isPaymentAllowed; }
            set { _isPaymentAllowed = value; }
        }

        private string _paymentError;

        public string PaymentError
        {
            get { return _paymentError; }
            set { _paymentError = value; }
        }





        /// <summary>
        /// With no TrackPromoId, it fills the payload as a new anonymous apply request that is in
        /// process. With an id, it only sets requestId and leaves the other fields as they are.
        /// Being async void, it cannot be awaited, and callers cannot catch errors from the send.
        /// </summary>
        public async void updateTrackPromo()
        {
            var service = DependencyService.Get<IBinPromoService>();
            if(string.IsNullOrEmpty(this.TrackPromoId)){
               TrackPromo.applyPromo=true;
                TrackPromo.status="INPROCESS";
                TrackPromo.loggedInAgentId="MobileAnonymous";
                TrackPromo.exitPromo= false;
                TrackPromo.recordLocator = "";
                TrackPromo.remarks = "";
                TrackPromo.accountNumber = "";
            }
            else{
                // Throws if the id is not a whole number within Int64 range, for example "12a".
                TrackPromo.requestId = System.Convert.ToInt64(this.TrackPromoId);
            }
            await service.TrackPromoCode(TrackPromo);
        }


        /// <summary>
        /// Writes through Instance, so it always resets the shared object. IsPaymentAllowed and
        /// PaymentError keep their values.
        /// </summary>
        public void Clear()
        {
            GoBinPromoManager.Instance.TrackPromoId = null;
            GoBinPromoManager.Instance.AllowedGateways = null;
            GoBinPromoManager.Instance.CardRestrictionMessage = null;
            GoBinPromoManager.Instance.IsCardRestrictedPromo = false;
            GoBinPromoManager.Instance.IsExitPromoAllowed = false;
            GoBinPromoManager.Instance.IsApplyPromoAllowed = false;
            // Gives later updateTrackPromo calls an empty, non-null payload to fill.
            GoBinPromoManager.Instance.TrackPromo = new TrackPromoPayload();
        }
    }
}
