/*
 * Maps server and client error codes to title and message resource keys, and turns them into
 * localized text on request. The constructor fills the table through Init, which sends every entry
 * through SetMessage. GetError looks up a Result's ErrorCode and writes the localized strings onto
 * the stored ErrorModel before returning it. It returns null when the code is empty or has no
 * entry.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using System;
using System.Collections.Generic;
using System.Text;
using Quabevik.MelnoRia.Services.Helpers;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services
{
    public class ErrorMessageProvider : IErrorMessageProvider
    {
        /// <summary>
        /// Source of localized text; GetError passes each title and message key to its GetString.
        /// </summary>
        private readonly IResources _errorResources;

        /// <summary>
        /// Keyed by error code, with one ErrorModel instance per code. GetError writes resolved
        /// text onto that same stored instance, so all callers asking for one code share the object
        /// and see the most recent resolution.
        /// </summary>
        private IDictionary<string, ErrorModel> _errors = new Dictionary<string, ErrorModel>();

        public ErrorMessageProvider(IResources errorResources)
        {
            _errorResources = errorResources;
            // Init only registers keys here; no text is resolved until GetError is called.
            Init();
        }

        public IDictionary<string, ErrorModel> Errors => _errors;

        public void Init()
        {
            // It give a friendly message instead of technical message
            string TITLE_CHECKIN_ERROR = "ErrorTitle";
            string TITLE_CHECKIN_FAILED = "CheckInFailedTitle";
            string TITLE_CHECKIN_SEGMENT_NOT_FOUND_ERROR = "CheckinSegmentNotFoundTitle";

            // Entries register in order and SetMessage replaces a repeated key, so the later entry
            // wins. nsk:Segment:CheckedInNotFound ends up with the segment-not-found title and
            // message, and nsk-server:ClassNotAvailable ends up with the cabin-upgrade title and
            // message.
            SetMessage("nsk-server:PromotionNotFound", new ErrorModel(TITLE_CHECKIN_ERROR, "PromoCodeNotFoundMessage", ErrorType.Error));
            SetMessage("nsk-server:AuthorizationExceedSellDepartureTimeLimit", new ErrorModel(TITLE_CHECKIN_ERROR, "AuthorizationExceedsSellDepartureTimeLimitMessage", ErrorType.Error));
            SetMessage("nsk:Exceptions:InvalidKey", new ErrorModel(TITLE_CHECKIN_ERROR, "PnrNotFoundMessage", ErrorType.Error));
            SetMessage("nsk:Booking:GeneralRestriction", new ErrorModel(TITLE_CHECKIN_ERROR, "BookingNotFoundMessage", ErrorType.Error));
            SetMessage("nsk-server:AuthorizationIgnoreRestrictionsNotAllowed", new ErrorModel(TITLE_CHECKIN_ERROR, "AuthorizationIgnoreRestrictionsNotAllowed", ErrorType.Error));
            SetMessage("nsk-server:ClassNotAvailable", new ErrorModel(TITLE_CHECKIN_ERROR, "ClassNotAvailableMessage", ErrorType.Error));
            SetMessage("nsk:ValidateConfiguration:SearchNotPermitted", new ErrorModel(TITLE_CHECKIN_ERROR, "SomethingWentWrongMessage", ErrorType.Error));
            SetMessage("RetrieveBooking.RecordLocator:StringLengthAttribute", new ErrorModel(TITLE_CHECKIN_ERROR, "InvalidPNRMessage", ErrorType.Error));
            SetMessage("nsk-server:SSRNotAvailable", new ErrorModel(TITLE_CHECKIN_ERROR, "SsrNotAvailableMessage", ErrorType.Error));
            SetMessage("nsk:Segment:CheckedInNotFound", new ErrorModel(TITLE_CHECKIN_ERROR, "PendingPaymentsMessage", ErrorType.Error));
            SetMessage("nsk-server:DuplicatePassengerName", new ErrorModel(TITLE_CHECKIN_ERROR, "DuplicatePaxMessage", ErrorType.Error));
            SetMessage("custom:CheckInFailed", new ErrorModel(TITLE_CHECKIN_FAILED, "CheckInFailed", ErrorType.Error));
            SetMessage("nsk:Segment:CheckedInNotFound", new ErrorModel(TITLE_CHECKIN_SEGMENT_NOT_FOUND_ERROR, "CheckinSegmentNotFoundMessage", ErrorType.Error));
            SetMessage("nsk:Checkin:Invalid", new ErrorModel(TITLE_CHECKIN_FAILED, "CheckInInvalidMessage", ErrorType.Error));
            SetMessage("nsk-server:ClassNotAvailable", new ErrorModel("CabinUpgradeErrorTitle", "CabinUpgradeNoAvailableMessage", ErrorType.Error));
            SetMessage("nsk:Payment:ValidationError", new ErrorModel(TITLE_CHECKIN_ERROR, "PaymentValidationErrorMessage", ErrorType.Error));
        }

        public ErrorModel GetError(Result error)
        {
            ErrorModel errorModel = null;
            // A null or empty code returns null without a lookup; the Result itself must not be
            // null, because ErrorCode is read from it directly.
            if (string.IsNullOrEmpty(error.ErrorCode)) return errorModel;

            if (_errors.TryGetValue(error.ErrorCode, out errorModel))
            {
                try
                {
                    // A null or empty key is copied through unchanged, so the value becomes null
                    // or empty and GetString is never called with it.
                    errorModel.TitleValue = string.IsNullOrEmpty(errorModel.TitleKey) ? errorModel.TitleKey : _errorResources.GetString(errorModel.TitleKey);
                    errorModel.MessageValue = string.IsNullOrEmpty(errorModel.MessageKey) ? errorModel.MessageKey : _errorResources.GetString(errorModel.MessageKey);
                }
                catch (Exception ex)
                {
                    // If either GetString call throws, the exception is reported and both values
                    // fall back, replacing any title already resolved in the try. The title
                    // becomes the raw ErrorCode, which is non-empty here. The message becomes the
                    // Result's ErrorMessage, or the shared generic message when that is null.
                    GoAppCenter.Instance.SendException(ex);
                    errorModel.TitleValue = error?.ErrorCode ?? "Error";
                    errorModel.MessageValue = error?.ErrorMessage ?? ViewAbstractions.AppResources.GenericErrorMessage;
                }
            }
            return errorModel;
        }

        public void SetMessage(string key, ErrorModel error)
        {
            // A null or empty key or a null model is ignored without any signal to the caller.
            if (string.IsNullOrEmpty(key) || error == null) return;

            // Adds a new code or overwrites an existing one, so a later registration replaces an
            // earlier one.
            if (_errors.ContainsKey(key))
                _errors[key] = error;
            else
                _errors.Add(key, error);
        }
    }
}
