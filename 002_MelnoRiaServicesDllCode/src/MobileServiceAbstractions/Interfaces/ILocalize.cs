using System.Globalization;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// The platform's localisation service, handed to the translation service.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
    }
}
