namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The flight status results page.
    /// </summary>
    public interface IFlightStatusResultsPage
    {
    }
}
