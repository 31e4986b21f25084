/*
 * Wraps an IErrorMessageProvider so callers can turn a Result into a friendly ErrorModel, or into
 * a new Result mapped from that model.
 */
using MelnoRia.Services.DllCode.MobileServices;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services
{
    public class ErrorMessageService : IErrorMessageService
    {
        private readonly MobileServices.ServiceContracts.IClassMapping _mapper;
        public IErrorMessageProvider Provider { get; }

        public ErrorMessageService(IErrorMessageProvider provider)
        {
            Provider = provider;
            // The mapper is fetched from the Xamarin.Forms dependency service once, at
            // construction, and GetMessageAsResult depends on it.
            _mapper = Xamarin.Forms.DependencyService.Get<MobileServices.ServiceContracts.IClassMapping>();
        }

        public virtual ErrorModel GetMessage(Result result)
        {
            ErrorModel errorModel = null;
            if (result == null) return errorModel;

            // Stays null when the provider is missing or has no entry for the code.
            errorModel = Provider?.GetError(result);

            return errorModel;
        }

        public virtual Result GetMessageAsResult(Result result)
        {
            ErrorModel errorModel = GetMessage(result);
            // An unknown code returns the original Result untouched; a known one is replaced by a
            // Result mapped from the ErrorModel.
            if (errorModel != null)
                return _mapper.Map<Result>(errorModel);
            else
                return result;
        }
    }
}
