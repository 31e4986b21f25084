namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    /// <summary>
    /// The travel insurance page.
    /// </summary>
    public interface IInsurancePage
    {
    }
}
