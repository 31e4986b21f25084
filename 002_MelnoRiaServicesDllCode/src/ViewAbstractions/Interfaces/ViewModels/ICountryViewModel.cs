/*
 * Contract pairing a country's display name with its code.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ICountryViewModel
    {
        string Name { get; set; }

        string Code { get; set; }  
    }
}
