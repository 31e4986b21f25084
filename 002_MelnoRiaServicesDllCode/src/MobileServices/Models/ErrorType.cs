/*
 * Classifies errors as Error (0, the default) or Validation (1).
 */
namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    public enum ErrorType
    {
        Error,
        Validation
    }
}
