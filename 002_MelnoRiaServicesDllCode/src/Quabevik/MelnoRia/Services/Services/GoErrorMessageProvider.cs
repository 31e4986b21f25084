/*
 * Extends the base error-message provider with one extra mapping. It links the error code
 * "nsk:Segment:CheckedInNotFound" to an ErrorModel holding the title and message resource keys for
 * a check-in segment that was not found.
 */
namespace Quabevik.MelnoRia.Services.Services {
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

    public class GoErrorMessageProvider: ErrorMessageProvider
    {
        private readonly IResources _goErrorResources;

        public GoErrorMessageProvider(IResources goErrorResources)
            : base(goErrorResources)
        {
            _goErrorResources = goErrorResources;
            // Init runs after the base constructor, so the mapping is in place as soon as the
            // provider is built.
            Init();
        }

        public void Init() 
        {
            var titleKey =  "CheckinSegmentNotFoundTitle";
            SetMessage("nsk:Segment:CheckedInNotFound", new ErrorModel(titleKey, "CheckinSegmentNotFoundMessage", ErrorType.Error));
        }
    }
}
