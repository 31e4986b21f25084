/*
 * Turns a Result into an ErrorModel, or into another Result, through its provider.
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IErrorMessageService
    {
        IErrorMessageProvider Provider
        {
            get;
        }

        ErrorModel GetMessage(Result result);

        Result GetMessageAsResult(Result result);
    }
}
