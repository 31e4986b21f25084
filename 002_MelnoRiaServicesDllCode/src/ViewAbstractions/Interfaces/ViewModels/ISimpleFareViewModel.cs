/*
 * Data contract for a fare option: key, fare code, class of service, available count and a
 * sum-of-sector flag.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ISimpleFareViewModel
    {
        int AvailableCount { get; set; }
        string ClassOfService { get; set; }
        string FareCode { get; set; }
        bool IsSumOfSector { get; set; }
        string Key { get; set; }
    }
}
